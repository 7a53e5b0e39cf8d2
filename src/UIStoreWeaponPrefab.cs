/*
 * Fills one weapon entry in the store list from a GItemInfo: name, price, discount text, logo,
 * level and stat sprites, lock state and currency icon. Most widget references are checked for
 * null before use, so one script serves entries that lack some of them.
 */
using UnityEngine;

public class UIStoreWeaponPrefab : MonoBehaviour {
	/// <summary>
	/// Selects what Start does: only WPType_WeaponPrefab wires up dragging and reads gItemInfo, and
	/// the other values do nothing at start.
	/// </summary>
	public enum WPType{Nil,WPType_WeaponPrefab,WPType_WeaponPrefabUpgrade};
	
	public GItemInfo gItemInfo;
	public GItemInfo upgradeGItemInfo;
	public string weaponName;
	
	public GameObject saleOffLabel;
	public GameObject nameLabel;
	public GameObject priceLabel;
	public GameObject logoSprite;
	public GameObject levelSprite;
	public GameObject powerSprite;
	public GameObject clipsSprite;
	public GameObject rateSprite;
	public GameObject lockSprite;
	public GameObject upgradeBtn;
	public GameObject coinSprite;

	public WPType wpType;
	void Start () {

		if (wpType == WPType.WPType_WeaponPrefab){
			// Finds the object named "View Camera" by name, so an entry of this type needs that
			// object, with a UIDraggableCamera, in the scene when it starts.
			this.gameObject.GetComponent<UIDragCamera>().draggableCamera = GameObject.Find("View Camera").GetComponent<UIDraggableCamera>();
			readData(gItemInfo);
		}else if (wpType == WPType.WPType_WeaponPrefabUpgrade){
		}

	}
	
	// Update is called once per frame
	void Update () {
	
		
	}


	/// <summary>
	/// The buy controls are only ever switched off, and the currency icon and button text only set to
	/// "Gem" and "Unlock", so an entry reused with different info can keep those from an earlier call.
	/// </summary>
	public void readData (GItemInfo info){

		if (coinSprite!=null){
			if(info.mPurchasedType == GItemPurchaseType.GemPurchase){
				coinSprite.GetComponent<UISprite>().spriteName = "Gem";
				coinSprite.GetComponent<UISprite>().MarkAsChanged();				
			}
		}		
		// Items that cannot be upgraded lose their buy button, price, discount label and currency
		// icon.
		if (!info.mCanUpgrade){
			if(upgradeBtn != null){
				upgradeBtn.SetActive(false);
			}
			if (priceLabel != null){
				priceLabel.SetActive(false);
			}
			if(saleOffLabel != null){

				saleOffLabel.SetActive(false);
			}
			if (coinSprite != null){
				coinSprite.SetActive(false);
			}
		}
		
		// An enabled item hides the lock and shows a white name; a disabled one shows the lock,
		// greys the name and sets the first UILabel under the button to "Unlock". The name colour
		// is changed only when lockSprite is set.
		if(info.mIsEnabled){
			if (lockSprite != null){
				lockSprite.SetActive(false);
				nameLabel.GetComponent<UILabel>().color = Color.white;
			}
			

		} else {
			if (lockSprite != null){
				lockSprite.SetActive(true);
				nameLabel.GetComponent<UILabel>().color = Color.gray;
			}
			if(upgradeBtn != null){
				upgradeBtn.transform.GetComponentInChildren<UILabel>().text  = "Unlock";
			}
		}
		
		if(nameLabel != null){
			nameLabel.GetComponent<UILabel>().text = info.mNameDisplay;
		}
		
		

		if(priceLabel != null){
			priceLabel.GetComponent<UILabel>().text = info.mPrice.ToString();
		}
		
		if(saleOffLabel != null){
			saleOffLabel.GetComponent<UILabel>().text = info.offRateDescription;
		}

		
		if(logoSprite != null){
			logoSprite.GetComponent<UISprite>().spriteName = info.mLogoSpriteName;
			logoSprite.GetComponent<UISprite>().MarkAsChanged();
		}
		
		
		if(levelSprite != null){
			levelSprite.GetComponent<UISprite>().spriteName = info.mWeaponLevelSpriteName;
			levelSprite.GetComponent<UISprite>().MarkAsChanged();
		}
		
		
		if(powerSprite != null){
			powerSprite.GetComponent<UISprite>().spriteName = info.mPowerSpriteName;
			powerSprite.GetComponent<UISprite>().MarkAsChanged();
		}
		
		
		if(clipsSprite != null){
			clipsSprite.GetComponent<UISprite>().spriteName = info.mClipSpriteName;
			clipsSprite.GetComponent<UISprite>().MarkAsChanged();
		}
		
		
		if(rateSprite != null){
			rateSprite.GetComponent<UISprite>().spriteName = info.mFireRateSpriteName;
			rateSprite.GetComponent<UISprite>().MarkAsChanged();
		}
		
		
	}
	
}
