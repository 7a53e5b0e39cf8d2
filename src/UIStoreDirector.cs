using UnityEngine;

/**
 * 商店界面UI场景的主控
 */
public class UIStoreDirector : MonoBehaviour {
	
	// The Single Instance
	public static UIStoreDirector mInstance;
	
	/// <summary>
	/// UIMenuDirectorExt sets Processing when it starts a purchase.
	/// </summary>
	public enum PurchaseStaus
	{
		Nil,
		Processing,
	};
	
	public PurchaseStaus purchaseStaus = PurchaseStaus.Nil;
	
	public GameObject coinPage = null;			// 金币页
	public GameObject weaponPage = null;		// 武器页
	public GameObject skinPage = null;			// 皮肤页
	public GameObject upgradeTipsPanel = null;	// 钱不够时的提示
	
	/// <summary>
	/// A prefab asset; one copy per weapon is placed under weaponListParent the first time the
	/// weapon page opens.
	/// </summary>
	public UIStoreWeaponPrefab weaponEntryPrefab = null;
	public Transform weaponListParent = null;
	
	public UILabel skinNameLabel = null;
	public UILabel skinPriceLabel = null;
	public UISprite skinLogoSprite = null;
	public GameObject skinLockSprite = null;
	
	private PurchasableItem[] items;
	
	/// <summary>
	/// The purchase buttons in catalogue order: a button's place here is its item's slot, so the
	/// gem packs start at 11, after the Christmas and gift packs.
	/// </summary>
	private static readonly UIStoreBtnEvent.ButtonName[] purchaseButtons = {
		UIStoreBtnEvent.ButtonName.Item1, UIStoreBtnEvent.ButtonName.Item2, UIStoreBtnEvent.ButtonName.Item3,
		UIStoreBtnEvent.ButtonName.Item4, UIStoreBtnEvent.ButtonName.Item5, UIStoreBtnEvent.ButtonName.Item6,
		UIStoreBtnEvent.ButtonName.Item7, UIStoreBtnEvent.ButtonName.Item8,
		UIStoreBtnEvent.ButtonName.ChristmasPack, UIStoreBtnEvent.ButtonName.GiftPackSmall, UIStoreBtnEvent.ButtonName.GiftPackBig,
		UIStoreBtnEvent.ButtonName.GemItem1, UIStoreBtnEvent.ButtonName.GemItem2, UIStoreBtnEvent.ButtonName.GemItem3,
		UIStoreBtnEvent.ButtonName.GemItem4, UIStoreBtnEvent.ButtonName.GemItem5 };
	private bool isWeaponListBuilt = false;
	private string upgradeBtnText = null;	// the upgrade button's text on a fresh entry
	private int curSkinIndex = 0;	// index in UserDataController.AllSkinNameList of the skin shown
	
	void Awake()
	{
		mInstance = this;
	}
	
	void OnDestroy()
	{
		if(mInstance == this)
		{
			mInstance = null;
		}
	}
	
	void Start () {
		// The skin page opens on the set skin.
		SkinCancelBtnPressed();
	}
	
	void ShowPage(GameObject page)
	{
		coinPage.SetActive(page == coinPage);
		weaponPage.SetActive(page == weaponPage);
		skinPage.SetActive(page == skinPage);
	}
	
	public void CoinPageBtnPressed()
	{
		ShowPage(coinPage);
	}
	
	public void WeaponPageBtnPressed()
	{
		ShowPage(weaponPage);
		
		if(!isWeaponListBuilt)
		{
			for(int i = 0; i < UserDataController.AllWeaponNameList.Length; i++)
			{
				string tName = UserDataController.AllWeaponNameList[i];
				// The weapon's place in the list is the second id part, which names its logo
				// sprite (GItemLogo_1_<place>_1_<level>).
				GItemId tId = new GItemId(1, i + 1, 1, 1);
				
				UIStoreWeaponPrefab tEntry = Instantiate(weaponEntryPrefab) as UIStoreWeaponPrefab;
				tEntry.weaponName = tName;
				tEntry.gItemInfo = UserDataController.GetItemInfo(tName, tId, false);
				tEntry.upgradeGItemInfo = UserDataController.GetItemInfo(tName, tId, true);
				tEntry.transform.parent = weaponListParent;
				if(tEntry.upgradeBtn != null) upgradeBtnText = tEntry.upgradeBtn.GetComponentInChildren<UILabel>().text;
			}
			isWeaponListBuilt = true;
		}
	}
	
	public void SkinPageBtnPressed()
	{
		ShowPage(skinPage);
	}
	
