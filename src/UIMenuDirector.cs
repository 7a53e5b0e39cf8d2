/*
 * Acts as the in-game menu's hub: buttons call its Gen methods, and each raises one static event
 * only when a handler is attached, so a press with no listener does nothing instead of throwing.
 * It also shows and hides panels by PanelTag, loads scenes by SceneTag and writes the result
 * screen's labels. mInstance points at the live director from Awake onward. It is cleared on
 * destroy only if no newer director has replaced it.
 */
using UnityEngine;
using System.Collections.Generic;

/**
 * 游戏内菜单界面的主控
 */

public class UIMenuDirector : MonoBehaviour {
	
	// The Single Instance
	public static UIMenuDirector mInstance;
	
	/// <summary>
	/// The integer value of each tag indexes panels, so the array needs one panel per entry, in
	/// this order.
	/// </summary>
	public enum PanelTag
	{
		/// <summary>
		/// Indices run from 0 to 14, so PopPanel(PanelTag.ChatPanel) acts on panels[10] and panels
		/// needs 15 entries; inserting a tag shifts every later index.
		/// </summary>
		PausePanel = 0,
		GameOverPanel,
		CtrlPanel,
		VerifyPanel,
		TipsPanel,
		WeaponsPanel,
		CoinsPanel,
		YouDiePanel,
		YouLosePanel,
		YouWinPanel,
		ChatPanel,
		UIRootLoading,
		ResultPanel,
		ShopPanel,
		ToolBarPanel,
	};
	
	public enum SceneTag
	{
		/// <summary>
		/// MainMenu loads the LoadingToMenu scene, not a scene by this name.
		/// </summary>
		MainMenu = 0,
		Store,
	};
	
	public enum SceneModTag
	{
		/// <summary>
		/// ToSelectedModPic uses the member name as the sprite name, so renaming a member requires
		/// a sprite with the new name.
		/// </summary>
		Stronghold = 0,
		KillingCompetition,
	};
	
	public GameObject[] panels;
	
	/// <summary>
	/// Starts at MainMenu and changes only through ToScene.
	/// </summary>
	public SceneTag curSceneTag = SceneTag.MainMenu;
	
	/// <summary>
	/// True while the chat panel is open.
	/// </summary>
	public bool isChat = false;
	
	/// <summary>
	/// The weapon that the confirm panel acts on.
	/// </summary>
	public UserDataKit.Weapon_Type curWeaponType = UserDataKit.Weapon_Type.Nil;
	
	public UISprite selectedModPic = null;
	
	public GameObject gemsPage = null;
	public GameObject coinsPage = null;
	
	public UIImageButton addCoinBtn = null;
	public UIImageButton addGemBtn = null;
	
	public UILabel winTeamLabel = null;
	public UILabel myRatingLabel = null;
	public UILabel copRankLabel = null;
	public UILabel robberRankLabel = null;
	public UIImageButton newRoundBtn = null;
	
