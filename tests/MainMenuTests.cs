/*
 * Tests the main menu by building its director with hidden gift, lottery and slot-rule panels,
 * pressing UIMainMenuBtnEvent buttons through Click, and stepping frames through Host. Every test
 * first calls Menu, which stores the director in the menu field that the helpers and assertions
 * read. Results are checked through UserDataController, PlayerPrefs, the panels' activeSelf and
 * the texts and sprite names of the labels and sprites. Btn creates a new button object on each
 * call, so each Press clicks a button made for that press alone. The share test removes the static
 * event handlers it adds in a finally block.
 */
using UnityEngine;
using Xunit;

public class MainMenuTests : SceneTest
{
    /// <summary>
    /// The gem weapons that the lottery test expects to be granted before any coins are paid; the
    /// no-box test checks that none becomes owned.
    /// </summary>
    static readonly string[] GemWeapons = { "ChristmasSniper", "SantaGun", "FRF2", "MiniCannon" };

    /// <summary>
    /// Set by Menu and read by the assertions, so every test must call Menu before it presses a
    /// button.
    /// </summary>
    MainMenuDirector menu;

    /// <summary>The main menu as the scene joins it: the director and its hidden panels.</summary>
    MainMenuDirector Menu()
    {
        menu = Add<MainMenuDirector>("MainMenuDirector");
        // The panels start inactive, so a test can tell from activeSelf alone that a press opened
        // them.
        menu.giftPackPanel = Panel("GiftPackPanel");
        menu.giftSprite = Add<UISprite>("GiftSprite", menu.giftPackPanel);
        menu.giftNumLabel = Add<UILabel>("GiftNumLabel", menu.giftPackPanel);
        menu.lotteryPanel = Panel("LotteryPanel");
        menu.giftBoxNumLabel = Add<UILabel>("GiftBoxNumLabel", menu.lotteryPanel);
        menu.prizeSprite = Add<UISprite>("PrizeSprite", menu.lotteryPanel);
        menu.prizeLabel = Add<UILabel>("PrizeLabel", menu.lotteryPanel);
        menu.slotRulePanel = Panel("SlotRulePanel");
        return menu;
    }

    static GameObject Panel(string name)
    {
        GameObject go = Obj(name);
        go.SetActive(false);
        return go;
    }

    static UIMainMenuBtnEvent Btn(UIMainMenuBtnEvent.ButtonName name)
    {
        // Each call makes a new object named after the enum value plus Btn, so Press never reuses
        // an earlier button.
        UIMainMenuBtnEvent b = Add<UIMainMenuBtnEvent>(name + "Btn");
        b.buttonName = name;
        return b;
    }

    static void Press(UIMainMenuBtnEvent.ButtonName name) { Click(Btn(name)); }

    static bool Owned(string weapon)
    {
        // Ownership is the mIsEnabled flag of the item info that UserDataController reports for
        // this weapon name.
        return UserDataController.GetItemInfo(weapon, new GItemId(1, 1, 1, 1), false).mIsEnabled;
    }

    [Fact]
    public void StartSeedsNewPlayersWeaponsAndQuality()
    {
        Menu();
        // No frame has run yet, so nothing is equipped; the Host.Frame below is what fills the
        // list and sets the quality to 1.
        Assert.Empty(UserDataController.GetCurEquippedWeaponNameList());

        Host.Frame();

        Assert.Equal(new[] { "BallisticKnife", "DesertEagle", "AK47", "AWP" }, UserDataController.GetCurEquippedWeaponNameList());
        Assert.Equal(1, UserDataController.GetGameQuality());
    }

    [Fact]
    public void GiftNotDueGivesNothingThenFramesBringItDueAndItIsReceived()
    {
        Menu();
        Host.Frame();

        // This first press comes before the gift is due: the panel opens, but the total stays at
        // its starting 1 and the sprite stays blank.
        Press(UIMainMenuBtnEvent.ButtonName.GetGift);
        Assert.True(menu.giftPackPanel.activeSelf);
        Assert.Equal(1, UserDataController.GetCurGiftBoxTotal());
        Assert.Empty(menu.giftSprite.spriteName);

        // 300 s is the first wait; the menu counts it down frame by frame.
        Host.Frames(5, 60f);
        // Five frames of 60 s add up to the 300 s wait, so the gift is due once they have run.
        Assert.True(UserDataController.CanGetAutoGift());

        Press(UIMainMenuBtnEvent.ButtonName.GetGift);
        // Receiving the due gift raises the box total from 1 to 2 and restarts the wait at 900 s.
        Assert.Equal(2, UserDataController.GetCurGiftBoxTotal());
        Assert.Equal("GiftBoxBig", menu.giftSprite.spriteName);
        Assert.Equal("1", menu.giftNumLabel.text);
        Assert.Equal(900f, UserDataController.GetCurAutoGiftTimeRest());

        // Pressed again at once: the next gift is not due, so nothing more is credited.
        Press(UIMainMenuBtnEvent.ButtonName.GetGift);
        Assert.Equal(2, UserDataController.GetCurGiftBoxTotal());
        Assert.Empty(menu.giftSprite.spriteName);
        Assert.Empty(menu.giftNumLabel.text);

        Press(UIMainMenuBtnEvent.ButtonName.CloseGetGiftPanel);
        Assert.False(menu.giftPackPanel.activeSelf);
    }

