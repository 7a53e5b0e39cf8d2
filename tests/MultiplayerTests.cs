/*
 * Runs PlayerLogic, the cops-and-robbers HUD readers, the mode bars, the room filter and the CR
 * HUD inside a scene built from named objects, then advances frames. It checks health, armour,
 * kills, rewards, chat feeds and label text. Scene() assembles the objects with me as cop A,
 * robber B and teammate C, then runs one frame so that start-up code sees all of them. Kill
 * prompts reach the static prompts list through a handler attached once for the class, and
 * Host.Resetting empties that list so each test reads only its own prompts. HUD widgets are made
 * through Reader, each bound to one data name and refreshed as frames run.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class MultiplayerTests : SceneTest
{
    static readonly List<string> prompts = new List<string>();

    /// <summary>
    /// A static constructor runs once per type, so the prompt handler is attached only once even
    /// though xUnit creates a new instance for every test; only Killing prompts are kept.
    /// </summary>
    static MultiplayerTests()
    {
        GrowthManger.OnGrowthPrompt += (type, num, text) => { if (type == GrowthPrometType.Killing) prompts.Add(text); };
        Host.Resetting += prompts.Clear;
    }

    /// <summary>
    /// These are set by Scene, by Bars or by the test itself; a test that sets none of them leaves
    /// them null.
    /// </summary>
    CNRMultiplayerManager mgr;
    PlayerLogic player;
    UISprite armorFill;

    static PlayerInfo P(string id, TeamType team) { return new PlayerInfo { mId = id, mTeam = team }; }

    /// <summary>The cops-and-robbers scene as PlayerLogic finds it; I am "A", a cop; "B" robs and
    /// "C" is my teammate.</summary>
    void Scene(Game.Mode mode = Game.Mode.LocalOnline)
    {
        // These are named objects that the tests later find again with GameObject.Find, such as
        // Seconds, IsDied and PlayerBlood.
        foreach (string n in new[] { "EnemyDieAudio", "BulletHitAudio", "headshotKill" }) Add<AudioSource>(n);
        Add<UILabel>("Seconds");
        Add<Renderer>("IsDied");
        Add<GUITexture>("PlayerBlood");
        Add<UISprite>("SwitchButtonBackground");
        Add<NGUI>("NGUI");
        // Spawn_1_* sit at x=10 and Spawn_2_* at x=-10, so the position after a respawn shows
        // which set was used; a cop respawns at (10,0,0).
        for (int i = 1; i <= 4; i++)
        {
            Obj("Spawn_1_" + i).transform.position = new Vector3(10, 0, 0);
            Obj("Spawn_2_" + i).transform.position = new Vector3(-10, 0, 0);
        }
        UserDataController.SetCurSettedArmor("HeadNBodyArmor_1");
        mgr = Add<CNRMultiplayerManager>("CNRMultiplayerManager");
        mgr.myPlayerInfo = P("A", TeamType.Cop);
        // Player A is the same object as myPlayerInfo, so a team change made through either one is
        // seen by both.
        mgr.mPlayerInfoList.AddRange(new[] { mgr.myPlayerInfo, P("B", TeamType.Robber), P("C", TeamType.Cop) });
        Add<Game>("Game").gameMode = mode;
        armorFill = Add<UISprite>("ArmorFill");
        Add<UIGameSceneDirector>("UIGameSceneDirector").armorDurabilitySprite = armorFill;
        GameObject p = Obj("ExampleCharacter");
        p.AddComponent<CharacterController>();
        Obj("AudioListenerControl", p);
        player = p.AddComponent<PlayerLogic>();
        // One frame runs every component's start-up with the whole scene in place.
        Host.Frame();
    }

    /// <summary>
    /// Makes a widget named after the data name, with a UIDataReader on the same object, so the
    /// reader writes into that widget. The optional back sprite is the background that the chat
    /// feeds fade in and resize.
    /// </summary>
    static T Reader<T>(UIDataReader.IntDataName data, UISprite back = null) where T : UIWidget
    {
        GameObject go = Obj(data.ToString());
        T widget = go.AddComponent<T>();
        UIDataReader reader = go.AddComponent<UIDataReader>();
        reader.intDataRefresh = data;
        if (back != null) reader.TextBackSprite = back.gameObject;
        return widget;
    }

    /// <summary>
    /// Splits the feed on newlines and drops empty entries, so a trailing newline does not add a
    /// line.
    /// </summary>
    static string[] Lines(UILabel feed) { return feed.text.Split(new[] { '\n' }, System.StringSplitOptions.RemoveEmptyEntries); }

    static int Stat(FightingStatisticsTag tag) { return GrowthManagerKit.GetFightingStatisticsValue(tag); }

    [Fact]
    public void OnlineDamage_ArmorWearsHeadshotProtectionTeammateIgnoredKillingBlowSendsKill()
    {
        Scene();
        // C is on my team, so online damage from C is ignored and blood stays at 100.
        player.PlayerDamageStrOnline("C@30");
        Assert.Equal(100, player.blood);

        // A hit of 30 from robber B is cut by the armour to 30 × 0.8 = 24, so blood goes from 100
        // to 76. Durability drops from 100 to 95, and the armour bar's fill follows as 95/100 =
        // 0.95.
        player.PlayerDamageStrOnline("B@30");
        Assert.Equal(76, player.blood);                      // body defence 0.20 at full durability
        Assert.Equal(95, mgr.myArmorInfo.mDurabilityInGame);
        Assert.Equal(0.95f, armorFill.fillAmount, 4);
        Assert.True(GameObject.Find("PlayerBlood").GetComponent<GUITexture>().enabled);

        // Headshot ignore rates of 1 force protection on the first 600 hit. They are zeroed before
        // the second hit, so only the half-second window can explain why that hit is protected.
        mgr.myArmorInfo.mHeadshotIgnoreRate = new float[] { 1f, 1f };
        player.PlayerDamageStrOnline("B@600");
        mgr.myArmorInfo.mHeadshotIgnoreRate = new float[] { 0f, 0f };
        player.PlayerDamageStrOnline("B@600");               // within half a second: still protected
        // The two protected hits still take 10 blood in total (76 to 66) and 16 durability (95 to
        // 79), and each posts a Headshot Protected! prompt.
        Assert.Equal(66, player.blood);
        Assert.Equal(new[] { "Headshot Protected!", "Headshot Protected!" }, prompts);
        Assert.Equal(79, mgr.myArmorInfo.mDurabilityInGame);

        // The 31 frames let the red blood overlay switch itself off before the last hit.
        Host.Frames(31);
        Assert.False(GameObject.Find("PlayerBlood").GetComponent<GUITexture>().enabled);
        // The killing hit drops blood to 0 and sends one AddOneKill to B's ExampleCharacter,
        // carrying my id and the damage as A@600; my own killedNum is not raised.
        player.PlayerDamageStrOnline("B@600");
        Assert.Equal(0, player.blood);
        Assert.Equal(new[] { new[] { "B", "ExampleCharacter", "AddOneKill", "A@600" } }, Network.sent);
        Assert.Equal(0, player.killedNum);
        Assert.Equal(0, mgr.myModeInfo.mKillingCompetitionInfo.copKilling);  // not Killing Competition
    }

    [Fact]
    public void AddOneKill_RewardsStatsPromptsSystemMessageInChatAndTeamKill()
    {
        Scene();
        // Photon cloud mode and Killing Competition make these kills count toward the worldwide
        // statistics and the cop tally.
        mgr.multiplayerMode = MultiMode.PhotonCloudOnline;
        mgr.myModeInfo.mCurMode = GrowthGameModeTag.tKillingCompetition;
        UILabel feed = Reader<UILabel>(UIDataReader.IntDataName.IntData_CNRMsg, Add<UISprite>("TextBack"));

        // Two AddOneKill messages arrive as if from victims B and D, with values 250 and 30; the
        // two frames let the feed pick up the resulting lines.
        Network.Arrive("ExampleCharacter", "AddOneKill", "B@250");
        Network.Arrive("ExampleCharacter", "AddOneKill", "D@30");
        Host.Frames(2);

        Assert.Equal(2, player.killedNum);
        Assert.Equal(6, GrowthManagerKit.GetCoins());
        Assert.Equal(6, UserDataController.GetCharacterExp());
        Assert.Equal(2, Stat(FightingStatisticsTag.tTotalKillInWorldwideMultiplayer));
        Assert.Equal(1, Stat(FightingStatisticsTag.tTotalHeadshotKill));
        Assert.Equal(1, Stat(FightingStatisticsTag.tTotalTwoKill));
        Assert.Equal(new[] { "Headshot!", "Dominating!" }, prompts);
        Assert.Equal(1, GameObject.Find("headshotKill").GetComponent<AudioSource>().playCount);
        Assert.Equal(new[] { "A killed B", "A killed D" }, Lines(feed));
        Assert.Equal(2, mgr.myModeInfo.mKillingCompetitionInfo.copKilling);
        Assert.Equal(0, mgr.myModeInfo.mKillingCompetitionInfo.robberKilling);
    }

    [Fact]
    public void DeathInLocalOnline_CountsDownAndRespawnsAtTeamSpawnAfterFiveSeconds()
    {
        Scene();
        UILabel seconds = GameObject.Find("Seconds").GetComponent<UILabel>();
        player.transform.position = Vector3.zero;
        // Setting blood to 0 directly is enough: the next frame marks me dead, shows IsDied,
        // disables the controller and starts the countdown at 5.
        player.blood = 0;
        Host.Frame();
        Assert.True(player.bDied);
        Assert.True(GameObject.Find("IsDied").renderer.enabled);
        Assert.False(player.GetComponent<CharacterController>().enabled);
        Assert.Equal("5", seconds.text);

        // Moving lastDateTime back two seconds makes the countdown read 3 on the next frame, so
        // the countdown is measured from that timestamp.
        player.lastDateTime = player.lastDateTime.AddSeconds(-2);
        Host.Frame();
        Assert.Equal("3", seconds.text);

        Host.Frames(288);
        Assert.Equal(Vector3.zero, player.transform.position);
        Host.Frames(12);
        Assert.False(player.bDied);
        Assert.True(player.GetComponent<CharacterController>().enabled);
        Assert.Equal(100, player.blood);
        Assert.Equal(new Vector3(10, 0, 0), player.transform.position);
        Assert.Equal(string.Empty, seconds.text);
    }

    [Fact]
    public void OfflineDamageIgnoresTeamsAndArmor_FireBurnsEveryHalfSecond()
    {
        // In Team mode, online team and armour rules don't apply, so teammate C's 30 lands in
        // full: 100 goes to 70.
        Scene(Game.Mode.Team);
        player.PlayerDamageStrOnline("C@30");
        Assert.Equal(70, player.blood);

        // Fire takes 8 blood at a time: five 0.2-second frames bring blood to 62, and one more
        // frame brings it to 54.
        player.PlayerInFire = true;
        Host.Frames(5, 0.2f);
        Assert.Equal(62, player.blood);
        Host.Frame(0.2f);
        Assert.Equal(54, player.blood);
    }

    [Fact]
    public void WeaponTypeFollowsHudWeapon()
    {
        Scene();
        GameObject hud = GameObject.Find("NGUI");
        // The HUD announces the gun by name through SendMessage; Blaser R93 maps to AWP, and an
        // unknown name falls back to Deagle.
        hud.SendMessage("receiveGunName", "Blaser R93");
        Host.Frame();
        Assert.Equal(WeaponType.AWP, player.mWeaponType);
        hud.SendMessage("receiveGunName", "Unknown");
        Host.Frame();
        Assert.Equal(WeaponType.Deagle, player.mWeaponType);
    }

    [Fact]
    public void MediKitAndAddArmorButtons_HealAndRestoreArmorDisplay()
    {
        Scene();
        // One hit of 30 first leaves blood at 76 and durability at 95, for the buttons to restore.
        player.PlayerDamageStrOnline("B@30");
        UIGameSceneBtnEvent medi = Add<UIGameSceneBtnEvent>("MediKitBtn");
        medi.buttonName = UIGameSceneBtnEvent.ButtonName.MediKit;
        UIGameSceneBtnEvent armor = Add<UIGameSceneBtnEvent>("AddArmorBtn");
        armor.buttonName = UIGameSceneBtnEvent.ButtonName.AddArmor;
        player.enabled = false;
        player.enabled = true;      // heeds the buttons again once enabled

        // MediKit heals to 100 without touching the armour; AddArmor then restores durability to
        // 100 and the bar to full.
        Click(medi);
        Assert.Equal(100, player.blood);
        Assert.Equal(95, mgr.myArmorInfo.mDurabilityInGame);
        Click(armor);
        Assert.Equal(100, mgr.myArmorInfo.mDurabilityInGame);
        Assert.Equal(1f, armorFill.fillAmount);
    }

    /// <summary>
    /// Builds a fresh manager, with the mode and my team set before UIModDirector is added, then
    /// wires the director's ten objects by hand; the director's Start runs on the caller's next
    /// frame.
    /// </summary>
    UIModDirector Bars(GrowthGameModeTag mode, TeamType team)
    {
        mgr = Add<CNRMultiplayerManager>("CNRMultiplayerManager");
        mgr.myModeInfo.mCurMode = mode;
        mgr.myPlayerInfo.mTeam = team;
        UIModDirector d = Add<UIModDirector>("Bars");
        d.copResHeadSprite = Obj("CopHead");
        d.copResSprite = Add<UISprite>("CopRes").gameObject;
        d.copResBackSprite = Obj("CopBack");
        d.robberResHeadSprite = Obj("RobberHead");
        d.robberResSprite = Add<UISprite>("RobberRes").gameObject;
        d.robberResBackSprite = Obj("RobberBack");
        d.copFlagSprite = Add<UISprite>("CopFlag").gameObject;
        d.robberFlagSprite = Add<UISprite>("RobberFlag").gameObject;
        d.copResourceLabel = Add<UILabel>("CopLabel").gameObject;
        d.robberResourceLabel = Add<UILabel>("RobberLabel").gameObject;
        return d;
    }

    [Fact]
    public void StrongholdBars_FillLabelColourByMyTeamAndFlagsByHoldStates()
    {
        UIModDirector d = Bars(GrowthGameModeTag.tStronghold, TeamType.Robber);
        CNRMultiplayerManager.StrongholdInfo s = mgr.myModeInfo.mStrongholdInfo;
        s.MAX_RESOURCES = 150;
        s.copResource = 37;
        s.robberResource = 75;
        s.holdState_1 = StrongholdHoldState.robberHold;
        s.holdState_2 = StrongholdHoldState.copHold;
        Host.Frame();
        UISprite cop = d.copResSprite.GetComponent<UISprite>(), robber = d.robberResSprite.GetComponent<UISprite>();
        // 37 of 150 is 0.2467, yet the fill is 0.24, so the ratio is cut to whole percent; 75/150
        // gives 0.5. My team, robber, gets blood_green, and the other bar gets blood_red.
        Assert.Equal(0.24f, cop.fillAmount, 4);
        Assert.Equal(0.5f, robber.fillAmount, 4);
        Assert.Equal("37", d.copResourceLabel.GetComponent<UILabel>().text);
        Assert.Equal("75", d.robberResourceLabel.GetComponent<UILabel>().text);
        Assert.Equal("blood_red", cop.spriteName);
        Assert.Equal("blood_green", robber.spriteName);
        // With one stronghold held by each side, the cop flag shows half; once both are
        // robber-held, the cop flag empties and the robber flag fills.
        Assert.Equal(0.5f, d.copFlagSprite.GetComponent<UISprite>().fillAmount);

        s.holdState_2 = StrongholdHoldState.robberHold;
        Host.Frame();
        Assert.Equal(0f, d.copFlagSprite.GetComponent<UISprite>().fillAmount);
        Assert.Equal(1f, d.robberFlagSprite.GetComponent<UISprite>().fillAmount);
    }

    [Fact]
    public void KillingCompetitionBarsShowKillsOfMax_OtherModesHideTheBars()
    {
        UIModDirector d = Bars(GrowthGameModeTag.tKillingCompetition, TeamType.Cop);
        // 7 of 20 kills fill 0.35 and print as 7/20; robber kills stay at their default of 0, and
        // the flag sprites are hidden in this mode.
        mgr.myModeInfo.mKillingCompetitionInfo.MAXKilling = 20;
        mgr.myModeInfo.mKillingCompetitionInfo.copKilling = 7;
        Host.Frame();
        Assert.Equal("7/20", d.copResourceLabel.GetComponent<UILabel>().text);
        Assert.Equal("0/20", d.robberResourceLabel.GetComponent<UILabel>().text);
        Assert.Equal(0.35f, d.copResSprite.GetComponent<UISprite>().fillAmount, 4);
        Assert.Equal("blood_green", d.copResSprite.GetComponent<UISprite>().spriteName);
        Assert.False(d.copFlagSprite.activeSelf);

        // Reset clears the scene, so Bars builds a second director from scratch, this time with no
        // mode.
        Host.Reset();
        d = Bars(GrowthGameModeTag.Nil, TeamType.Cop);
        Host.Frame();
        Assert.False(d.copResSprite.activeSelf);
        Assert.False(d.robberResSprite.activeSelf);
        Assert.False(d.copResourceLabel.activeSelf);

        mgr.myModeInfo.mCurMode = GrowthGameModeTag.tKillingCompetition;    // set after Start
        mgr.myModeInfo.mKillingCompetitionInfo.MAXKilling = 20;
        mgr.myModeInfo.mKillingCompetitionInfo.copKilling = 5;
        // The label text follows the mode switched after start-up, so the mode is read on later
        // frames too, not only when the director starts.
        Host.Frame();
        Assert.Equal("5/20", d.copResourceLabel.GetComponent<UILabel>().text);
    }

    [Fact]
    public void CnrChatFeed_FiltersByReceiveTypeTeamAndSystemSetting_WrapsAt30()
    {
        mgr = Add<CNRMultiplayerManager>("CNRMultiplayerManager");
        mgr.myPlayerInfo.mTeam = TeamType.Cop;
        UISprite back = Add<UISprite>("TextBack");
        UILabel feed = Reader<UILabel>(UIDataReader.IntDataName.IntData_CNRMsg, back);
        mgr.mMessageList.AddRange(new[] { "1@2@all", "2@1@cop team", "2@2@robber team", "3@0@sys" });
        Host.Frames(4);
        Assert.Equal(new[] { "all", "cop team", "sys" }, Lines(feed));

        // With team-only receiving, only the team message of the three new ones is added; the
        // general and system repeats are dropped.
        PlayerPrefs.SetInt("ChatMessageReceiveType", (int)MsgType.TeamOnly);
        PlayerPrefs.SetInt("IsCloseSystemMessageInChat", 0);
        // Thirty x's then 'y@z': the text is cut into a 30-character line and the remainder, and
        // the '@' inside the text survives because only the leading fields are split off.
        string longText = new string('x', 30) + "y@z";
        mgr.mMessageList.AddRange(new[] { "1@2@all again", "3@0@sys again", "2@1@" + longText });
        Host.Frames(3);
        Assert.Equal(new[] { "all", "cop team", "sys", new string('x', 30), "y@z" }, Lines(feed));
        // The back sprite is fully shown and sized 32 units per line, so five lines give 160.
        Assert.Equal(1f, back.alpha);
        Assert.Equal(32 * 5, back.transform.localScale.y);
    }

    [Fact]
    public void HudLabels_TeamLogoBloodKillsPlayersCoinsAndBloodBar()
    {
        Scene();
        // Coins come straight from the GameCoins preference: 12.
        PlayerPrefs.SetInt("GameCoins", 12);
        // The 30 hit leaves 76 of 100, shown as ' 76/100' and as a 0.76 blood bar.
        player.PlayerDamageStrOnline("B@30");
        player.killedNum = 3;
        Game.mInstance.IKillEnemyNum = 5;
        UILabel team = Reader<UILabel>(UIDataReader.IntDataName.IntData_Team);
        UISprite logo = Reader<UISprite>(UIDataReader.IntDataName.IntData_TeamLogo);
        UILabel blood = Reader<UILabel>(UIDataReader.IntDataName.IntData_1);
        UILabel kills = Reader<UILabel>(UIDataReader.IntDataName.IntData_2);
        UILabel players = Reader<UILabel>(UIDataReader.IntDataName.IntData_3);
        UILabel coins = Reader<UILabel>(UIDataReader.IntDataName.IntData_5);
        UISprite bar = Reader<UISprite>(UIDataReader.IntDataName.IntData_Blood);
        Host.Frame();
        // As a cop, the team label reads -Cop- with logo player2, and in online mode the kill
        // count is my killedNum (3).
        Assert.Equal("-Cop-", team.text);
        Assert.Equal("player2", logo.spriteName);
        Assert.Equal(" 76/100", blood.text);
        Assert.Equal(" x 3", kills.text);
        Assert.Equal(" x 10", players.text);
        Assert.Equal(" x 12", coins.text);
        Assert.Equal(0.76f, bar.fillAmount, 4);

        // Switching to robber and Team mode changes the logo to player and takes kills from
        // Game.IKillEnemyNum (5) instead.
        mgr.myPlayerInfo.mTeam = TeamType.Robber;
        Game.mInstance.gameMode = Game.Mode.Team;
        Host.Frame();
        Assert.Equal("-Robber-", team.text);
        Assert.Equal("player", logo.spriteName);
        Assert.Equal(" x 5", kills.text);
    }

    [Fact]
    public void RoomFilterCheckBox_UnchecksOthersAndRebuildsListForItsLimits()
    {
        // Each room is given as a name, a player count and a limit, and is listed as 'name
        // count/limit'.
        Network.rooms.Add(new NetworkRoom("Duel", 1, 2));
        Network.rooms.Add(new NetworkRoom("Squad", 3, 4));
        Network.rooms.Add(new NetworkRoom("Big", 5, 8));
        GameObject cam = Obj("View Camera");
        cam.transform.position = new Vector3(0, 0, -10);
        // The menu's own limits {2,4} match those of box 0, which starts checked, so Duel and
        // Squad show at first.
        CNRConnectMenu menu = Add<CNRConnectMenu>("Rooms");
        menu.playerLimitArray = new[] { 2, 4 };
        int[][] limits = { new[] { 2, 4 }, new[] { 5, 8 }, new[] { 9, 16 } };
        RoomFilterCheckBox[] boxes = new RoomFilterCheckBox[3];
        UICheckbox[] checks = new UICheckbox[3];
        for (int i = 0; i < 3; i++)
        {
            checks[i] = Add<UICheckbox>("Filter" + i, menu.gameObject);
            boxes[i] = checks[i].gameObject.AddComponent<RoomFilterCheckBox>();
            boxes[i].playerLimitArray = limits[i];
        }
        // Each box lists the other two checkboxes, at indexes i+1 and i+2 wrapping mod 3, as the
        // ones to uncheck.
        for (int i = 0; i < 3; i++) boxes[i].otherPlayerNumChkList = new[] { checks[(i + 1) % 3], checks[(i + 2) % 3] };
        checks[0].isChecked = true;
        Host.Frame();
        Assert.Equal(new[] { "Duel 1/2", "Squad 3/4" }, Entries(menu));

        // The view camera is moved away so the click can be seen to reset it to (0,0,-10).
        cam.transform.position = new Vector3(0, -300, -10);
        // Clicking box 1 leaves it the only one checked and empties the list at once. Two frames
        // later the list is rebuilt for limits {5,8}, which only Big matches.
        Click(boxes[1]);
        Assert.Equal(new[] { false, true, false }, System.Array.ConvertAll(checks, c => c.isChecked));
        Assert.Empty(Entries(menu));
        Assert.Equal(new Vector3(0, 0, -10), cam.transform.position);
        Host.Frames(2);
        Assert.Equal(new[] { "Big 5/8" }, Entries(menu));
    }

    /// <summary>
    /// Collects the text of each direct child that has a UILabel, in child order; iterating a
    /// Transform yields only its direct children, so grandchildren are skipped.
    /// </summary>
    static List<string> Entries(CNRConnectMenu menu)
    {
        List<string> texts = new List<string>();
        foreach (Transform child in menu.transform)
        {
            UILabel label = child.GetComponent<UILabel>();
            if (label != null) texts.Add(label.text);
        }
        return texts;
    }

    [Fact]
    public void CrHud_PropsPortalHintRoundTimeAndChatFeed()
    {
        CRPlayer cr = Add<CRPlayer>("CRPlayer");
        // One selected Bomb prop with 3 left fills the first slot and gets the PropKuangS frame;
        // the second slot shows Null.
        cr.m_Propslist.Add(new CRPlayer.Prop { PropIconName = "Bomb", PropNum = 3, PropSelected = true });
        CRMultiplayerManager crm = Add<CRMultiplayerManager>("CRMultiplayerManager");
        // A door value of 1 gives the wait-for-players hint, and 0 gives the enter-portal hint.
        crm.mEDoorOpenOrClose = 1;
        // 65.9 seconds prints as '1 : 5': whole minutes, then the remaining whole seconds with no
        // zero padding.
        crm.mGameRoundTimeRest = 65.9f;
        // The 35 characters wrap into a 30-character line and a 5-character one.
        crm.mMessageList.Add(new string('m', 35));
        UISprite icon1 = Reader<UISprite>(UIDataReader.IntDataName.IntData_11);
        UISprite icon2 = Reader<UISprite>(UIDataReader.IntDataName.IntData_12);
        UILabel num1 = Reader<UILabel>(UIDataReader.IntDataName.IntData_21);
        UISprite frame1 = Reader<UISprite>(UIDataReader.IntDataName.IntData_31);
        UILabel hint = Reader<UILabel>(UIDataReader.IntDataName.IntData_8);
        UILabel time = Reader<UILabel>(UIDataReader.IntDataName.IntData_9);
        UILabel feed = Reader<UILabel>(UIDataReader.IntDataName.IntData_CRMsg, Add<UISprite>("TextBack"));
        Host.Frame();
        Assert.Equal("Bomb", icon1.spriteName);
        Assert.Equal("Null", icon2.spriteName);
        Assert.Equal("3", num1.text);
        Assert.Equal("PropKuangS", frame1.spriteName);
        Assert.Equal("Wait at least 4 players until the portal appear.", hint.text);
        Assert.Equal("1 : 5", time.text);
        Assert.Equal(new[] { new string('m', 30), "mmmmm" }, Lines(feed));

        crm.mEDoorOpenOrClose = 0;
        Host.Frame();
        Assert.Equal("Enter the portal to start the game.", hint.text);
    }
}
