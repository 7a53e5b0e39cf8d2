using UnityEngine;
using System.Collections.Generic;
/**
 * 主菜单界面的主控
 */
public class MainMenuDirector : MonoBehaviour {
	
	// The Single Instance
	public static MainMenuDirector mInstance;
	
	public GameObject giftPackPanel = null;		// 圣诞礼物Panel
	public UISprite giftSprite = null;
	public UILabel giftNumLabel = null;
	
	public GameObject lotteryPanel = null;		// 抽奖Panel
	public UILabel giftBoxNumLabel = null;
	public UISprite prizeSprite = null;
	public UILabel prizeLabel = null;
	
	public GameObject slotRulePanel = null;		// 抽奖规则Panel
	
	// 监听器
	public delegate void FacebookEventHandler();
	public static event FacebookEventHandler OnFacebook;		// Facebook分享事件
	public delegate void TwitterEventHandler();
	public static event TwitterEventHandler OnTwitter;		// Twitter分享事件
	
	public void GenFacebookEvent()
	{
		if(OnFacebook != null)
		{
			OnFacebook();
		}
	}
	
	public void GenTwitterEvent()
	{
		if(OnTwitter != null)
		{
			OnTwitter();
		}
	}
	
	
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
	
	// Use this for initialization
	void Start () {
		
		// The game starts here, so the first-load defaults and the quality level are set before
		// any other scene reads them.
		UserDataController.FirstLoadSetting();
		UserDataController.InitGameQuality();
	}
	
	// Update is called once per frame
	void Update () {
		
		// The auto gift timer only runs while the main menu is open.
		UserDataController.CutCurAutoGiftTimeRest(Time.deltaTime);
	}
	
	public void GetGiftPackBtnPressed()
	{
		giftPackPanel.SetActive(true);
		
		// RecevieOneGift credits the gift and resets the timer itself; its num is only shown.
		// With no gift due the panel shows none.
		giftSprite.spriteName = "";
		giftNumLabel.text = "";
		if(UserDataController.CanGetAutoGift())
		{
			AutoGiftInfo tGift = UserDataController.RecevieOneGift();
			giftSprite.spriteName = tGift.spriteName;
			giftNumLabel.text = tGift.num.ToString();
		}
	}
	
	public void CloseGiftPackPanelBtnPressed()
	{
		giftPackPanel.SetActive(false);
	}
	
	public void LotteryBtnPressed()
	{
		lotteryPanel.SetActive(true);
		giftBoxNumLabel.text = UserDataController.GetCurGiftBoxTotal().ToString();
	}
	
	/// <summary>
	/// One gift box buys one draw: a gem weapon not owned yet, or coins once all of them are
	/// owned.
	/// </summary>
	public void StartToLotteryBtnPressed()
	{
		if(UserDataController.GetCurGiftBoxTotal() > 0)
		{
			UserDataController.SetCurGiftBoxTotal(UserDataController.GetCurGiftBoxTotal() - 1);
			giftBoxNumLabel.text = UserDataController.GetCurGiftBoxTotal().ToString();
			
			// Indices into AllWeaponNameList.
			List<int> tPrizeList = new List<int>();
			for(int i = 0; i < UserDataController.AllWeaponNameList.Length; i = i + 1)
			{
				GItemInfo tInfo = UserDataController.GetItemInfo(UserDataController.AllWeaponNameList[i], GetWeaponId(i), false);
				if(tInfo.mPurchasedType == GItemPurchaseType.GemPurchase && !tInfo.mIsEnabled)
				{
					tPrizeList.Add(i);
				}
			}
			
			if(tPrizeList.Count > 0)
			{
				int tIndex = tPrizeList[Random.Range(0, tPrizeList.Count)];
				UserDataController.UpgradeWeapon(UserDataController.AllWeaponNameList[tIndex], 1);
				
				GItemInfo tPrize = UserDataController.GetItemInfo(UserDataController.AllWeaponNameList[tIndex], GetWeaponId(tIndex), false);
				prizeSprite.spriteName = tPrize.mLogoSpriteName;
				prizeLabel.text = tPrize.mNameDisplay;
			}
			else
			{
				int tCoins = UserDataController.GetRamdonCoinsForAutoGift();
				UserDataController.AddCoins(tCoins);
				prizeSprite.spriteName = "GiftCoinBig";
				prizeLabel.text = "+" + tCoins.ToString();
			}
		}
	}
	
	public void CloseLotteryPanelBtnPressed()
	{
		lotteryPanel.SetActive(false);
	}
	
	public void OpenSlotRulePanelBtnPressed()
	{
		slotRulePanel.SetActive(true);
	}
	
	public void CloseSlotRulePanelBtnPressed()
	{
		slotRulePanel.SetActive(false);
	}
	
	// The logo sprite name is built from the id; a weapon's id is its place in AllWeaponNameList, as in the store.
	private GItemId GetWeaponId(int index)
	{
		return new GItemId(1, index + 1, 1, 1);
	}
	
}
