// SKELETON: replaced by the real class (issue 8).
using UnityEngine;
using System.Collections.Generic;
public class CRMultiplayerManager : MonoBehaviour {
	public static CRMultiplayerManager mInstance;
	public List<string> mMessageList = new List<string>();
	public int mEDoorOpenOrClose;
	public float mGameRoundTimeRest;
}