    [Fact]
    public void LotteryWithBoxGrantsUnownedGemWeaponThenCoinsOnceAllOwned()
    {
        Menu();
        // A fixed seed makes the coin draw repeatable; the weapon prize cannot vary, as only one
        // gem weapon is left unowned.
        Random.seed = 7;
        // Three of the four gem weapons are owned at level 1, which leaves MiniCannon as the only
        // weapon the box can give.
        UserDataController.UpgradeWeapon("ChristmasSniper", 1);
        UserDataController.UpgradeWeapon("SantaGun", 1);
        UserDataController.UpgradeWeapon("FRF2", 1);
        // Two boxes, one for the weapon draw and one for the coin draw that follows it.
        UserDataController.SetCurGiftBoxTotal(2);

        Press(UIMainMenuBtnEvent.ButtonName.Lottery);
        Assert.True(menu.lotteryPanel.activeSelf);
        Assert.Equal("2", menu.giftBoxNumLabel.text);

        // MiniCannon is the only gem weapon left, so it is the prize, at level 1.
        Press(UIMainMenuBtnEvent.ButtonName.StartToLottery);
        Assert.Equal(1, UserDataController.GetCurGiftBoxTotal());
        Assert.Equal("1", menu.giftBoxNumLabel.text);
        Assert.Equal(1, PlayerPrefs.GetInt("MiniCannon", 0));
        Assert.Equal("Mini Cannon", menu.prizeLabel.text);
        Assert.Equal("GItemLogo_1_27_1_1", menu.prizeSprite.spriteName);
        // FRF2 stays at level 1, so a weapon the player already owns is not drawn again.
        Assert.Equal(1, PlayerPrefs.GetInt("FRF2", 0));
        // A weapon prize pays no coins.
        Assert.Equal(0, UserDataController.GetCoins());

        // All gem weapons owned: the box pays coins, credited once and shown.
        Press(UIMainMenuBtnEvent.ButtonName.StartToLottery);
        Assert.Equal(0, UserDataController.GetCurGiftBoxTotal());
        // The coin amount is random, so only that it is positive and how it is shown are checked.
        Assert.True(UserDataController.GetCoins() > 0);
        Assert.Equal("+" + UserDataController.GetCoins(), menu.prizeLabel.text);
        foreach (string w in GemWeapons) Assert.Equal(1, PlayerPrefs.GetInt(w, 0));

        Press(UIMainMenuBtnEvent.ButtonName.CloseLotteryPanel);
        Assert.False(menu.lotteryPanel.activeSelf);
    }

    [Fact]
    public void LotteryWithoutBoxSpendsAndDrawsNothing()
    {
        Menu();
        UserDataController.SetCurGiftBoxTotal(0);

        Press(UIMainMenuBtnEvent.ButtonName.Lottery);
        // With no box the draw is refused: the count stays at 0, no weapon or coins are given and
        // the prize text stays empty.
        Press(UIMainMenuBtnEvent.ButtonName.StartToLottery);

        Assert.Equal(0, UserDataController.GetCurGiftBoxTotal());
        Assert.Equal("0", menu.giftBoxNumLabel.text);
        foreach (string w in GemWeapons) Assert.False(Owned(w));
        Assert.Equal(0, UserDataController.GetCoins());
        Assert.Empty(menu.prizeLabel.text);
    }

    [Fact]
    public void SlotRulePanelOpensAndCloses()
    {
        Menu();

        Press(UIMainMenuBtnEvent.ButtonName.OpenSlotRulePanel);
        Assert.True(menu.slotRulePanel.activeSelf);

        Press(UIMainMenuBtnEvent.ButtonName.CloseSlotRulePanel);
        Assert.False(menu.slotRulePanel.activeSelf);
    }

    [Fact]
    public void ShareButtonsRaiseTheirEvents()
    {
        Menu();
        int facebook = 0, twitter = 0;
        MainMenuDirector.FacebookEventHandler onFacebook = () => facebook++;
        MainMenuDirector.TwitterEventHandler onTwitter = () => twitter++;
        // The events are static, so the finally block below removes these handlers and keeps them
        // from firing in later tests.
        MainMenuDirector.OnFacebook += onFacebook;
        MainMenuDirector.OnTwitter += onTwitter;
        try
        {
            Press(UIMainMenuBtnEvent.ButtonName.Facebook);
            // Comparing tuples checks both counters at once: Facebook fired once and Twitter not
            // yet.
            Assert.Equal((1, 0), (facebook, twitter));

            Press(UIMainMenuBtnEvent.ButtonName.Twitter);
            Assert.Equal((1, 1), (facebook, twitter));
        }
        finally
        {
            MainMenuDirector.OnFacebook -= onFacebook;
            MainMenuDirector.OnTwitter -= onTwitter;
        }
    }

    [Fact]
    public void DisabledButtonDoesNothing()
    {
        Menu();
        // The gift is made due at once, so the disabled button is the only reason it is not
        // received.
        UserDataController.SetCurAutoGiftTimeRest(0f);
        UIMainMenuBtnEvent getGift = Btn(UIMainMenuBtnEvent.ButtonName.GetGift);
        getGift.enabled = false;

        Click(getGift);

        Assert.False(menu.giftPackPanel.activeSelf);
        Assert.Equal(1, UserDataController.GetCurGiftBoxTotal());
        // The gift stays due and unclaimed, and the box total keeps its starting 1.
        Assert.True(UserDataController.CanGetAutoGift());
    }
}
