// SKELETON: replaced by the real class (issue 7).
using UnityEngine;
public class SingleModeRespawnControl : MonoBehaviour {
	public static SingleModeRespawnControl mInstance;
	void Awake() { mInstance = this; }
	void OnDestroy() { if(mInstance == this) mInstance = null; }
	public int[] RespawnPrice;
	public int singleModePointGet, singleModeCoinGet, singleModeExpGet, singleModeScoreGet;
}
