// SKELETON: replaced by the real class (issue 7).
using UnityEngine;
public class SingleModeRespawnControl : MonoBehaviour {
	public static SingleModeRespawnControl mInstance;
	public int[] RespawnPrice;
	public int singleModePointGet, singleModeCoinGet, singleModeExpGet, singleModeScoreGet;
}
