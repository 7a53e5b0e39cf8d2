/*
 * Copies one game value into an NGUI label or sprite on this GameObject, with intDataRefresh
 * picking the case that Start and Update run. Start clears the prop-count labels and the chat line
 * buffers, and seeds the gem label; Update then reads singletons such as PlayerLogic, Game,
 * CRPlayer and the two multiplayer managers and writes text, a sprite name or a fill amount. The
 * two chat cases share one routine: take at most one queued message per frame, split it into
 * 30-character lines, push the lines into an 8-slot buffer from the bottom, age each slot and drop
 * it after 256 frames, then rebuild the label and resize TextBackSprite. The long and string
 * selectors are read after the int switch, but none of their cases does anything.
 */
using UnityEngine;

/// <summary>
/// Drives one NGUI label or sprite per instance: the three enum fields choose which game value this
/// object shows. Each value is refreshed every frame, except the coin, gem, medkit and clip counts,
/// which refresh on about one frame in five.
/// </summary>
public class UIDataReader : MonoBehaviour {

	/// <summary>
	/// Nil is 0 and every later entry takes the next number implicitly, so inserting or reordering
	/// entries renumbers the ones after it and changes what Unity's serialized Inspector selections
	/// point to.
	/// </summary>
	public enum IntDataName{
		Nil = 0,
		
		//CNR
		IntData_1,
		IntData_2,
		IntData_3,
		IntData_4,		
		IntData_Team,
		IntData_Msg,		
		IntData_TeamLogo,		
		
		//CR
		IntData_11,
		IntData_12,
		IntData_13,
		IntData_14,
		IntData_15,
		IntData_16,		
		IntData_21,
		IntData_22,
		IntData_23,
		IntData_24,
		IntData_25,
		IntData_26,		
		IntData_5,
		IntData_6,
		IntData_7,		
		IntData_31,
		IntData_32,
		IntData_33,
		IntData_34,
		IntData_35,
		IntData_36,		
		IntData_8,
		IntData_9,
		IntData_CRMsg,
		IntData_CNRMsg,
		
		//SingleMode
		IntData_Blood,
		IntData_CopTime,
		IntData_RobTime,
		
		//拾取物
		IntData_Gem,
		IntData_Coin,
		IntData_MediKit,
		IntData_Clip,
	};

	public enum LongDataName{
		Nil = 0,
		LongData_1,
	};
	
	public enum StringDataName{
		Nil = 0,
		StringData_1,
	};

	/// <summary>
	/// Set in the Inspector; each case calls GetComponent for the UILabel or UISprite it writes, so
	/// that component must be on this GameObject.
	/// </summary>
	public IntDataName intDataRefresh;
	public LongDataName longDataRefresh;
	public StringDataName stringDataRefresh;
	
	/// <summary>
	/// Optional backdrop for the chat cases; when null, the alpha and scale updates are skipped.
	/// </summary>
	public GameObject TextBackSprite;
	
	/// <summary>
	/// Slot count of each chat buffer; slot 0 is the top line and slot 7 the newest, bottom line.
	/// </summary>
	private const int MSG_MAX_LINE = 8;
	/// <summary>
	/// Age limit in frames, not seconds, so on-screen time depends on the frame rate.
	/// </summary>
	private const int MSG_MAX_TIMECOUNT = 256;
	/// <summary>
	/// Characters per buffered line; messages are cut at this width with no regard for word breaks.
	/// </summary>
	private const int MSG_MAX_LINELENGTH = 30;
	
	/// <summary>
	/// Sizes the CNR buffers, but every loop over them is bounded by MSG_MAX_LINE, so the two
	/// constants must stay equal.
	/// </summary>
	private const int FPS_MSG_MAX_LINE = 8;
	
	private int msgCount = 0;
	
	/// <summary>
	/// An empty string marks an unused slot; Update compares against string.Empty to decide what to
	/// show and count.
	/// </summary>
	private string[] msgLineCacheList = new string[MSG_MAX_LINE];
	
	/// <summary>
	/// Frames since each slot was written; it is reset to 0 on write.
	/// </summary>
	private int[] msgCountList = new int[MSG_MAX_LINE];
	
	
	private string[] fpsMsgLineCacheList = new string[FPS_MSG_MAX_LINE];
	
