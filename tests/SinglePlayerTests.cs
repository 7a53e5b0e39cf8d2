/*
 * Drives the single-player chapter scene and the single-player menu by building each from bare
 * GameObjects, clicking button components through UICamera.Click, and checking panel visibility,
 * label texts and the PlayerPrefs keys a run is kept under. Game builds the chapter scene with
 * fixed supply and respawn prices and plays one frame so the components can start. Press creates a
 * fresh chapter-scene button carrying the given name and clicks it, and Menu and MBtn do the same
 * for the menu. Steps that need another starting state call Host.Reset and build the scene again.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using B = UISingleGameSceneBtnEvent.ButtonName;
using M = UISinglePlayerBtnEvent.ButtonName;

/// <summary>The single-player chapter scene and the single-player menu.</summary>
public class SinglePlayerTests : SceneTest
{
    /// <summary>
    /// Game sets these four fields, so it must run before any chapter test reads them.
    /// </summary>
    UISingleGameSceneDirector d;
    SingleModeSupplyManager supply;
    SingleModeRespawnControl respawn;
    PlayerLogic player;

    /// <summary>The chapter scene: player, supplies (medkits: limit 2, 100/200/300 coins; clips:
    /// limit 1, 50/80), respawn prices 10..50, difficulty and the director, then one frame.</summary>
    void Game(int coins = 0, int gems = 0)
    {
        // The raw GameCoins and GameGems keys are written before any component exists, so the
        // balances are in place by the first frame.
        PlayerPrefs.SetInt("GameCoins", coins);
        PlayerPrefs.SetInt("GameGems", gems);
        // PlayerLogic looks these objects up by name, as the pop-up tests also show; the death
        // tests find the IsDied renderer by name again.
        Add<UILabel>("Seconds");
        foreach (string n in new[] { "EnemyDieAudio", "BulletHitAudio", "headshotKill" }) Add<AudioSource>(n);
        Add<Renderer>("IsDied");
        Add<GUITexture>("PlayerBlood");
        Add<NGUI>("NGUI");
        player = Add<PlayerLogic>("Player");
        // The death tests check that this controller is turned off when the player dies and turned
        // back on after a respawn.
        player.gameObject.AddComponent<CharacterController>();
        supply = Add<SingleModeSupplyManager>("Supply");
        // Purchase n costs entry n: with 260 coins the first medkit costs 100, leaving 160, and
        // the second at 200 is refused. The clip limit of 1 stops a second clip even though its
        // price of 80 is affordable.
        supply.BloodPakNumBuyLimit = 2; supply.BloodPakPrices = new[] { 100, 200, 300 };
        supply.BulletPakNumBuyLimit = 1; supply.BulletPakPrices = new[] { 50, 80 };
        supply.story = "Chapter one";
        respawn = Add<SingleModeRespawnControl>("Respawn");
        // In the death test a respawn with 3 left shows a cost of 30 and takes 30 gems.
        respawn.RespawnPrice = new[] { 10, 20, 30, 40, 50 };
        Add<SingleEnemyManager>("Enemies");
        d = Add<UISingleGameSceneDirector>("Director");
        d.equipPanel = Obj("Equip"); d.toolBarPanel = Obj("ToolBar"); d.controlPanel = Add<UIPanel>("Controls").gameObject;
        d.shopPanel = Obj("Shop"); d.gameOverPanel = Obj("GameOver"); d.diedPanel = Obj("Died");
        d.gemsPage = Obj("Gems"); d.coinPage = Obj("Coins");
        d.haveRespawnTimes = Obj("Have"); d.noRespawnTimes = Obj("NoMore");
        // The shop, game-over and died panels start hidden, so their activeSelf later shows what
        // the director did.
        foreach (GameObject p in new[] { d.shopPanel, d.gameOverPanel, d.diedPanel }) p.SetActive(false);
        d.shopAddCoinBtn = Add<UIImageButton>("ShopCoin"); d.shopAddGemBtn = Add<UIImageButton>("ShopGem");
        // Every public UILabel field of the director gets its own label named after the field, so
        // any label can be asserted without listing them here.
        foreach (var f in typeof(UISingleGameSceneDirector).GetFields())
            if (f.FieldType == typeof(UILabel)) f.SetValue(d, Add<UILabel>(f.Name));
        // This first frame lets the components start: by its end the equip screen is shown, the
        // tool bar hidden and the supply labels filled.
        Host.Frame();
    }

    /// <summary>
    /// A new button object per press is enough, since the click is handled by the button event that
    /// carries the name.
    /// </summary>
    static void Press(B name)
    {
        UISingleGameSceneBtnEvent b = Add<UISingleGameSceneBtnEvent>("Btn" + name);
        b.buttonName = name;
        UICamera.Click(b.gameObject);
    }

    /// <summary>
    /// Reads the raw GameCoins key, which is 0 when nothing was written.
    /// </summary>
    static int Coins { get { return PlayerPrefs.GetInt("GameCoins"); } }

    /// <summary>
    /// The labels show limits of 2 and 1, packs left to buy of 2 and 1, the first prices and the
    /// story text; the control panel's alpha is 0 while the equip screen is up.
    /// </summary>
    [Fact]
    public void EquipScreenShowsSuppliesAndBuysWithinLimitAndCoins()
    {
        Game(coins: 260);
        Assert.True(d.equipPanel.activeSelf);
        Assert.False(d.toolBarPanel.activeSelf);
        Assert.Equal(0f, d.controlPanel.GetComponent<UIPanel>().alpha);
        Assert.Equal(new[] { "2", "1", "2", "1", "x 100", "x 50", "Chapter one" }, new[] { d.medikitLimitNumLabel.text,
            d.clipLimitNumLabel.text, d.medikitLeftNumLabel.text, d.clipLeftNumLabel.text, d.medikitPriceLabel.text,
            d.clipPriceLabel.text, d.storyLabel.text });

        // Buying a medkit spends 100 of 260, stores 1 under the chapter's BloodPakNum key, and
        // moves the left count to 1 and the held count to x 1.
        Press(B.MediKitEquip);
        Assert.Equal(160, Coins);
        Assert.Equal(1, supply.BloodPakNum);
        Assert.Equal(1, PlayerPrefs.GetInt("SingleModeChapterOneBloodPakNum"));
        Assert.Equal("1", d.medikitLeftNumLabel.text);
        Assert.Equal("x 1", d.medikitNumLabel.text);

        Press(B.MediKitEquip);     // the second costs 200: short of coins
        Assert.Equal(160, Coins);
        Assert.Equal(1, supply.BloodPakNum);
        Assert.Equal("x 1", d.medikitNumLabel.text);

        // The clip costs 50, leaving 110, and its left count drops to 0.
        Press(B.ClipEquip);
        Assert.Equal(110, Coins);
        Assert.Equal(1, PlayerPrefs.GetInt("SingleModeChapterOneBulletPakNum"));
        Assert.Equal("0", d.clipLeftNumLabel.text);
        Assert.Equal("x 1", d.clipNumLabel.text);

        Press(B.ClipEquip);        // 80 is affordable but the limit of 1 is reached
        Assert.Equal(110, Coins);
        Assert.Equal(1, supply.BulletPakNum);
        Assert.Equal("x 1", d.clipNumLabel.text);
    }

    [Fact]
    public void EquipToStartAndEachShopClosesBackWhereItCameFrom()
    {
        // Opening the shop from the equip screen hides the equip panel, and closing it brings the
        // equip screen back.
        Game();
        Press(B.EquipAddCoin);
        Assert.True(d.shopPanel.activeSelf);
        Assert.False(d.equipPanel.activeSelf);
        Press(B.EquipCloseShop);
        Assert.False(d.shopPanel.activeSelf);
        Assert.True(d.equipPanel.activeSelf);

        // Starting the run swaps the equip panel for the tool bar and sets the control panel's
        // alpha to 1.
        Press(B.EquipToStart);
        Assert.False(d.equipPanel.activeSelf);
        Assert.True(d.toolBarPanel.activeSelf);
        Assert.Equal(1f, d.controlPanel.GetComponent<UIPanel>().alpha);

        // The in-game shop hides the tool bar and controls and shows the coin page; closing it
        // restores both and leaves the equip panel hidden.
        Press(B.AddCoin);
        Assert.True(d.shopPanel.activeSelf && d.coinPage.activeSelf);
        Assert.False(d.toolBarPanel.activeSelf || d.controlPanel.activeSelf);
        Press(B.CloseShop);
        Assert.False(d.shopPanel.activeSelf);
        Assert.True(d.toolBarPanel.activeSelf && d.controlPanel.activeSelf);
        Assert.False(d.equipPanel.activeSelf);
    }

    [Fact]
    public void UsingPacksHealsAndRefillsOnlyWithOneHeldAndPlayerAlive()
    {
        // Packs already held are written to the chapter keys before the scene is built.
        PlayerPrefs.SetInt("SingleModeChapterOneBloodPakNum", 1);
        PlayerPrefs.SetInt("SingleModeChapterOneBulletPakNum", 2);
        Game();
        player.blood = 40;
        // A medkit raises blood from 40 to 100 and lowers the held count to 0; with none left, the
        // press does nothing.
        Press(B.UseMediKit);
        Assert.Equal(100, player.blood);
        Assert.Equal(0, PlayerPrefs.GetInt("SingleModeChapterOneBloodPakNum"));
        player.blood = 40;
        Press(B.UseMediKit);        // none held
        Assert.Equal(40, player.blood);

        // A clip writes 1 to AddBullet and lowers the held clips from 2 to 1.
        Press(B.UseClip);
        Assert.Equal(1, PlayerPrefs.GetInt("AddBullet"));
        Assert.Equal(1, PlayerPrefs.GetInt("SingleModeChapterOneBulletPakNum"));

        PlayerPrefs.SetInt("AddBullet", 0);
        // Blood 0 and one frame mark the player dead; a clip press then neither writes AddBullet
        // nor spends the pack.
        player.blood = 0;
        Host.Frame();               // dies
        Press(B.UseClip);           // one held, but dead
        Assert.Equal(0, PlayerPrefs.GetInt("AddBullet"));
        Assert.Equal(1, supply.BulletPakNum);
    }

    [Fact]
    public void HudCountersShowPacksHeld()
    {
        PlayerPrefs.SetInt("SingleModeChapterOneBloodPakNum", 2);
        PlayerPrefs.SetInt("SingleModeChapterOneBulletPakNum", 1);
        Game();
        // Hud returns a label whose UIDataReader shows the named count. Sixty frames are played so
        // the labels refresh, with Random seeded first so the frames repeat between runs; using a
        // medkit then shows x 1.
        UILabel medi = Hud(UIDataReader.IntDataName.IntData_MediKit), clip = Hud(UIDataReader.IntDataName.IntData_Clip);
        Random.seed = 3;
        Host.Frames(60);
        Assert.Equal(" x 2", medi.text);
        Assert.Equal(" x 1", clip.text);
        player.blood = 50;
        Press(B.UseMediKit);
        Host.Frames(60);
        Assert.Equal(" x 1", medi.text);
    }

    [Fact]
    public void DeathShowsRespawnOfferAndRespawningNeedsTheGems()
    {
        // Three respawns are left and the player holds 20 gems.
        PlayerPrefs.SetInt("SingleModeRespawnLimit", 3);
        Game(gems: 20);
        Press(B.EquipToStart);
        // One frame at blood 0 opens the died panel with the respawn offer, turns the IsDied
        // renderer on and turns the player's controller off.
        player.blood = 0;
        Host.Frame();
        Assert.True(d.diedPanel.activeSelf && d.haveRespawnTimes.activeSelf);
        Assert.False(d.noRespawnTimes.activeSelf);
        Assert.Equal("3", d.respawnTimesLabel.text);
        Assert.Equal("30", d.respawnCostLabel.text);
        Assert.True(GameObject.Find("IsDied").renderer.enabled);
        Assert.False(player.GetComponent<CharacterController>().enabled);

        Press(B.YesToRespawn);      // 20 gems < 30: the gem shop opens
        Assert.True(d.shopPanel.activeSelf && d.gemsPage.activeSelf);
        Assert.False(d.diedPanel.activeSelf || d.toolBarPanel.activeSelf);
        Assert.Equal(3, PlayerPrefs.GetInt("SingleModeRespawnLimit"));
        Assert.True(player.bDied);

        Press(B.DieCloseShop);      // back to the died panel
        Assert.False(d.shopPanel.activeSelf);
        Assert.True(d.diedPanel.activeSelf);
        Press(B.YesToRespawn);
        // Gems are raised to 100 while the shop is open. The respawn then takes 30, leaving 70 and
        // two respawns, and the player returns at 100 blood with its controller on, IsDied off and
        // the died panel closed.
        PlayerPrefs.SetInt("GameGems", 100);
        Press(B.CloseShop);         // back to the died panel
        Assert.False(d.shopPanel.activeSelf);
        Assert.True(d.diedPanel.activeSelf);
        Press(B.YesToRespawn);
        Assert.Equal(70, PlayerPrefs.GetInt("GameGems"));
        Assert.Equal(2, PlayerPrefs.GetInt("SingleModeRespawnLimit"));
        Assert.Equal(100, player.blood);
        Assert.False(player.bDied);
        Assert.True(player.GetComponent<CharacterController>().enabled);
        Assert.False(GameObject.Find("IsDied").renderer.enabled);
        Assert.False(d.diedPanel.activeSelf);
    }

    /// <summary>
    /// With no respawns left the died panel shows the no-more branch.
    /// </summary>
    [Fact]
    public void NoRespawnShowsGameOverAndAddsToTheTotals()
    {
        PlayerPrefs.SetInt("SingleModeChapterOneTotalPoint", 200);
        PlayerPrefs.SetInt("SingleModeChapterOneHighScore", 500);
        Game();
        respawn.singleModePointGet = 120; respawn.singleModeCoinGet = 30;
        respawn.singleModeExpGet = 40; respawn.singleModeScoreGet = 900;
        player.blood = 0;
        Host.Frame();
        Assert.True(d.noRespawnTimes.activeSelf);
        Assert.False(d.haveRespawnTimes.activeSelf);

        // Declining fills the game-over labels and adds the points to the total, 200 + 120 = 320.
        // The score of 900 replaces the high score of 500.
        Press(B.NoToRespawn);
        Assert.False(d.diedPanel.activeSelf);
        Assert.True(d.gameOverPanel.activeSelf);
        Assert.Equal(new[] { "Game Over", "120", "30", "40", "900" }, new[] { d.gameOverTitleLabel.text,
            d.gameOverPointLabel.text, d.gameOverCoinLabel.text, d.gameOverExpLabel.text, d.gameOverScoreLabel.text });
        Assert.Equal(320, PlayerPrefs.GetInt("SingleModeChapterOneTotalPoint"));
        Assert.Equal(900, PlayerPrefs.GetInt("SingleModeChapterOneHighScore"));

        // A second decline adds 120 again, giving 440, while the lower score of 100 leaves the
        // high score at 900.
        respawn.singleModeScoreGet = 100;   // a lower score keeps the high score
        Press(B.NoToRespawn);
        Assert.Equal(440, PlayerPrefs.GetInt("SingleModeChapterOneTotalPoint"));
        Assert.Equal(900, PlayerPrefs.GetInt("SingleModeChapterOneHighScore"));
    }

    [Fact]
    public void SaveAndQuitThenReadArchiveRestoresTheRun()
    {
        // SingleMode_2 is loaded first, and reading the archive later reloads the same level.
        Application.LoadLevel("SingleMode_2");
        PlayerPrefs.SetInt("SingleModeChapterOneDifficulty", 3);
        PlayerPrefs.SetInt("SingleModeChapterOneBloodPakNum", 2);
        PlayerPrefs.SetInt("SingleModeChapterOneCurrentPoint", 4);
        PlayerPrefs.SetInt("SingleModeRespawnLimit", 2);
        Game(coins: 100);
        Press(B.ClipEquip);
        // Save and quit returns to LoadingToMenu. The chapter keys and the respawn limit are then
        // deleted, so the values read later can only come from the save.
        Press(B.SaveNQuit);
        Assert.Equal("LoadingToMenu", Application.loadedLevelName);
        foreach (string k in new[] { "Difficulty", "BloodPakNum", "BulletPakNum", "CurrentPoint" })
            PlayerPrefs.DeleteKey("SingleModeChapterOne" + k);
        PlayerPrefs.DeleteKey("SingleModeRespawnLimit");

        // The menu enables Read Archive once a save exists. Reading it shows the loading panel,
        // reloads SingleMode_2 and restores difficulty 3, 2 medkits, the 1 clip bought here, point
        // 4 and 2 respawns.
        Menu();
        Assert.True(menu.readArchiveBtn.isEnabled);
        Click(menu.readArchiveBtn);
        Assert.False(menu.singlePlayerPanel.activeSelf);
        Assert.True(menu.loadingPanel.activeSelf);
        Assert.Equal("SingleMode_2", Application.loadedLevelName);
        Assert.Equal(new[] { 3, 2, 1, 4 }, new[] { "Difficulty", "BloodPakNum", "BulletPakNum", "CurrentPoint" }
            .Select(k => PlayerPrefs.GetInt("SingleModeChapterOne" + k)));
        Assert.Equal(2, PlayerPrefs.GetInt("SingleModeRespawnLimit"));
    }

    [Fact]
    public void DamageIsWeightedByTheChosenDifficulty()
    {
        // At difficulty 3, 100 damage takes 16 off the full 100 blood, leaving 84.
        PlayerPrefs.SetInt("SingleModeChapterOneDifficulty", 3);
        Game();
        player.PlayerDamage(100);
        Assert.Equal(84, player.blood);
    }

    // ---- the single-player menu ----

    UISinglePlayerDirector menu;

    /// <summary>
    /// The chapter, difficulty and loading panels start hidden; MBtn enables every button, so any
    /// button found disabled after the frame was disabled by the director.
    /// </summary>
    void Menu()
    {
        Add<UISingleEventListener>("Listener");
        menu = Add<UISinglePlayerDirector>("Menu");
        menu.singlePlayerPanel = Obj("Single"); menu.chapterChoicePanel = Obj("Chapters");
        menu.difficultySelectPanel = Obj("Difficulty"); menu.loadingPanel = Obj("Loading");
        foreach (GameObject p in new[] { menu.chapterChoicePanel, menu.difficultySelectPanel, menu.loadingPanel }) p.SetActive(false);
        menu.loadingLabel = Add<UILabel>("LoadingLabel");
        menu.highScoreLabel = Add<UILabel>("High"); menu.scoresLabel = Add<UILabel>("Scores"); menu.giftBoxNumLabel = Add<UILabel>("Boxes");
        menu.chapterBgTexture = Add<UITexture>("ChapterBg").gameObject;
        menu.chapterBgTextrueArray = new[] { new Texture2D(1, 1), new Texture2D(2, 2), new Texture2D(3, 3) };
        menu.readArchiveBtn = MBtn(M.ReadArchive); menu.chapterBtn2 = MBtn(M.Chapter2); menu.chapterBtn3 = MBtn(M.Chapter3);
        menu.easyBtn = MBtn(M.Easy); menu.normalBtn = MBtn(M.Normal); menu.hardBtn = MBtn(M.Hard);
        menu.exchangeBtn = MBtn(M.ExchangeGiftBox);
        Host.Frame();
    }

    /// <summary>
    /// A menu button created enabled and carrying its name on a UISinglePlayerBtnEvent.
    /// </summary>
    static UIImageButton MBtn(M name)
    {
        UIImageButton b = Add<UIImageButton>("M" + name);
        b.isEnabled = true;
        b.gameObject.AddComponent<UISinglePlayerBtnEvent>().buttonName = name;
        return b;
    }

    [Fact]
    public void NewGameChapterAndDifficultyStartAFreshRunAndBackButtonsReturn()
    {
        // Leftovers from an earlier run are written so that the new run can be seen to reset them.
        PlayerPrefs.SetInt("SingleModePassEasy", 1);
        PlayerPrefs.SetInt("SingleModeChapterOneBulletAndBloodPakStoreShow", 1);
        PlayerPrefs.SetInt("SingleModeChapterOneBloodPakNum", 3);
        PlayerPrefs.SetInt("SingleModeChapterOneCurrentPoint", 7);
        PlayerPrefs.SetInt("SingleModeRespawnLimit", 1);
        Menu();
        // Back buttons undo one step: from the chapter choice to the single-player panel, and from
        // the difficulty choice to the chapter choice.
        Click(MBtn(M.NewGame));
        Assert.False(menu.singlePlayerPanel.activeSelf);
        Assert.True(menu.chapterChoicePanel.activeSelf);
        Click(MBtn(M.BackToSingle));
        Assert.True(menu.singlePlayerPanel.activeSelf);
        Assert.False(menu.chapterChoicePanel.activeSelf);

        Click(MBtn(M.NewGame));
        Click(MBtn(M.Chapter1));
        Assert.True(menu.difficultySelectPanel.activeSelf);
        // Choosing chapter 1 shows the first background texture, checked as the same object.
        Assert.Same(menu.chapterBgTextrueArray[0], menu.chapterBgTexture.GetComponent<UITexture>().mainTexture);
        Click(MBtn(M.BackToChapter));
        Assert.True(menu.chapterChoicePanel.activeSelf);
        Assert.False(menu.difficultySelectPanel.activeSelf);

        Click(MBtn(M.Chapter1));
        GameObject listener = GameObject.Find("Listener");
        // The listener is switched off and on before the difficulty is chosen, and the Normal
        // click still starts the run.
        listener.SetActive(false);
        listener.SetActive(true);   // still starts the run after being switched off and on
        Click(menu.normalBtn);
        Assert.True(menu.loadingPanel.activeSelf);
        Assert.Equal("SingleMode_1", Application.loadedLevelName);
        // A new Normal run loads SingleMode_1, stores difficulty 2, sets the store-show flag, both
        // pack counts and the current point to 0, and the respawn limit to 5.
        Assert.Equal(new[] { 0, 2, 0, 0, 0 }, new[] { "BulletAndBloodPakStoreShow", "Difficulty", "BloodPakNum", "BulletPakNum",
            "CurrentPoint" }.Select(k => PlayerPrefs.GetInt("SingleModeChapterOne" + k, -1)));
        Assert.Equal(5, PlayerPrefs.GetInt("SingleModeRespawnLimit"));

        Click(MBtn(M.MainMenu));
        Assert.Equal("LoadingToMenu", Application.loadedLevelName);
    }

    [Fact]
    public void PassesUnlockNormalAndHardAndReadArchiveNeedsASave()
    {
        // On a fresh install only Easy is enabled. Clicks on the disabled Read Archive and Hard
        // buttons load no level.
        Menu();
        Assert.True(menu.easyBtn.isEnabled);
        Assert.False(menu.normalBtn.isEnabled || menu.hardBtn.isEnabled || menu.readArchiveBtn.isEnabled);
        Click(menu.readArchiveBtn);
        Click(menu.hardBtn);
        Assert.Empty(Host.LevelLoads);

        Host.Reset();
        // Passing Easy enables Normal only.
        PlayerPrefs.SetInt("SingleModePassEasy", 1);
        Menu();
        Assert.True(menu.normalBtn.isEnabled);
        Assert.False(menu.hardBtn.isEnabled);

        Host.Reset();
        // PassNormal alone enables both Normal and Hard.
        PlayerPrefs.SetInt("SingleModePassNormal", 1);
        Menu();
        Assert.True(menu.normalBtn.isEnabled && menu.hardBtn.isEnabled);
    }

    [Fact]
    public void ExchangingThreeHundredPointsGivesAGiftBoxUntilBelowThreeHundred()
    {
        // 299 points, one short of 300, leave the exchange button disabled.
        PlayerPrefs.SetInt("SingleModeChapterOneTotalPoint", 299);
        Menu();
        Assert.False(menu.exchangeBtn.isEnabled);

        Host.Reset();
        // Each exchange takes 300 points and adds one gift box: 700 becomes 400 with the total
        // going from the fresh install's 1 box to 2, then 100 with 3 boxes. The button is disabled
        // below 300, and a further click changes nothing.
        PlayerPrefs.SetInt("SingleModeChapterOneTotalPoint", 700);
        PlayerPrefs.SetInt("SingleModeChapterOneHighScore", 900);
        Menu();
        Assert.Equal("700", menu.scoresLabel.text);
        Assert.Equal("900", menu.highScoreLabel.text);
        Click(menu.exchangeBtn);
        Assert.Equal("400", menu.scoresLabel.text);
        Assert.Equal("2", menu.giftBoxNumLabel.text);
        Click(menu.exchangeBtn);
        Assert.Equal(100, PlayerPrefs.GetInt("SingleModeChapterOneTotalPoint"));
        Assert.False(menu.exchangeBtn.isEnabled);
        Click(menu.exchangeBtn);
        Assert.Equal(100, PlayerPrefs.GetInt("SingleModeChapterOneTotalPoint"));
        Assert.Equal(3, PlayerPrefs.GetInt("CurChristmasGiftBoxTotal"));
    }

    /// <summary>
    /// The label shows the count named by intDataRefresh through its UIDataReader.
    /// </summary>
    static UILabel Hud(UIDataReader.IntDataName name)
    {
        UILabel l = Add<UILabel>("Hud" + name);
        l.gameObject.AddComponent<UIDataReader>().intDataRefresh = name;
        return l;
    }
}
