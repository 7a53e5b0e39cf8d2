/*
 * Router for the store menu scene buttons. The inspector-set ButtonName chooses which
 * UIStoreDirector method a click runs. Tabs, upgrade tips, skin browsing and continue each have
 * their own handler. Every purchasable entry (items, packs and gem items) goes through
 * BuyBtnPressed with its enum value, so the director tells them apart. BackToMenu loads the
 * loading scene directly.
 */
using UnityEngine;

/**
 * UI商店菜单界面按钮事件接口
 */

public class UIStoreBtnEvent : MonoBehaviour {
	
	/// <summary>
	/// Unity stores the chosen member as its integer, so inserting or reordering members changes
	/// existing button settings. Item8 comes after BackToMenu, so the numeric values do not follow
	/// item order.
	/// </summary>
	public enum ButtonName
	{
		Nil,	// 无
		CoinPage,
		WeaponPage,
		Upgrade,
		CloseUpgradeTips,
		Continue,
		GetCoins,
		Item1,
		Item2,
		Item3,
		Item4,
		Item5,
		Item6,
		Item7,
		BackToMenu,
		Item8,
		SkinPage,
		LeftSkin,
		RightSkin,
		SkinSetUnlock,
		SkinCancel,
		ChristmasPack,
		GiftPackSmall,
		GiftPackBig,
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
		switch(buttonName)
		{
		case ButtonName.CoinPage:
			{
				UIStoreDirector.mInstance.CoinPageBtnPressed();
				break;
			}
		case ButtonName.WeaponPage:
			{
				UIStoreDirector.mInstance.WeaponPageBtnPressed();
				break;
			}
		case ButtonName.Upgrade:
			{
				// Upgrade needs the button's parent to carry UIStoreWeaponPrefab. Its item info,
				// upgrade info and weapon name are passed to the director together with the parent
				// transform.
				UIStoreDirector.mInstance.UpgradeBtnPressed(gameObject.transform.parent.GetComponent<UIStoreWeaponPrefab>().gItemInfo, gameObject.transform.parent.GetComponent<UIStoreWeaponPrefab>().upgradeGItemInfo, gameObject.transform.parent.GetComponent<UIStoreWeaponPrefab>().weaponName, gameObject.transform.parent);
				break;
			}
		case ButtonName.CloseUpgradeTips:
			{
				UIStoreDirector.mInstance.CloseUpgradeTipsBtnPressed();
				break;
			}
		case ButtonName.Continue:
			{
				UIStoreDirector.mInstance.ContinueBtnPressed();
				break;
			}
		case ButtonName.GetCoins:
			{
				UIStoreDirector.mInstance.GetCoinsBtnPressed();
				break;
			}
		case ButtonName.Item1:
			{
				// Each purchase case passes its own enum value, and the director decides what is
				// sold from it.
				UIStoreDirector.mInstance.BuyBtnPressed(ButtonName.Item1);
				break;
			}
		case ButtonName.Item2:
			{
				UIStoreDirector.mInstance.BuyBtnPressed(ButtonName.Item2);
				break;
			}
		case ButtonName.Item3:
			{
				UIStoreDirector.mInstance.BuyBtnPressed(ButtonName.Item3);
				break;
			}
		case ButtonName.Item4:
			{
				UIStoreDirector.mInstance.BuyBtnPressed(ButtonName.Item4);
				break;
			}
		case ButtonName.Item5:
			{
				UIStoreDirector.mInstance.BuyBtnPressed(ButtonName.Item5);
				break;
			}
		case ButtonName.Item6:
			{
				UIStoreDirector.mInstance.BuyBtnPressed(ButtonName.Item6);
				break;
			}
		case ButtonName.Item7:
			{
				UIStoreDirector.mInstance.BuyBtnPressed(ButtonName.Item7);
				break;
			}
		case ButtonName.Item8:
			{
				UIStoreDirector.mInstance.BuyBtnPressed(ButtonName.Item8);
				break;
			}
		case ButtonName.ChristmasPack:
			{
				UIStoreDirector.mInstance.BuyBtnPressed(ButtonName.ChristmasPack);
				break;
			}
		case ButtonName.GiftPackSmall:
			{
				UIStoreDirector.mInstance.BuyBtnPressed(ButtonName.GiftPackSmall);
				break;
			}
		case ButtonName.GiftPackBig:
			{
				UIStoreDirector.mInstance.BuyBtnPressed(ButtonName.GiftPackBig);
				break;
			}
		case ButtonName.GemItem1:
			{
				UIStoreDirector.mInstance.BuyBtnPressed(ButtonName.GemItem1);
				break;
			}
		case ButtonName.GemItem2:
			{
				UIStoreDirector.mInstance.BuyBtnPressed(ButtonName.GemItem2);
				break;
			}
		case ButtonName.GemItem3:
			{
				UIStoreDirector.mInstance.BuyBtnPressed(ButtonName.GemItem3);
				break;
			}
		case ButtonName.GemItem4:
			{
				UIStoreDirector.mInstance.BuyBtnPressed(ButtonName.GemItem4);
				break;
			}
		case ButtonName.GemItem5:
			{
				UIStoreDirector.mInstance.BuyBtnPressed(ButtonName.GemItem5);
				break;
			}
		case ButtonName.BackToMenu:
			{
				// Leaves the store without going through the director.
				Application.LoadLevel("LoadingToMenu");
				break;
			}
		case ButtonName.SkinPage:
			{
				// Skin page, browsing and unlock or cancel buttons each map to their own director
				// handler.
				UIStoreDirector.mInstance.SkinPageBtnPressed();
				break;
			}
		case ButtonName.LeftSkin:
			{
				UIStoreDirector.mInstance.LeftSkinBtnPressed();
				break;
			}
		case ButtonName.RightSkin:
			{
				UIStoreDirector.mInstance.RightSkinBtnPressed();
				break;
			}
		case ButtonName.SkinSetUnlock:
			{
				UIStoreDirector.mInstance.SkinSetUnlockBtnPressed();
				break;
			}
		case ButtonName.SkinCancel:
			{
				UIStoreDirector.mInstance.SkinCancelBtnPressed();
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