	// 监听器
	public delegate void GamePauseEventHandler();
	/// <summary>
	/// The events are static, so handlers stay attached across scenes and directors until their
	/// owners remove them.
	/// </summary>
	public static event GamePauseEventHandler OnGamePaused;			// 暂停事件
	public delegate void GameOverEventHandler();
	public static event GameOverEventHandler OnGameOver;			// 游戏结束事件
	public delegate void GameMenuEventHandler();
	public static event GameMenuEventHandler OnGameMenu;			// 返回主菜单事件
	public delegate void GameRestartEventHandler();
	public static event GameRestartEventHandler OnGameRestart;		// 重新开始事件
	public delegate void GameResumeEventHandler();
	public static event GameResumeEventHandler OnGameResume;		// 继续游戏事件
	public delegate void GamePlayEventHandler();
	public static event GamePlayEventHandler OnGamePlay;			// 开始游戏事件
	public delegate void GameModSelectEventHandler(SceneModTag mTag);
	public static event GameModSelectEventHandler OnModSelect;		// 场景选择事件
	public delegate void PropEventHandler(string spriteName);
	public static event PropEventHandler OnProp;					// 道具事件
	public delegate void FacebookEventHandler();
	public static event FacebookEventHandler OnFacebook;			// facebook 分享事件
	public delegate void TwitterEventHandler();
	public static event TwitterEventHandler OnTwitter;				// twitter 分享事件
	public delegate void FireEventHandler();
	public static event FireEventHandler OnFire;					// 开炮事件
	public delegate void RightTapEventHandler();
	public static event RightTapEventHandler OnRightTap;			// 右手轻敲事件
	public delegate void UpgradeEventHandler(UserDataKit.Weapon_Type mTag);
	public static event UpgradeEventHandler OnUpgrade;				// 升级事件
	public delegate void CancelEventHandler();
	public static event CancelEventHandler OnCancel;				// 取消升级事件
	public delegate void VerifyOKEventHandler();
	public static event VerifyOKEventHandler OnVerifyOK;			// 确认升级事件
	public delegate void TipsOKEventHandler();
	public static event TipsOKEventHandler OnTipsOK;				// 提示确认事件
	public delegate void AddBulletEventHandler();
	public static event AddBulletEventHandler OnAddBullet;			// 加子弹事件
	public delegate void CRRestartEventHandler();
	public static event CRRestartEventHandler OnCRRestart;			// 重新开始关卡事件
	public delegate void RespawnEventHandler();
	public static event RespawnEventHandler OnRespawn;				// 重生事件
	public delegate void SoundSettingEventHandler();
	public static event SoundSettingEventHandler OnSoundSetting;	// 声音设置事件
	public delegate void BottomUpEventHandler();
	public static event BottomUpEventHandler OnBottomUp;
	public delegate void BottomDownEventHandler();
	public static event BottomDownEventHandler OnBottomDown;
	public delegate void TopUpEventHandler();
	public static event TopUpEventHandler OnTopUp;
	public delegate void TopDownEventHandler();
	public static event TopDownEventHandler OnTopDown;
	
	/// <summary>
	/// The null check is needed because invoking an event with no handlers throws
	/// NullReferenceException; every raising method below follows the same pattern.
	/// </summary>
	public void GenGamePauseEvent()
	{
		if(OnGamePaused != null)
		{
			OnGamePaused();
		}
	}
	
	public void GenGameOverEvent()
	{
		if(OnGameOver != null)
		{
			OnGameOver();
		}
	}
	
	public void GenGameMenuEvent()
	{
		if(OnGameMenu != null)
		{
			OnGameMenu();
		}
	}
	
	public void GenGameResartEvent()
	{
		if(OnGameRestart != null)
		{
			OnGameRestart();
		}
	}
	
	public void GenGameResumeEvent()
	{
		if(OnGameResume != null)
		{
			OnGameResume();
		}
	}
	
	public void GenGamePlayEvent()
	{
		if(OnGamePlay != null)
		{
			OnGamePlay();
		}
	}
	
	public void GenGameModSelectEvent(SceneModTag mTag)
	{
		if(OnModSelect != null)
		{
			OnModSelect(mTag);
		}
	}
	
	public void GenPropEvent(string spriteName)
	{
		if(OnProp != null)
		{
			OnProp(spriteName);
		}
	}
	
	public void GenFacebookEvent()
	{
		if(OnFacebook != null)
		{
			OnFacebook();
		}
	}
	
	public void GenTwitterEvent()
	{
		if(OnTwitter != null)
		{
			OnTwitter();
		}
	}
	
	public void GenFireEvent()
	{
		if(OnFire != null)
		{
			OnFire();
		}
	}
	
	public void GenRightTapEvent()
	{
		if(OnRightTap != null)
		{
			OnRightTap();
		}
	}
	
	public void GenUpgradeEvent(UserDataKit.Weapon_Type mTag)
	{
		if(OnUpgrade != null)
		{
			OnUpgrade(mTag);
		}
	}
	
	public void GenCancelEvent()
	{
		if(OnCancel != null)
		{
			OnCancel();
		}
	}
	
	public void GenVerifyOKEvent()
	{
		if(OnVerifyOK != null)
		{
			OnVerifyOK();
		}
	}
	
	public void GenTipsOKEvent()
	{
		if(OnTipsOK != null)
		{
			OnTipsOK();
		}
	}
	
	public void GenAddBulletEvent()
	{
		if(OnAddBullet != null)
		{
			OnAddBullet();
		}
	}
	
	public void GenCRRestartEvent()
	{
		if(OnCRRestart != null)
		{
			OnCRRestart();
		}
	}
	
	public void GenRespawnEvent()
	{
		if(OnRespawn != null)
		{
			OnRespawn();
		}
	}
	
