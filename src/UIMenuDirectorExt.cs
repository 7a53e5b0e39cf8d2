/*
 * Routes UI button presses to the UIMenuDirector singleton. Each handler opens or closes panels by
 * tag, switches scenes, or raises a matching Gen event on that director, and a few write
 * PlayerPrefs flags instead. The component stores itself in the static mInstance in Awake and
 * clears it in OnDestroy, so other code can reach handlers such as GameOverEvent or
 * PopResultPanelEvent through it. Weapon upgrades go from UpgradeBtnPressed through a price table
 * keyed by weapon and level to RequestUpgrade, which checks coins before opening either the verify
 * or the tips panel. Store purchases fetch Unibiller's item list once, cache it in items, then
 * start a purchase by array index.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIMenuDirectorExt : MonoBehaviour {
    /// <summary>
    /// Stays null until the first BuyBtnPressed call fills it, and is then reused by every later
    /// purchase press on this component.
    /// </summary>
    PurchasableItem[] items;

    /// <summary>
    /// Shared handle to the live component; whichever instance ran Awake last owns it.
    /// </summary>
    public static UIMenuDirectorExt mInstance;
	void Awake () {
        mInstance = this;
	}   
    #region OnDisable
    void OnDisable()
    {

    }
    #endregion
    #region OnDestroy
    void OnDestroy()
    {
        // Cleared so code reading mInstance after this component is destroyed gets null rather
        // than a stale reference.
        mInstance = null;
    }
	#endregion
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
    //暂停按钮
    public void PauseBtnPressed()
    {
        // The PausePanel popped here is pushed again by ResumeBtnPressed and RestartBtnPressed.
        UIMenuDirector.mInstance.PopPanel(UIMenuDirector.PanelTag.PausePanel);
		UIMenuDirector.mInstance.GenGamePauseEvent ();
    }
    //游戏结束
    public void GameOverEvent()
    {
        // Pops the game-over panel and pushes the control panel before the event is raised, so the
        // panel change has already been requested when listeners run.
        UIMenuDirector.mInstance.PopPanel(UIMenuDirector.PanelTag.GameOverPanel);
        UIMenuDirector.mInstance.PushPanel(UIMenuDirector.PanelTag.CtrlPanel);
        UIMenuDirector.mInstance.GenGameOverEvent ();
    }
    //返回主菜单
    public void MenuBtnPressed()
    {
        // Leaves for the main menu scene first, then raises the menu event.
        UIMenuDirector.mInstance.ToScene(UIMenuDirector.SceneTag.MainMenu);
		UIMenuDirector.mInstance.GenGameMenuEvent ();
    }
    //重新开始按钮
    public void RestartBtnPressed()
    {
        // Pushes both the pause panel and the game-over panel, the two that PauseBtnPressed and
        // GameOverEvent pop, before raising the restart event.
        UIMenuDirector.mInstance.PushPanel(UIMenuDirector.PanelTag.PausePanel);
        UIMenuDirector.mInstance.PushPanel(UIMenuDirector.PanelTag.GameOverPanel);
        UIMenuDirector.mInstance.GenGameResartEvent ();
    }
    //继续游戏按钮
    public void ResumeBtnPressed()
    {
        UIMenuDirector.mInstance.PushPanel(UIMenuDirector.PanelTag.PausePanel);
		UIMenuDirector.mInstance.GenGameResumeEvent ();
    }
    //开始游戏按钮
    public void PlayBtnPressed()
    {
        // Replays whatever scene the director has in curSceneTag; the overload below takes the
        // scene from the caller instead.
        UIMenuDirector.mInstance.ToScene(UIMenuDirector.mInstance.curSceneTag);
		UIMenuDirector.mInstance.GenGamePlayEvent ();
    }
    public void PlayBtnPressed(UIMenuDirector.SceneTag sTag)
    {
        UIMenuDirector.mInstance.ToScene(sTag);
		UIMenuDirector.mInstance.GenGamePlayEvent ();
    }
    //场景选择按钮
    public void ModBtnPressed(UIMenuDirector.SceneModTag mtag)
    {
        // Updates the selected mode picture on the director, then raises the selection event with
        // the same tag.
        UIMenuDirector.mInstance.ToSelectedModPic(mtag);
        UIMenuDirector.mInstance.GenGameModSelectEvent(mtag);
    }
    //排行榜
    public void LeaderboardBtnPressed()
    {
        // Calls Game Center directly for the all-time leaderboard; no director panel or event is
        // involved.
        GameCenterBinding.showLeaderboardWithTimeScope(GameCenterLeaderboardTimeScope.AllTime);
    }
    //升级成功之后的道具界面
    public void PropBtnPressed(string spriteName)
    {
        UIMenuDirector.mInstance.GenPropEvent(spriteName);
    }
    //facebook 分享
    public void FacebookBtnPressed()
    {
        UIMenuDirector.mInstance.GenFacebookEvent();
    }
    //twitter 分享
    public void TwitterBtnPressed()
    {
        UIMenuDirector.mInstance.GenTwitterEvent();
    }
    //开炮
    public void FireBtnPressed()
    {
        UIMenuDirector.mInstance.GenFireEvent();
    }
    //瞄准
    public void AimBtnPressed()
    {
        // Raises no event, only stores 1 under this key; JumpBtnPressed does the same with its own
        // key.
        PlayerPrefs.SetInt("OnAim", 1);
    }
    //跳跃
    public void JumpBtnPressed()
    {
        PlayerPrefs.SetInt("OnJump", 1);
    }
    //右手轻敲
    public void RightTapPressed()
    {
        UIMenuDirector.mInstance.GenRightTapEvent();
    }
	/// <summary>
	/// Switches scene without raising GenGamePlayEvent, unlike PlayBtnPressed(SceneTag);
	/// CNRBtnPressed below has the same body.
	/// </summary>
	public void SinglePlayerBtnPressed(UIMenuDirector.SceneTag mtag)
	{
		UIMenuDirector.mInstance.ToScene (mtag);
	}
	
	public void CNRBtnPressed(UIMenuDirector.SceneTag mtag)
	{
		UIMenuDirector.mInstance.ToScene (mtag);
	}
    /// <summary>
    /// Prices depend on weapon and current level, with one price for level 1 and one for level 2.
    /// For example, an M4 at level 2 asks 10000 coins. Any other level or weapon type matches no
    /// branch, so nothing opens and no upgrade event is raised.
    /// </summary>
    public void UpgradeBtnPressed(UserDataKit.Weapon_Type mtag)
    {
        if (mtag == UserDataKit.Weapon_Type.Deagle)
        {
            if (UserDataKit.GetWeaponLevel(mtag) == 1)
            {
                RequestUpgrade(mtag, 8000);
            }
            else if (UserDataKit.GetWeaponLevel(mtag) == 2)
            {
                RequestUpgrade(mtag, 3000);
            }
        }
        else if (mtag == UserDataKit.Weapon_Type.M4)
        {
            if (UserDataKit.GetWeaponLevel(mtag) == 1)
            {
                RequestUpgrade(mtag, 2000);
            }
            else if (UserDataKit.GetWeaponLevel(mtag) == 2)
            {
                RequestUpgrade(mtag, 10000);
            }
        }
        else if (mtag == UserDataKit.Weapon_Type.AK)
        {
            if (UserDataKit.GetWeaponLevel(mtag) == 1)
            {
                RequestUpgrade(mtag, 4000);
            }
            else if (UserDataKit.GetWeaponLevel(mtag) == 2)
            {
                RequestUpgrade(mtag, 20000);
            }
        }
        else if (mtag == UserDataKit.Weapon_Type.Rifle)
        {
            if (UserDataKit.GetWeaponLevel(mtag) == 1)
            {
                RequestUpgrade(mtag, 1000);
            }
            else if (UserDataKit.GetWeaponLevel(mtag) == 2)
            {
                RequestUpgrade(mtag, 5000);
            }
        }
    }
    //金币足够时弹出确认界面，否则弹出提示界面
    void RequestUpgrade(UserDataKit.Weapon_Type mtag, int cost)
    {
        // With 2500 coins, a Deagle at level 2 (cost 3000) fails this check and opens the tips
        // panel. The weapon is handed to the director only on the success path, before the verify
        // panel opens.
        if (UserDataKit.GetCoins() >= cost)
        {
            UIMenuDirector.mInstance.GetWeaponType(mtag);
            UIMenuDirector.mInstance.PopPanel(UIMenuDirector.PanelTag.VerifyPanel);
        }
        else
        {
            UIMenuDirector.mInstance.PopPanel(UIMenuDirector.PanelTag.TipsPanel);
        }
        // Raised after either branch, whether or not the coins were enough.
        UIMenuDirector.mInstance.GenUpgradeEvent(mtag);
    }
    public void CancelBtnPressed()
    {
        // Cancel and VerifyOK both push the verify panel that RequestUpgrade popped, and differ
        // only in the event raised afterwards.
        UIMenuDirector.mInstance.PushPanel(UIMenuDirector.PanelTag.VerifyPanel);
        UIMenuDirector.mInstance.GenCancelEvent();
    }
    public void VerifyOKBtnPressed()
    {
        UIMenuDirector.mInstance.PushPanel(UIMenuDirector.PanelTag.VerifyPanel);
        UIMenuDirector.mInstance.GenVerifyOKEvent();
    }
    public void TipsOKBtnPressed()
    {
        UIMenuDirector.mInstance.PushPanel(UIMenuDirector.PanelTag.TipsPanel);
        UIMenuDirector.mInstance.GenTipsOKEvent();
    }
    public void StoreBtnPressed()
    {
        UIMenuDirector.mInstance.ToScene(UIMenuDirector.SceneTag.Store);
    }
    public void CoinsBtnPressed()
    {
        // Pushes the weapons, tips and verify panels, then pops the coins panel as the last step.
        UIMenuDirector.mInstance.PushPanel(UIMenuDirector.PanelTag.WeaponsPanel);
        UIMenuDirector.mInstance.PushPanel(UIMenuDirector.PanelTag.TipsPanel);
        UIMenuDirector.mInstance.PushPanel(UIMenuDirector.PanelTag.VerifyPanel);
        UIMenuDirector.mInstance.PopPanel(UIMenuDirector.PanelTag.CoinsPanel);
    }
    public void AddBulletBtnPressed()
    {
        // Unlike Aim and Jump, this both stores the flag and raises an event.
        PlayerPrefs.SetInt("AddBullet", 1);
        UIMenuDirector.mInstance.GenAddBulletEvent();
    }
	//点击退出按钮
	public void QuitBtnPressed()
	{
        // Quit, Respawn and CRRestart all push the three result panels that CRGameOverEvent pops
        // one of. Quit raises the same CR restart event as CRRestartBtnPressed.
        UIMenuDirector.mInstance.PushPanel(UIMenuDirector.PanelTag.YouDiePanel);
        UIMenuDirector.mInstance.PushPanel(UIMenuDirector.PanelTag.YouLosePanel);
        UIMenuDirector.mInstance.PushPanel(UIMenuDirector.PanelTag.YouWinPanel);
		UIMenuDirector.mInstance.GenCRRestartEvent ();
	}
	//点击重生按钮
	public void RespawnBtnPressed()
	{
        UIMenuDirector.mInstance.PushPanel(UIMenuDirector.PanelTag.YouDiePanel);
        UIMenuDirector.mInstance.PushPanel(UIMenuDirector.PanelTag.YouLosePanel);
        UIMenuDirector.mInstance.PushPanel(UIMenuDirector.PanelTag.YouWinPanel);
		UIMenuDirector.mInstance.GenRespawnEvent ();
	}
	//点击重新开始关卡按钮
	public void CRRestartBtnPressed()
	{
        UIMenuDirector.mInstance.PushPanel(UIMenuDirector.PanelTag.YouDiePanel);
        UIMenuDirector.mInstance.PushPanel(UIMenuDirector.PanelTag.YouLosePanel);
        UIMenuDirector.mInstance.PushPanel(UIMenuDirector.PanelTag.YouWinPanel);
		UIMenuDirector.mInstance.GenCRRestartEvent ();
	}
   //点击聊天按钮
    public void ChatBtnPressed()
    {
        // Reads isChat without changing it: true pushes the chat panel, false pops it.
        if (UIMenuDirector.mInstance.isChat)
        {
            UIMenuDirector.mInstance.PushPanel(UIMenuDirector.PanelTag.ChatPanel);
        }
        else
        {
            UIMenuDirector.mInstance.PopPanel(UIMenuDirector.PanelTag.ChatPanel);
        }
    }
    //点击发送消息按钮
    public void SendMsgBtnPressed()
    {
        
    }
    public void BottomUpBtnPressed()
    {
        UIMenuDirector.mInstance.BottomUpEvent();
    }
    public void BottomDownBtnPressed()
    {
        UIMenuDirector.mInstance.BottomDownEvent();
    }
    public void TopUpBtnPressed()
    {
        UIMenuDirector.mInstance.TopUpEvent();
    }
    public void TopDownBtnPressed()
    {
        UIMenuDirector.mInstance.TopDownEvent();
    }
    public void PushChatTextBtnPressed()
    {
        UIMenuDirector.mInstance.TopDownEvent();
    }
	
	public void StrongHoldNewRoundBtnPressed()
	{
		// The new-round flag is set on the multiplayer manager before Application.LoadLevel
		// reloads the current level by its index.
		UIMenuDirector.mInstance.PopPanel(UIMenuDirector.PanelTag.UIRootLoading);
        CNRMultiplayerManager.mInstance.isNewRoundLogic = true;
		Application.LoadLevel(Application.loadedLevel);
	}

    public void PopResultPanelEvent(TeamType winTeam, PlayerInfo myPInfo, GrowthGameRatingTag myRating,
        List<GrowthGameRatingTag> copRatingList, List<GrowthGameRatingTag> robberRatingList,
        List<PlayerInfo> copRankInfoList, List<PlayerInfo> robberRankInfoList)
    {
        // Pops the result panel, then forwards every argument unchanged to ReadResult.
        UIMenuDirector.mInstance.PopPanel(UIMenuDirector.PanelTag.ResultPanel);
        UIMenuDirector.mInstance.ReadResult(winTeam, myPInfo, myRating, copRatingList,
           robberRatingList, copRankInfoList, robberRankInfoList);
    }
    public void PushResultPanelEvent()
    {
        UIMenuDirector.mInstance.PushPanel(UIMenuDirector.PanelTag.ResultPanel);
    }
    public void EnableNewRoundBtn()
    {
        UIMenuDirector.mInstance.EnableNewRoundBtn();
    }
    public void CRGameOverEvent(int iTag)
	{
        // 0 pops the win panel, 1 the lose panel and 2 the die panel; any other value changes
        // nothing.
        if (iTag == 0)
        {
            UIMenuDirector.mInstance.PopPanel(UIMenuDirector.PanelTag.YouWinPanel);
        }
        else if (iTag == 1)
        {
            UIMenuDirector.mInstance.PopPanel(UIMenuDirector.PanelTag.YouLosePanel);
        }
        else if (iTag == 2)
        {
            UIMenuDirector.mInstance.PopPanel(UIMenuDirector.PanelTag.YouDiePanel);
        }
	}
    public void AddCoinsBtnPressed()
    {
        // AddCoinsBtnPressed and AddGemsBtnPressed mirror each other. Each pops the shop, pushes
        // the toolbar and control panels, and shows its own page. It also disables its own tab
        // button and enables the other one.
        UIMenuDirector.mInstance.PopPanel(UIMenuDirector.PanelTag.ShopPanel);
        UIMenuDirector.mInstance.PushPanel(UIMenuDirector.PanelTag.ToolBarPanel);
        UIMenuDirector.mInstance.PushPanel(UIMenuDirector.PanelTag.CtrlPanel);
        UIMenuDirector.mInstance.gemsPage.SetActive(false);
        UIMenuDirector.mInstance.coinsPage.SetActive(true);
        UIMenuDirector.mInstance.addCoinBtn.isEnabled = false;
        UIMenuDirector.mInstance.addGemBtn.isEnabled = true;
    }
    public void AddGemsBtnPressed()
    {
        UIMenuDirector.mInstance.PopPanel(UIMenuDirector.PanelTag.ShopPanel);
        UIMenuDirector.mInstance.PushPanel(UIMenuDirector.PanelTag.ToolBarPanel);
        UIMenuDirector.mInstance.PushPanel(UIMenuDirector.PanelTag.CtrlPanel);
        UIMenuDirector.mInstance.gemsPage.SetActive(true);
        UIMenuDirector.mInstance.coinsPage.SetActive(false);
        UIMenuDirector.mInstance.addCoinBtn.isEnabled = true;
        UIMenuDirector.mInstance.addGemBtn.isEnabled = false;
    }
    public void CloseShopBtnPressed()
    {
        // Reverses the three panel calls made when the shop was opened from either add button.
        UIMenuDirector.mInstance.PushPanel(UIMenuDirector.PanelTag.ShopPanel);
        UIMenuDirector.mInstance.PopPanel(UIMenuDirector.PanelTag.ToolBarPanel);
        UIMenuDirector.mInstance.PopPanel(UIMenuDirector.PanelTag.CtrlPanel);
    }
	public void BuyBtnPressed(UIButtonEventKit.ButtonName Item)
    {
        // The store status is set to Processing before the item list is read or any purchase
        // starts.
        UIStoreDirector.mInstance.purchaseStaus = UIStoreDirector.PurchaseStaus.Processing;
        Debug.Log("11111111");
        if (items == null)
        {
            // Fetched on the first press only; later presses use the cached array.
            items = Unibiller.AllPurchasableItems;
        }
        switch (Item)
        {
            // ItemN maps to items[N-1]; for example, Item3 buys items[2]. Button names outside
            // Item1 to Item8 start no purchase.
            case UIButtonEventKit.ButtonName.Item1:
                {
                    Debug.Log(items[0]);
                    Unibiller.initiatePurchase(items[0], string.Empty);
                    break;
                }
            case UIButtonEventKit.ButtonName.Item2:
                {
                    Unibiller.initiatePurchase(items[1], string.Empty);
                    break;
                }
            case UIButtonEventKit.ButtonName.Item3:
                {
                    Unibiller.initiatePurchase(items[2], string.Empty);
                    break;
                }
            case UIButtonEventKit.ButtonName.Item4:
                {
                    Unibiller.initiatePurchase(items[3], string.Empty);
                    break;
                }
            case UIButtonEventKit.ButtonName.Item5:
                {
                    Unibiller.initiatePurchase(items[4], string.Empty);
                    break;
                }
            case UIButtonEventKit.ButtonName.Item6:
                {
                    Unibiller.initiatePurchase(items[5], string.Empty);
                    break;
                }
            case UIButtonEventKit.ButtonName.Item7:
                {
                    Unibiller.initiatePurchase(items[6], string.Empty);
                    break;
                }
            case UIButtonEventKit.ButtonName.Item8:
                {
                    Unibiller.initiatePurchase(items[7], string.Empty);
                    break;
                }
            default:
                {
                    break;
                }
        }
    }
}
