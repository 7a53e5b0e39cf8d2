/*
 * Forwards a button click to UISingleGameSceneDirector.mInstance, choosing the director method
 * from the buttonName set on each button. Each named value maps to the director method with the
 * same name plus "BtnPressed". Nil and any unlisted value do nothing.
 */
using UnityEngine;

public class UISingleGameSceneBtnEvent : MonoBehaviour {
	/// <summary>
	/// Unity stores the enum's integer value in each button's serialized buttonName. Changing these
	/// numbers would therefore make existing buttons trigger different actions.
	/// </summary>
	public enum ButtonName{
		Nil					= 0,

		MediKitEquip		= 1,
		ClipEquip			= 2,
		EquipToStart		= 3,
		AddCoin				= 4,
		AddGem				= 5,
		CloseShop			= 6,
		EquipAddCoin		= 7,
		EquipCloseShop		= 8,
		SaveNQuit			= 9,
		UseMediKit			= 10,
		UseClip				= 11,
		YesToRespawn		= 12,
		NoToRespawn			= 13,
		DieCloseShop		= 14
	}
	
	public ButtonName buttonName;	//按钮名称

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// Called by name as an NGUI click message, so nothing in code calls it. The director instance
	/// must exist when a button is clicked.
	/// </summary>
	void OnClick(){
		switch(buttonName){
		case ButtonName.MediKitEquip:
			UISingleGameSceneDirector.mInstance.MediKitEquipBtnPressed();
			break;

		case ButtonName.ClipEquip:
			UISingleGameSceneDirector.mInstance.ClipEquipBtnPressed();
			break;

		case ButtonName.EquipToStart:
			UISingleGameSceneDirector.mInstance.EquipToStartBtnPressed();
			break;

		case ButtonName.AddCoin:
			UISingleGameSceneDirector.mInstance.AddCoinBtnPressed();
			break;

		case ButtonName.AddGem:
			UISingleGameSceneDirector.mInstance.AddGemBtnPressed();
			break;

		case ButtonName.CloseShop:
			UISingleGameSceneDirector.mInstance.CloseShopBtnPressed();
			break;

		case ButtonName.EquipAddCoin:
			UISingleGameSceneDirector.mInstance.EquipAddCoinBtnPressed();
			break;

		case ButtonName.EquipCloseShop:
			UISingleGameSceneDirector.mInstance.EquipCloseShopBtnPressed();
			break;

		case ButtonName.SaveNQuit:
			UISingleGameSceneDirector.mInstance.SaveNQuitBtnPressed();
			break;

		case ButtonName.UseMediKit:
			UISingleGameSceneDirector.mInstance.UseMediKitBtnPressed();
			break;

		case ButtonName.UseClip:
			UISingleGameSceneDirector.mInstance.UseClipBtnPressed();
			break;

		case ButtonName.YesToRespawn:
			UISingleGameSceneDirector.mInstance.YesToRespawnBtnPressed();
			break;

		case ButtonName.NoToRespawn:
			UISingleGameSceneDirector.mInstance.NoToRespawnBtnPressed();
			break;

		case ButtonName.DieCloseShop:
			UISingleGameSceneDirector.mInstance.DieCloseShopBtnPressed();
			break;

		default:
			break;
		}
	}
}
