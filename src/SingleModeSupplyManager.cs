// SKELETON: replaced by the real class (issue 7).
using UnityEngine;
public class SingleModeSupplyManager : MonoBehaviour {
	public static SingleModeSupplyManager mInstance;
	void Awake() { mInstance = this; }
	void OnDestroy() { if(mInstance == this) mInstance = null; }
	public int BloodPakNumBuyLimit, BulletPakNumBuyLimit, BloodPakNumBuyed, BulletPakNumBuyed, BloodPakNum, BulletPakNum;
	public int[] BloodPakPrices, BulletPakPrices;
	public string story;
	public void BloodPakBuy() {} public void BloodPakUse() {} public void BulletPakBuy() {} public void BulletPakUse() {}
}
