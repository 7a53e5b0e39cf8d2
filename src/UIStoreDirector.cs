// SKELETON: replaced by the real class (issue 5).
using UnityEngine;
public class UIStoreDirector : MonoBehaviour {
	public static UIStoreDirector mInstance;
	void Awake() { mInstance = this; }
	void OnDestroy() { if(mInstance == this) mInstance = null; }
	public enum PurchaseStaus { Nil, Processing };
	public PurchaseStaus purchaseStaus;
	public void CoinPageBtnPressed() {} public void WeaponPageBtnPressed() {} public void SkinPageBtnPressed() {}
	public void UpgradeBtnPressed(GItemInfo info, GItemInfo upgradeInfo, string weaponName, Transform entry) {}
	public void CloseUpgradeTipsBtnPressed() {} public void ContinueBtnPressed() {} public void GetCoinsBtnPressed() {}
	public void BuyBtnPressed(UIStoreBtnEvent.ButtonName b) {}
	public void LeftSkinBtnPressed() {} public void RightSkinBtnPressed() {} public void SkinSetUnlockBtnPressed() {} public void SkinCancelBtnPressed() {}
}
