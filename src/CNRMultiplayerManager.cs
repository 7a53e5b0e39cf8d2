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

/// <summary>
/// Cops and robbers multiplayer: who I am and who is in the room, my armor in game, the mode's team
/// scores, and the chat and system messages received. Messages travel through the network as
/// "type@team@text" (MsgType and TeamType numbers), and peers hand them to this object by name.
/// </summary>
public class CNRMultiplayerManager : MonoBehaviour {
	public static CNRMultiplayerManager mInstance;

	public class StrongholdInfo
	{
		public int MAX_RESOURCES;
		public int copResource;
		public int robberResource;
		public StrongholdHoldState holdState_1;
		public StrongholdHoldState holdState_2;
	}

	public class KillingCompetitionInfo
	{
		public int MAXKilling;
		public int copKilling;
		public int robberKilling;
	}

	public class ModeInfo
	{
		public GrowthGameModeTag mCurMode;
		public StrongholdInfo mStrongholdInfo = new StrongholdInfo();
		public KillingCompetitionInfo mKillingCompetitionInfo = new KillingCompetitionInfo();
	}

	public MultiMode multiplayerMode;
	public bool isNewRoundLogic;

	public PlayerInfo myPlayerInfo = new PlayerInfo();
	public List<PlayerInfo> mPlayerInfoList = new List<PlayerInfo>();

	public GArmorItemInfo myArmorInfo;
	public ModeInfo myModeInfo = new ModeInfo();

	public List<string> mMessageList = new List<string>();

	void Awake()
	{
		mInstance = this;
		myArmorInfo = UserDataController.GetArmorItemInfo(UserDataController.GetCurSettedArmorName(), new GItemId(1, 1, 1, 1));
		myArmorInfo.mDurabilityInGame = 100;
	}

	void OnDestroy()
	{
		if(mInstance == this)
		{
			mInstance = null;
		}
	}

	/// <summary>
	/// False for an id that is not in the room.
	/// </summary>
	public bool CheckIfInOneTeam(string id)
	{
		foreach(PlayerInfo p in mPlayerInfoList)
		{
			if(p.mId == id)
			{
				return p.mTeam == myPlayerInfo.mTeam;
			}
		}
		return false;
	}

	public MsgType GetReceiveMsgType(string msg)
	{
		return (MsgType)int.Parse(msg.Split('@')[0]);
	}

	public TeamType GetMsgTeam(string msg)
	{
		return (TeamType)int.Parse(msg.Split('@')[1]);
	}

	/// <summary>
	/// Everything after the second '@', so the text keeps its own.
	/// </summary>
	public string GetReceiveMsgContent(string msg)
	{
		return msg.Split(new char[]{'@'}, 3)[2];
	}

	/// <summary>
	/// toAll sends to every peer in the room, otherwise only to the peers named in sendTos.
	/// </summary>
	public void sendMessageToPeersAdapt(string[] sendTos, string objName, string methodName, string param, bool toAll)
	{
		if(toAll)
		{
			Network.SendToAll(objName, methodName, param);
		}
		else
		{
			Network.SendTo(sendTos, objName, methodName, param);
		}
	}

	public void BroadcastKillEventMessageOnlineAdapt(string victimId)
	{
		string msg = (int)MsgType.System + "@" + (int)myPlayerInfo.mTeam + "@" + myPlayerInfo.mId + " killed " + victimId;
		sendMessageToPeersAdapt(null, gameObject.name, "ReceiveMessage", msg, true);
	}

	public void SendKillingCompetitionGetMessage()
	{
		sendMessageToPeersAdapt(null, gameObject.name, "ReceiveKillingCompetitionGet", ((int)myPlayerInfo.mTeam).ToString(), true);
	}

	void ReceiveMessage(string msg)
	{
		mMessageList.Add(msg);
	}

	void ReceiveKillingCompetitionGet(string team)
	{
		if(myModeInfo.mCurMode != GrowthGameModeTag.tKillingCompetition)
		{
			return;
		}
		if((TeamType)int.Parse(team) == TeamType.Cop)
		{
			++myModeInfo.mKillingCompetitionInfo.copKilling;
		}
		else if((TeamType)int.Parse(team) == TeamType.Robber)
		{
			++myModeInfo.mKillingCompetitionInfo.robberKilling;
		}
	}
}