	private int[] fpsMsgCountList = new int[FPS_MSG_MAX_LINE];

	// Use this for initialization
	void Start () {
		// Only the chat cases and a few others need setup; every other selection starts from the
		// label's design-time content until Update runs.
		switch(intDataRefresh){	
		case IntDataName.IntData_21:
			// Clears prop-count labels so an empty prop slot shows nothing before the first
			// Update, matching what Update writes for missing slots.
			gameObject.GetComponent<UILabel>().text = null;
			break;
		case IntDataName.IntData_22:
			gameObject.GetComponent<UILabel>().text = null;
			break;
		case IntDataName.IntData_23:
			gameObject.GetComponent<UILabel>().text = null;
			break;
		case IntDataName.IntData_24:
			gameObject.GetComponent<UILabel>().text = null;
			break;
		case IntDataName.IntData_25:
			gameObject.GetComponent<UILabel>().text = null;
			break;
		case IntDataName.IntData_26:
			gameObject.GetComponent<UILabel>().text = null;
			break;
		case IntDataName.IntData_CRMsg:
			// Slots must start as string.Empty, not null: a null slot would pass the !=
			// string.Empty tests in Update and be displayed and counted as a line.
			for(int i = 0; i < MSG_MAX_LINE; ++i){
				msgLineCacheList[i] = string.Empty;
			}
			for(int i = 0; i < MSG_MAX_LINE; ++i){
				msgCountList[i] = 0;
			}
			break;
		// Update returns at once for this selection, so these buffers are filled here but not read
		// again.
		case IntDataName.IntData_Msg:
			for(int i = 0; i < MSG_MAX_LINE; ++i){
				msgLineCacheList[i] = string.Empty;
			}
			for(int i = 0; i < MSG_MAX_LINE; ++i){
				msgCountList[i] = 0;
			}
			break;
		case IntDataName.IntData_CNRMsg:
			for(int i = 0; i < MSG_MAX_LINE; ++i){
				fpsMsgLineCacheList[i] = string.Empty;
			}
			for(int i = 0; i < MSG_MAX_LINE; ++i){
				fpsMsgCountList[i] = 0;
			}
			break;
		case IntDataName.Nil:
			break;
		case IntDataName.IntData_Gem:
			// Update refreshes gems only on random frames, so the value is written once here to
			// avoid showing the design-time text at first.
			gameObject.GetComponent<UILabel>().text = GrowthManagerKit.GetGems().ToString();
			break;
		default:
			break;
		}
	}
	
