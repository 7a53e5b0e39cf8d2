/*
 * Tests drive the store scene by clicking UIStoreBtnEvent buttons and reading back the pages, the
 * weapon entries, the skin browser and the saved balances and levels. Store builds the scene once
 * per test and runs a frame so that Start has run. Entry lazily opens the weapon page, so tests
 * that read an entry must call Store first. Coins, gems and PlayerPrefs are set before Store so
 * that entries and skins read them when they first show.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using B = UIStoreBtnEvent.ButtonName;

/// <summary>The store scene (UIStoreBtnEvent -> UIStoreDirector, UIStoreWeaponPrefab entries,
/// UIStoreFingerEvent preview) and the in-game store.</summary>
public class StoreTests : SceneTest
{
    /// <summary>
    /// Filled by Store; each helper below reads it, so Store must run before them.
    /// </summary>
    UIStoreDirector store;
    /// <summary>
    /// Parent of the weapon entries; its children are looked up by their position in
    /// AllWeaponNameList.
    /// </summary>
    Transform list;

    /// <summary>The store scene as laid out in the editor; Start has run.</summary>
    void Store()
    {
        Add<UIDraggableCamera>("View Camera");

        // The entry template gets the same child layout as the editor prefab, so entries cloned
        // from it expose upgrade, name, price, level, coin and lock parts.
        GameObject prefab = Host.Prefab("WeaponEntry");
        GameObject upgrade = Obj("Upgrade", prefab);
        Obj("Label", upgrade).AddComponent<UILabel>().text = "Upgrade";
        upgrade.AddComponent<UIStoreBtnEvent>().buttonName = B.Upgrade;
        UIStoreWeaponPrefab entry = prefab.AddComponent<UIStoreWeaponPrefab>();
        entry.wpType = UIStoreWeaponPrefab.WPType.WPType_WeaponPrefab;
        entry.upgradeBtn = upgrade;
        entry.nameLabel = Add<UILabel>("Name", prefab).gameObject;
        entry.priceLabel = Add<UILabel>("Price", prefab).gameObject;
        entry.levelSprite = Add<UISprite>("Level", prefab).gameObject;
        entry.coinSprite = Add<UISprite>("Coin", prefab).gameObject;
        entry.lockSprite = Obj("Lock", prefab);
        // Entries should link this to the "View Camera" draggable camera when they are created,
        // which WeaponPageListsEveryWeaponOnce checks.
        prefab.AddComponent<UIDragCamera>();

        store = Add<UIStoreDirector>("Store");
        store.coinPage = Obj("CoinPage");
        store.weaponPage = Obj("WeaponPage");
        store.skinPage = Obj("SkinPage");
        store.upgradeTipsPanel = Obj("UpgradeTips");
        // Starts hidden so that tests can tell when an unaffordable purchase has opened it.
        store.upgradeTipsPanel.SetActive(false);
        store.weaponEntryPrefab = entry;
        list = Obj("List").transform;
        store.weaponListParent = list;
        store.skinNameLabel = Add<UILabel>("SkinName");
        store.skinPriceLabel = Add<UILabel>("SkinPrice");
        store.skinLogoSprite = Add<UISprite>("SkinLogo");
        store.skinLockSprite = Obj("SkinLock");
        // One frame lets the director's Start show its first page and the set skin.
        Host.Frame();
    }

    /// <summary>
    /// Each press creates a new button object, so one name can be pressed any number of times
    /// without reusing earlier buttons.
    /// </summary>
    static void Press(B name)
    {
        UIStoreBtnEvent b = Add<UIStoreBtnEvent>(name.ToString());
        b.buttonName = name;
        Click(b);
    }

    /// <summary>Opens the weapon page and lets the entries' Start show them.</summary>
    UIStoreWeaponPrefab Entry(string weapon)
    {
        // Only the first call opens the page; after that the existing entries are reused, which
        // leaves the page state alone for later asserts.
        if (list.childCount == 0)
        {
            Press(B.WeaponPage);
            Host.Frame();
        }
        // The child index is the weapon's position in AllWeaponNameList, e.g. BallisticKnife at
        // index 0 gives the first child, so entries must be created in that order.
        return list.GetChild(Array.IndexOf(UserDataController.AllWeaponNameList, weapon)).GetComponent<UIStoreWeaponPrefab>();
    }

    /// <summary>
    /// Reads the first UILabel at or below the object, which for upgradeBtn is its "Label" child.
    /// </summary>
    static string Text(GameObject go) { return go.GetComponentInChildren<UILabel>().text; }
    static string Sprite(GameObject go) { return go.GetComponent<UISprite>().spriteName; }

    void AssertPage(GameObject shown)
    {
        // Each page must be active exactly when it is the expected one, so two pages showing at
        // once fails.
        Assert.Equal(shown == store.coinPage, store.coinPage.activeSelf);
        Assert.Equal(shown == store.weaponPage, store.weaponPage.activeSelf);
        Assert.Equal(shown == store.skinPage, store.skinPage.activeSelf);
    }

    [Fact]
    public void PageButtonsShowOnePage()
    {
        Store();
        Press(B.CoinPage);
        AssertPage(store.coinPage);
        Press(B.WeaponPage);
        AssertPage(store.weaponPage);
        Press(B.SkinPage);
        AssertPage(store.skinPage);
    }

    [Fact]
    public void WeaponPageListsEveryWeaponOnceWithLevelPriceAndLock()
    {
        Store();
        UIStoreWeaponPrefab knife = Entry("BallisticKnife");
        // Opening the weapon page a second time must not add entries, which the child count below
        // checks.
        Press(B.WeaponPage);
        Host.Frame();

        Assert.Equal(UserDataController.AllWeaponNameList.Length, list.childCount);
        Assert.Same(GameObject.Find("View Camera").GetComponent<UIDraggableCamera>(), knife.GetComponent<UIDragCamera>().draggableCamera);
        Assert.Equal("Ballistic Knife", Text(knife.nameLabel));
        // The knife is owned at level 1 with no saved level, so it shows unlocked with a 500
        // price.
        Assert.Equal("500", Text(knife.priceLabel));
        Assert.Equal("WeaponLevel_1", Sprite(knife.levelSprite));
        Assert.False(knife.lockSprite.activeSelf);

        UIStoreWeaponPrefab g36 = Entry("G36K1");
        Assert.Equal("G36K A1", Text(g36.nameLabel));
        Assert.Equal("3600", Text(g36.priceLabel));
        // A weapon that is not owned shows its lock, a gray name and an "Unlock" label on its
        // button.
        Assert.True(g36.lockSprite.activeSelf);
        Assert.Equal(Color.gray, g36.nameLabel.GetComponent<UILabel>().color);
        Assert.Equal("Unlock", Text(g36.upgradeBtn));

        Assert.Equal("Gem", Sprite(Entry("ChristmasSniper").coinSprite));
        Assert.NotEqual("Gem", Sprite(g36.coinSprite));
    }

    [Fact]
    public void UpgradeWithEnoughCoinsRaisesLevelTakesCoinsAndRefreshesEntry()
    {
        UserDataController.SetCoins(1200);
        Store();
        UIStoreWeaponPrefab knife = Entry("BallisticKnife");

        // 1200 coins covers the 500 price: 1200 - 500 = 700 remain, and level 2 is saved under the
        // weapon name.
        Click(knife.upgradeBtn.GetComponent<UIStoreBtnEvent>());

        Assert.Equal(700, UserDataController.GetCoins());
        Assert.Equal(2, PlayerPrefs.GetInt("BallisticKnife", 1));
        Assert.Equal("S-Ballistic Knife", Text(knife.nameLabel));
        Assert.Equal("3000", Text(knife.priceLabel));
        Assert.Equal("WeaponLevel_2", Sprite(knife.levelSprite));
        // upgradeGItemInfo now describes the level after the new one, so the next upgrade is
        // priced from level 3.
        Assert.Equal(3, knife.upgradeGItemInfo.mCurWeaponLevel);
        Assert.False(store.upgradeTipsPanel.activeSelf);
    }

    [Fact]
    public void UpgradeWithTooFewCoinsOpensTipsAndTipsButtonsCloseIt()
    {
        // One coin short of the 500 upgrade price, so nothing is spent or saved.
        UserDataController.SetCoins(499);
        Store();
        UIStoreBtnEvent upgrade = Entry("BallisticKnife").upgradeBtn.GetComponent<UIStoreBtnEvent>();

        Click(upgrade);
        Assert.True(store.upgradeTipsPanel.activeSelf);
        Assert.Equal(499, UserDataController.GetCoins());
        Assert.False(PlayerPrefs.HasKey("BallisticKnife"));
        // Continue, CloseUpgradeTips and GetCoins all close the tips; only GetCoins also moves to
        // the coin page.
        Press(B.Continue);
        Assert.False(store.upgradeTipsPanel.activeSelf);

        Click(upgrade);
        Press(B.CloseUpgradeTips);
        Assert.False(store.upgradeTipsPanel.activeSelf);
        AssertPage(store.weaponPage);

        Click(upgrade);
        Press(B.GetCoins);
        Assert.False(store.upgradeTipsPanel.activeSelf);
        AssertPage(store.coinPage);
    }

    [Fact]
    public void UnlockingGemWeaponTakesGemsNotCoins()
    {
        UserDataController.SetCoins(5000);
        UserDataController.AddGems(300);
        Store();
        UIStoreWeaponPrefab sniper = Entry("ChristmasSniper");
        // The price comes from the entry rather than a literal; it is paid in gems, as the Gem
        // coin sprite shows.
        int price = sniper.gItemInfo.mPrice;
        Assert.True(price > 0);

        Click(sniper.upgradeBtn.GetComponent<UIStoreBtnEvent>());

        Assert.Equal(300 - price, UserDataController.GetGems());
        Assert.Equal(5000, UserDataController.GetCoins());
        Assert.Equal(1, PlayerPrefs.GetInt("ChristmasSniper", 0));
        Assert.False(sniper.lockSprite.activeSelf);
        // After unlocking, the button is hidden; it is turned back on only to check that its label
        // now reads "Upgrade".
        Assert.False(sniper.upgradeBtn.activeSelf);
        sniper.upgradeBtn.SetActive(true);
        Assert.Equal("Upgrade", Text(sniper.upgradeBtn));
    }

    [Fact]
    public void WeaponAtTopLevelCannotBeBoughtAgain()
    {
        // Level 3 is the top level here, so the button is hidden and forcing a click must change
        // nothing.
        PlayerPrefs.SetInt("BallisticKnife", 3);
        UserDataController.SetCoins(10000);
        Store();
        UIStoreWeaponPrefab knife = Entry("BallisticKnife");
        Assert.False(knife.upgradeBtn.activeSelf);

        knife.upgradeBtn.SetActive(true);
        Click(knife.upgradeBtn.GetComponent<UIStoreBtnEvent>());

        Assert.Equal(10000, UserDataController.GetCoins());
        Assert.Equal(3, PlayerPrefs.GetInt("BallisticKnife"));
        Assert.False(store.upgradeTipsPanel.activeSelf);
    }

    [Fact]
    public void CoinGiftAndGemPackButtonsStartTheirPurchasesUnpaid()
    {
        UserDataController.SetCoins(100);
        UserDataController.AddGems(10);
        Store();
        // Every purchasable id must also be a ButtonName, or Enum.Parse throws.
        string[] ids = Unibiller.AllPurchasableItems.Select(i => i.Id).ToArray();

        foreach (string id in ids) Press(Enum.Parse<B>(id));
        // Ten frames let the purchase start run; the ids must queue in the same order as they were
        // pressed, and balances stay unchanged until a purchase completes.
        Host.Frames(10);

        Assert.Equal(ids, Unibiller.pendingPurchases.Select(i => i.Id));
        Assert.Equal(UIStoreDirector.PurchaseStaus.Processing, store.purchaseStaus);
        Assert.Equal(100, UserDataController.GetCoins());
        Assert.Equal(10, UserDataController.GetGems());
    }

    void AssertSkin(string name, string price, bool locked)
    {
        Assert.Equal(name, store.skinNameLabel.text);
        Assert.Equal(price, store.skinPriceLabel.text);
        Assert.Equal(locked, store.skinLockSprite.activeSelf);
    }

    [Fact]
    public void SkinsBrowseBothWaysAndWrapFromTheSetSkin()
    {
        // Browsing starts from the set skin rather than the first skin.
        UserDataController.SetCurSettedSkin("Skin_2");
        Store();
        AssertSkin("Recruit", "500", false);
        Assert.Equal("Skin_2", store.skinLogoSprite.spriteName);

        // Two steps left from Skin_2 wrap past the start of the list to Skin_33, and one step
        // right goes back one.
        Press(B.LeftSkin);
        Press(B.LeftSkin);
        AssertSkin("Rainbow Messenger", "1500", true);
        Assert.Equal("Skin_33", store.skinLogoSprite.spriteName);
        Press(B.RightSkin);
        AssertSkin("Cop", "500", false);
    }

    [Fact]
    public void SkinsAreSetBoughtInTheirCurrencyAndCancelReturnsToTheSetSkin()
    {
        UserDataController.SetCoins(1499);
        Store();

        // One step right from the default set skin reaches Skin_2, which sets without charging.
        Press(B.RightSkin);
        Press(B.SkinSetUnlock);
        Assert.Equal("Skin_2", UserDataController.GetCurSettedSkinName());

        Press(B.LeftSkin);
        Press(B.LeftSkin);
        // Skin_33 costs 1500 coins and only 1499 are held, so the tips open and the set skin stays
        // Skin_2.
        Press(B.SkinSetUnlock);
        Assert.True(store.upgradeTipsPanel.activeSelf);
        Assert.Equal(1499, UserDataController.GetCoins());
        Assert.Equal("Skin_2", UserDataController.GetCurSettedSkinName());
        Press(B.Continue);

        UserDataController.SetCoins(2000);
        // With 2000 coins the purchase leaves 2000 - 1500 = 500, saves ownership and sets the
        // skin.
        Press(B.SkinSetUnlock);
        Assert.Equal(500, UserDataController.GetCoins());
        Assert.Equal(1, PlayerPrefs.GetInt("Skin_33"));
        Assert.Equal("Skin_33", UserDataController.GetCurSettedSkinName());
        AssertSkin("Rainbow Messenger", "1500", false);

        UserDataController.AddGems(30);
        Press(B.LeftSkin);
        // Skin_32 is priced in gems: the 30 gems are spent and the coins stay at 500.
        Press(B.SkinSetUnlock);
        Assert.Equal(0, UserDataController.GetGems());
        Assert.Equal(500, UserDataController.GetCoins());
        Assert.Equal("Skin_32", UserDataController.GetCurSettedSkinName());

        Press(B.LeftSkin);
        // Cancel returns the browser to the set skin Skin_32, whose name is "Skull Pirate".
        Press(B.SkinCancel);
        Assert.Equal("Skull Pirate", store.skinNameLabel.text);
        Assert.False(store.upgradeTipsPanel.activeSelf);
    }

    [Fact]
    public void BackToMenuLoadsLoadingToMenu()
    {
        Store();
        Press(B.BackToMenu);
        Assert.Equal(new[] { "LoadingToMenu" }, Host.LevelLoads);
    }

    [Fact]
    public void DraggingAFingerTurnsThePreviewHalfADegreePerPixel()
    {
        UIStoreFingerEvent preview = Add<UIStoreFingerEvent>("Preview");
        // The finger moves 40 pixels right in total; at half a degree per pixel the preview turns
        // 20 degrees the negative way, which reads as 340.
        FingerGestures.BeginDrag(0, new Vector2(100, 50));
        FingerGestures.MoveDrag(0, new Vector2(120, 50));
        FingerGestures.MoveDrag(0, new Vector2(140, 60));
        Assert.Equal(340f, preview.transform.eulerAngles.y, 2);
    }

    [Fact]
    public void InGameStoreCoinAndGemButtonsStartTheirPurchasesUnpaid()
    {
        UserDataController.SetCoins(100);
        Add<UIStoreDirectorInGameScene>("StoreInGame");
        // Every in-game button is clicked once, in enum order, and the expected queue below
        // follows that order.
        foreach (UIStoreBtnEventInGameScene.ButtonName name in Enum.GetValues(typeof(UIStoreBtnEventInGameScene.ButtonName)))
        {
            UIStoreBtnEventInGameScene b = Add<UIStoreBtnEventInGameScene>(name.ToString());
            b.buttonName = name;
            Click(b);
        }
        Host.Frames(10);

        Assert.Equal(new[] { "Item1", "Item2", "Item3", "Item4", "Item5", "Item6", "Item7", "Item8",
            "GemItem1", "GemItem2", "GemItem3", "GemItem4", "GemItem5" }, Unibiller.pendingPurchases.Select(i => i.Id));
        Assert.Equal(100, UserDataController.GetCoins());
        Assert.Equal(0, UserDataController.GetGems());
    }
}