	public void GenSoundSettingEvent()
	{
		if(OnSoundSetting != null)
		{
			OnSoundSetting();
		}
	}
	
	/// <summary>
	/// The four Top and Bottom methods raise their events the same way, despite lacking the Gen
	/// prefix.
	/// </summary>
	public void BottomUpEvent()
	{
		if(OnBottomUp != null)
		{
			OnBottomUp();
		}
	}
	
	public void BottomDownEvent()
	{
		if(OnBottomDown != null)
		{
			OnBottomDown();
		}
	}
	
	public void TopUpEvent()
	{
		if(OnTopUp != null)
		{
			OnTopUp();
		}
	}
	
	public void TopDownEvent()
	{
		if(OnTopDown != null)
		{
			OnTopDown();
		}
	}
	
	void Awake()
	{
		mInstance = this;
	}
	
	void OnDestroy()
	{
		// A later director may already have replaced mInstance, so only this director's own
		// reference is cleared.
		if(mInstance == this)
		{
			mInstance = null;
		}
	}
	
	// 打开界面
	public void PopPanel(PanelTag pTag)
	{
		// A tag whose index lies beyond the panels array throws IndexOutOfRangeException before
		// isChat changes.
		panels[(int)pTag].SetActive(true);
		if(pTag == PanelTag.ChatPanel)
		{
			// Only the chat panel touches isChat; opening or closing any other panel leaves it as
			// it was.
			isChat = true;
		}
	}
	
	// 关闭界面
	public void PushPanel(PanelTag pTag)
	{
		panels[(int)pTag].SetActive(false);
		if(pTag == PanelTag.ChatPanel)
		{
			isChat = false;
		}
	}
	
	/// <summary>
	/// Keeps the tag in curSceneTag, so PlayBtnPressed can load the same scene again.
	/// </summary>
	public void ToScene(SceneTag sTag)
	{
		// Set before the switch, so a value matching neither case is still recorded even though no
		// scene loads.
		curSceneTag = sTag;
		switch(sTag)
		{
		case SceneTag.MainMenu:
			{
				Application.LoadLevel("LoadingToMenu");
				break;
			}
		case SceneTag.Store:
			{
				Application.LoadLevel("Store");
				break;
			}
		}
	}
	
	// 显示选中的模式图片
	public void ToSelectedModPic(SceneModTag mTag)
	{
		// Enum ToString gives the member name, so KillingCompetition selects the sprite named
		// KillingCompetition.
		selectedModPic.spriteName = mTag.ToString();
	}
	
	public void GetWeaponType(UserDataKit.Weapon_Type wType)
	{
		curWeaponType = wType;
	}
	
	/// <summary>
	/// Each team's label gets one line per player, "id rating", pairing the two lists by index in
	/// the order given.
	/// </summary>
	public void ReadResult(TeamType winTeam, PlayerInfo myInfo, GrowthGameRatingTag myRating,
		List<GrowthGameRatingTag> copRatingList, List<GrowthGameRatingTag> robberRatingList,
		List<PlayerInfo> copRankInfoList, List<PlayerInfo> robberRankInfoList)
	{
		winTeamLabel.text = winTeam.ToString();
		// GrowthGameRatingTag declares no members, so ToString yields the number, e.g. 0 becomes
		// "0".
		myRatingLabel.text = myRating.ToString();
		copRankLabel.text = RankText(copRankInfoList, copRatingList);
		robberRankLabel.text = RankText(robberRankInfoList, robberRatingList);
	}
	
	string RankText(List<PlayerInfo> rankInfoList, List<GrowthGameRatingTag> ratingList)
	{
		List<string> lines = new List<string>();
		// The count comes from the player list, so ratingList must be at least as long or its
		// indexer throws ArgumentOutOfRangeException. Extra ratings are ignored, and an empty
		// player list gives an empty label.
		for(int i = 0; i < rankInfoList.Count; i++)
		{
			lines.Add(rankInfoList[i].mId + " " + ratingList[i].ToString());
		}
		// For players a and b with ratings 0 and 2, the label reads "a 0" and "b 2" on two lines,
		// with no trailing newline.
		return string.Join("\n", lines.ToArray());
	}
	
	public void EnableNewRoundBtn()
	{
		// The button is only ever enabled here; nothing in this class disables it again.
		newRoundBtn.isEnabled = true;
	}
}
