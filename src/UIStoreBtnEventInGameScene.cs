/*
 * Router for shop buttons shown inside a level. Each button's inspector-set ButtonName picks a
 * coin or gem item, and the click forwards that value to UIStoreDirectorInGameScene.BuyBtnPressed,
 * which decides what is bought.
 */
using UnityEngine;

/**
 * UI商店菜单界面按钮事件接口
 */

public class UIStoreBtnEventInGameScene : MonoBehaviour {
	
	/// <summary>
	/// Unity stores the chosen member as its integer, so inserting or reordering members changes
	/// what existing buttons are set to.
	/// </summary>
	public enum ButtonName
	{
		Nil,	// 无
		CoinItem1,
		CoinItem2,
		CoinItem3,
		CoinItem4,
		CoinItem5,
		CoinItem6,
		CoinItem7,
		CoinItem8,
		
		GemItem1,
		GemItem2,
		GemItem3,
		GemItem4,
		GemItem5,
	};
	
	public ButtonName buttonName;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnClick()
	{
		// Every item takes the same path, so adding one needs a new enum member and a matching
		// case here.
		switch(buttonName)
		{
		case ButtonName.CoinItem1:
			{
				UIStoreDirectorInGameScene.mInstance.BuyBtnPressed(ButtonName.CoinItem1);
				break;
			}
		case ButtonName.CoinItem2:
			{
				UIStoreDirectorInGameScene.mInstance.BuyBtnPressed(ButtonName.CoinItem2);
				break;
			}
		case ButtonName.CoinItem3:
			{
				UIStoreDirectorInGameScene.mInstance.BuyBtnPressed(ButtonName.CoinItem3);
				break;
			}
		case ButtonName.CoinItem4:
			{
				UIStoreDirectorInGameScene.mInstance.BuyBtnPressed(ButtonName.CoinItem4);
				break;
			}
		case ButtonName.CoinItem5:
			{
				UIStoreDirectorInGameScene.mInstance.BuyBtnPressed(ButtonName.CoinItem5);
				break;
			}
		case ButtonName.CoinItem6:
			{
				UIStoreDirectorInGameScene.mInstance.BuyBtnPressed(ButtonName.CoinItem6);
				break;
			}
		case ButtonName.CoinItem7:
			{
				UIStoreDirectorInGameScene.mInstance.BuyBtnPressed(ButtonName.CoinItem7);
				break;
			}
		case ButtonName.CoinItem8:
			{
				UIStoreDirectorInGameScene.mInstance.BuyBtnPressed(ButtonName.CoinItem8);
				break;
			}
		case ButtonName.GemItem1:
			{
				UIStoreDirectorInGameScene.mInstance.BuyBtnPressed(ButtonName.GemItem1);
				break;
			}
		case ButtonName.GemItem2:
			{
				UIStoreDirectorInGameScene.mInstance.BuyBtnPressed(ButtonName.GemItem2);
				break;
			}
		case ButtonName.GemItem3:
			{
				UIStoreDirectorInGameScene.mInstance.BuyBtnPressed(ButtonName.GemItem3);
				break;
			}
		case ButtonName.GemItem4:
			{
				UIStoreDirectorInGameScene.mInstance.BuyBtnPressed(ButtonName.GemItem4);
				break;
			}
		case ButtonName.GemItem5:
			{
				UIStoreDirectorInGameScene.mInstance.BuyBtnPressed(ButtonName.GemItem5);
				break;
			}
		// Nil, and any value without a case, makes the click do nothing.
		default:
			{
				break;
			}
		
		}
	}
}
