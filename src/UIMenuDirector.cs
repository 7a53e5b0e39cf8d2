// SKELETON: replaced by the real class (issue 4).
using UnityEngine;
using System.Collections.Generic;
public class UIMenuDirector : MonoBehaviour {
	public static UIMenuDirector mInstance;
	void Awake() { mInstance = this; }
	void OnDestroy() { if(mInstance == this) mInstance = null; }
	public enum PanelTag { PausePanel, GameOverPanel, CtrlPanel, VerifyPanel, TipsPanel, WeaponsPanel, CoinsPanel, YouDiePanel, YouLosePanel, YouWinPanel, ChatPanel, UIRootLoading, ResultPanel, ShopPanel, ToolBarPanel };
	public enum SceneTag { MainMenu, Store };
	public enum SceneModTag { Nil };
	public SceneTag curSceneTag;
	public bool isChat;
	public GameObject gemsPage, coinsPage;
	public UIImageButton addCoinBtn, addGemBtn;
	public delegate void GamePauseEventHandler();
	public static event GamePauseEventHandler OnGamePaused;
	public delegate void GameMenuEventHandler();
	public static event GameMenuEventHandler OnGameMenu;
	public delegate void GamePlayEventHandler();
	public static event GamePlayEventHandler OnGamePlay;
	public delegate void GameRestartEventHandler();
	public static event GameRestartEventHandler OnGameRestart;
	public delegate void GameResumeEventHandler();
	public static event GameResumeEventHandler OnGameResume;
	public delegate void GameModSelectEventHandler(SceneModTag t);
	public static event GameModSelectEventHandler OnModSelect;
	public delegate void UpgradeEventHandler(UserDataKit.Weapon_Type t);
	public static event UpgradeEventHandler OnUpgrade;
	public delegate void SimpleEventHandler();
	public static event SimpleEventHandler OnCancel, OnVerifyOK, OnTipsOK, OnSoundSetting;
	public void PopPanel(PanelTag t) {} public void PushPanel(PanelTag t) {}
	public void ToScene(SceneTag t) {} public void ToSelectedModPic(SceneModTag t) {}
	public void GetWeaponType(UserDataKit.Weapon_Type t) {}
	public void GenGamePauseEvent() {} public void GenGameOverEvent() {} public void GenGameMenuEvent() {} public void GenGameResartEvent() {}
	public void GenGameResumeEvent() {} public void GenGamePlayEvent() {} public void GenGameModSelectEvent(SceneModTag t) {}
	public void GenPropEvent(string s) {} public void GenFacebookEvent() {} public void GenTwitterEvent() {} public void GenFireEvent() {}
	public void GenRightTapEvent() {} public void GenUpgradeEvent(UserDataKit.Weapon_Type t) {} public void GenCancelEvent() {}
	public void GenVerifyOKEvent() {} public void GenTipsOKEvent() {} public void GenAddBulletEvent() {} public void GenCRRestartEvent() {}
	public void GenRespawnEvent() {} public void BottomUpEvent() {} public void BottomDownEvent() {} public void TopUpEvent() {} public void TopDownEvent() {}
	public void ReadResult(TeamType winTeam, PlayerInfo myInfo, GrowthGameRatingTag myRating, List<GrowthGameRatingTag> a, List<GrowthGameRatingTag> b, List<PlayerInfo> c, List<PlayerInfo> d) {}
	public void EnableNewRoundBtn() {}
}
