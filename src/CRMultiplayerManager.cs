// SKELETON: replaced by the real class (issue 8).
using UnityEngine;
using System.Collections.Generic;
public class CRMultiplayerManager : MonoBehaviour {
	public static CRMultiplayerManager mInstance;
	void Awake() { mInstance = this; }
	void OnDestroy() { if(mInstance == this) mInstance = null; }
	public List<string> mMessageList = new List<string>();
	public int mEDoorOpenOrClose;
	public float mGameRoundTimeRest;
}
