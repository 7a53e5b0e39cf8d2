/*
 * Starts in-app purchases for the in-game store. BuyBtnPressed maps each store button value to a
 * fixed index in Unibiller's purchasable item list and passes that item to
 * Unibiller.initiatePurchase with an empty string as the second argument. The static mInstance
 * points at the live component; it is set in Awake and cleared on destroy.
 */
using UnityEngine;

public class UIStoreDirectorInGameScene : MonoBehaviour {
	public static UIStoreDirectorInGameScene mInstance;
	private PurchasableItem[] items;
	public UILabel gemNumLabel;
	// Use this for initialization
	void Awake () {
		mInstance = this;
	}
	
	void OnDestroy()
	{
		// Clears the static reference only when it still points at this component, so destroying
		// an older instance after a newer one's Awake leaves the newer registration in place.
		if(mInstance == this)
		{
			mInstance = null;
		}
	}
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void BuyBtnPressed(UIStoreBtnEventInGameScene.ButtonName Item){
		// The item list is read on the first press and reused for every later press.
		if(items== null){
			items = Unibiller.AllPurchasableItems;
		}
		switch(Item)
		{
		case UIStoreBtnEventInGameScene.ButtonName.CoinItem1:
			Unibiller.initiatePurchase(items[0], string.Empty);
			break;
		case UIStoreBtnEventInGameScene.ButtonName.CoinItem2:
			Unibiller.initiatePurchase(items[1], string.Empty);
			break;
		case UIStoreBtnEventInGameScene.ButtonName.CoinItem3:
			Unibiller.initiatePurchase(items[2], string.Empty);
			break;
		case UIStoreBtnEventInGameScene.ButtonName.CoinItem4:
			Unibiller.initiatePurchase(items[3], string.Empty);
			break;
		case UIStoreBtnEventInGameScene.ButtonName.CoinItem5:
			Unibiller.initiatePurchase(items[4], string.Empty);
			break;
		case UIStoreBtnEventInGameScene.ButtonName.CoinItem6:
			Unibiller.initiatePurchase(items[5], string.Empty);
			break;
		case UIStoreBtnEventInGameScene.ButtonName.CoinItem7:
			Unibiller.initiatePurchase(items[6], string.Empty);
			break;
		case UIStoreBtnEventInGameScene.ButtonName.CoinItem8:
			Unibiller.initiatePurchase(items[7], string.Empty);
			break;
		// Gem buttons map to indices 11 to 15, so GemItem1 buys items[11]; indices 8 to 10 are not
		// reached from this method.
		case UIStoreBtnEventInGameScene.ButtonName.GemItem1:
			Unibiller.initiatePurchase(items[11], string.Empty);
			break;
		case UIStoreBtnEventInGameScene.ButtonName.GemItem2:
			Unibiller.initiatePurchase(items[12], string.Empty);
			break;
		case UIStoreBtnEventInGameScene.ButtonName.GemItem3:
			Unibiller.initiatePurchase(items[13], string.Empty);
			break;
		case UIStoreBtnEventInGameScene.ButtonName.GemItem4:
			Unibiller.initiatePurchase(items[14], string.Empty);
			break;
		case UIStoreBtnEventInGameScene.ButtonName.GemItem5:
			Unibiller.initiatePurchase(items[15], string.Empty);
			break;
		}
	}
}