	/// <summary>
	/// Takes price from the currency of type when the player holds that much; returns whether it
	/// was taken.
	/// </summary>
	bool Pay(GItemPurchaseType type, int price)
	{
		if(type == GItemPurchaseType.GemPurchase)
		{
			if(UserDataController.GetGems() < price)
			{
				return false;
			}
			UserDataController.SubGems(price);
			return true;
		}
		
		if(UserDataController.GetCoins() < price)
		{
			return false;
		}
		UserDataController.SubCoins(price);
		return true;
	}
	
	/// <summary>
	/// info.mPrice is what the next level (or unlocking, at level 0) costs; upgradeInfo describes
	/// the level after it, whose price is the following step's.
	/// </summary>
	public void UpgradeBtnPressed(GItemInfo info, GItemInfo upgradeInfo, string weaponName, Transform entry)
	{
		if(!info.mCanUpgrade)
		{
			return;
		}
		
		if(Pay(info.mPurchasedType, info.mPrice))
		{
			UserDataController.UpgradeWeapon(weaponName, 1);
			
			UIStoreWeaponPrefab tEntry = entry.GetComponent<UIStoreWeaponPrefab>();
			tEntry.gItemInfo = UserDataController.GetItemInfo(weaponName, info.mId, false);
			tEntry.upgradeGItemInfo = UserDataController.GetItemInfo(weaponName, info.mId, true);
			// readData only ever writes "Unlock", so the button first reads as on a fresh entry.
			if(tEntry.upgradeBtn != null) tEntry.upgradeBtn.GetComponentInChildren<UILabel>().text = upgradeBtnText;
			tEntry.readData(tEntry.gItemInfo);
		}
		else
		{
			upgradeTipsPanel.SetActive(true);
		}
	}
	
	public void CloseUpgradeTipsBtnPressed()
	{
		upgradeTipsPanel.SetActive(false);
	}
	
	public void ContinueBtnPressed()
	{
		upgradeTipsPanel.SetActive(false);
	}
	
	public void GetCoinsBtnPressed()
	{
		upgradeTipsPanel.SetActive(false);
		CoinPageBtnPressed();
	}
	
	public void BuyBtnPressed(UIStoreBtnEvent.ButtonName button)
	{
		purchaseStaus = PurchaseStaus.Processing;
		// Fetched once and reused, so the slots below follow the catalogue order.
		if(items == null)
		{
			items = Unibiller.AllPurchasableItems;
		}
		int tSlot = System.Array.IndexOf(purchaseButtons, button);
		if(tSlot >= 0)
		{
			Unibiller.initiatePurchase(items[tSlot], string.Empty);
		}
	}
	
	void ShowSkin()
	{
		string tName = UserDataController.AllSkinNameList[curSkinIndex];
		GSkinItemInfo tInfo = UserDataController.GetSkinItemInfo(tName, new GItemId(1, curSkinIndex + 1, 1, 1));
		
		skinNameLabel.text = tInfo.mNameDisplay;
		skinPriceLabel.text = tInfo.mPrice.ToString();
		skinLogoSprite.spriteName = tInfo.mLogoSpriteName;
		skinLogoSprite.MarkAsChanged();
		skinLockSprite.SetActive(!tInfo.mIsEnabled);
	}
	
	public void LeftSkinBtnPressed()
	{
		curSkinIndex = (curSkinIndex + UserDataController.AllSkinNameList.Length - 1) % UserDataController.AllSkinNameList.Length;
		ShowSkin();
	}
	
	public void RightSkinBtnPressed()
	{
		curSkinIndex = (curSkinIndex + 1) % UserDataController.AllSkinNameList.Length;
		ShowSkin();
	}
	
	/// <summary>
	/// An owned skin is set; a locked one is bought in its own currency (four skins are priced in
	/// gems) and set, or the tips panel opens when the player can't pay.
	/// </summary>
	public void SkinSetUnlockBtnPressed()
	{
		string tName = UserDataController.AllSkinNameList[curSkinIndex];
		GSkinItemInfo tInfo = UserDataController.GetSkinItemInfo(tName, new GItemId(1, curSkinIndex + 1, 1, 1));
		
		if(tInfo.mIsEnabled)
		{
			UserDataController.SetCurSettedSkin(tName);
		}
		else if(Pay(tInfo.mPurchasedType, tInfo.mPrice))
		{
			UserDataController.EnableSkin(tName);
			UserDataController.SetCurSettedSkin(tName);
		}
		else
		{
			upgradeTipsPanel.SetActive(true);
		}
		ShowSkin();
	}
	
	public void SkinCancelBtnPressed()
	{
		curSkinIndex = System.Array.IndexOf(UserDataController.AllSkinNameList, UserDataController.GetCurSettedSkinName());
		ShowSkin();
	}
}
