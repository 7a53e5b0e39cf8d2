using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The CR mode's round: the chat messages received, whether the portal door is open (0) or closed,
/// and the seconds left in the round, which the HUD shows.
/// </summary>
public class CRMultiplayerManager : MonoBehaviour {
	public static CRMultiplayerManager mInstance;

	public List<string> mMessageList = new List<string>();
	public int mEDoorOpenOrClose;
	public float mGameRoundTimeRest;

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
}
