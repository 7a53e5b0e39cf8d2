// SKELETON: replaced by the real class (issue 8). The enums and PlayerInfo are final (issue 3).
using UnityEngine;
using System.Collections.Generic;

public enum TeamType
{
	Nil = 0,
	Cop,
	Robber,
}

/// <summary>
/// A player in the room: its id, which the kill messages carry, and its team.
/// </summary>
public class PlayerInfo
{
	public string mId;
	public TeamType mTeam;
}

public enum GrowthGameModeTag
{
	Nil = 0,
	tStronghold,
	tKillingCompetition,
}

public enum StrongholdHoldState
{
	nobodyHold,
	copHold,
	robberHold,
}

public enum MultiMode
{
	LocalWifiOfflineMuti,
	PhotonCloudOnline,
}

public enum GrowthGameRatingTag
{
}

public class CNRMultiplayerManager : MonoBehaviour {
	public static CNRMultiplayerManager mInstance;
	void Awake() { mInstance = this; }
	void OnDestroy() { if(mInstance == this) mInstance = null; }
	public class StrongholdInfo { public int MAX_RESOURCES, copResource, robberResource; public StrongholdHoldState holdState_1, holdState_2; }
	public class KillingCompetitionInfo { public int MAXKilling, copKilling, robberKilling; }
	public class ModeInfo { public GrowthGameModeTag mCurMode; public StrongholdInfo mStrongholdInfo = new StrongholdInfo(); public KillingCompetitionInfo mKillingCompetitionInfo = new KillingCompetitionInfo(); }
	public MultiMode multiplayerMode;
	public bool isNewRoundLogic;
	public PlayerInfo myPlayerInfo = new PlayerInfo();
	public GArmorItemInfo myArmorInfo;
	public ModeInfo myModeInfo = new ModeInfo();
	public List<string> mMessageList = new List<string>();
	public bool CheckIfInOneTeam(string id) { return false; }
	public MsgType GetReceiveMsgType(string m) { return MsgType.System; }
	public TeamType GetMsgTeam(string m) { return TeamType.Nil; }
	public string GetReceiveMsgContent(string m) { return m; }
	public void sendMessageToPeersAdapt(string[] to, string obj, string method, string param, bool flag) {}
	public void BroadcastKillEventMessageOnlineAdapt(string victim) {}
	public void SendKillingCompetitionGetMessage() {}
}