	// Update is called once per frame
	void Update () {	
		switch(intDataRefresh){
		case IntDataName.IntData_1:
			// Blood is shown against a fixed maximum, e.g. 75 gives " 75/100".
			gameObject.GetComponent<UILabel>().text = " " + PlayerLogic.mInstance.blood.ToString() + "/100";
			break;
		case IntDataName.IntData_2:
			// Only Game.mInstance is null-checked; PlayerLogic.mInstance is dereferenced directly
			// in the LocalOnline branch and in other cases.
			if(Game.mInstance != null){
				// In LocalOnline mode the count comes from the local player's killedNum; in other
				// modes it comes from Game's IKillEnemyNum.
				if(Game.mInstance.gameMode == Game.Mode.LocalOnline){
						gameObject.GetComponent<UILabel>().text = " x " + PlayerLogic.mInstance.killedNum.ToString();
					}
					else{
						gameObject.GetComponent<UILabel>().text = " x " + Game.mInstance.IKillEnemyNum.ToString();
					}
			}
			break;
		case IntDataName.IntData_3:
			gameObject.GetComponent<UILabel>().text = " x " + PlayerLogic.mInstance.PeopleNum.ToString();

			break;
		case IntDataName.IntData_4:
			if(Game.mInstance != null){
				gameObject.GetComponent<UILabel>().text = " x " + Game.mInstance.IKillEnemyNum.ToString();
			}
			break;
		case IntDataName.IntData_5:
			gameObject.GetComponent<UILabel>().text = " x " + UserDataKit.GetCoins().ToString();
			break;	
		case IntDataName.IntData_6:
			if(Game.mInstance != null){
				gameObject.GetComponent<UILabel>().text = "Killed : " + Game.mInstance.IKillEnemyNum.ToString();
			}
			break;
		case IntDataName.IntData_7:
			gameObject.GetComponent<UILabel>().text = " x " + UserDataKit.GetCoins().ToString();
			break;
		
		case IntDataName.IntData_Team:
			gameObject.GetComponent<UILabel>().text = "-" + CNRMultiplayerManager.mInstance.myPlayerInfo.mTeam.ToString() + "-";
			break;
			
		// Returning rather than breaking also skips the long and string switches for this frame.
		case IntDataName.IntData_Msg:		
				return;
		
		case IntDataName.IntData_CRMsg:
			// Only the front message is consumed each frame, so a backlog of N messages takes N
			// frames to reach the screen.
			if(CRMultiplayerManager.mInstance.mMessageList.Count > 0){
				string msg = CRMultiplayerManager.mInstance.mMessageList[0];
			
				// Ceiling division: 65 characters gives 2 remainder 5, so 3 lines; 60 characters
				// gives 2 remainder 0, so 2 lines.
				int writeLine = msg.Length / MSG_MAX_LINELENGTH;
				int writeRest = msg.Length % MSG_MAX_LINELENGTH;
				if(writeRest != 0){
					++writeLine;
				}
			
				// Moves every slot at index writeLine or above up by writeLine, discarding the
				// oldest lines; with writeLine 3, slots 3..7 move to 0..4 and slots 5..7 are then
				// overwritten. When writeLine is 8 or more nothing moves.
				for(int i = 0; i < MSG_MAX_LINE; ++i){//后顶
					if(i + 1 > writeLine){
						msgLineCacheList[i - writeLine] = msgLineCacheList[i];
						msgCountList[i - writeLine] = msgCountList[i];
					}
				}
			
				// Fills from the bottom with the message's last chunk first, so it reads top to
				// bottom in order; 65 characters puts chars 0..29 in slot 5, 30..59 in slot 6 and
				// 60..64 in slot 7. Past 8 lines only the last 8 chunks are kept.
				for(int i = 0; i < writeLine && i < MSG_MAX_LINE; ++i){//写
					if(i == 0){
						// The last chunk is the short remainder; when the length is an exact
						// multiple of 30 it is a full 30-character chunk.
						msgLineCacheList[MSG_MAX_LINE - i - 1] = msg.Substring((writeLine - i - 1) * MSG_MAX_LINELENGTH, writeRest != 0 ? writeRest : MSG_MAX_LINELENGTH);
					}
					else{
						msgLineCacheList[MSG_MAX_LINE - i - 1] = msg.Substring((writeLine - i - 1) * MSG_MAX_LINELENGTH, MSG_MAX_LINELENGTH);
					}
			
					msgCountList[MSG_MAX_LINE - i - 1] = 0;
				}
			
				// The message is removed only after being copied into the buffer.
				CRMultiplayerManager.mInstance.mMessageList.RemoveAt(0);
			}
			
			// The label text is rebuilt from the buffer on every frame rather than appended to.
			gameObject.GetComponent<UILabel>().text = string.Empty;
		
			for(int i = 0; i < MSG_MAX_LINE; ++i){//显示并计时
				// A line is written with age 0 and incremented in the same frame, so it shows at
				// ages 1..256 and is cleared at 257.
				++msgCountList[i];
				if(msgCountList[i] > MSG_MAX_TIMECOUNT){
					msgLineCacheList[i] = string.Empty;
					msgCountList[i] = 0;
				}
				if(msgLineCacheList[i] != string.Empty){
					// Each shown line is preceded by a newline and, except in the bottom slot,
					// followed by another one, so consecutive visible lines have a blank line
					// between them.
					gameObject.GetComponent<UILabel>().text += "\n" + msgLineCacheList[i];
					if(i != MSG_MAX_LINE - 1){
						gameObject.GetComponent<UILabel>().text += "\n";
					}
				}
			}
		
			// Counts the non-empty slots to size the backdrop.
			int lineCount = 0;//计算有消息显示行数
			for(int i = 0; i < MSG_MAX_LINE; ++i){
				if(msgLineCacheList[i] != string.Empty){
					++lineCount;
				}
			}
			
			if(lineCount == 0){
				if(TextBackSprite != null){
					TextBackSprite.GetComponent<UISprite>().alpha = 0;
				}
			}
			else{
				if(TextBackSprite != null){
					TextBackSprite.GetComponent<UISprite>().alpha = 1;
					// Height is 32 units per visible line, e.g. 3 lines gives a y scale of 96; x
					// and z are kept as they are.
					TextBackSprite.transform.localScale = new Vector3(TextBackSprite.transform.localScale.x, 32 * lineCount,TextBackSprite.transform.localScale.z);
				}
			}
			
			break;
		
		
		case IntDataName.IntData_CNRMsg:
			// Same buffer routine as the CR case, applied to the CNR buffers after each message is
			// filtered by type.
			if(CNRMultiplayerManager.mInstance.mMessageList.Count > 0){
				string msg = CNRMultiplayerManager.mInstance.mMessageList[0];
				
				// The manager parses the raw message for its type; GetReceiveMsgContent below then
				// extracts the text that is displayed.
				MsgType msgType = CNRMultiplayerManager.mInstance.GetReceiveMsgType(msg);
				
				switch(msgType){
				case MsgType.System:
					// A dropped message leads to an immediate return, so in that frame no slot
					// ages and the label is not rebuilt.
					if (UserDataController.IsSystemMessageInChatClosed ()) {
						CNRMultiplayerManager.mInstance.mMessageList.RemoveAt(0);
						return;
					}
					msg = CNRMultiplayerManager.mInstance.GetReceiveMsgContent(msg);
				    break;
				case MsgType.AllPlayers:
					// Player chat is shown only when the user's receive setting is AllPlayers; any
					// other setting drops it.
					if(UserDataController.GetChatMessageReceiveType() == MsgType.AllPlayers){
						msg = CNRMultiplayerManager.mInstance.GetReceiveMsgContent(msg);
					}
					else{
						CNRMultiplayerManager.mInstance.mMessageList.RemoveAt(0);
						return;
					}
					break;
				case MsgType.TeamOnly:
					// Team messages are shown only if the sender's team equals the local player's
					// team.
					if(CNRMultiplayerManager.mInstance.GetMsgTeam(msg) == CNRMultiplayerManager.mInstance.myPlayerInfo.mTeam){
						msg = CNRMultiplayerManager.mInstance.GetReceiveMsgContent(msg);
					}
					else{
						CNRMultiplayerManager.mInstance.mMessageList.RemoveAt(0);
						return;
					}
					break;
				default:
					return;
				}
					
				// Same ceiling division on the extracted content, not on the raw message.
				int writeLine = msg.Length / MSG_MAX_LINELENGTH;
				int writeRest = msg.Length % MSG_MAX_LINELENGTH;
				if(writeRest != 0){
					++writeLine;
				}
			
				// The loop bound is MSG_MAX_LINE while the arrays are FPS_MSG_MAX_LINE long; both
				// are 8.
				for(int i = 0; i < MSG_MAX_LINE; ++i){//后顶
					if(i + 1 > writeLine){
						fpsMsgLineCacheList[i - writeLine] = fpsMsgLineCacheList[i];
						fpsMsgCountList[i - writeLine] = fpsMsgCountList[i];
					}
				}
			
				for(int i = 0; i < writeLine && i < MSG_MAX_LINE; ++i){//写
					if(i == 0){
						fpsMsgLineCacheList[MSG_MAX_LINE - i - 1] = msg.Substring((writeLine - i - 1) * MSG_MAX_LINELENGTH, writeRest != 0 ? writeRest : MSG_MAX_LINELENGTH);
					}
					else{
						fpsMsgLineCacheList[MSG_MAX_LINE - i - 1] = msg.Substring((writeLine - i - 1) * MSG_MAX_LINELENGTH, MSG_MAX_LINELENGTH);
					}
			
					fpsMsgCountList[MSG_MAX_LINE - i - 1] = 0;
				}
			
				CNRMultiplayerManager.mInstance.mMessageList.RemoveAt(0);
			}
			
			gameObject.GetComponent<UILabel>().text = string.Empty;
		
			for(int i = 0; i < MSG_MAX_LINE; ++i){//显示并计时
				++fpsMsgCountList[i];
				if(fpsMsgCountList[i] > MSG_MAX_TIMECOUNT){
					fpsMsgLineCacheList[i] = string.Empty;
					fpsMsgCountList[i] = 0;
				}
				if(fpsMsgLineCacheList[i] != string.Empty){
					gameObject.GetComponent<UILabel>().text += "\n" + fpsMsgLineCacheList[i];
					if(i != MSG_MAX_LINE - 1){
						gameObject.GetComponent<UILabel>().text += "\n";
					}
				}
			}
		
			int fpsLineCount = 0;//计算有消息显示行数
			for(int i = 0; i < MSG_MAX_LINE; ++i){
				if(fpsMsgLineCacheList[i] != string.Empty){
					++fpsLineCount;
				}
			}
			
			if(fpsLineCount == 0){
				if(TextBackSprite != null){
					TextBackSprite.GetComponent<UISprite>().alpha = 0;
				}
			}
			else{
				if(TextBackSprite != null){
					TextBackSprite.GetComponent<UISprite>().alpha = 1;
					TextBackSprite.transform.localScale = new Vector3(TextBackSprite.transform.localScale.x, 32 * fpsLineCount,TextBackSprite.transform.localScale.z);
				}
			}
			
			break;


	    // A team other than Cop or Robber leaves the sprite as it was.
	    case IntDataName.IntData_TeamLogo:
			if(CNRMultiplayerManager.mInstance.myPlayerInfo.mTeam == TeamType.Cop){
				gameObject.GetComponent<UISprite>().spriteName = "player2";
			}
			if(CNRMultiplayerManager.mInstance.myPlayerInfo.mTeam == TeamType.Robber){
				gameObject.GetComponent<UISprite>().spriteName = "player";
			}
			break;
			
		// Cases 11..16 show the icon of prop slots 0..5, falling back to the sprite named "Null"
		// when the list is shorter than the slot index.
		case IntDataName.IntData_11:
			if(CRPlayer.mInstance.m_Propslist.Count > 0){
				gameObject.GetComponent<UISprite>().spriteName = CRPlayer.mInstance.m_Propslist[0].PropIconName;
			}
			else{
				gameObject.GetComponent<UISprite>().spriteName = "Null";
			}
			break;
		case IntDataName.IntData_12:
			if(CRPlayer.mInstance.m_Propslist.Count > 1){
				gameObject.GetComponent<UISprite>().spriteName = CRPlayer.mInstance.m_Propslist[1].PropIconName;
			}
			else{
				gameObject.GetComponent<UISprite>().spriteName = "Null";
			}
			break;
		case IntDataName.IntData_13:
			if(CRPlayer.mInstance.m_Propslist.Count > 2){
				gameObject.GetComponent<UISprite>().spriteName = CRPlayer.mInstance.m_Propslist[2].PropIconName;
			}
			else{
				gameObject.GetComponent<UISprite>().spriteName = "Null";
			}
			break;
		case IntDataName.IntData_14:
			if(CRPlayer.mInstance.m_Propslist.Count > 3){
				gameObject.GetComponent<UISprite>().spriteName = CRPlayer.mInstance.m_Propslist[3].PropIconName;
			}
			else{
				gameObject.GetComponent<UISprite>().spriteName = "Null";
			}
			break;
		case IntDataName.IntData_15:
			if(CRPlayer.mInstance.m_Propslist.Count > 4){
				gameObject.GetComponent<UISprite>().spriteName = CRPlayer.mInstance.m_Propslist[4].PropIconName;
			}
			else{
				gameObject.GetComponent<UISprite>().spriteName = "Null";
			}
			break;
		case IntDataName.IntData_16:
			if(CRPlayer.mInstance.m_Propslist.Count > 5){
				gameObject.GetComponent<UISprite>().spriteName = CRPlayer.mInstance.m_Propslist[5].PropIconName;
			}
			else{
				gameObject.GetComponent<UISprite>().spriteName = "Null";
			}
			break;
			
		// Cases 21..26 show the count for prop slots 0..5; a missing slot gets null text, the same
		// as Start sets.
		case IntDataName.IntData_21:
			if(CRPlayer.mInstance.m_Propslist.Count > 0){
				gameObject.GetComponent<UILabel>().text = CRPlayer.mInstance.m_Propslist[0].PropNum.ToString();
			}
			else{
				gameObject.GetComponent<UILabel>().text = null;
			}
			break;
		case IntDataName.IntData_22:
			if(CRPlayer.mInstance.m_Propslist.Count > 1){
				gameObject.GetComponent<UILabel>().text = CRPlayer.mInstance.m_Propslist[1].PropNum.ToString();
			}
			else{
				gameObject.GetComponent<UILabel>().text = null;
			}
			break;
		case IntDataName.IntData_23:
			if(CRPlayer.mInstance.m_Propslist.Count > 2){
				gameObject.GetComponent<UILabel>().text = CRPlayer.mInstance.m_Propslist[2].PropNum.ToString();
			}
			else{
				gameObject.GetComponent<UILabel>().text = null;
			}
			break;
		case IntDataName.IntData_24:
			if(CRPlayer.mInstance.m_Propslist.Count > 3){
				gameObject.GetComponent<UILabel>().text = CRPlayer.mInstance.m_Propslist[3].PropNum.ToString();
			}
			else{
				gameObject.GetComponent<UILabel>().text = null;
			}
			break;
		case IntDataName.IntData_25:
			if(CRPlayer.mInstance.m_Propslist.Count > 4){
				gameObject.GetComponent<UILabel>().text = CRPlayer.mInstance.m_Propslist[4].PropNum.ToString();
			}
			else{
				gameObject.GetComponent<UILabel>().text = null;
			}
			break;
		case IntDataName.IntData_26:
			if(CRPlayer.mInstance.m_Propslist.Count > 5){
				gameObject.GetComponent<UILabel>().text = CRPlayer.mInstance.m_Propslist[5].PropNum.ToString();
			}
			else{
				gameObject.GetComponent<UILabel>().text = null;
			}
			break;
			
		// Cases 31..36 pick the highlighted frame sprite for a selected prop in slots 0..5, and
		// the plain frame otherwise, including when the slot is empty.
		case IntDataName.IntData_31:
			if(CRPlayer.mInstance.m_Propslist.Count > 0){
				if(CRPlayer.mInstance.m_Propslist[0].PropSelected){
					gameObject.GetComponent<UISprite>().spriteName = "PropKuangS";
				}
				else{
					gameObject.GetComponent<UISprite>().spriteName = "PropKuang";
				}
			}
			else{
				gameObject.GetComponent<UISprite>().spriteName = "PropKuang";
			}
			break;
		case IntDataName.IntData_32:
			if(CRPlayer.mInstance.m_Propslist.Count > 1){
				if(CRPlayer.mInstance.m_Propslist[1].PropSelected){
					gameObject.GetComponent<UISprite>().spriteName = "PropKuangS";
				}
				else{
					gameObject.GetComponent<UISprite>().spriteName = "PropKuang";
				}
			}
			else{
				gameObject.GetComponent<UISprite>().spriteName = "PropKuang";
			}
			break;
		case IntDataName.IntData_33:
			if(CRPlayer.mInstance.m_Propslist.Count > 2){
				if(CRPlayer.mInstance.m_Propslist[2].PropSelected){
					gameObject.GetComponent<UISprite>().spriteName = "PropKuangS";
				}
				else{
					gameObject.GetComponent<UISprite>().spriteName = "PropKuang";
				}
			}
			else{
				gameObject.GetComponent<UISprite>().spriteName = "PropKuang";
			}
			break;
		case IntDataName.IntData_34:
			if(CRPlayer.mInstance.m_Propslist.Count > 3){
				if(CRPlayer.mInstance.m_Propslist[3].PropSelected){
					gameObject.GetComponent<UISprite>().spriteName = "PropKuangS";
				}
				else{
					gameObject.GetComponent<UISprite>().spriteName = "PropKuang";
				}
			}
			else{
				gameObject.GetComponent<UISprite>().spriteName = "PropKuang";
			}
			break;
		case IntDataName.IntData_35:
			if(CRPlayer.mInstance.m_Propslist.Count > 4){
				if(CRPlayer.mInstance.m_Propslist[4].PropSelected){
					gameObject.GetComponent<UISprite>().spriteName = "PropKuangS";
				}
				else{
					gameObject.GetComponent<UISprite>().spriteName = "PropKuang";
				}
			}
			else{
				gameObject.GetComponent<UISprite>().spriteName = "PropKuang";
			}
			break;
		case IntDataName.IntData_36:
			if(CRPlayer.mInstance.m_Propslist.Count > 5){
				if(CRPlayer.mInstance.m_Propslist[5].PropSelected){
					gameObject.GetComponent<UISprite>().spriteName = "PropKuangS";
				}
				else{
					gameObject.GetComponent<UISprite>().spriteName = "PropKuang";
				}
			}
			else{
				gameObject.GetComponent<UISprite>().spriteName = "PropKuang";
			}
			break;
			
		case IntDataName.IntData_8:
			// Exactly 0 selects the portal prompt; any other value shows the waiting text.
			if(CRMultiplayerManager.mInstance.mEDoorOpenOrClose == 0){
				gameObject.GetComponent<UILabel>().text = "Enter the portal to start the game.";
			}
			else{
				gameObject.GetComponent<UILabel>().text = "Wait at least 4 players until the portal appear.";
			}
			break;
			
		case IntDataName.IntData_9:
			// Both parts are truncated to int and seconds are not zero-padded, e.g. 125.7 gives "2
			// : 5".
			gameObject.GetComponent<UILabel>().text 
					= ((int)CRMultiplayerManager.mInstance.mGameRoundTimeRest / 60).ToString() 
					+ " : "+ ((int)CRMultiplayerManager.mInstance.mGameRoundTimeRest % 60).ToString();
			break;
		
		// 血量显示
		case IntDataName.IntData_Blood:
			// Blood is scaled by 0.01 into a fill fraction, e.g. 75 gives 0.75.
			transform.GetComponent<UISprite>().fillAmount = PlayerLogic.mInstance.blood * 0.01f;
			break;
			
		// 方框：随机显示
		case IntDataName.IntData_Coin:
			// Random.Range with int arguments excludes the maximum, returning 0..4, so this branch
			// runs on one frame in five on average and at irregular intervals.
			if(Random.Range(0,5) == 1)
			{
				gameObject.GetComponent<UILabel>().text = GrowthManagerKit.GetCoins().ToString();
			}
			break;
		
		// 方框：随机显示
		case IntDataName.IntData_Gem:
			if(Random.Range(0,5) == 1)
			{
				gameObject.GetComponent<UILabel>().text = GrowthManagerKit.GetGems().ToString();
			}
			break;	
		
		// 方框：随机显示
		case IntDataName.IntData_MediKit:
			// Same one-in-five refresh, showing the single-mode supply manager's medkit count with
			// an " x " prefix.
			if(Random.Range(0,5) == 1)
			{
				// 单机随机出现
				// 拥有血包数
				gameObject.GetComponent<UILabel>().text = " x " + SingleModeSupplyManager.mInstance.BloodPakNum.ToString();
			}
			break;	
		
		// 方框：随机显示
		case IntDataName.IntData_Clip:
			// Same one-in-five refresh for the clip count.
			if(Random.Range(0,5) == 1)
			{
				// 单机随机出现
				// 拥有子弹包数
				gameObject.GetComponent<UILabel>().text = " x " + SingleModeSupplyManager.mInstance.BulletPakNum.ToString();
			}
			break;		
			
		case IntDataName.Nil:
			break;
		default:
			break;
		}//switch int
		
		
		
		// No case in this switch or the next one changes anything, so longDataRefresh and
		// stringDataRefresh have no visible effect.
		switch(longDataRefresh){
		case LongDataName.LongData_1:
			break;

		case LongDataName.Nil:
			break;
		default:
			break;
		}
		
		switch(stringDataRefresh){
		case StringDataName.StringData_1:
			break;

		case StringDataName.Nil:
			break;
		default:
			break;
		}
	}
}
