/*
 * Drives UIMenuDirectorExt's button handlers against a UIMenuDirector whose fifteen panels, pages,
 * buttons and labels are built in the constructor. It then checks which panels end up active,
 * which levels load, which static events fire and which lines reach Host.Log. Each test gets a
 * fresh instance, so the constructor's layout, with only the control and toolbar panels open, is
 * the starting state for every handler sequence. Static events on UIMenuDirector are attached
 * inside try blocks and detached in finally, since a handler left attached would count events
 * raised by later tests. Store tests first build a UIStoreFrontSprite whose twelve sprite fields
 * are filled by reflection before the first frame.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using Tag = UIMenuDirector.PanelTag;

/// <summary>
/// The in-game menu: UIMenuDirectorExt's handlers, as the scene's buttons call them, working
/// through UIMenuDirector's panels, scenes and events.
/// </summary>
public class MenuDirectorTests : SceneTest
{
    readonly UIMenuDirector menu;
    readonly UIMenuDirectorExt ext;

    /// <summary>
    /// Builds one panel object for each PanelTag value 0 to 14, named after its tag and parented to
    /// the director, so Open can find a panel through menu.panels[(int)tag]; a tag whose value is
    /// 15 or more would throw an index error there.
    /// </summary>
    public MenuDirectorTests()
    {
        menu = Add<UIMenuDirector>("UIMenuDirector");
        menu.panels = new GameObject[15];
        for (int i = 0; i < 15; i++)
        {
            menu.panels[i] = Obj(((Tag)i).ToString(), menu.gameObject);
            // Only the control and toolbar panels start open, and these are the two that the shop
            // hides and then restores on close.
            menu.panels[i].SetActive((Tag)i == Tag.CtrlPanel || (Tag)i == Tag.ToolBarPanel);
        }
        menu.gemsPage = Obj("GemsPage");
        menu.coinsPage = Obj("CoinsPage");
        menu.addCoinBtn = Add<UIImageButton>("AddCoinBtn");
        menu.addGemBtn = Add<UIImageButton>("AddGemBtn");
        menu.selectedModPic = Add<UISprite>("ModPic");
        menu.winTeamLabel = Add<UILabel>("WinTeam");
        menu.myRatingLabel = Add<UILabel>("MyRating");
        menu.copRankLabel = Add<UILabel>("CopRank");
        menu.robberRankLabel = Add<UILabel>("RobberRank");
        menu.newRoundBtn = Add<UIImageButton>("NewRoundBtn");
        ext = Add<UIMenuDirectorExt>("UIMenuDirectorExt");
    }

    /// <summary>
    /// Reads activeSelf rather than activeInHierarchy, so only the panel's own active flag counts,
    /// not its parent's.
    /// </summary>
    bool Open(Tag t) { return menu.panels[(int)t].activeSelf; }

    /// <summary>
    /// The listener's reactions are seen only as text lines written to Host.Log.
    /// </summary>
    static bool Logged(string line) { return Host.Log.Contains(line); }

    [Fact]
    public void PauseResumeAndRestartMovePanelsAndReachListener()
    {
        UIEventListenerDemo listener = Add<UIEventListenerDemo>("Listener");
        // The frame lets the listener start up before it is switched off and on again.
        Host.Frame();
        listener.enabled = false;
        listener.enabled = true;    // hears the events again once enabled

        ext.PauseBtnPressed();
        Assert.True(Open(Tag.PausePanel));
        Assert.True(Logged("Receive a game pause event."));

        ext.ResumeBtnPressed();
        Assert.False(Open(Tag.PausePanel));
        Assert.True(Logged("Receive a Resume event."));

        // Both the pause and game-over panels are opened first, so the restart is shown to close
        // both at once.
        ext.PauseBtnPressed();
        ext.GameOverEvent();
        ext.RestartBtnPressed();
        Assert.False(Open(Tag.PausePanel));
        Assert.False(Open(Tag.GameOverPanel));
        Assert.True(Logged("Receive a game Restart event."));
    }

    [Fact]
    public void MenuPlayAndModSelectReachSceneAndListener()
    {
        Add<UIEventListenerDemo>("Listener");
        Host.Frame();

        ext.StoreBtnPressed();
        Assert.Equal("Store", Application.loadedLevelName);
        // Play reloads whichever level is current, so after Store the load history lists Store
        // twice.
        ext.PlayBtnPressed();
        Assert.Equal(new[] { "Store", "Store" }, Host.LevelLoads);
        Assert.True(Logged("Receive a Play event."));

        // Menu goes through the LoadingToMenu level and records MainMenu as the current scene tag.
        ext.MenuBtnPressed();
        Assert.Equal("LoadingToMenu", Application.loadedLevelName);
        Assert.Equal(UIMenuDirector.SceneTag.MainMenu, menu.curSceneTag);
        Assert.True(Logged("Receive a game menu event."));

        // The selected mod's picture takes the enum member's name as its sprite name.
        ext.ModBtnPressed(UIMenuDirector.SceneModTag.KillingCompetition);
        Assert.Equal("KillingCompetition", menu.selectedModPic.spriteName);
        Assert.True(Logged("Receive a game Mod Select event."));
    }

    [Fact]
    public void GameOverOpensItsPanelClosesControlsAndRaisesEvent()
    {
        int heard = 0;
        // OnGameOver is static, so the counting handler is removed in finally; left attached, it
        // would keep counting in later tests.
        UIMenuDirector.GameOverEventHandler h = () => heard++;
        UIMenuDirector.OnGameOver += h;
        try
        {
            ext.GameOverEvent();
        }
        finally { UIMenuDirector.OnGameOver -= h; }
        // Game over swaps the controls for its own panel and raises the event exactly once.
        Assert.True(Open(Tag.GameOverPanel));
        Assert.False(Open(Tag.CtrlPanel));
        Assert.Equal(1, heard);
    }

    [Fact]
    public void CRGameOverPanelsOpenAndQuitRespawnRestartCloseThem()
    {
        // Quit and CR restart both raise OnCRRestart, which is why restarts reaches 2 while
        // respawns stays at 1.
        int restarts = 0, respawns = 0;
        UIMenuDirector.CRRestartEventHandler r = () => restarts++;
        UIMenuDirector.RespawnEventHandler s = () => respawns++;
        UIMenuDirector.OnCRRestart += r;
        UIMenuDirector.OnRespawn += s;
        try
        {
            // The argument picks the panel: 0 opens YouWin, 1 opens YouLose and 2 opens YouDie.
            ext.CRGameOverEvent(0);
            Assert.True(Open(Tag.YouWinPanel));
            ext.QuitBtnPressed();
            Assert.False(Open(Tag.YouWinPanel));
            Assert.Equal(1, restarts);

            ext.CRGameOverEvent(1);
            Assert.True(Open(Tag.YouLosePanel));
            ext.CRRestartBtnPressed();
            Assert.False(Open(Tag.YouLosePanel));
            Assert.Equal(2, restarts);

            ext.CRGameOverEvent(2);
            Assert.True(Open(Tag.YouDiePanel));
            // The earlier win and lose panels stay shut, because the quit and restart handlers
            // already closed them.
            Assert.False(Open(Tag.YouWinPanel) || Open(Tag.YouLosePanel));
            ext.RespawnBtnPressed();
            Assert.False(Open(Tag.YouDiePanel));
            Assert.Equal(1, respawns);
        }
        finally
        {
            UIMenuDirector.OnCRRestart -= r;
            UIMenuDirector.OnRespawn -= s;
        }
    }

    [Fact]
    public void ChatButtonTogglesChatPanel()
    {
        // Each press flips isChat and the chat panel together, starting from closed.
        ext.ChatBtnPressed();
        Assert.True(Open(Tag.ChatPanel));
        Assert.True(menu.isChat);
        ext.ChatBtnPressed();
        Assert.False(Open(Tag.ChatPanel));
        Assert.False(menu.isChat);
    }

    [Fact]
    public void ShopShowsThePageAskedForAndCloseRestoresControls()
    {
        // The shop hides the toolbar and controls, shows the page asked for and disables that
        // page's own button, leaving the other page's button as the way to switch.
        ext.AddCoinsBtnPressed();
        Assert.True(Open(Tag.ShopPanel));
        Assert.False(Open(Tag.ToolBarPanel) || Open(Tag.CtrlPanel));
        Assert.True(menu.coinsPage.activeSelf);
        Assert.False(menu.gemsPage.activeSelf);
        Assert.False(menu.addCoinBtn.isEnabled);
        Assert.True(menu.addGemBtn.isEnabled);

        ext.AddGemsBtnPressed();
        Assert.True(menu.gemsPage.activeSelf);
        Assert.False(menu.coinsPage.activeSelf);
        Assert.True(menu.addCoinBtn.isEnabled);
        Assert.False(menu.addGemBtn.isEnabled);

        ext.CloseShopBtnPressed();
        Assert.False(Open(Tag.ShopPanel));
        Assert.True(Open(Tag.ToolBarPanel) && Open(Tag.CtrlPanel));
    }

    [Fact]
    public void LeaderboardReachesGameCenter()
    {
        // The GameCenter call is observed only through the log line naming the AllTime
        // leaderboard.
        ext.LeaderboardBtnPressed();
        Assert.True(Logged("GameCenter: show leaderboard AllTime"));
    }

    /// <summary>
    /// Fills the twelve Sprite_&lt;weapon&gt;_&lt;level&gt; fields by name through reflection. If a
    /// field is renamed, GetField returns null and SetValue throws, so every store test fails
    /// before it asserts. The frame then runs the store front's start-up with all the sprites in
    /// place.
    /// </summary>
    UIStoreFrontSprite StoreFront()
    {
        UIStoreFrontSprite front = Add<UIStoreFrontSprite>("StoreFront");
        foreach (string w in new[] { "AK", "M4", "Deagle", "Rifle" })
            for (int i = 1; i <= 3; i++)
                typeof(UIStoreFrontSprite).GetField("Sprite_" + w + "_" + i)
                    .SetValue(front, Add<UISprite>(w + i, front.gameObject));
        Host.Frame();
        return front;
    }

    [Fact]
    public void AffordableUpgradeIsConfirmedChargedAndShown()
    {
        UIStoreFrontSprite front = StoreFront();
        // With 2000 coins, the M4 step to level 2 is affordable; confirming it charges 1500, which
        // leaves 500.
        UserDataKit.SetCoins(2000);

        ext.UpgradeBtnPressed(UserDataKit.Weapon_Type.M4);
        Assert.True(Open(Tag.VerifyPanel));
        Assert.False(Open(Tag.TipsPanel));
        // Pressing upgrade marks the level-2 sprite as PanelBack before any coins move; confirming
        // then sets it to Null.
        Assert.Equal("PanelBack", front.Sprite_M4_2.spriteName);

        ext.VerifyOKBtnPressed();
        Assert.False(Open(Tag.VerifyPanel));
        Assert.Equal(500, UserDataKit.GetCoins());
        Assert.Equal(2, UserDataKit.GetWeaponLevel(UserDataKit.Weapon_Type.M4));
        Assert.Equal("Null", front.Sprite_M4_2.spriteName);
    }

    [Fact]
    public void UnaffordableUpgradeShowsTipsAndCancelOrTipsOKClose()
    {
        StoreFront();
        // 1999 is one coin short of the 2000 that the previous test shows to be enough, so Tips
        // opens instead of Verify.
        UserDataKit.SetCoins(1999);
        ext.UpgradeBtnPressed(UserDataKit.Weapon_Type.M4);
        Assert.True(Open(Tag.TipsPanel));
        Assert.False(Open(Tag.VerifyPanel));
        ext.TipsOKBtnPressed();
        Assert.False(Open(Tag.TipsPanel));

        UserDataKit.SetCoins(2000);
        ext.UpgradeBtnPressed(UserDataKit.Weapon_Type.M4);
        // Cancel closes Verify without charging or upgrading: coins stay at 2000 and M4 stays at
        // level 1.
        ext.CancelBtnPressed();
        Assert.False(Open(Tag.VerifyPanel));
        Assert.Equal(2000, UserDataKit.GetCoins());
        Assert.Equal(1, UserDataKit.GetWeaponLevel(UserDataKit.Weapon_Type.M4));
    }

    [Fact]
    public void AimJumpAndAddBulletSetTheirFlags()
    {
        // The handler samples the AddBullet preference at the moment the event fires, which shows
        // the flag is written before OnAddBullet is raised; a value of -1 would mean the event
        // never came.
        int bulletFlagWhenHeard = -1;
        UIMenuDirector.AddBulletEventHandler h = () => bulletFlagWhenHeard = PlayerPrefs.GetInt("AddBullet", 0);
        UIMenuDirector.OnAddBullet += h;
        try
        {
            ext.AimBtnPressed();
            ext.JumpBtnPressed();
            ext.AddBulletBtnPressed();
        }
        finally { UIMenuDirector.OnAddBullet -= h; }
        // Aim and jump only set their preference flags to 1.
        Assert.Equal(1, PlayerPrefs.GetInt("OnAim", 0));
        Assert.Equal(1, PlayerPrefs.GetInt("OnJump", 0));
        Assert.Equal(1, bulletFlagWhenHeard);
    }

    [Fact]
    public void ResultPanelShowsRankingsAndNewRoundReloadsLevel()
    {
        CNRMultiplayerManager manager = Add<CNRMultiplayerManager>("CNRMultiplayerManager");
        // The button is disabled first so that EnableNewRoundBtn has something to change.
        menu.newRoundBtn.isEnabled = false;
        // Two loads make Arena the current level, so the new-round reload shows up as a third
        // entry, Arena again.
        Application.LoadLevel("Lobby");
        Application.LoadLevel("Arena");
        PlayerInfo cop1 = new PlayerInfo { mId = "c1", mTeam = TeamType.Cop };
        PlayerInfo cop2 = new PlayerInfo { mId = "c2", mTeam = TeamType.Cop };
        PlayerInfo rob = new PlayerInfo { mId = "r1", mTeam = TeamType.Robber };

        // Ratings are paired with players by list position: cops c1 with 5 and c2 with 3, robber
        // r1 with 7. Each pair is written as 'id rating' and the pairs are joined with newlines.
        // The winning team prints by its enum name, and my rating prints as the number 3.
        ext.PopResultPanelEvent(TeamType.Robber, cop2, (GrowthGameRatingTag)3,
            new List<GrowthGameRatingTag> { (GrowthGameRatingTag)5, (GrowthGameRatingTag)3 },
            new List<GrowthGameRatingTag> { (GrowthGameRatingTag)7 },
            new List<PlayerInfo> { cop1, cop2 }, new List<PlayerInfo> { rob });
        Assert.True(Open(Tag.ResultPanel));
        Assert.Equal("Robber", menu.winTeamLabel.text);
        Assert.Equal("3", menu.myRatingLabel.text);
        Assert.Equal("c1 5\nc2 3", menu.copRankLabel.text);
        Assert.Equal("r1 7", menu.robberRankLabel.text);

        ext.EnableNewRoundBtn();
        Assert.True(menu.newRoundBtn.isEnabled);
        // A stronghold new round opens the loading panel, sets the multiplayer manager's new-round
        // flag and reloads the current level.
        ext.StrongHoldNewRoundBtnPressed();
        Assert.True(Open(Tag.UIRootLoading));
        Assert.True(manager.isNewRoundLogic);
        Assert.Equal(new[] { "Lobby", "Arena", "Arena" }, Host.LevelLoads);

        // Push closes the result panel that Pop opened.
        ext.PushResultPanelEvent();
        Assert.False(Open(Tag.ResultPanel));
    }

    [Fact]
    public void ItemButtonStartsUnpaidPurchaseAndMarksStore()
    {
        UIStoreDirector store = Add<UIStoreDirector>("UIStoreDirector");
        // NilBtn keeps its default buttonName, and clicking it starts no purchase and leaves the
        // store status at Nil.
        UIButtonEventKit nil = Add<UIButtonEventKit>("NilBtn");
        UIButtonEventKit item3 = Add<UIButtonEventKit>("Item3Btn");
        item3.buttonName = UIButtonEventKit.ButtonName.Item3;

        Click(nil);
        Assert.Empty(Unibiller.pendingPurchases);
        Assert.Equal(UIStoreDirector.PurchaseStaus.Nil, store.purchaseStaus);

        // Item3 queues exactly one pending purchase with id Item3 and moves the store's status to
        // Processing; nothing completes the purchase here.
        Click(item3);
        Assert.Equal("Item3", Assert.Single(Unibiller.pendingPurchases).Id);
        Assert.Equal(UIStoreDirector.PurchaseStaus.Processing, store.purchaseStaus);
    }
}
