/*
 * Checks the player's saved progress through three front ends, UserDataController,
 * GrowthManagerKit and UserDataKit, by writing through one and reading through another, so each
 * assertion also shows that they share PlayerPrefs keys. SceneTest resets Host before each test,
 * so defaults such as level 1, the 300 s gift wait and the four starting skins are what a fresh
 * install reads. Some steps write raw PlayerPrefs keys to set up states the front ends would not
 * produce and then check how the reads react. Random seeds are fixed wherever a gift or tip is
 * drawn, so a run repeats.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// The player's data kept in PlayerPrefs by UserDataController, GrowthManagerKit and UserDataKit,
/// checked against the rules UserDataController's comments state.
/// </summary>
public class PlayerDataTests : SceneTest
{
	/// <summary>
	/// One fixed item id for every item, skin and armor info call; its first three parts appear in
	/// the logo sprite names checked below, followed by the weapon level, e.g. GItemLogo_1_2_3_1 at
	/// level 1.
	/// </summary>
	static readonly GItemId Id = new GItemId(1, 2, 3, 4);

	/// <summary>
	/// UserDataController.SubCoins does not refuse an overdraft: 30 - 10 = 20, then 20 - 25 reads
	/// -5, unlike UserDataKit.SubCoins in the last test.
	/// </summary>
	[Fact]
	public void WalletKeepsCoinsExpLevelAndGemsUnderTheBaselineRule()
	{
		GrowthManagerKit.AddCoins(30);
		UserDataController.SubCoins(10);
		Assert.Equal(20, GrowthManagerKit.GetCoins());
		UserDataController.SubCoins(25);
		Assert.Equal(-5, UserDataController.GetCoins());

		// Exp adds up, 40 + 2 = 42, without moving the level, which reads its default of 1 until
		// it is set directly.
		GrowthManagerKit.AddCharacterExp(40);
		GrowthManagerKit.AddCharacterExp(2);
		Assert.Equal(42, UserDataController.GetCharacterExp());
		Assert.Equal(1, UserDataController.GetCharacterLevel());
		UserDataController.SetCharacterLevel(7);
		Assert.Equal(7, UserDataController.GetCharacterLevel());

		// An add is dropped when it ends 2100 or more above the baseline, which follows each
		// accepted add.
		UserDataController.AddGems(100);
		// Trace from an empty store: 100 ends 100 above the starting baseline and is kept, so the
		// baseline becomes 100; 2000 ends at 2100, only 2000 above it, and is kept. 2100 more
		// would end exactly 2100 above the new baseline and is dropped; 2099 ends at 4199, one
		// under the limit, and is kept.
		UserDataController.AddGems(2000);
		Assert.Equal(2100, GrowthManagerKit.GetGems());
		UserDataController.AddGems(2100);
		Assert.Equal(2100, UserDataController.GetGems());
		UserDataController.AddGems(2099);
		Assert.Equal(4199, UserDataController.GetGems());

		// A balance set 2100 or more above the baseline is zeroed, and stays zeroed, on read.
		PlayerPrefs.SetInt("GameGemsOldForDefendHack", 300);
		// With the baseline key written as 300, a balance of 2399 is 2099 above it and reads back;
		// 2400 is exactly 2100 above, so the read returns 0 and writes 0 to GameGems, which the
		// raw read with a -1 default confirms.
		UserDataController.SetGems(2399);
		Assert.Equal(2399, UserDataController.GetGems());
		UserDataController.SetGems(2400);
		Assert.Equal(0, UserDataController.GetGems());
		Assert.Equal(0, PlayerPrefs.GetInt("GameGems", -1));

		// A first load records an existing balance as the baseline, so it is kept.
		PlayerPrefs.DeleteAll();
		// DeleteAll also removes the baseline key; FirstLoadSetting records the existing 2500 as
		// the baseline, which is how the read keeps a balance that is over the 2100 margin from
		// any baseline below 400.
		UserDataController.SetGems(2500);
		UserDataController.FirstLoadSetting();
		Assert.Equal(2500, UserDataController.GetGems());
	}

	/// <summary>
	/// FirstLoadSetting equips four weapons in this order; GrowthManagerKit and UserDataController
	/// read the same slot list.
	/// </summary>
	[Fact]
	public void WeaponsEquipUpgradeAndUnlockByLevel()
	{
		UserDataController.FirstLoadSetting();
		Assert.Equal(new[] { "BallisticKnife", "DesertEagle", "AK47", "AWP" }, GrowthManagerKit.GetCurEquippedWeaponNameList());

		// A tap on an equipped weapon unequips it, on another adds it, and when full drops slot 1.
		UserDataController.ProcessOneWeaponEquipTap("AK47");
		Assert.Equal(new[] { "BallisticKnife", "DesertEagle", "AWP" }, UserDataController.GetCurEquippedWeaponNameList());
		// The list held four, the starting limit, so M4 fills the slot AK47 freed, and RPG then
		// drops slot 1, BallisticKnife, with the rest moving forward.
		UserDataController.ProcessOneWeaponEquipTap("M4");
		UserDataController.ProcessOneWeaponEquipTap("RPG");
		Assert.Equal(new[] { "DesertEagle", "AWP", "M4", "RPG" }, UserDataController.GetCurEquippedWeaponNameList());

		// The slot limit steps up once per read as the character level allows.
		Assert.Equal(15, UserDataController.GetCurWeaponEquipLimitedUnlockLevel());
		// At level 15 the first read of the limit steps it from 4 to 5 and moves the next unlock
		// level to 40, so the fifth slot then takes M67 without dropping anything.
		UserDataController.SetCharacterLevel(15);
		Assert.Equal(5, UserDataController.GetCurWeaponEquipLimitedNum());
		Assert.Equal(40, UserDataController.GetCurWeaponEquipLimitedUnlockLevel());
		UserDataController.ProcessOneWeaponEquipTap("M67");
		Assert.Equal(new[] { "DesertEagle", "AWP", "M4", "RPG", "M67" }, UserDataController.GetCurEquippedWeaponNameList());
		UserDataController.SetCharacterLevel(100);
		// At level 100 the reads return 6, 7, 8, 8: one step per read and a cap of 8 slots, so a
		// large level jump needs several reads to catch up.
		Assert.Equal(new[] { 6, 7, 8, 8 }, new[] { UserDataController.GetCurWeaponEquipLimitedNum(), UserDataController.GetCurWeaponEquipLimitedNum(), UserDataController.GetCurWeaponEquipLimitedNum(), UserDataController.GetCurWeaponEquipLimitedNum() });

		// Reading packs the slots to the front.
		UserDataController.SetCharacterLevel(1);
		// The limit can be set directly whatever the level; the slot keys CurWeaponEquiped_1 to _5
		// are written with gaps, and the read moves AK47, AWP, M4 into keys 1 to 3 and blanks key
		// 4.
		UserDataController.SetCurWeaponEquipLimitedNum(5);
		string[] slots = { "AK47", "", "AWP", "M4", "" };
		for (int i = 0; i < 5; i++) PlayerPrefs.SetString("CurWeaponEquiped_" + (i + 1), slots[i]);
		Assert.Equal(new[] { "AK47", "AWP", "M4" }, UserDataController.GetCurEquippedWeaponNameList());
		Assert.Equal("M4", PlayerPrefs.GetString("CurWeaponEquiped_3"));
		Assert.Equal("", PlayerPrefs.GetString("CurWeaponEquiped_4", "x"));

		// Level 1 by default; the upgrade preview describes level 2 without storing it.
		GItemInfo knife = UserDataController.GetItemInfo("BallisticKnife", Id, false);
		// A fresh BallisticKnife is owned and upgradable at level 1 of 3, priced 500 for the next
		// level, and not equipped because the slots written above do not hold it.
		Assert.True(knife.mIsEnabled && knife.mCanUpgrade);
		Assert.False(knife.mIsEquipped);
		Assert.Equal(new object[] { 1, 3, 500, "Ballistic Knife", "GItemLogo_1_2_3_1", "WeaponLevel_1" },
			new object[] { knife.mCurWeaponLevel, knife.mMaxWeaponLevel, knife.mPrice, knife.mNameDisplay, knife.mLogoSpriteName, knife.mWeaponLevelSpriteName });
		// Passing true returns the next level's figures: level 2, price 3000, an S- prefix and
		// logo suffix 2, while the read with false that follows still reports level 1, so the
		// preview writes nothing.
		GItemInfo next = UserDataController.GetItemInfo("BallisticKnife", Id, true);
		Assert.Equal(new object[] { 2, 3000, "S-Ballistic Knife", "GItemLogo_1_2_3_2" }, new object[] { next.mCurWeaponLevel, next.mPrice, next.mNameDisplay, next.mLogoSpriteName });
		Assert.Equal(1, UserDataController.GetItemInfo("BallisticKnife", Id, false).mCurWeaponLevel);

		// Upgrades land on the key GetItemInfo reads; the top level cannot be upgraded.
		Assert.True(UserDataController.UpgradeWeapon("BallisticKnife", 2));
		GItemInfo top = UserDataController.GetItemInfo("BallisticKnife", Id, false);
		Assert.Equal(new object[] { 3, false, 0, "G-Ballistic Knife" }, new object[] { top.mCurWeaponLevel, top.mCanUpgrade, top.mPrice, top.mNameDisplay });
		Assert.True(UserDataController.UpgradeWeapon("DesertEagle", 1));
		Assert.Equal(2, UserDataController.GetItemInfo("DesertEagle", Id, false).mCurWeaponLevel);
		// AK47 reads as equipped again because the raw slot writes above put it in slot 1.
		Assert.True(UserDataController.GetItemInfo("AK47", Id, false).mIsEquipped);

		// Later weapons start unowned; an unknown name has no case.
		Assert.False(UserDataController.GetItemInfo("GLOCK21", Id, false).mIsEnabled);
		UserDataController.UpgradeWeapon("GLOCK21", 1);
		Assert.True(UserDataController.GetItemInfo("GLOCK21", Id, false).mIsEnabled);
		Assert.False(UserDataController.UpgradeWeapon("Slingshot", 1));
		GItemInfo unknown = UserDataController.GetItemInfo("Slingshot", Id, false);
		Assert.Equal("Slingshot", unknown.mName);
		Assert.Null(unknown.mNameDisplay);

		// MilkBomb (level 20) and M249 (level 30) unlock for free once the character gets there.
		UserDataController.SetCharacterLevel(19);
		GItemInfo milk = UserDataController.GetItemInfo("MilkBomb", Id, false);
		Assert.Equal(new object[] { false, true, 20, 900, "40% OFF" }, new object[] { milk.mIsEnabled, milk.mCanBeAutoUnlocked, milk.mAutoUnlockLevel, milk.mPrice, milk.offRateDescription });
		UserDataController.SetCharacterLevel(20);
		milk = UserDataController.GetItemInfo("MilkBomb", Id, false);
		Assert.Equal(new object[] { true, 1, 0, "WeaponLevel_null" }, new object[] { milk.mIsEnabled, milk.mCurWeaponLevel, milk.mPrice, milk.mWeaponLevelSpriteName });
		Assert.Equal(1, PlayerPrefs.GetInt("MilkBomb", 0));
		GItemInfo m249 = UserDataController.GetItemInfo("M249", Id, false);
		Assert.Equal(new object[] { false, 30, 3000 }, new object[] { m249.mIsEnabled, m249.mAutoUnlockLevel, m249.mPrice });
		UserDataController.SetCharacterLevel(30);
		Assert.True(UserDataController.GetItemInfo("M249", Id, false).mIsEnabled);
	}

	/// <summary>
	/// Skins 1 to 4 read as owned even before FirstLoadSetting, and it keeps them. Skin_13 is
	/// enabled before Skin_5, yet the list puts Skin_5 first, so the list follows skin order, not
	/// the order of enabling.
	/// </summary>
	[Fact]
	public void SkinsAndArmorOwnershipChoiceAndSupplyTimer()
	{
		// Skins 1 to 4 are owned from the start, with or without the first load.
		string[] starting = { "Skin_1", "Skin_2", "Skin_3", "Skin_4" };
		Assert.Equal(starting, UserDataController.GetUserAllEnabledSkinName());
		UserDataController.FirstLoadSetting();
		Assert.Equal(starting, UserDataController.GetUserAllEnabledSkinName());
		Assert.True(UserDataController.EnableSkin("Skin_13"));
		Assert.True(UserDataController.EnableSkin("Skin_5"));
		Assert.Equal(new[] { "Skin_1", "Skin_2", "Skin_3", "Skin_4", "Skin_5", "Skin_13" }, UserDataController.GetUserAllEnabledSkinName());

		// A skin name with no case reads as not owned and has no body material.
		GSkinItemInfo unknown = UserDataController.GetSkinItemInfo("Skin_99", Id);
		Assert.False(unknown.mIsEnabled);
		Assert.Null(unknown.mBodyMaterialName);

		// The default skin is Skin_1 and the default armor BodyArmor_1; each setter replaces the
		// value its getter returns.
		Assert.Equal("Skin_1", UserDataController.GetCurSettedSkinName());
		UserDataController.SetCurSettedSkin("Skin_5");
		Assert.Equal("Skin_5", UserDataController.GetCurSettedSkinName());
		Assert.Equal("BodyArmor_1", UserDataController.GetCurSettedArmorName());
		UserDataController.SetCurSettedArmor("HeadArmor_1");
		Assert.Equal("HeadArmor_1", UserDataController.GetCurSettedArmorName());

		// Each armor has its own supply timer, which its info carries.
		UserDataController.SetArmorAutoSupplyTime("BodyArmor_1", 30f);
		Assert.Equal(30f, UserDataController.GetArmorAutoSupplyTime("BodyArmor_1"));
		Assert.Equal(0f, UserDataController.GetArmorAutoSupplyTime("HeadArmor_1"));
		Assert.Equal(30f, UserDataController.GetArmorItemInfo("BodyArmor_1", Id).mAutoSupplyTimeRest);

		// Armor is owned until written 0; the combined one defends less than either single piece.
		GArmorItemInfo body = UserDataController.GetArmorItemInfo("BodyArmor_1", Id);
		GArmorItemInfo head = UserDataController.GetArmorItemInfo("HeadArmor_1", Id);
		GArmorItemInfo both = UserDataController.GetArmorItemInfo("HeadNBodyArmor_1", Id);
		Assert.True(body.mIsEnabled && head.mIsEnabled && both.mIsEnabled);
		Assert.Equal(new[] { 0f, 0f, 0.15f, 0.30f }, new[] { body.mHeadshotIgnoreRate[0], body.mHeadshotIgnoreRate[1], body.mBodyDamageDefendRate[0], body.mBodyDamageDefendRate[1] });
		Assert.Equal(new[] { 0.30f, 0.50f, 0f, 0f }, new[] { head.mHeadshotIgnoreRate[0], head.mHeadshotIgnoreRate[1], head.mBodyDamageDefendRate[0], head.mBodyDamageDefendRate[1] });
		Assert.Equal(new[] { 0.15f, 0.30f, 0.10f, 0.20f }, new[] { both.mHeadshotIgnoreRate[0], both.mHeadshotIgnoreRate[1], both.mBodyDamageDefendRate[0], both.mBodyDamageDefendRate[1] });
		// Armor ownership is an int under the armor's own name, and writing 0 there makes it read
		// as unowned. LegArmor_1 has no case, so it reads unowned with a null rate array.
		PlayerPrefs.SetInt("HeadArmor_1", 0);
		Assert.False(UserDataController.GetArmorItemInfo("HeadArmor_1", Id).mIsEnabled);
		GArmorItemInfo none = UserDataController.GetArmorItemInfo("LegArmor_1", Id);
		Assert.False(none.mIsEnabled);
		Assert.Null(none.mHeadshotIgnoreRate);
	}

	/// <summary>
	/// A fresh install reads a 300 s wait and one gift box. Cutting 100 leaves 200, and cutting 250
	/// more stops at 0 rather than -50, which is when CanGetAutoGift turns true.
	/// </summary>
	[Fact]
	public void ChristmasAutoGiftWaitsLongerAfterEachGiftAndCreditsItOnce()
	{
		// A fresh install waits 300 s for its first gift and already holds one box.
		Assert.Equal(300f, UserDataController.GetCurAutoGiftTimeRest());
		Assert.Equal(1, GrowthManagerKit.GetCurGiftBoxTotal());
		UserDataController.CutCurAutoGiftTimeRest(100f);
		Assert.Equal(200f, UserDataController.GetCurAutoGiftTimeRest());
		Assert.False(UserDataController.CanGetAutoGift());
		UserDataController.CutCurAutoGiftTimeRest(250f);
		Assert.Equal(0f, UserDataController.GetCurAutoGiftTimeRest());
		Assert.True(UserDataController.CanGetAutoGift());

		// The first gift is always a box, and the wait becomes the next tier.
		AutoGiftInfo first = UserDataController.RecevieOneGift();
		Assert.Equal(new object[] { AutoGiftType.GiftBox, 1, "GiftBoxBig" }, new object[] { first.gType, first.num, first.spriteName });
		Assert.Equal(2, UserDataController.GetCurGiftBoxTotal());
		Assert.Equal(0, UserDataController.GetCoins());
		Assert.Equal(900f, UserDataController.GetCurAutoGiftTimeRest());
		Assert.False(UserDataController.CanGetAutoGift());

		// Each later gift is a box or 10..300 coins, credited here, with waits growing to 7200 s.
		UnityEngine.Random.seed = 7;
		float[] waits = { 1800f, 3600f, 5400f, 7200f, 7200f, 7200f, 7200f, 7200f, 7200f, 7200f, 7200f };
		HashSet<AutoGiftType> seen = new HashSet<AutoGiftType>();
		foreach (float wait in waits)
		{
			int boxes = UserDataController.GetCurGiftBoxTotal();
			int coins = UserDataController.GetCoins();
			AutoGiftInfo gift = UserDataController.RecevieOneGift();
			seen.Add(gift.gType);
			if (gift.gType == AutoGiftType.GiftBox)
			{
				Assert.Equal(boxes + 1, UserDataController.GetCurGiftBoxTotal());
				Assert.Equal(coins, UserDataController.GetCoins());
			}
			else
			{
				Assert.Equal("GiftCoinBig", gift.spriteName);
				Assert.True(gift.num % 10 == 0 && gift.num >= 10 && gift.num <= 300);
				Assert.Equal(coins + gift.num, UserDataController.GetCoins());
				Assert.Equal(boxes, UserDataController.GetCurGiftBoxTotal());
			}
			Assert.Equal(wait, UserDataController.GetCurAutoGiftTimeRest());
		}
		// With this seed both gift types occur, so both branches of the loop are exercised.
		Assert.Equal(2, seen.Count);

		// GrowthManagerKit.AddGiftBox adds to the same total that UserDataController reads.
		int total = GrowthManagerKit.GetCurGiftBoxTotal();
		GrowthManagerKit.AddGiftBox(3);
		Assert.Equal(total + 3, UserDataController.GetCurGiftBoxTotal());

		// The Christmas pack flag reads false until its purchase is recorded.
		Assert.False(UserDataController.HasBuyTheChristmasPack());
		UserDataController.VerifyTheChristmasPackPurchase();
		Assert.True(UserDataController.HasBuyTheChristmasPack());
	}

	/// <summary>
	/// tLevelUp reads 1 on a fresh install while tTotalTwoKill reads 0.
	/// </summary>
	[Fact]
	public void FightingStatisticsAndRewardTiersKeepOneKeyPerTag()
	{
		Assert.Equal(1, GrowthManagerKit.GetFightingStatisticsValue(FightingStatisticsTag.tLevelUp));
		Assert.Equal(0, GrowthManagerKit.GetFightingStatisticsValue(FightingStatisticsTag.tTotalTwoKill));

		// All 12 tags get distinct values, 10 plus their index. The character level equals
		// tLevelUp's value, so the level is kept under that tag's key.
		FightingStatisticsTag[] tags = (FightingStatisticsTag[])Enum.GetValues(typeof(FightingStatisticsTag));
		Assert.Equal(12, tags.Length);
		for (int i = 0; i < tags.Length; i++) GrowthManagerKit.SetFightingStatisticsValue(tags[i], 10 + i);
		for (int i = 0; i < tags.Length; i++) Assert.Equal(10 + i, UserDataController.GetFightingStatisticsValue(tags[i]));
		Assert.Equal(10 + Array.IndexOf(tags, FightingStatisticsTag.tLevelUp), UserDataController.GetCharacterLevel());

		// A claimed tier is recorded under its own tag and tier only.
		foreach (FightingStatisticsTag tag in tags) Assert.False(UserDataController.HasEverGotFightingStatisticsReward(tag, 3));
		// The claim key is the tag name without its leading t, then _Got_Lv_ and the tier, e.g.
		// TotalTwoKill_Got_Lv_3. No other tag, and no other tier of the same tag, reads as
		// claimed.
		UserDataController.VerifyFightingStatisticsRewardGot(FightingStatisticsTag.tTotalTwoKill, 3);
		Assert.Equal(1, PlayerPrefs.GetInt("TotalTwoKill_Got_Lv_3", 0));
		foreach (FightingStatisticsTag tag in tags) Assert.Equal(tag == FightingStatisticsTag.tTotalTwoKill, UserDataController.HasEverGotFightingStatisticsReward(tag, 3));
		Assert.False(UserDataController.HasEverGotFightingStatisticsReward(FightingStatisticsTag.tTotalTwoKill, 2));
		foreach (FightingStatisticsTag tag in tags) UserDataController.VerifyFightingStatisticsRewardGot(tag, 1);
		foreach (FightingStatisticsTag tag in tags) Assert.True(UserDataController.HasEverGotFightingStatisticsReward(tag, 1));
		// A stored 5 also reads as claimed, so the check does not need exactly 1.
		PlayerPrefs.SetInt("TotalFourKill_Got_Lv_2", 5);
		Assert.True(UserDataController.HasEverGotFightingStatisticsReward(FightingStatisticsTag.tTotalFourKill, 2));
	}

	/// <summary>
	/// The nickname defaults to New Player. player_one_with_tag loses its underscores, giving
	/// playeronewithtag, and is cut to 13 characters, playeronewith.
	/// </summary>
	[Fact]
	public void SettingsAndProfileFollowTheirRules()
	{
		Assert.Equal("New Player", UserDataController.GetMyNickName());
		UserDataController.SetMyNickName("player_one_with_tag");
		Assert.Equal("playeronewith", UserDataController.GetMyNickName());
		// The room name keeps its underscores and is cut to 27 characters.
		UserDataController.SetMyRoomName("room_name_that_is_too_long_to_keep");
		Assert.Equal("room_name_that_is_too_long_", UserDataController.GetMyRoomName());
		// The room size defaults to 8 and is held to 2..12: 20 reads 12, 0 reads 2 and 5 stays 5.
		Assert.Equal(8, UserDataController.GetMyRoomNumberSetting());
		foreach (int[] size in new[] { new[] { 20, 12 }, new[] { 0, 2 }, new[] { 5, 5 } })
		{
			UserDataController.SetMyRoomNumberSetting(size[0]);
			Assert.Equal(size[1], UserDataController.GetMyRoomNumberSetting());
		}

		// Chat types toggle between all players and team only; the system toggle and sound too.
		Assert.Equal(MsgType.AllPlayers, UserDataController.GetChatMessageSendType());
		UserDataController.SwitchChatMessageSendType();
		Assert.Equal(MsgType.TeamOnly, UserDataController.GetChatMessageSendType());
		Assert.Equal(MsgType.AllPlayers, UserDataController.GetChatMessageReceiveType());
		UserDataController.SwitchChatMessageReceiveType();
		Assert.Equal(MsgType.TeamOnly, UserDataController.GetChatMessageReceiveType());
		// A stored 7, which is neither type, switches to AllPlayers.
		PlayerPrefs.SetInt("ChatMessageSendType", 7);
		UserDataController.SwitchChatMessageSendType();
		Assert.Equal(MsgType.AllPlayers, UserDataController.GetChatMessageSendType());
		Assert.False(UserDataController.IsSystemMessageInChatClosed());
		UserDataController.SwitchSystemMessageInChat();
		Assert.True(UserDataController.IsSystemMessageInChatClosed());
		UserDataController.SwitchSystemMessageInChat();
		Assert.False(UserDataController.IsSystemMessageInChatClosed());
		Assert.True(UserDataController.IsSoundEffectEnabled());
		UserDataController.SwitchSoundEffectSetting();
		Assert.False(UserDataController.IsSoundEffectEnabled());

		// Quality starts at 1 once, and a later choice survives another init.
		Assert.Equal(3, UserDataController.GetGameQuality());
		UserDataController.InitGameQuality();
		Assert.Equal(1, UserDataController.GetGameQuality());
		UserDataController.SetGameQuality(2);
		UserDataController.InitGameQuality();
		Assert.Equal(2, UserDataController.GetGameQuality());

		// With Random seeded to 3, forty draws all return a non-empty tip.
		UnityEngine.Random.seed = 3;
		for (int i = 0; i < 40; i++) Assert.NotEqual(string.Empty, UserDataController.GetRandomTips());

		// Login count, rating and recommend flags belong to a version; another starts from zero.
		Assert.Equal("v3.0.3", UserDataController.GetStrVersion());
		UserDataController.StatisticsChkPerLogin();
		UserDataController.StatisticsChkPerLogin();
		UserDataController.VerifyAppstoreRating();
		UserDataController.VerifyDownloadRecommend();
		Assert.Equal(2, UserDataController.GetLoginCount());
		Assert.True(UserDataController.HasRatedInAppstore() && UserDataController.HasDownloadRecommend());
		PlayerPrefs.SetString("CurrentVersion", "v3.1.0");
		Assert.Equal(0, UserDataController.GetLoginCount());
		Assert.False(UserDataController.HasRatedInAppstore() || UserDataController.HasDownloadRecommend());

		// The first-use flag stays true until SetIsFirstUseApp is called.
		Assert.True(UserDataController.IsFirstUseApp());
		UserDataController.SetIsFirstUseApp();
		Assert.False(UserDataController.IsFirstUseApp());
	}

	/// <summary>
	/// UserDataKit.SubCoins refuses 150 from 100 and leaves the balance at 100; 100 from 100
	/// succeeds and leaves 0. UserDataController reads the same balance, and the kit's add of 40
	/// shows there too.
	/// </summary>
	[Fact]
	public void UserDataKitSharesTheWalletButRefusesAnOverdraft()
	{
		UserDataKit.SetCoins(100);
		Assert.False(UserDataKit.SubCoins(150));
		Assert.Equal(100, UserDataKit.GetCoins());
		Assert.True(UserDataKit.SubCoins(100));
		Assert.Equal(0, UserDataController.GetCoins());
		UserDataKit.AddCoins(40);
		Assert.Equal(40, UserDataController.GetCoins());

		// Weapon levels default to 1 and share the store's keys; Nil stores nothing.
		Assert.Equal(1, UserDataKit.GetWeaponLevel(UserDataKit.Weapon_Type.Rifle));
		UserDataKit.SetWeaponLevel(UserDataKit.Weapon_Type.AK, 3);
		UserDataKit.SetWeaponLevel(UserDataKit.Weapon_Type.Nil, 5);
		Assert.Equal(3, UserDataKit.GetWeaponLevel(UserDataKit.Weapon_Type.AK));
		Assert.Equal(3, UserDataController.GetItemInfo("AK47", Id, false).mCurWeaponLevel);
		Assert.Equal(1, UserDataKit.GetWeaponLevel(UserDataKit.Weapon_Type.Nil));

		// The kit stores names as given, where the store's rules would drop underscores.
		Assert.Equal("New Player", UserDataKit.GetMyNickName());
		UserDataKit.SetMyNickName("cop_1");
		Assert.Equal("cop_1", UserDataController.GetMyNickName());
		UserDataKit.SetMyRoomName("room_1");
		Assert.Equal("room_1", UserDataController.GetMyRoomName());
	}
}
