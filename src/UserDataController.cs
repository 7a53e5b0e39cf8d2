/*
 * Keeps all of the player's saved state in Unity PlayerPrefs and works out derived values from it.
 * This covers currencies, character level and experience, weapon levels and equip slots, owned
 * skins and armor, the timed Christmas gift cycle, fighting statistics with their reward flags,
 * chat and multiplayer settings, and one-shot flags. Every member of UserDataController is static
 * and reads or writes PlayerPrefs directly, so the string keys are the only shared state, and a
 * reader's key and default must match its writer's exactly. FirstLoadSetting seeds keys once per
 * flagged block, while most getters supply their own defaults for keys never written. The
 * catalogue lookups combine fixed per-item tables with the stored level or ownership flag and
 * return value-type records. Some getters also write back: slot compaction, the slot-limit step
 * and level-based weapon unlocks.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

//---------------------------------------------------------------------------------------------

public struct GItemId
{
    /// <summary>
    /// Four integer parts naming one item; the weapon, skin and armor lookups copy the whole value
    /// into their mId field, and GetItemInfo also reads it to build logo sprite names.
    /// </summary>
    public int mId_1;
    public int mId_2;
    public int mId_3;
    public int mId_4;

    /// <summary>
    /// Assigns the parts in argument order; GetUserAllEnabledSkinName builds one with every part 1
    /// only because GetSkinItemInfo takes an id parameter.
    /// </summary>
    public GItemId(int id1, int id2, int id3, int id4)
    {
        mId_1 = id1;
        mId_2 = id2;
        mId_3 = id3;
        mId_4 = id4;
    }
}

/// <summary>
/// Tells which currency an item's mPrice is counted in. In the catalogues here, the gem-priced
/// entries are ChristmasSniper, SantaGun, FRF2 and MiniCannon among weapons and Skin_22, Skin_23,
/// Skin_28 and Skin_32 among skins; every armor is coin-priced.
/// </summary>
public enum GItemPurchaseType
{
    CoinsPurchase,
    GemPurchase,
}

/// <summary>
/// Value type filled by GetItemInfo and shown by UIStoreWeaponPrefab.
/// </summary>
public struct GItemInfo
{
    /// <summary>
    /// Holds the name passed to GetItemInfo as given, even when it matches no catalogue case;
    /// mNameDisplay then stays null.
    /// </summary>
    public string mName;
    public string mNameDisplay;

    public GItemId mId;
    public GItemPurchaseType mPurchasedType;
    /// <summary>
    /// Every weapon case in GetItemInfo sets this to 1, as do the skin and armor lookups for their
    /// records.
    /// </summary>
    public int mUnlockCLevel;

    /// <summary>
    /// True when the looked-up level is not 0. With isSearchForUpgrade the lookup level is one
    /// higher, so a weapon stored at 0 is reported as enabled in that mode.
    /// </summary>
    public bool mIsEnabled;
    /// <summary>
    /// Set when the name is found among the compacted equip slots that GetItemInfo reads first.
    /// </summary>
    public bool mIsEquipped;
    /// <summary>
    /// The stored level, or stored level plus one when GetItemInfo runs with isSearchForUpgrade;
    /// for weapons whose stored default is 0, a plain lookup of 0 means not owned.
    /// </summary>
    public int mCurWeaponLevel;
    public int mMaxWeaponLevel;
    /// <summary>
    /// True while mCurWeaponLevel is below mMaxWeaponLevel; e.g. a three-level weapon can upgrade
    /// at level 2 but not at 3, and a single-level weapon cannot upgrade at level 1.
    /// </summary>
    public bool mCanUpgrade;
    /// <summary>
    /// Only the M249 and MilkBomb cases set this, with mAutoUnlockLevel 30 and 20; GetItemInfo then
    /// stores level 1 for them once the character level reaches that value.
    /// </summary>
    public bool mCanBeAutoUnlocked;
    public int mAutoUnlockLevel;

    /// <summary>
    /// Base price times offRate over 100 in integer arithmetic; the discounted level-0 entries also
    /// drop the ones digit through /10*10, e.g. 225 at rate 60 gives 130, not 135.
    /// </summary>
    public int mPrice;
    /// <summary>
    /// Percentage of the base price charged: 100 for full price, 60 for the entries whose
    /// offRateDescription reads 40% OFF.
    /// </summary>
    public int offRate;
    public string offRateDescription;

    public string mLogoSpriteName;
    /// <summary>
    /// WeaponLevel_ followed by the lookup level, replaced by WeaponLevel_null for a weapon at
    /// level 1 that cannot upgrade, which in the shown cases means a single-level weapon.
    /// </summary>
    public string mWeaponLevelSpriteName;
    public string mPowerSpriteName;
    public string mClipSpriteName;
    public string mFireRateSpriteName;
}

/// <summary>
/// Value type filled by GetSkinItemInfo.
/// </summary>
public struct GSkinItemInfo
{
    /// <summary>
    /// Set for any name; when the name is not Skin_1 to Skin_33, every other field, mId included,
    /// stays at its default.
    /// </summary>
    public string mName;
    public string mNameDisplay;

    public GItemId mId;
    public GItemPurchaseType mPurchasedType;
    public int mUnlockCLevel;

    /// <summary>
    /// Counted in coins or gems per mPurchasedType; e.g. Skin_21 costs 2000 coins while Skin_22
    /// costs 90 gems.
    /// </summary>
    public int mPrice;
    /// <summary>
    /// Read from the PlayerPrefs key equal to the skin name; Skin_1 to Skin_4 count as owned when
    /// that key is missing, all later skins as not owned.
    /// </summary>
    public bool mIsEnabled;

    public string mLogoSpriteName;
    public string mHeadMaterialName;
    public string mBodyMaterialName;
    /// <summary>
    /// GetSkinItemInfo copies the body material name here in every case, so hands and body use the
    /// same material name.
    /// </summary>
    public string mHandMaterialName;
}

public enum AutoGiftType
{
    /// <summary>
    /// GiftBox makes RecevieOneGift raise the stored gift-box total by one; Coins makes it add num
    /// coins to the balance.
    /// </summary>
    GiftBox,
    Coins,
}

/// <summary>
/// One Christmas auto gift, as RecevieOneGift hands it out.
/// </summary>
public struct AutoGiftInfo
{
    public AutoGiftType gType;
    /// <summary>
    /// 1 for a gift box; for coins, a multiple of 10 from 10 to 300 taken from
    /// GetRamdonCoinsForAutoGift.
    /// </summary>
    public int num;
    /// <summary>
    /// GiftBoxBig for a box, GiftCoinBig for coins.
    /// </summary>
    public string spriteName;
}

public enum FightingStatisticsTag
{
    /// <summary>
    /// Each tag maps to one fixed PlayerPrefs key in the statistics getters and setters, and to
    /// that key plus _Got_Lv_N for reward flags; tLevelUp maps to CharacterLevel, the key
    /// GetCharacterLevel reads.
    /// </summary>
    tMaxDeadOneRound,
    tTotalTwoKill,
    tTotalFourKill,
    tTotalSixKill,
    tTotalEightKill,
    tTotalGoldLikeKill,
    tTotalHeadshotKill,
    tTotalKillInLocalWifiMultiplayer,
    tTotalKillInWorldwideMultiplayer,
    tTotalStrongholdModeVictory,
    tLevelUp,
    tTotalKillingCompetitionModeVictory,
}

/// <summary>
/// Chat message types; the chat settings store AllPlayers and TeamOnly as 1 and 2.
/// </summary>
public enum MsgType
{
    AllPlayers = 1,
    TeamOnly = 2,
    /// <summary>
    /// Follows TeamOnly without an explicit value, so it is 3; the send and receive toggles never
    /// store it, and a stored value other than AllPlayers makes them switch to AllPlayers.
    /// </summary>
    System,
}

//-----------------------------------

public struct GArmorItemInfo
{
    /// <summary>
    /// GetArmorItemInfo fills name, id, purchase type, unlock level, price, display name, both
    /// in-game logo sprites, both rate arrays, the remaining auto-supply time and the enabled flag.
    /// </summary>
    public string mName;
    public string mNameDisplay;

    public GItemId mId;
    public GItemPurchaseType mPurchasedType;
    public int mUnlockCLevel;

    /// <summary>
    /// Price in coins for the catalogued armors: 10, 8 and 12 for BodyArmor_1, HeadArmor_1 and
    /// HeadNBodyArmor_1.
    /// </summary>
    public int mSinglePrice;
    public int offRate;
    public string offRateDescription;
    public bool mIsEnabled;

    /// <summary>
    /// GetArmorItemInfo gives both arrays two entries for each catalogued armor; an armor with no
    /// head or no body rate gets zeros there rather than an empty array, so indexes 0 and 1 are
    /// present for all three.
    /// </summary>
    public float[] mHeadshotIgnoreRate;
    public float[] mBodyDamageDefendRate;
    /// <summary>
    /// Seconds read from the key AutoSupplyTimeRest followed by the armor name; 0 when never
    /// written.
    /// </summary>
    public float mAutoSupplyTimeRest;

    public string mInGameLogoSpriteNameFg;
    public string mInGameLogoSpriteNameBg;

    public int mScoreForRating;

    public int mDurabilityInGame;
    public bool mIsInAutoSupplyStatus;
}

//-----------------------------------

public class UserDataController : MonoBehaviour {

    /// <summary>
    /// 31 weapon names, each with a case in UpgradeWeapon and in GetItemInfo. FirstLoadSetting
    /// picks the starting loadout by index (0, 1, 2 and 5), so inserting or reordering entries
    /// changes which weapons a new player starts with.
    /// </summary>
    public static readonly string[] AllWeaponNameList = { "BallisticKnife", "DesertEagle", "AK47", "M4", "M87T", "AWP", "RPG", "M67",
        "GLOCK21", "MP5KA5", "UZI", "G36K", "M249", "MilkBomb",
        "CandyRifle", "ChristmasSniper", "GingerbreadBomb", "GingerbreadKnife", "SantaGun",
        "AUG", "M3", "M134", "G36K1", "RAZER", "FRF2", 
        "M1Carbine", "MiniCannon", "TeslaP1", "Predator", "Blink", "Assault" 
    };
    /// <summary>
    /// 33 skin names matching the keys FirstLoadSetting seeds and the cases in GetSkinItemInfo;
    /// GetUserAllEnabledSkinName returns owned skins in this order, and index 0 is the fallback
    /// current skin.
    /// </summary>
    public static readonly string[] AllSkinNameList = { "Skin_1", "Skin_2", "Skin_3", "Skin_4", "Skin_5", "Skin_6", "Skin_7", "Skin_8", "Skin_9", "Skin_10", "Skin_11", "Skin_12", "Skin_13",
                                                        "Skin_14", "Skin_15", "Skin_16", "Skin_17", "Skin_18", "Skin_19", "Skin_20", "Skin_21", "Skin_22", "Skin_23", "Skin_24", "Skin_25",
                                                        "Skin_26", "Skin_27", "Skin_28", "Skin_29", "Skin_30", "Skin_31", "Skin_32", "Skin_33"};  

    /// <summary>
    /// Index 0, BodyArmor_1, is what GetCurSettedArmorName returns before any armor choice is
    /// stored.
    /// </summary>
    public static readonly string[] AllArmorNameList = { "BodyArmor_1", "HeadArmor_1", "HeadNBodyArmor_1"}; 

    /// <summary>
    /// Fallback for GetStrVersion while CurrentVersion is not stored; the result becomes part of
    /// the login-count, rating and recommend keys, so a different version string starts those
    /// records from zero.
    /// </summary>
    public static readonly string CNR_CUR_VERSION = "v3.0.3";

//---

    public static void FirstLoadSetting()
    {
        // Each block is guarded by its own flag, so it writes once per install and the flag is set
        // last, after the keys it guards. A fresh install runs all four blocks on the first call;
        // an install that already has the V_1_4 flag runs only the blocks whose flags are still 0.
        if (PlayerPrefs.GetInt("FirstLoadGameSetting_V_1_4", 0) == 0)
        {
            // Slots 1 to 4 get list entries 0, 1, 2 and 5; slots 5 to 8 are written empty so that
            // GetCurEquippedWeaponNameList finds them free when the slot limit later rises above
            // 4.
            PlayerPrefs.SetString("CurWeaponEquiped_1", UserDataController.AllWeaponNameList[0]);   //BallisticKnife
            PlayerPrefs.SetString("CurWeaponEquiped_2", UserDataController.AllWeaponNameList[1]);   //DesertEagle
            PlayerPrefs.SetString("CurWeaponEquiped_3", UserDataController.AllWeaponNameList[2]);   //AK47
            PlayerPrefs.SetString("CurWeaponEquiped_4", UserDataController.AllWeaponNameList[5]);   //AWP
            PlayerPrefs.SetString("CurWeaponEquiped_5", string.Empty);
            PlayerPrefs.SetString("CurWeaponEquiped_6", string.Empty);
            PlayerPrefs.SetString("CurWeaponEquiped_7", string.Empty);
            PlayerPrefs.SetString("CurWeaponEquiped_8", string.Empty);

            // Skin_1 to Skin_4 start owned (1); Skin_5 onward are written as 0, matching the
            // default GetSkinItemInfo uses for those keys when they are missing.
            PlayerPrefs.SetInt("Skin_1", 1);
            PlayerPrefs.SetInt("Skin_2", 1);
            PlayerPrefs.SetInt("Skin_3", 1);
            PlayerPrefs.SetInt("Skin_4", 1);
            PlayerPrefs.SetInt("Skin_5", 0);
            PlayerPrefs.SetInt("Skin_6", 0);
            PlayerPrefs.SetInt("Skin_7", 0);
            PlayerPrefs.SetInt("Skin_8", 0);
            PlayerPrefs.SetInt("Skin_9", 0);
            PlayerPrefs.SetInt("Skin_10", 0);
            PlayerPrefs.SetInt("Skin_11", 0);
            PlayerPrefs.SetInt("Skin_12", 0);

            PlayerPrefs.SetInt("FirstLoadGameSetting_V_1_4", 1);
        }

        // Second block: seeds Skin_13 to Skin_20 as not owned, for installs that passed the first
        // block before these skins were in the list.
        if (PlayerPrefs.GetInt("FirstLoadGameSetting_V_1_5", 0) == 0)   
        {
            PlayerPrefs.SetInt("Skin_13", 0);
            PlayerPrefs.SetInt("Skin_14", 0);
            PlayerPrefs.SetInt("Skin_15", 0);
            PlayerPrefs.SetInt("Skin_16", 0);
            PlayerPrefs.SetInt("Skin_17", 0);
            PlayerPrefs.SetInt("Skin_18", 0);
            PlayerPrefs.SetInt("Skin_19", 0);
            PlayerPrefs.SetInt("Skin_20", 0);

            PlayerPrefs.SetInt("FirstLoadGameSetting_V_1_5", 1);
        }

        // Third block: seeds Skin_21 to Skin_28 as not owned and records the gem baseline used by
        // GetGems and AddGems.
        if (PlayerPrefs.GetInt("FirstLoadGameSetting_V_1_6", 0) == 0)
        {
            PlayerPrefs.SetInt("Skin_21", 0);
            PlayerPrefs.SetInt("Skin_22", 0);
            PlayerPrefs.SetInt("Skin_23", 0);
            PlayerPrefs.SetInt("Skin_24", 0);
            PlayerPrefs.SetInt("Skin_25", 0);
            PlayerPrefs.SetInt("Skin_26", 0);
            PlayerPrefs.SetInt("Skin_27", 0);
            PlayerPrefs.SetInt("Skin_28", 0);

            // Copies the current balance into the baseline so an existing balance starts with a
            // difference of 0. Without it, an install with 2500 stored gems and no baseline would
            // show a difference of 2500, and the next GetGems would set the balance to 0.
            PlayerPrefs.SetInt("GameGemsOldForDefendHack", PlayerPrefs.GetInt("GameGems", 0) );

            PlayerPrefs.SetInt("FirstLoadGameSetting_V_1_6", 1);
        }

        // Fourth block: Skin_29 to Skin_33, the last entries of AllSkinNameList. Entries added to
        // that list later are not seeded unless another flagged block writes them, and
        // GetSkinItemInfo's default then decides ownership.
        if (PlayerPrefs.GetInt("FirstLoadGameSetting_V_1_7", 0) == 0)  
        {
            PlayerPrefs.SetInt("Skin_29", 0);
            PlayerPrefs.SetInt("Skin_30", 0);
            PlayerPrefs.SetInt("Skin_31", 0);
            PlayerPrefs.SetInt("Skin_32", 0);
            PlayerPrefs.SetInt("Skin_33", 0);

            PlayerPrefs.SetInt("FirstLoadGameSetting_V_1_7", 1);
        }

    }

  //------------------------------------
  
        public static float GetCurAutoGiftTimeInterval()
        {
            // Maps the number of gifts already received to the wait before the next one, in
            // seconds: 300, 900, 1800, 3600 and 5400 for counts 0 to 4, then 7200 for every count
            // from 5 up.
            float result = 0f;
            int tGiftCount = PlayerPrefs.GetInt("ChristmasGiftGetCount", 0);

            switch(tGiftCount)
            {
                // Worked value: count 0 gives 5 × 60 = 300 s; a missing count key reads 0, so a
                // fresh install uses this case.
                case 0: result = 5f * 60; break;
                case 1: result = 15f * 60; break;
                case 2: result = 30f * 60; break;
                case 3: result = 60f * 60; break;
                case 4: result = 90f * 60; break;

                default: result = 120f * 60; break;
            }

            return result;
        }

        public static float GetCurAutoGiftTimeRest()
        {
            // Defaults to 300 s, equal to the count-0 interval, so a fresh install waits five
            // minutes for its first gift.
            return PlayerPrefs.GetFloat("CurChristmasAutoGiftTimeRest", 5f * 60);
        }
        public static void SetCurAutoGiftTimeRest(float tValue)
        {
            // Stores the value as given, without clamping; RecevieOneGift calls this with the next
            // interval right after each gift.
            PlayerPrefs.SetFloat("CurChristmasAutoGiftTimeRest", tValue);
        }
        public static void CutCurAutoGiftTimeRest(float tValue)
        {
            // Subtracts elapsed time and clamps at 0, so the stored rest never goes below zero
            // through this path; e.g. 12 s left minus a 20 s step stores 0, not −8.
            float tRest = PlayerPrefs.GetFloat("CurChristmasAutoGiftTimeRest", 5f * 60) - tValue;
            if (tRest <= 0)
            {
                tRest = 0f;
            }
            PlayerPrefs.SetFloat("CurChristmasAutoGiftTimeRest", tRest);
        }

        public static bool CanGetAutoGift()
        {
            // Because CutCurAutoGiftTimeRest clamps at 0, this usually fires exactly when the
            // countdown has reached zero; a negative value written through SetCurAutoGiftTimeRest
            // would also count as ready.
            if (GetCurAutoGiftTimeRest() <= 0)
            {
                return true;
            }
            return false;
        }

        public static int GetRamdonCoinsForAutoGift()
        {
            // Integer Range excludes its upper bound, hence the +1: tRoll is 1..100. The bands
            // are 100 (1%) → 20..30, 98..99 (2%) → 10..20, 81..97 (17%) → 5..10, and 1..80 (80%) →
            // 1..5.
            int tRoll = UnityEngine.Random.Range(1, 100 + 1);
            int tInnerRoll;

            if (tRoll <= 100 && tRoll > 99)
            {
                tInnerRoll = UnityEngine.Random.Range(20, 30 + 1);
            }
            else if(tRoll <= 99 && tRoll > 97)
            {
                tInnerRoll = UnityEngine.Random.Range(10, 20 + 1);
            }
            else if (tRoll <= 97 && tRoll > 80)
            {
                tInnerRoll = UnityEngine.Random.Range(5, 10 + 1);
            }
            else
            {
                tInnerRoll = UnityEngine.Random.Range(1, 5 + 1);
            }

            // Scales the inner roll to coins in steps of 10, giving 10 to 300 in all; e.g. an
            // inner roll of 7 from the 5..10 band pays 70 coins.
            return tInnerRoll * 10;
        }

        public static AutoGiftInfo RecevieOneGift()
        {
            // Picks the gift from the count of gifts already received, then records it: the count
            // goes up, the countdown restarts and the reward is credited. The first gift is always
            // a box. Counts 1 and 2 give a box on rolls 51..100 (50%), count 3 on 71..100 (30%),
            // count 4 on 81..100 (20%) and later counts on 91..100 (10%); every other roll gives
            // coins.
            AutoGiftInfo t = new AutoGiftInfo();
            int tGiftCount = PlayerPrefs.GetInt("ChristmasGiftGetCount", 0);
            int tRoll = 0;

            switch (tGiftCount)
            {
                case 0: 
                    t.gType = AutoGiftType.GiftBox;
                    t.num = 1;
                    t.spriteName = "GiftBoxBig";
                    break;

                case 1: 
                    // Roll is 1..100 because the upper bound of integer Range is exclusive; above
                    // 50 means 50 of the 100 values.
                    tRoll = UnityEngine.Random.Range(1, 100 + 1);
                    if (tRoll > 50)
                    {
                        t.gType = AutoGiftType.GiftBox;
                        t.num = 1;
                        t.spriteName = "GiftBoxBig";
                    }
                    else
                    {
                        t.gType = AutoGiftType.Coins;
                        // Only picks the amount here; the coins are added to the balance further
                        // down, after the count and timer updates.
                        t.num = GetRamdonCoinsForAutoGift();
                        t.spriteName = "GiftCoinBig";
                    }
                    break;

                case 2: 
                    tRoll = UnityEngine.Random.Range(1, 100 + 1);
                    if (tRoll > 50)
                    {
                        t.gType = AutoGiftType.GiftBox;
                        t.num = 1;
                        t.spriteName = "GiftBoxBig";
                    }
                    else
                    {
                        t.gType = AutoGiftType.Coins;
                        t.num = GetRamdonCoinsForAutoGift();
                        t.spriteName = "GiftCoinBig";
                    }
                    break;

                case 3: 
                    tRoll = UnityEngine.Random.Range(1, 100 + 1);
                    // At count 3 only rolls 71..100 give a box, so coins come 70% of the time.
                    if (tRoll > 70)
                    {
                        t.gType = AutoGiftType.GiftBox;
                        t.num = 1;
                        t.spriteName = "GiftBoxBig";
                    }
                    else
                    {
                        t.gType = AutoGiftType.Coins;
                        t.num = GetRamdonCoinsForAutoGift();
                        t.spriteName = "GiftCoinBig";
                    }
                    break;

                case 4: 
                    tRoll = UnityEngine.Random.Range(1, 100 + 1);
                    // At count 4 the box band narrows to 81..100, 20 of 100 values.
                    if (tRoll > 80)
                    {
                        t.gType = AutoGiftType.GiftBox;
                        t.num = 1;
                        t.spriteName = "GiftBoxBig";
                    }
                    else
                    {
                        t.gType = AutoGiftType.Coins;
                        t.num = GetRamdonCoinsForAutoGift();
                        t.spriteName = "GiftCoinBig";
                    }
                    break;

                default:

                    tRoll = UnityEngine.Random.Range(1, 100 + 1);
                    // Every count from 5 up uses this branch: a box only on 91..100, coins 90% of
                    // the time.
                    if (tRoll > 90)
                    {
                        t.gType = AutoGiftType.GiftBox;
                        t.num = 1;
                        t.spriteName = "GiftBoxBig";
                    }
                    else
                    {
                        t.gType = AutoGiftType.Coins;
                        t.num = GetRamdonCoinsForAutoGift();
                        t.spriteName = "GiftCoinBig";
                    }
                    break;
            }

            // The count rises before the timer reset, so the next interval is chosen with the new
            // count: after the first gift the count is 1 and the countdown restarts at 900 s, not
            // 300.
            PlayerPrefs.SetInt("ChristmasGiftGetCount", PlayerPrefs.GetInt("ChristmasGiftGetCount", 0) + 1);
            SetCurAutoGiftTimeRest(GetCurAutoGiftTimeInterval());

            if (t.gType == AutoGiftType.GiftBox)
            {
                // GetCurGiftBoxTotal defaults to 1, so on a fresh install the first box raises the
                // stored total to 2.
                SetCurGiftBoxTotal(GetCurGiftBoxTotal() + 1);
            }
            else
            {
                // Coins go straight into GameCoins through AddCoins; the returned struct only
                // reports what was given.
                AddCoins(t.num);
            }

            return t;
        }

        public static int GetCurGiftBoxTotal()
        {
            // Reads 1 when nothing has been stored; SetCurGiftBoxTotal overwrites it without any
            // bound.
            return PlayerPrefs.GetInt("CurChristmasGiftBoxTotal",1);
        }
        public static void SetCurGiftBoxTotal(int newNum)
        {
            PlayerPrefs.SetInt("CurChristmasGiftBoxTotal", newNum);
        }

        public static bool HasBuyTheChristmasPack()
        {
            // True only for a stored value of exactly 1, which VerifyTheChristmasPackPurchase
            // writes; a missing key or any other value reads as not bought.
            return PlayerPrefs.GetInt("HasBuyTheGiftPack", 0).Equals(1);
        }
        public static void VerifyTheChristmasPackPurchase()
        {
            PlayerPrefs.SetInt("HasBuyTheGiftPack", 1);
        }
  //-----------------------------------

      public static void StatisticsChkPerLogin()
      {
          // Adds one to the login count stored under the current version string.
          AddLoginCount();
      }
      public static int GetLoginCount()
      {
          // The key is LoginCount_ plus GetStrVersion, e.g. LoginCount_v3.0.3 while CurrentVersion
          // is unstored, so each version string keeps its own count starting at 0.
          return PlayerPrefs.GetInt("LoginCount_" + GetStrVersion(), 0);
      }
      public static void AddLoginCount()
      {
          // Read-modify-write of the same per-version key; nothing bounds the count.
          PlayerPrefs.SetInt("LoginCount_" + GetStrVersion(), PlayerPrefs.GetInt("LoginCount_" + GetStrVersion(), 0) + 1);
      }

      public static bool HasRatedInAppstore()
      {
          // Per-version flag: a rating recorded under one version string reads false again once
          // GetStrVersion returns a different string.
          return PlayerPrefs.GetInt("HasRatedOurGame_" + GetStrVersion(), 0).Equals(1);
      }
      public static void VerifyAppstoreRating()
      {
          PlayerPrefs.SetInt("HasRatedOurGame_" + GetStrVersion(), 1);
      }

      public static bool HasDownloadRecommend()
      {
          // Same per-version pattern as the rating flag, under the HasDownloadRecommendBF_ prefix.
          return PlayerPrefs.GetInt("HasDownloadRecommendBF_" + GetStrVersion(), 0).Equals(1);
      }
      public static void VerifyDownloadRecommend()
      {
          PlayerPrefs.SetInt("HasDownloadRecommendBF_" + GetStrVersion(), 1);
      }

        public static bool IsFirstUseApp()
        {
            // True until SetIsFirstUseApp writes 1. Unlike the login, rating and recommend keys,
            // this key has no version suffix, so it stays set across version changes.
            return PlayerPrefs.GetInt("IsFirstUseApp_", 0).Equals(0);
        }
        public static void SetIsFirstUseApp()
        {
            PlayerPrefs.SetInt("IsFirstUseApp_", 1);
        }

  //---------------------------------------

      public static void ResetAllSkinData()
      {
      }

      public static void ResetAllWeaponData()
      {
      }

      public static void ResetWeaponEuqiped()
      {
      }

      public static void ResetExpAndCoins()
      {
      }

      public static void ResetAllData()
      {
      }

      public static string GetCurSettedArmorName()
      {
          // Falls back to AllArmorNameList[0], BodyArmor_1, when no armor choice is stored.
          return PlayerPrefs.GetString("CurSettedArmorName", UserDataController.AllArmorNameList[0]);
      }
      public static void SetCurSettedArmor(string name)
      {
          // Stores any string; GetArmorItemInfo returns a mostly empty record for names outside
          // its three cases.
          PlayerPrefs.SetString("CurSettedArmorName", name);
      }

      public static void SetArmorAutoSupplyTime(string armorName, float second)
      {
          // The key is AutoSupplyTimeRest followed directly by the armor name, e.g.
          // AutoSupplyTimeRestHeadArmor_1, so each armor keeps its own stored time.
          PlayerPrefs.SetFloat("AutoSupplyTimeRest" + armorName, second);
      }
      public static float GetArmorAutoSupplyTime(string armorName)
      {
          return  PlayerPrefs.GetFloat("AutoSupplyTimeRest" + armorName, 0f);
      }

      public static GArmorItemInfo GetArmorItemInfo(string name, GItemId id)
      {
          // Starts from an empty record, fills the fields common to every armor, then adds fixed
          // catalogue data for the three known names. The enabled flag comes from a key equal to
          // the armor name, and missing keys count as owned.
          GArmorItemInfo t = new GArmorItemInfo();

          t.mName = name;
          t.mId = id;
          // Read before the switch, so even an unknown name carries its stored supply time.
          t.mAutoSupplyTimeRest = GetArmorAutoSupplyTime(name);

          switch (name)
          {
              case "BodyArmor_1":

                  // Default 1: the armor counts as owned while its key is missing, and only an
                  // explicit 0 disables it.
                  if (PlayerPrefs.GetInt("BodyArmor_1", 1) == 0)
                  {
                      t.mIsEnabled = false;
                  }
                  else
                  {
                      t.mIsEnabled = true;
                  }

                  t.mPurchasedType = GItemPurchaseType.CoinsPurchase;
                  t.mUnlockCLevel = 1;

                  // BodyArmor_1 has the lowest body protection values and a price of 10 coins; the
                  // other two cost 8 and 12.
                  t.mSinglePrice = 10;
                  t.mNameDisplay = "Body Armor";
                  t.mInGameLogoSpriteNameFg = "Armor_Body_F";
                  t.mInGameLogoSpriteNameBg = "Armor_Body_B";

                  // Body armor has zeros in the headshot array, so both arrays still have two
                  // entries.
                  t.mHeadshotIgnoreRate = new float[] { 0f, 0f };
                  t.mBodyDamageDefendRate = new float[] { 0.15f, 0.30f };

                  break;

              case "HeadArmor_1":

                  if (PlayerPrefs.GetInt("HeadArmor_1", 1) == 0)
                  {
                      t.mIsEnabled = false;
                  }
                  else
                  {
                      t.mIsEnabled = true;
                  }

                  t.mPurchasedType = GItemPurchaseType.CoinsPurchase;
                  t.mUnlockCLevel = 1;

                  t.mSinglePrice = 8;
                  t.mNameDisplay = "Head Armor";
                  t.mInGameLogoSpriteNameFg = "Armor_Head_F";
                  t.mInGameLogoSpriteNameBg = "Armor_Head_B";

                  // Head armor is the mirror case: zeros in the body array and non-zero headshot
                  // values.
                  t.mHeadshotIgnoreRate = new float[] { 0.30f, 0.50f };
                  t.mBodyDamageDefendRate = new float[] { 0f, 0f };

                  break;

              case "HeadNBodyArmor_1":

                  if (PlayerPrefs.GetInt("HeadNBodyArmor_1", 1) == 0)
                  {
                      t.mIsEnabled = false;
                  }
                  else
                  {
                      t.mIsEnabled = true;
                  }

                  t.mPurchasedType = GItemPurchaseType.CoinsPurchase;
                  t.mUnlockCLevel = 1;

                  t.mSinglePrice = 12;
                  t.mNameDisplay = "Head&Body Armor";
                  t.mInGameLogoSpriteNameFg = "Armor_HeadNBody_F";
                  t.mInGameLogoSpriteNameBg = "Armor_HeadNBody_B";

                  // The combined armor is the only one with non-zero entries in both arrays.
                  t.mHeadshotIgnoreRate = new float[] { 0.15f, 0.30f };
                  t.mBodyDamageDefendRate = new float[] { 0.10f, 0.20f };

                  break;

              default:

                  // Unknown names return with only name, id and supply time set; mIsEnabled stays
                  // false and both arrays stay null.
                  break;
          }

          return t;
      }

      public static string GetCurSettedSkinName()
      {
          // Falls back to AllSkinNameList[0], Skin_1, which starts owned.
          return PlayerPrefs.GetString("CurSettedSkinName", UserDataController.AllSkinNameList[0]);
      }
      public static void SetCurSettedSkin(string name)
      {
          // Stores the name without checking ownership or whether it is a catalogued skin.
          PlayerPrefs.SetString("CurSettedSkinName", name);
      }

      public static string[] GetUserAllEnabledSkinName()
      {
          // Walks AllSkinNameList in order and keeps each name GetSkinItemInfo reports as enabled;
          // with only the FirstLoadSetting defaults the result is Skin_1 to Skin_4. The id
          // argument is only copied into the returned record and does not affect mIsEnabled.
          List<string> tList = new List<string>();

          for(int i=0; i<UserDataController.AllSkinNameList.Length; i=i+1)
          {
              if (UserDataController.GetSkinItemInfo(UserDataController.AllSkinNameList[i], new GItemId(1, 1, 1, 1)).mIsEnabled)
              {
                  tList.Add(UserDataController.AllSkinNameList[i]);
              }
          }

          // Copied into an array of exact size; when no skin is enabled, the result has zero
          // length rather than being null.
          string[] tArray = new string[tList.Count];
          tList.CopyTo(tArray);
          tList.Clear();

          return tArray;
      }

      public static GSkinItemInfo GetSkinItemInfo(string name, GItemId id)
      {
          // Each case reads the ownership key equal to the skin name and fills fixed catalogue
          // data. Head and body material names follow the pattern Skin_N_1 and Skin_N_2. A name
          // with no case returns with only mName set.
          GSkinItemInfo t = new GSkinItemInfo();

          t.mName = name;

          switch (name)
          {
              case "Skin_1":
                      // Default 1 here and for Skin_2 to Skin_4: these four read as owned even
                      // before FirstLoadSetting has written their keys.
                      if (PlayerPrefs.GetInt("Skin_1", 1) == 0)
                      {
                          t.mIsEnabled = false;
                      }
                      else
                      {
                          t.mIsEnabled = true;
                      }
                      t.mId = id;
                      t.mPurchasedType = GItemPurchaseType.CoinsPurchase;
                      t.mUnlockCLevel = 1;
                      // Price 500 coins, the same for Skin_1 to Skin_12.
                      t.mPrice = 500;
                      t.mNameDisplay = "Cop";
                      t.mLogoSpriteName = "Skin_1";
                      t.mHeadMaterialName = "Skin_1_1";
                      t.mBodyMaterialName = "Skin_1_2";
                      t.mHandMaterialName = t.mBodyMaterialName;
                      break; 

              case "Skin_2":
                      if (PlayerPrefs.GetInt("Skin_2", 1) == 0)
                      {
                          t.mIsEnabled = false;
                      }
                      else
                      {
                          t.mIsEnabled = true;
                      }
                      t.mId = id;
                      t.mPurchasedType = GItemPurchaseType.CoinsPurchase;
                      t.mUnlockCLevel = 1;
                      t.mPrice = 500;
                      t.mNameDisplay = "Recruit";
                      t.mLogoSpriteName = "Skin_2";
                      t.mHeadMaterialName = "Skin_2_1";
                      t.mBodyMaterialName = "Skin_2_2";
                      t.mHandMaterialName = t.mBodyMaterialName;
                      break; 

              case "Skin_3":
                      if (PlayerPrefs.GetInt("Skin_3", 1) == 0)
                      {
                          t.mIsEnabled = false;
                      }
                      else
                      {
                          t.mIsEnabled = true;
                      }
                      t.mId = id;
                      t.mPurchasedType = GItemPurchaseType.CoinsPurchase;
                      t.mUnlockCLevel = 1;
                      t.mPrice = 500;
                      t.mNameDisplay = "Robber";
                      t.mLogoSpriteName = "Skin_3";
                      t.mHeadMaterialName = "Skin_3_1";
                      t.mBodyMaterialName = "Skin_3_2";
                      t.mHandMaterialName = t.mBodyMaterialName;
                      break; 

              case "Skin_4":
                      if (PlayerPrefs.GetInt("Skin_4", 1) == 0)
                      {
                          t.mIsEnabled = false;
                      }
                      else
                      {
                          t.mIsEnabled = true;
                      }
                      t.mId = id;
                      t.mPurchasedType = GItemPurchaseType.CoinsPurchase;
                      t.mUnlockCLevel = 1;
                      t.mPrice = 500;
                      t.mNameDisplay = "Cateran";
                      t.mLogoSpriteName = "Skin_4";
                      t.mHeadMaterialName = "Skin_4_1";
                      t.mBodyMaterialName = "Skin_4_2";
                      t.mHandMaterialName = t.mBodyMaterialName;
                      break;

              case "Skin_5":
                      // From Skin_5 on the default is 0, so a missing key means not owned.
                      if (PlayerPrefs.GetInt("Skin_5", 0) == 0)
                      {
                          t.mIsEnabled = false;
                      }
                      else
                      {
                          t.mIsEnabled = true;
                      }
                      t.mId = id;
                      t.mPurchasedType = GItemPurchaseType.CoinsPurchase;
                      t.mUnlockCLevel = 1;
                      t.mPrice = 500;
                      t.mNameDisplay = "Officer";
                      t.mLogoSpriteName = "Skin_5";
                      t.mHeadMaterialName = "Skin_5_1";
                      t.mBodyMaterialName = "Skin_5_2";
                      t.mHandMaterialName = t.mBodyMaterialName;
                      break;

              case "Skin_6":
                      if (PlayerPrefs.GetInt("Skin_6", 0) == 0)
                      {
                          t.mIsEnabled = false;
                      }
                      else
                      {
                          t.mIsEnabled = true;
                      }
                      t.mId = id;
                      t.mPurchasedType = GItemPurchaseType.CoinsPurchase;
                      t.mUnlockCLevel = 1;
                      t.mPrice = 500;
                      t.mNameDisplay = "Special Soldier";
                      t.mLogoSpriteName = "Skin_6";
                      t.mHeadMaterialName = "Skin_6_1";
                      t.mBodyMaterialName = "Skin_6_2";
                      t.mHandMaterialName = t.mBodyMaterialName;
                      break;

              case "Skin_7":
                      if (PlayerPrefs.GetInt("Skin_7", 0) == 0)
                      {
                          t.mIsEnabled = false;
                      }
                      else
                      {
                          t.mIsEnabled = true;
                      }
                      t.mId = id;
                      t.mPurchasedType = GItemPurchaseType.CoinsPurchase;
                      t.mUnlockCLevel = 1;
                      t.mPrice = 500;
                      t.mNameDisplay = "Riot Police";
                      t.mLogoSpriteName = "Skin_7";
                      t.mHeadMaterialName = "Skin_7_1";
                      t.mBodyMaterialName = "Skin_7_2";
                      t.mHandMaterialName = t.mBodyMaterialName;
                      break;

              case "Skin_8":
                      if (PlayerPrefs.GetInt("Skin_8", 0) == 0)
                      {
                          t.mIsEnabled = false;
                      }
                      else
                      {
                          t.mIsEnabled = true;
                      }
                      t.mId = id;
                      t.mPurchasedType = GItemPurchaseType.CoinsPurchase;
                      t.mUnlockCLevel = 1;
                      t.mPrice = 500;
                      t.mNameDisplay = "Bank Robber";
                      t.mLogoSpriteName = "Skin_8";
                      t.mHeadMaterialName = "Skin_8_1";
                      t.mBodyMaterialName = "Skin_8_2";
                      t.mHandMaterialName = t.mBodyMaterialName;
                      break;

              case "Skin_9":
                      if (PlayerPrefs.GetInt("Skin_9", 0) == 0)
                      {
                          t.mIsEnabled = false;
                      }
                      else
                      {
                          t.mIsEnabled = true;
                      }
                      t.mId = id;
                      t.mPurchasedType = GItemPurchaseType.CoinsPurchase;
                      t.mUnlockCLevel = 1;
                      t.mPrice = 500;
                      t.mNameDisplay = "Nurse";
                      t.mLogoSpriteName = "Skin_9";
                      t.mHeadMaterialName = "Skin_9_1";
                      t.mBodyMaterialName = "Skin_9_2";
                      t.mHandMaterialName = t.mBodyMaterialName;
                      break;

              case "Skin_10":
                      if (PlayerPrefs.GetInt("Skin_10", 0) == 0)
                      {
                          t.mIsEnabled = false;
                      }
                      else
                      {
                          t.mIsEnabled = true;
                      }
                      t.mId = id;
                      t.mPurchasedType = GItemPurchaseType.CoinsPurchase;
                      t.mUnlockCLevel = 1;
                      t.mPrice = 500;
                      t.mNameDisplay = "Gangster";
                      t.mLogoSpriteName = "Skin_10";
                      t.mHeadMaterialName = "Skin_10_1";
                      t.mBodyMaterialName = "Skin_10_2";
                      t.mHandMaterialName = t.mBodyMaterialName;
                      break;

              case "Skin_11":
                      if (PlayerPrefs.GetInt("Skin_11", 0) == 0)
                      {
                          t.mIsEnabled = false;
                      }
                      else
                      {
                          t.mIsEnabled = true;
                      }
                      t.mId = id;
                      t.mPurchasedType = GItemPurchaseType.CoinsPurchase;
                      t.mUnlockCLevel = 1;
                      t.mPrice = 500;
                      t.mNameDisplay = "Police Woman";
                      t.mLogoSpriteName = "Skin_11";
                      t.mHeadMaterialName = "Skin_11_1";
                      t.mBodyMaterialName = "Skin_11_2";
                      t.mHandMaterialName = t.mBodyMaterialName;
                      break;

              case "Skin_12":
                      if (PlayerPrefs.GetInt("Skin_12", 0) == 0)
                      {
                          t.mIsEnabled = false;
                      }
                      else
                      {
                          t.mIsEnabled = true;
                      }
                      t.mId = id;
                      t.mPurchasedType = GItemPurchaseType.CoinsPurchase;
                      t.mUnlockCLevel = 1;
                      t.mPrice = 500;
                      t.mNameDisplay = "Bearded Terrorist";
                      t.mLogoSpriteName = "Skin_12";
                      t.mHeadMaterialName = "Skin_12_1";
                      t.mBodyMaterialName = "Skin_12_2";
                      t.mHandMaterialName = t.mBodyMaterialName;
                      break;

              case "Skin_13":
                      if (PlayerPrefs.GetInt("Skin_13", 0) == 0)
                      {
                          t.mIsEnabled = false;
                      }
                      else
                      {
                          t.mIsEnabled = true;
                      }
                      t.mId = id;
                      t.mPurchasedType = GItemPurchaseType.CoinsPurchase;
                      t.mUnlockCLevel = 1;
                      // 1000 coins, twice the 500 charged for Skin_1 to Skin_12.
                      t.mPrice = 1000;
                      t.mNameDisplay = "Lava Warrior";
                      t.mLogoSpriteName = "Skin_13";
                      t.mHeadMaterialName = "Skin_13_1";
                      t.mBodyMaterialName = "Skin_13_2";
                      t.mHandMaterialName = t.mBodyMaterialName;
                      break;

              case "Skin_14":
                      if (PlayerPrefs.GetInt("Skin_14", 0) == 0)
                      {
                          t.mIsEnabled = false;
                      }
                      else
                      {
                          t.mIsEnabled = true;
                      }
                      t.mId = id;
                      t.mPurchasedType = GItemPurchaseType.CoinsPurchase;
                      t.mUnlockCLevel = 1;
                      t.mPrice = 500;
                      t.mNameDisplay = "Brigand";
                      t.mLogoSpriteName = "Skin_14";
                      t.mHeadMaterialName = "Skin_14_1";
                      t.mBodyMaterialName = "Skin_14_2";
                      t.mHandMaterialName = t.mBodyMaterialName;
                      break;

              case "Skin_15":
                      if (PlayerPrefs.GetInt("Skin_15", 0) == 0)
                      {
                          t.mIsEnabled = false;
                      }
                      else
                      {
                          t.mIsEnabled = true;
                      }
                      t.mId = id;
                      t.mPurchasedType = GItemPurchaseType.CoinsPurchase;
                      t.mUnlockCLevel = 1;
                      // 800 coins, between the 500 and 1000 tiers.
                      t.mPrice = 800;
                      t.mNameDisplay = "Brigand Leader";
                      t.mLogoSpriteName = "Skin_15";
                      t.mHeadMaterialName = "Skin_15_1";
                      t.mBodyMaterialName = "Skin_15_2";
                      t.mHandMaterialName = t.mBodyMaterialName;
                      break;

              case "Skin_16":
                      if (PlayerPrefs.GetInt("Skin_16", 0) == 0)
                      {
                          t.mIsEnabled = false;
                      }
                      else
                      {
                          t.mIsEnabled = true;
                      }
                      t.mId = id;
                      t.mPurchasedType = GItemPurchaseType.CoinsPurchase;
                      t.mUnlockCLevel = 1;
                      t.mPrice = 500;
                      t.mNameDisplay = "Flower Hijacker";
                      t.mLogoSpriteName = "Skin_16";
                      t.mHeadMaterialName = "Skin_16_1";
                      t.mBodyMaterialName = "Skin_16_2";
                      t.mHandMaterialName = t.mBodyMaterialName;
                      break;

              case "Skin_17":
                      if (PlayerPrefs.GetInt("Skin_17", 0) == 0)
                      {
                          t.mIsEnabled = false;
                      }
                      else
                      {
                          t.mIsEnabled = true;
                      }
                      t.mId = id;
                      t.mPurchasedType = GItemPurchaseType.CoinsPurchase;
                      t.mUnlockCLevel = 1;
                      t.mPrice = 1000;
                      t.mNameDisplay = "Evil Ender";
                      t.mLogoSpriteName = "Skin_17";
                      t.mHeadMaterialName = "Skin_17_1";
                      t.mBodyMaterialName = "Skin_17_2";
                      t.mHandMaterialName = t.mBodyMaterialName;
                      break;

              case "Skin_18":
                      if (PlayerPrefs.GetInt("Skin_18", 0) == 0)
                      {
                          t.mIsEnabled = false;
                      }
                      else
                      {
                          t.mIsEnabled = true;
                      }
                      t.mId = id;
                      t.mPurchasedType = GItemPurchaseType.CoinsPurchase;
                      t.mUnlockCLevel = 1;
                      t.mPrice = 600;
                      t.mNameDisplay = "Judge";
                      t.mLogoSpriteName = "Skin_18";
                      t.mHeadMaterialName = "Skin_18_1";
                      t.mBodyMaterialName = "Skin_18_2";
                      t.mHandMaterialName = t.mBodyMaterialName;
                      break;

              case "Skin_19":
                      if (PlayerPrefs.GetInt("Skin_19", 0) == 0)
                      {
                          t.mIsEnabled = false;
                      }
                      else
                      {
                          t.mIsEnabled = true;
                      }
                      t.mId = id;
                      t.mPurchasedType = GItemPurchaseType.CoinsPurchase;
                      t.mUnlockCLevel = 1;
                      // 1500 coins; Skin_25 and Skin_33 share this price.
                      t.mPrice = 1500;
                      t.mNameDisplay = "Death";
                      t.mLogoSpriteName = "Skin_19";
                      t.mHeadMaterialName = "Skin_19_1";
                      t.mBodyMaterialName = "Skin_19_2";
                      t.mHandMaterialName = t.mBodyMaterialName;
                      break;

              case "Skin_20":
                      if (PlayerPrefs.GetInt("Skin_20", 0) == 0)
                      {
                          t.mIsEnabled = false;
                      }
                      else
                      {
                          t.mIsEnabled = true;
                      }
                      t.mId = id;
                      t.mPurchasedType = GItemPurchaseType.CoinsPurchase;
                      t.mUnlockCLevel = 1;
                      t.mPrice = 500;
                      t.mNameDisplay = "Robot Cop";
                      t.mLogoSpriteName = "Skin_20";
                      t.mHeadMaterialName = "Skin_20_1";
                      t.mBodyMaterialName = "Skin_20_2";
                      t.mHandMaterialName = t.mBodyMaterialName;
                      break;

              case "Skin_21":
                      if (PlayerPrefs.GetInt("Skin_21", 0) == 0)
                      {
                          t.mIsEnabled = false;
                      }
                      else
                      {
                          t.mIsEnabled = true;
                      }
                      t.mId = id;
                      t.mPurchasedType = GItemPurchaseType.CoinsPurchase;
                      t.mUnlockCLevel = 1;
                      // 2000 coins, coin-priced like the skins before it.
                      t.mPrice = 2000;
                      t.mNameDisplay = "Santa Claus";
                      t.mLogoSpriteName = "Skin_21";
                      t.mHeadMaterialName = "Skin_21_1";
                      t.mBodyMaterialName = "Skin_21_2";
                      t.mHandMaterialName = t.mBodyMaterialName;
                      break;

              case "Skin_22":
                      if (PlayerPrefs.GetInt("Skin_22", 0) == 0)
                      {
                          t.mIsEnabled = false;
                      }
                      else
                      {
                          t.mIsEnabled = true;
                      }
                      t.mId = id;
                      // First gem-priced skin: 90 gems rather than coins.
                      t.mPurchasedType = GItemPurchaseType.GemPurchase;
                      t.mUnlockCLevel = 1;
                      t.mPrice = 90;
                      t.mNameDisplay = "Panda Santa Claus";
                      t.mLogoSpriteName = "Skin_22";
                      t.mHeadMaterialName = "Skin_22_1";
                      t.mBodyMaterialName = "Skin_22_2";
                      t.mHandMaterialName = t.mBodyMaterialName;
                      break;

              case "Skin_23":
                      if (PlayerPrefs.GetInt("Skin_23", 0) == 0)
                      {
                          t.mIsEnabled = false;
                      }
                      else
                      {
                          t.mIsEnabled = true;
                      }
                      t.mId = id;
                      t.mPurchasedType = GItemPurchaseType.GemPurchase;
                      t.mUnlockCLevel = 1;
                      // Gem-priced at 60.
                      t.mPrice = 60;
                      t.mNameDisplay = "Candy Snowman";
                      t.mLogoSpriteName = "Skin_23";
                      t.mHeadMaterialName = "Skin_23_1";
                      t.mBodyMaterialName = "Skin_23_2";
                      t.mHandMaterialName = t.mBodyMaterialName;
                      break;

              case "Skin_24":
                      if (PlayerPrefs.GetInt("Skin_24", 0) == 0)
                      {
                          t.mIsEnabled = false;
                      }
                      else
                      {
                          t.mIsEnabled = true;
                      }
                      t.mId = id;
                      t.mPurchasedType = GItemPurchaseType.CoinsPurchase;
                      t.mUnlockCLevel = 1;
                      t.mPrice = 2500;
                      t.mNameDisplay = "Fashion Snowman";
                      t.mLogoSpriteName = "Skin_24";
                      t.mHeadMaterialName = "Skin_24_1";
                      t.mBodyMaterialName = "Skin_24_2";
                      t.mHandMaterialName = t.mBodyMaterialName;
                      break;

              case "Skin_25":
                      if (PlayerPrefs.GetInt("Skin_25", 0) == 0)
                      {
                          t.mIsEnabled = false;
                      }
                      else
                      {
                          t.mIsEnabled = true;
                      }
                      t.mId = id;
                      t.mPurchasedType = GItemPurchaseType.CoinsPurchase;
                      t.mUnlockCLevel = 1;
                      t.mPrice = 1500;
                      t.mNameDisplay = "Candy Girl";
                      t.mLogoSpriteName = "Skin_25";
                      t.mHeadMaterialName = "Skin_25_1";
                      t.mBodyMaterialName = "Skin_25_2";
                      t.mHandMaterialName = t.mBodyMaterialName;
                      break;

              case "Skin_26":
                      if (PlayerPrefs.GetInt("Skin_26", 0) == 0)
                      {
                          t.mIsEnabled = false;
                      }
                      else
                      {
                          t.mIsEnabled = true;
                      }
                      t.mId = id;
                      t.mPurchasedType = GItemPurchaseType.CoinsPurchase;
                      t.mUnlockCLevel = 1;
                      // 3000 coins, the highest coin price in the skin table.
                      t.mPrice = 3000;
                      t.mNameDisplay = "Reindeer";
                      t.mLogoSpriteName = "Skin_26";
                      t.mHeadMaterialName = "Skin_26_1";
                      t.mBodyMaterialName = "Skin_26_2";
                      t.mHandMaterialName = t.mBodyMaterialName;
                      break;

              case "Skin_27":
                      if (PlayerPrefs.GetInt("Skin_27", 0) == 0)
                      {
                          t.mIsEnabled = false;
                      }
                      else
                      {
                          t.mIsEnabled = true;
                      }
                      t.mId = id;
                      t.mPurchasedType = GItemPurchaseType.CoinsPurchase;
                      t.mUnlockCLevel = 1;
                      t.mPrice = 2000;
                      t.mNameDisplay = "Glass Gingerbread Man";
                      t.mLogoSpriteName = "Skin_27";
                      t.mHeadMaterialName = "Skin_27_1";
                      t.mBodyMaterialName = "Skin_27_2";
                      t.mHandMaterialName = t.mBodyMaterialName;
                      break;

              case "Skin_28":
                      if (PlayerPrefs.GetInt("Skin_28", 0) == 0)
                      {
                          t.mIsEnabled = false;
                      }
                      else
                      {
                          t.mIsEnabled = true;
                      }
                      t.mId = id;
                      // Gem-priced at 45.
                      t.mPurchasedType = GItemPurchaseType.GemPurchase;
                      t.mUnlockCLevel = 1;
                      t.mPrice = 45;
                      t.mNameDisplay = "Flame Gingerbread Man";
                      t.mLogoSpriteName = "Skin_28";
                      t.mHeadMaterialName = "Skin_28_1";
                      t.mBodyMaterialName = "Skin_28_2";
                      t.mHandMaterialName = t.mBodyMaterialName;
                      break;

              case "Skin_29":
                      if (PlayerPrefs.GetInt("Skin_29", 0) == 0)
                      {
                          t.mIsEnabled = false;
                      }
                      else
                      {
                          t.mIsEnabled = true;
                      }
                      t.mId = id;
                      t.mPurchasedType = GItemPurchaseType.CoinsPurchase;
                      t.mUnlockCLevel = 1;
                      t.mPrice = 800;
                      t.mNameDisplay = "Moon Fairy";
                      t.mLogoSpriteName = "Skin_29";
                      t.mHeadMaterialName = "Skin_29_1";
                      t.mBodyMaterialName = "Skin_29_2";
                      t.mHandMaterialName = t.mBodyMaterialName;
                      break;

              case "Skin_30":
                      if (PlayerPrefs.GetInt("Skin_30", 0) == 0)
                      {
                          t.mIsEnabled = false;
                      }
                      else
                      {
                          t.mIsEnabled = true;
                      }
                      t.mId = id;
                      t.mPurchasedType = GItemPurchaseType.CoinsPurchase;
                      t.mUnlockCLevel = 1;
                      t.mPrice = 1000;
                      t.mNameDisplay = "Empire Queen";
                      t.mLogoSpriteName = "Skin_30";
                      t.mHeadMaterialName = "Skin_30_1";
                      t.mBodyMaterialName = "Skin_30_2";
                      t.mHandMaterialName = t.mBodyMaterialName;
                      break;

              case "Skin_31":
                      if (PlayerPrefs.GetInt("Skin_31", 0) == 0)
                      {
                          t.mIsEnabled = false;
                      }
                      else
                      {
                          t.mIsEnabled = true;
                      }
                      t.mId = id;
                      t.mPurchasedType = GItemPurchaseType.CoinsPurchase;
                      t.mUnlockCLevel = 1;
                      t.mPrice = 600;
                      t.mNameDisplay = "Bishop";
                      t.mLogoSpriteName = "Skin_31";
                      t.mHeadMaterialName = "Skin_31_1";
                      t.mBodyMaterialName = "Skin_31_2";
                      t.mHandMaterialName = t.mBodyMaterialName;
                      break;

              case "Skin_32":
                      if (PlayerPrefs.GetInt("Skin_32", 0) == 0)
                      {
                          t.mIsEnabled = false;
                      }
                      else
                      {
                          t.mIsEnabled = true;
                      }
                      t.mId = id;
                      // Gem-priced at 30, the lowest gem price among the skins.
                      t.mPurchasedType = GItemPurchaseType.GemPurchase;
                      t.mUnlockCLevel = 1;
                      t.mPrice = 30;
                      t.mNameDisplay = "Skull Pirate";
                      t.mLogoSpriteName = "Skin_32";
                      t.mHeadMaterialName = "Skin_32_1";
                      t.mBodyMaterialName = "Skin_32_2";
                      t.mHandMaterialName = t.mBodyMaterialName;
                      break;

              case "Skin_33":
                      if (PlayerPrefs.GetInt("Skin_33", 0) == 0)
                      {
                          t.mIsEnabled = false;
                      }
                      else
                      {
                          t.mIsEnabled = true;
                      }
                      t.mId = id;
                      t.mPurchasedType = GItemPurchaseType.CoinsPurchase;
                      t.mUnlockCLevel = 1;
                      t.mPrice = 1500;
                      t.mNameDisplay = "Rainbow Messenger";
                      t.mLogoSpriteName = "Skin_33";
                      t.mHeadMaterialName = "Skin_33_1";
                      t.mBodyMaterialName = "Skin_33_2";
                      t.mHandMaterialName = t.mBodyMaterialName;
                      break;
          }

          // Unknown names skip every case and fall through to this return with only mName filled.
          return t;
      }

      public static bool EnableSkin(string name)
      {
          // Writes 1 under the key equal to the given name, the same key GetSkinItemInfo reads for
          // ownership. The result is true for any input, including names outside AllSkinNameList.
          bool tResult = true;

          PlayerPrefs.SetInt(name, 1);

          return tResult;
      }

//------------

      public static void ProcessOneWeaponEquipTap(string tappedWeaponName)
      {
          // Reads the compacted slots first, so slot i+1 holds list entry i; the index arithmetic
          // below depends on that.
          string[] tNameList = UserDataController.GetCurEquippedWeaponNameList();
          // The limit decides whether a new weapon is appended or pushes out the weapon in slot 1.
          int tLimitedNum = UserDataController.GetCurWeaponEquipLimitedNum();

          // Tapping a weapon that is already equipped unequips it, so each tap toggles.
          for (int i = 0; i < tNameList.Length; i = i + 1)
          {
              if (tappedWeaponName == tNameList[i])
              {
                  // Clears only the matching slot and returns; the gap is closed the next time
                  // GetCurEquippedWeaponNameList runs.
                  PlayerPrefs.SetString("CurWeaponEquiped_" + (i + 1).ToString(), string.Empty);

                  return;
              }
          }

          // All slots are full, so the oldest entry in slot 1 is dropped and the rest move down by
          // one.
          if (tNameList.Length == tLimitedNum)
          {
              // Example with limit 4 and slots [BallisticKnife, DesertEagle, AK47, AWP], tapping
              // M4: slot 1 gets DesertEagle, slot 2 AK47, slot 3 AWP, and the next line puts M4 in
              // slot 4.
              for (int i = 1; i < tNameList.Length; i = i + 1)    
              {
                  PlayerPrefs.SetString("CurWeaponEquiped_" + i.ToString(), PlayerPrefs.GetString("CurWeaponEquiped_" + (i + 1).ToString()));
              }
              // The last slot, now a copy of its neighbour, takes the tapped weapon.
              PlayerPrefs.SetString("CurWeaponEquiped_" + tNameList.Length.ToString(), tappedWeaponName);
          }
          else
          {
              // Appends after the last filled slot; since the list was just compacted, slot
              // Length+1 is the first empty one, e.g. three weapons under limit 4 put the new one
              // in slot 4.
              PlayerPrefs.SetString("CurWeaponEquiped_" + (tNameList.Length + 1).ToString(), tappedWeaponName);
          }
      }

      public static int GetCurWeaponEquipLimitedUnlockLevel()
      {
          // Returns the character level at which the next slot opens: stored limit 4 gives 15, 5
          // gives 40, 6 gives 70, and 7 or any other value gives 100. It reads the stored limit
          // without advancing it.
          switch (PlayerPrefs.GetInt("CurWeaponEquipLimitedNum", 4))
          {
              case 4:
                  return 15;

              case 5:
                  return 40;

              case 6:
                  return 70;

              case 7:
                  return 100;

              default:
                  return 100;
          }
      }

      public static int GetCurWeaponEquipLimitedNum()
      {
          // Advances the stored slot limit by at most one step per call when the character level
          // reaches that step's threshold, then returns the stored value. The highest value
          // written here is 8. Example: level 50 with stored 4 stores and returns 5; the next call
          // stores 6.
          switch (PlayerPrefs.GetInt("CurWeaponEquipLimitedNum", 4))
          {
              case 4:
                  if (UserDataController.GetCharacterLevel() >= 15)
                  {
                      PlayerPrefs.SetInt("CurWeaponEquipLimitedNum", 5);
                  }
                  break;

              case 5:
                  if (UserDataController.GetCharacterLevel() >= 40)
                  {
                      PlayerPrefs.SetInt("CurWeaponEquipLimitedNum", 6);
                  }
                  break;

              case 6:
                  if (UserDataController.GetCharacterLevel() >= 70)
                  {
                      PlayerPrefs.SetInt("CurWeaponEquipLimitedNum", 7);
                  }
                  break;

              case 7:
                  if (UserDataController.GetCharacterLevel() >= 100)
                  {
                      PlayerPrefs.SetInt("CurWeaponEquipLimitedNum", 8);
                  }
                  break;
          }

          // Re-reads the key so the returned value includes any step just written above.
          return PlayerPrefs.GetInt("CurWeaponEquipLimitedNum", 4);
      }

      public static void SetCurWeaponEquipLimitedNum(int num)
      {
          // Writes the limit as given, with no range check; values outside 4 to 7 are not advanced
          // further by GetCurWeaponEquipLimitedNum.
          PlayerPrefs.SetInt("CurWeaponEquipLimitedNum", num);
      }

      public static string[] GetCurEquippedWeaponNameList()
      {
          List<string> tList = new List<string>();
          // Reading the limit here can itself advance it one step, so slot reads below may already
          // cover a newly opened slot.
          int tLimitedNum = UserDataController.GetCurWeaponEquipLimitedNum();

          string tName = string.Empty;
          for (int i = 0; i < tLimitedNum; i = i + 1)
          {
              // Missing slot keys read as empty strings, so they are skipped like cleared ones.
              tName = PlayerPrefs.GetString("CurWeaponEquiped_" + (i + 1).ToString());
              if (tName != string.Empty)
              {
                  tList.Add(tName);
              }
          }

          // Writes the compacted order back so slot i+1 holds list entry i; e.g. slots
          // [BallisticKnife, empty, AK47, AWP] become [BallisticKnife, AK47, AWP, empty]. Slots
          // beyond the limit are left untouched.
          for (int i = 0; i < tLimitedNum; i = i + 1)
          {
              if (i < tList.Count)
              {
                  PlayerPrefs.SetString("CurWeaponEquiped_" + (i + 1) .ToString(), tList[i]);
              }
              else
              {
                  PlayerPrefs.SetString("CurWeaponEquiped_" + (i + 1).ToString(), string.Empty);
              }
          }
          //----

          string[] tResult = new string[tList.Count];
          // Returns a copy sized to the filled slots; zero length when every slot is empty.
          tList.CopyTo(tResult);

          tList.Clear();
          return tResult;
      }

    public static bool UpgradeWeapon(string name, int upNum)
    {
        // Adds upNum to the stored level with no upper bound and returns false only for names
        // outside the 31 cases. Each key and default must match GetItemInfo: the first eight
        // weapons default to 1, and GLOCK21 onward default to 0. Example: AK47 with no key stored
        // goes from 1 to 2 on upNum 1, while GLOCK21 goes from 0 to 1.
        bool tResult = true;

        switch (name)
        {
            case "BallisticKnife":
                    PlayerPrefs.SetInt("BallisticKnife", PlayerPrefs.GetInt("BallisticKnife", 1) + upNum);
                break;

            case "DesertEagle":
                    // Stored under Deagle, not the list name DesertEagle; GetItemInfo reads the
                    // same key.
                    PlayerPrefs.SetInt("Deagle", PlayerPrefs.GetInt("Deagle", 1) + upNum);
                break;

            case "AK47":
                    // Stored under AK rather than AK47.
                    PlayerPrefs.SetInt("AK", PlayerPrefs.GetInt("AK", 1) + upNum);
                break;

            case "M4":
                    PlayerPrefs.SetInt("M4", PlayerPrefs.GetInt("M4", 1) + upNum);
                break;

            case "M87T":
                    // M87T is stored under Rifle.
                    PlayerPrefs.SetInt("Rifle", PlayerPrefs.GetInt("Rifle", 1) + upNum);
                break;

            case "AWP":
                    PlayerPrefs.SetInt("AWP", PlayerPrefs.GetInt("AWP", 1) + upNum); 
                break;

            case "RPG":
                    PlayerPrefs.SetInt("RPG", PlayerPrefs.GetInt("RPG", 1) + upNum);
                break;

            case "M67":
                    PlayerPrefs.SetInt("M67", PlayerPrefs.GetInt("M67", 1) + upNum);
                break;

            case "GLOCK21":
                    // From here the default is 0: the weapon starts unowned, and upNum 1 takes it
                    // to level 1.
                    PlayerPrefs.SetInt("GLOCK21", PlayerPrefs.GetInt("GLOCK21", 0) + upNum);
                break;

            case "MP5KA5":
                    PlayerPrefs.SetInt("MP5KA5", PlayerPrefs.GetInt("MP5KA5", 0) + upNum);
                break;

            case "UZI":
                    PlayerPrefs.SetInt("UZI", PlayerPrefs.GetInt("UZI", 0) + upNum);
                break;

            case "G36K":
                    PlayerPrefs.SetInt("G36K", PlayerPrefs.GetInt("G36K", 0) + upNum);
                break;

            case "M249":
                    PlayerPrefs.SetInt("M249", PlayerPrefs.GetInt("M249", 0) + upNum);
                break;

            case "MilkBomb":
                    PlayerPrefs.SetInt("MilkBomb", PlayerPrefs.GetInt("MilkBomb", 0) + upNum);
                break;

            case "CandyRifle":
                    PlayerPrefs.SetInt("CandyRifle", PlayerPrefs.GetInt("CandyRifle", 0) + upNum);
                break;

            case "ChristmasSniper":
                    PlayerPrefs.SetInt("ChristmasSniper", PlayerPrefs.GetInt("ChristmasSniper", 0) + upNum);
                break;

            case "GingerbreadBomb":
                    PlayerPrefs.SetInt("GingerbreadBomb", PlayerPrefs.GetInt("GingerbreadBomb", 0) + upNum);
                break;

            case "GingerbreadKnife":
                    PlayerPrefs.SetInt("GingerbreadKnife", PlayerPrefs.GetInt("GingerbreadKnife", 0) + upNum);
                break;

            case "SantaGun":
                    PlayerPrefs.SetInt("SantaGun", PlayerPrefs.GetInt("SantaGun", 0) + upNum);
                break;

            case "AUG":
                PlayerPrefs.SetInt("AUG", PlayerPrefs.GetInt("AUG", 0) + upNum);
                break;

            case "M3":
                PlayerPrefs.SetInt("M3", PlayerPrefs.GetInt("M3", 0) + upNum);
                break;

            case "M134":
                PlayerPrefs.SetInt("M134", PlayerPrefs.GetInt("M134", 0) + upNum);
                break;

            case "G36K1":
                PlayerPrefs.SetInt("G36K1", PlayerPrefs.GetInt("G36K1", 0) + upNum);
                break;

            case "RAZER":
                PlayerPrefs.SetInt("RAZER", PlayerPrefs.GetInt("RAZER", 0) + upNum);
                break;

            case "FRF2":
                PlayerPrefs.SetInt("FRF2", PlayerPrefs.GetInt("FRF2", 0) + upNum);
                break;

            case "M1Carbine":
                PlayerPrefs.SetInt("M1Carbine", PlayerPrefs.GetInt("M1Carbine", 0) + upNum);
                break;

            case "MiniCannon":
                PlayerPrefs.SetInt("MiniCannon", PlayerPrefs.GetInt("MiniCannon", 0) + upNum);
                break;

            case "TeslaP1":
                PlayerPrefs.SetInt("TeslaP1", PlayerPrefs.GetInt("TeslaP1", 0) + upNum);
                break;

            case "Predator":
                PlayerPrefs.SetInt("Predator", PlayerPrefs.GetInt("Predator", 0) + upNum);
                break;

            case "Blink":
                PlayerPrefs.SetInt("Blink", PlayerPrefs.GetInt("Blink", 0) + upNum);
                break;

            case "Assault":
                PlayerPrefs.SetInt("Assault", PlayerPrefs.GetInt("Assault", 0) + upNum);
                break;

            // Unknown names write nothing and report false.
            default: tResult = false; break;
        }

        return tResult;
    }

    public static GItemInfo GetItemInfo(string name, GItemId id, bool isSearchForUpgrade)    
    {
        // Combines the stored level of one weapon with fixed per-level data. With
        // isSearchForUpgrade false it describes the level the player has; with true it describes
        // the next level. Each case reads the level, derives mCanUpgrade, mIsEnabled and the level
        // sprite, then fills price, ratings, logo and display name from an inner switch on the
        // level.
        GItemInfo t = new GItemInfo();
        int tLevel = 0;

        // Calling this also compacts the equip slots and may advance the slot limit, so a plain
        // lookup can write PlayerPrefs.
        string[] tEquiped = UserDataController.GetCurEquippedWeaponNameList();
        for (int j = 0; j < tEquiped.Length; j = j + 1)
        {
            // The name match is exact and case-sensitive; the loop stops at the first hit.
            if (name == tEquiped[j])
            {
                t.mIsEquipped = true;
                break;
            }
        }

        t.mName = name;

        switch (name)
        {
            case "BallisticKnife":

                // Default 1: the first eight weapons count as owned before any level has been
                // stored.
                tLevel = PlayerPrefs.GetInt("BallisticKnife", 1);
                if (isSearchForUpgrade)
                {
                    // The lookup moves to the next level; stored 1 becomes 2, so the record shows
                    // the level-2 price 3000 and the name S-Ballistic Knife.
                    tLevel = tLevel + 1;
                }
                t.mCurWeaponLevel = tLevel;
                // Three levels; level 3 is the last, so mCanUpgrade is false there.
                t.mMaxWeaponLevel = 3;
                if (t.mCurWeaponLevel < t.mMaxWeaponLevel)
                {
                    t.mCanUpgrade = true;
                }
                else
                {
                    t.mCanUpgrade = false;
                }

                // Level 0 is reachable here only when 0 was stored explicitly, since the default
                // is 1.
                if (tLevel == 0)
                {
                    t.mIsEnabled = false;
                }
                else
                {
                    t.mIsEnabled = true;
                }
                t.mId = id;
                t.mPurchasedType = GItemPurchaseType.CoinsPurchase;
                t.mUnlockCLevel = 1;
                t.mWeaponLevelSpriteName = "WeaponLevel_" + tLevel.ToString();
                // For a three-level weapon this never applies: level 1 is below the maximum of 3,
                // so mCanUpgrade is true.
                if (!t.mCanUpgrade && t.mCurWeaponLevel == 1)
                {
                    t.mWeaponLevelSpriteName = "WeaponLevel_null";
                }

                // This weapon has no level-0 data, so a stored 0 returns a record with only the
                // shared fields set.
                switch (tLevel)
                {
                    case 0:
                        break;

                    case 1:
                        t.offRate = 100;
                        t.offRateDescription = string.Empty;
                        // Full price: 500 × 100 / 100 = 500.
                        t.mPrice = 500 * t.offRate / 100;
                        t.mPowerSpriteName = "Rating_" + (2).ToString();
                        t.mClipSpriteName = "Rating_" + (10).ToString();
                        t.mFireRateSpriteName = "Rating_" + (6).ToString();
                        // The logo key joins GItemLogo_, the first three parts of id, and a level
                        // suffix. Example: id parts 1, 2, 3 at level 2 give GItemLogo_1_2_3_2.
                        // Level 1 uses suffix _1, and so does level 0 where a weapon gives it a logo.
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_1";
                        t.mNameDisplay = "Ballistic Knife";
                        break;

                    case 2:
                        t.offRate = 100;
                        t.offRateDescription = string.Empty;
                        t.mPrice = 3000 * t.offRate / 100;
                        t.mPowerSpriteName = "Rating_" + (4).ToString();
                        t.mClipSpriteName = "Rating_" + (10).ToString();
                        t.mFireRateSpriteName = "Rating_" + (6).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_2";
                        t.mNameDisplay = "S-Ballistic Knife";
                        break;

                    case 3:
                        t.offRate = 100;
                        t.offRateDescription = string.Empty;
                        // The top level has price 0. An upgrade search from level 3 looks up level
                        // 4, which falls to the empty default, so the record keeps only the shared
                        // fields.
                        t.mPrice = 0 * t.offRate / 100;
                        t.mPowerSpriteName = "Rating_" + (6).ToString();
                        t.mClipSpriteName = "Rating_" + (10).ToString();
                        t.mFireRateSpriteName = "Rating_" + (6).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_3";
                        t.mNameDisplay = "G-Ballistic Knife";
                        break;

                    default:
                        break;
                } //inner.

                break;

            case "DesertEagle":

                // Reads Deagle, the key UpgradeWeapon writes for DesertEagle.
                tLevel = PlayerPrefs.GetInt("Deagle", 1);
                if (isSearchForUpgrade)
                {
                    tLevel = tLevel + 1;
                }
                t.mCurWeaponLevel = tLevel;
                t.mMaxWeaponLevel = 3;
                if (t.mCurWeaponLevel < t.mMaxWeaponLevel)
                {
                    t.mCanUpgrade = true;
                }
                else
                {
                    t.mCanUpgrade = false;
                }

                if (tLevel == 0)
                {
                    t.mIsEnabled = false;
                }
                else
                {
                    t.mIsEnabled = true;
                }
                t.mId = id;
                t.mPurchasedType = GItemPurchaseType.CoinsPurchase;
                t.mUnlockCLevel = 1;
                t.mWeaponLevelSpriteName = "WeaponLevel_" + tLevel.ToString();
                if (!t.mCanUpgrade && t.mCurWeaponLevel == 1)
                {
                    t.mWeaponLevelSpriteName = "WeaponLevel_null";
                }

                switch (tLevel)
                {
                    case 0:
                        break;

                    case 1:
                        t.offRate = 100;
                        t.offRateDescription = string.Empty;
                        // Level 1 lists 500 and level 2 lists 3000, the same pair as the knife.
                        t.mPrice = 500 * t.offRate / 100;
                        t.mPowerSpriteName = "Rating_" + (2).ToString();
                        t.mClipSpriteName = "Rating_" + (1).ToString();
                        t.mFireRateSpriteName = "Rating_" + (4).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_1";
                        t.mNameDisplay = "Desert Eagle";
                        break;

                    case 2:
                        t.offRate = 100;
                        t.offRateDescription = string.Empty;
                        t.mPrice = 3000 * t.offRate / 100;
                        t.mPowerSpriteName = "Rating_" + (3).ToString();
                        t.mClipSpriteName = "Rating_" + (1).ToString();
                        t.mFireRateSpriteName = "Rating_" + (4).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_2";
                        t.mNameDisplay = "S-Desert Eagle";
                        break;

                    case 3:
                        t.offRate = 100;
                        t.offRateDescription = string.Empty;
                        t.mPrice = 0 * t.offRate / 100;
                        t.mPowerSpriteName = "Rating_" + (4).ToString();
                        t.mClipSpriteName = "Rating_" + (2).ToString();
                        t.mFireRateSpriteName = "Rating_" + (4).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_3";
                        t.mNameDisplay = "G-Desert Eagle";
                        break;

                    default:
                        break;
                } //inner.

                break;

            case "AK47":

                // Reads AK, the key UpgradeWeapon writes for AK47.
                tLevel = PlayerPrefs.GetInt("AK", 1);
                if (isSearchForUpgrade)
                {
                    tLevel = tLevel + 1;
                }
                t.mCurWeaponLevel = tLevel;
                t.mMaxWeaponLevel = 3;
                if (t.mCurWeaponLevel < t.mMaxWeaponLevel)
                {
                    t.mCanUpgrade = true;
                }
                else
                {
                    t.mCanUpgrade = false;
                }

                if (tLevel == 0)
                {
                    t.mIsEnabled = false;
                }
                else
                {
                    t.mIsEnabled = true;
                }
                t.mId = id;
                t.mPurchasedType = GItemPurchaseType.CoinsPurchase;
                t.mUnlockCLevel = 1;
                t.mWeaponLevelSpriteName = "WeaponLevel_" + tLevel.ToString();
                if (!t.mCanUpgrade && t.mCurWeaponLevel == 1)
                {
                    t.mWeaponLevelSpriteName = "WeaponLevel_null";
                }

                switch (tLevel)
                {
                    case 0:
                        break;

                    case 1:
                        t.offRate = 100;
                        t.offRateDescription = string.Empty;
                        // Level 1 is 2000; an upgrade search from stored 1 shows the level-2 price
                        // of 15000.
                        t.mPrice = 2000 * t.offRate / 100;
                        t.mPowerSpriteName = "Rating_" + (2).ToString();
                        t.mClipSpriteName = "Rating_" + (4).ToString();
                        t.mFireRateSpriteName = "Rating_" + (8).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_1";
                        t.mNameDisplay = "AK47";
                        break;

                    case 2:
                        t.offRate = 100;
                        t.offRateDescription = string.Empty;
                        t.mPrice = 15000 * t.offRate / 100;
                        t.mPowerSpriteName = "Rating_" + (3).ToString();
                        t.mClipSpriteName = "Rating_" + (5).ToString();
                        t.mFireRateSpriteName = "Rating_" + (8).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_2";
                        t.mNameDisplay = "S-AK47";
                        break;

                    case 3:
                        t.offRate = 100;
                        t.offRateDescription = string.Empty;
                        t.mPrice = 0 * t.offRate / 100;
                        t.mPowerSpriteName = "Rating_" + (4).ToString();
                        t.mClipSpriteName = "Rating_" + (6).ToString();
                        t.mFireRateSpriteName = "Rating_" + (8).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_3";
                        t.mNameDisplay = "G-AK47";
                        break;

                    default:
                        break;
                } //inner.

                break;

            case "M4":

                // The storage key matches the list name here.
                tLevel = PlayerPrefs.GetInt("M4", 1);
                if (isSearchForUpgrade)
                {
                    tLevel = tLevel + 1;
                }
                t.mCurWeaponLevel = tLevel;
                t.mMaxWeaponLevel = 3;
                if (t.mCurWeaponLevel < t.mMaxWeaponLevel)
                {
                    t.mCanUpgrade = true;
                }
                else
                {
                    t.mCanUpgrade = false;
                }

                if (tLevel == 0)
                {
                    t.mIsEnabled = false;
                }
                else
                {
                    t.mIsEnabled = true;
                }
                t.mId = id;
                t.mPurchasedType = GItemPurchaseType.CoinsPurchase;
                t.mUnlockCLevel = 1;
                t.mWeaponLevelSpriteName = "WeaponLevel_" + tLevel.ToString();
                if (!t.mCanUpgrade && t.mCurWeaponLevel == 1)
                {
                    t.mWeaponLevelSpriteName = "WeaponLevel_null";
                }

                switch (tLevel)
                {
                    case 0:
                        break;

                    case 1:
                        t.offRate = 100;
                        t.offRateDescription = string.Empty;
                        // Level 1 is 1500 and level 2 is 12000.
                        t.mPrice = 1500 * t.offRate / 100;
                        t.mPowerSpriteName = "Rating_" + (2).ToString();
                        t.mClipSpriteName = "Rating_" + (5).ToString();
                        t.mFireRateSpriteName = "Rating_" + (8).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_1";
                        t.mNameDisplay = "M4";
                        break;

                    case 2:
                        t.offRate = 100;
                        t.offRateDescription = string.Empty;
                        t.mPrice = 12000 * t.offRate / 100;
                        t.mPowerSpriteName = "Rating_" + (2).ToString();
                        t.mClipSpriteName = "Rating_" + (6).ToString();
                        t.mFireRateSpriteName = "Rating_" + (8).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_2";
                        t.mNameDisplay = "S-M4";
                        break;

                    case 3:
                        t.offRate = 100;
                        t.offRateDescription = string.Empty;
                        t.mPrice = 0 * t.offRate / 100;
                        t.mPowerSpriteName = "Rating_" + (3).ToString();
                        t.mClipSpriteName = "Rating_" + (7).ToString();
                        t.mFireRateSpriteName = "Rating_" + (8).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_3";
                        t.mNameDisplay = "G-M4";
                        break;

                    default:
                        break;
                } //inner.

                break;

            case "M87T":

                // Reads Rifle, the key UpgradeWeapon writes for M87T.
                tLevel = PlayerPrefs.GetInt("Rifle", 1);
                if (isSearchForUpgrade)
                {
                    tLevel = tLevel + 1;
                }
                t.mCurWeaponLevel = tLevel;
                t.mMaxWeaponLevel = 3;
                if (t.mCurWeaponLevel < t.mMaxWeaponLevel)
                {
                    t.mCanUpgrade = true;
                }
                else
                {
                    t.mCanUpgrade = false;
                }

                if (tLevel == 0)
                {
                    t.mIsEnabled = false;
                }
                else
                {
                    t.mIsEnabled = true;
                }
                t.mId = id;
                t.mPurchasedType = GItemPurchaseType.CoinsPurchase;
                t.mUnlockCLevel = 1;
                t.mWeaponLevelSpriteName = "WeaponLevel_" + tLevel.ToString();
                if (!t.mCanUpgrade && t.mCurWeaponLevel == 1)
                {
                    t.mWeaponLevelSpriteName = "WeaponLevel_null";
                }

                switch (tLevel)
                {
                    case 0:
                        break;

                    case 1:
                        t.offRate = 100;
                        t.offRateDescription = string.Empty;
                        // Level 1 is 1000 and level 2 is 5000.
                        t.mPrice = 1000 * t.offRate / 100;
                        t.mPowerSpriteName = "Rating_" + (5).ToString();
                        t.mClipSpriteName = "Rating_" + (1).ToString();
                        t.mFireRateSpriteName = "Rating_" + (3).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_1";
                        t.mNameDisplay = "M87T";
                        break;

                    case 2:
                        t.offRate = 100;
                        t.offRateDescription = string.Empty;
                        t.mPrice = 5000 * t.offRate / 100;
                        t.mPowerSpriteName = "Rating_" + (6).ToString();
                        t.mClipSpriteName = "Rating_" + (1).ToString();
                        t.mFireRateSpriteName = "Rating_" + (3).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_2";
                        t.mNameDisplay = "S-M87T";
                        break;

                    case 3:
                        t.offRate = 100;
                        t.offRateDescription = string.Empty;
                        t.mPrice = 0 * t.offRate / 100;
                        t.mPowerSpriteName = "Rating_" + (7).ToString();
                        t.mClipSpriteName = "Rating_" + (2).ToString();
                        t.mFireRateSpriteName = "Rating_" + (3).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_3";
                        t.mNameDisplay = "G-M87T";
                        break;

                    default:
                        break;
                } //inner.

                break;

            case "AWP":

                // Starts owned with default 1, like the weapons before it.
                tLevel = PlayerPrefs.GetInt("AWP", 1);
                if (isSearchForUpgrade)
                {
                    tLevel = tLevel + 1;
                }
                t.mCurWeaponLevel = tLevel;
                // Single-level weapon: at level 1 mCanUpgrade is false, so the level sprite
                // becomes WeaponLevel_null.
                t.mMaxWeaponLevel = 1;
                if (t.mCurWeaponLevel < t.mMaxWeaponLevel)
                {
                    t.mCanUpgrade = true;
                }
                else
                {
                    t.mCanUpgrade = false;
                }

                if (tLevel == 0)
                {
                    t.mIsEnabled = false;
                }
                else
                {
                    t.mIsEnabled = true;
                }
                t.mId = id;
                t.mPurchasedType = GItemPurchaseType.CoinsPurchase;
                t.mUnlockCLevel = 1;
                t.mWeaponLevelSpriteName = "WeaponLevel_" + tLevel.ToString();
                if (!t.mCanUpgrade && t.mCurWeaponLevel == 1)
                {
                    t.mWeaponLevelSpriteName = "WeaponLevel_null";
                }

                switch (tLevel)
                {
                    case 0:
                        break;

                    case 1:
                        t.offRate = 100;
                        t.offRateDescription = string.Empty;
                        // Price 0 at its only level.
                        t.mPrice = 0 * t.offRate / 100;
                        t.mPowerSpriteName = "Rating_" + (10).ToString();
                        t.mClipSpriteName = "Rating_" + (1).ToString();
                        t.mFireRateSpriteName = "Rating_" + (2).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_1";
                        t.mNameDisplay = "AWP";
                        break;

                    case 2:
                        // An upgrade search from level 1 lands here: the record keeps mIsEnabled
                        // true and mCanUpgrade false, but has no price, name or sprites.
                        break;

                    case 3:
                        break;

                    default:
                        break;
                } //inner.

                break;

            case "RPG":

                // Same single-level shape as AWP: default 1, max 1, price 0.
                tLevel = PlayerPrefs.GetInt("RPG", 1);
                if (isSearchForUpgrade)
                {
                    tLevel = tLevel + 1;
                }
                t.mCurWeaponLevel = tLevel;
                t.mMaxWeaponLevel = 1;
                if (t.mCurWeaponLevel < t.mMaxWeaponLevel)
                {
                    t.mCanUpgrade = true;
                }
                else
                {
                    t.mCanUpgrade = false;
                }

                if (tLevel == 0)
                {
                    t.mIsEnabled = false;
                }
                else
                {
                    t.mIsEnabled = true;
                }
                t.mId = id;
                t.mPurchasedType = GItemPurchaseType.CoinsPurchase;
                t.mUnlockCLevel = 1;
                t.mWeaponLevelSpriteName = "WeaponLevel_" + tLevel.ToString();
                if (!t.mCanUpgrade && t.mCurWeaponLevel == 1)
                {
                    t.mWeaponLevelSpriteName = "WeaponLevel_null";
                }

                switch (tLevel)
                {
                    case 0:
                        break;

                    case 1:
                        t.offRate = 100;
                        t.offRateDescription = string.Empty;
                        t.mPrice = 0 * t.offRate / 100;
                        t.mPowerSpriteName = "Rating_" + (9).ToString();
                        t.mClipSpriteName = "Rating_" + (1).ToString();
                        t.mFireRateSpriteName = "Rating_" + (1).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_1";
                        t.mNameDisplay = "RPG";
                        break;

                    case 2:
                        break;

                    case 3:
                        break;

                    default:
                        break;
                } //inner.

                break;

            case "M67":

                // Same single-level shape again, with the last default of 1 in the table.
                tLevel = PlayerPrefs.GetInt("M67", 1);
                if (isSearchForUpgrade)
                {
                    tLevel = tLevel + 1;
                }
                t.mCurWeaponLevel = tLevel;
                t.mMaxWeaponLevel = 1;
                if (t.mCurWeaponLevel < t.mMaxWeaponLevel)
                {
                    t.mCanUpgrade = true;
                }
                else
                {
                    t.mCanUpgrade = false;
                }

                if (tLevel == 0)
                {
                    t.mIsEnabled = false;
                }
                else
                {
                    t.mIsEnabled = true;
                }
                t.mId = id;
                t.mPurchasedType = GItemPurchaseType.CoinsPurchase;
                t.mUnlockCLevel = 1;
                t.mWeaponLevelSpriteName = "WeaponLevel_" + tLevel.ToString();
                if (!t.mCanUpgrade && t.mCurWeaponLevel == 1)
                {
                    t.mWeaponLevelSpriteName = "WeaponLevel_null";
                }

                switch (tLevel)
                {
                    case 0:
                        break;

                    case 1:
                        t.offRate = 100;
                        t.offRateDescription = string.Empty;
                        t.mPrice = 0 * t.offRate / 100;
                        t.mPowerSpriteName = "Rating_" + (9).ToString();
                        t.mClipSpriteName = "Rating_" + (1).ToString();
                        t.mFireRateSpriteName = "Rating_" + (1).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_1";
                        t.mNameDisplay = "M67";
                        break;

                    case 2:
                        break;

                    case 3:
                        break;

                    default:
                        break;
                } //inner.

                break;

            case "GLOCK21":

                // Default 0: not owned until bought. With isSearchForUpgrade a stored 0 is looked
                // up as level 1.
                tLevel = PlayerPrefs.GetInt("GLOCK21", 0);
                if (isSearchForUpgrade)
                {
                    tLevel = tLevel + 1;
                }
                t.mCurWeaponLevel = tLevel;
                t.mMaxWeaponLevel = 3;
                if (t.mCurWeaponLevel < t.mMaxWeaponLevel)
                {
                    t.mCanUpgrade = true;
                }
                else
                {
                    t.mCanUpgrade = false;
                }

                if (tLevel == 0)
                {
                    t.mIsEnabled = false;
                }
                else
                {
                    t.mIsEnabled = true;
                }
                t.mId = id;
                t.mPurchasedType = GItemPurchaseType.CoinsPurchase;
                t.mUnlockCLevel = 1;
                t.mWeaponLevelSpriteName = "WeaponLevel_" + tLevel.ToString();
                if (!t.mCanUpgrade && t.mCurWeaponLevel == 1)
                {
                    t.mWeaponLevelSpriteName = "WeaponLevel_null";
                }

                switch (tLevel)
                {
                    // Level 0 is the discounted purchase offer: 1500 × 60 / 100 = 900, and /10*10
                    // keeps 900.
                    case 0:
                        t.offRate = 60;
                        t.offRateDescription = "40% OFF";
                        t.mPrice = 1500 * t.offRate / 100 / 10 * 10;
                        t.mPowerSpriteName = "Rating_" + (2).ToString();
                        t.mClipSpriteName = "Rating_" + (2).ToString();
                        t.mFireRateSpriteName = "Rating_" + (6).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_1";
                        t.mNameDisplay = "GLOCK 21";
                        break;

                    case 1:
                        t.offRate = 100;
                        t.offRateDescription = string.Empty;
                        // Level 1 lists 500, so an upgrade search from an unowned GLOCK21 reports
                        // 500, while a plain lookup reports the level-0 offer of 900.
                        t.mPrice = 500 * t.offRate / 100;
                        t.mPowerSpriteName = "Rating_" + (2).ToString();
                        t.mClipSpriteName = "Rating_" + (2).ToString();
                        t.mFireRateSpriteName = "Rating_" + (6).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_1";
                        t.mNameDisplay = "GLOCK 21";
                        break;

                    case 2:
                        t.offRate = 100;
                        t.offRateDescription = string.Empty;
                        t.mPrice = 3000 * t.offRate / 100;
                        t.mPowerSpriteName = "Rating_" + (3).ToString();
                        t.mClipSpriteName = "Rating_" + (2).ToString();
                        t.mFireRateSpriteName = "Rating_" + (6).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_2";
                        t.mNameDisplay = "S-GLOCK 21";
                        break;

                    case 3:
                        t.offRate = 100;
                        t.offRateDescription = string.Empty;
                        t.mPrice = 0 * t.offRate / 100;
                        t.mPowerSpriteName = "Rating_" + (4).ToString();
                        t.mClipSpriteName = "Rating_" + (3).ToString();
                        t.mFireRateSpriteName = "Rating_" + (6).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_3";
                        t.mNameDisplay = "G-GLOCK 21";
                        break;

                    default:
                        break;
                } //inner.

                break;

            case "MP5KA5":

                // Default 0, three levels, with a discounted level-0 entry like GLOCK21.
                tLevel = PlayerPrefs.GetInt("MP5KA5", 0);
                if (isSearchForUpgrade)
                {
                    tLevel = tLevel + 1;
                }
                t.mCurWeaponLevel = tLevel;
                t.mMaxWeaponLevel = 3;
                if (t.mCurWeaponLevel < t.mMaxWeaponLevel)
                {
                    t.mCanUpgrade = true;
                }
                else
                {
                    t.mCanUpgrade = false;
                }

                if (tLevel == 0)
                {
                    t.mIsEnabled = false;
                }
                else
                {
                    t.mIsEnabled = true;
                }
                t.mId = id;
                t.mPurchasedType = GItemPurchaseType.CoinsPurchase;
                t.mUnlockCLevel = 1;
                t.mWeaponLevelSpriteName = "WeaponLevel_" + tLevel.ToString();
                if (!t.mCanUpgrade && t.mCurWeaponLevel == 1)
                {
                    t.mWeaponLevelSpriteName = "WeaponLevel_null";
                }

                switch (tLevel)
                {
                    case 0:
                        t.offRate = 60;
                        t.offRateDescription = "40% OFF";
                        // 3000 × 60 / 100 = 1800, already a multiple of 10, so the rounding step
                        // changes nothing.
                        t.mPrice = 3000 * t.offRate / 100 / 10 * 10;
                        t.mPowerSpriteName = "Rating_" + (2).ToString();
                        t.mClipSpriteName = "Rating_" + (5).ToString();
                        t.mFireRateSpriteName = "Rating_" + (9).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_1";
                        t.mNameDisplay = "MP5K A5";
                        break;

                    case 1:
                        t.offRate = 100;
                        t.offRateDescription = string.Empty;
                        t.mPrice = 2000 * t.offRate / 100;
                        t.mPowerSpriteName = "Rating_" + (2).ToString();
                        t.mClipSpriteName = "Rating_" + (5).ToString();
                        t.mFireRateSpriteName = "Rating_" + (9).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_1";
                        t.mNameDisplay = "MP5K A5";
                        break;

                    case 2:
                        t.offRate = 100;
                        t.offRateDescription = string.Empty;
                        t.mPrice = 10000 * t.offRate / 100;
                        t.mPowerSpriteName = "Rating_" + (3).ToString();
                        t.mClipSpriteName = "Rating_" + (6).ToString();
                        t.mFireRateSpriteName = "Rating_" + (9).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_2";
                        t.mNameDisplay = "S-MP5K A5";
                        break;

                    case 3:
                        t.offRate = 100;
                        t.offRateDescription = string.Empty;
                        t.mPrice = 0 * t.offRate / 100;
                        t.mPowerSpriteName = "Rating_" + (4).ToString();
                        t.mClipSpriteName = "Rating_" + (7).ToString();
                        t.mFireRateSpriteName = "Rating_" + (9).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_3";
                        t.mNameDisplay = "G-MP5K A5";
                        break;

                    default:
                        break;
                } //inner.
            
                break;

            case "UZI":

                // Default 0 and three levels.
                tLevel = PlayerPrefs.GetInt("UZI", 0);
                if (isSearchForUpgrade)
                {
                    tLevel = tLevel + 1;
                }
                t.mCurWeaponLevel = tLevel;
                t.mMaxWeaponLevel = 3;
                if (t.mCurWeaponLevel < t.mMaxWeaponLevel)
                {
                    t.mCanUpgrade = true;
                }
                else
                {
                    t.mCanUpgrade = false;
                }

                if (tLevel == 0)
                {
                    t.mIsEnabled = false;
                }
                else
                {
                    t.mIsEnabled = true;
                }
                t.mId = id;
                t.mPurchasedType = GItemPurchaseType.CoinsPurchase;
                t.mUnlockCLevel = 1;
                t.mWeaponLevelSpriteName = "WeaponLevel_" + tLevel.ToString();
                if (!t.mCanUpgrade && t.mCurWeaponLevel == 1) 
                {
                    t.mWeaponLevelSpriteName = "WeaponLevel_null";
                }

                switch (tLevel)
                {
                    case 0:
                        t.offRate = 60;
                        t.offRateDescription = "40% OFF";
                        // 3000 × 60 / 100 = 1800, the same offer as MP5KA5.
                        t.mPrice = 3000 * t.offRate / 100 / 10 * 10;
                        t.mPowerSpriteName = "Rating_" + (1).ToString();
                        t.mClipSpriteName = "Rating_" + (6).ToString();
                        t.mFireRateSpriteName = "Rating_" + (10).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_1";
                        t.mNameDisplay = "UZI";
                        break;

                    case 1:
                        t.offRate = 100;
                        t.offRateDescription = string.Empty;
                        t.mPrice = 2000 * t.offRate / 100;
                        t.mPowerSpriteName = "Rating_" + (1).ToString();
                        t.mClipSpriteName = "Rating_" + (6).ToString();
                        t.mFireRateSpriteName = "Rating_" + (10).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_1";
                        t.mNameDisplay = "UZI";
                        break;

                    case 2:
                        t.offRate = 100;
                        t.offRateDescription = string.Empty;
                        t.mPrice = 8000 * t.offRate / 100;
                        t.mPowerSpriteName = "Rating_" + (2).ToString();
                        t.mClipSpriteName = "Rating_" + (7).ToString();
                        t.mFireRateSpriteName = "Rating_" + (10).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_2";
                        t.mNameDisplay = "S-UZI";
                        break;

                    case 3:
                        t.offRate = 100;
                        t.offRateDescription = string.Empty;
                        t.mPrice = 0 * t.offRate / 100;
                        t.mPowerSpriteName = "Rating_" + (3).ToString();
                        t.mClipSpriteName = "Rating_" + (8).ToString();
                        t.mFireRateSpriteName = "Rating_" + (10).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_3";
                        t.mNameDisplay = "G-UZI";
                        break;

                    default:
                        break;
                } //inner.

                break;

            case "G36K":

                // Default 0 and three levels.
                tLevel = PlayerPrefs.GetInt("G36K", 0);
                if (isSearchForUpgrade)
                {
                    tLevel = tLevel + 1;
                }
                t.mCurWeaponLevel = tLevel;
                t.mMaxWeaponLevel = 3;
                if (t.mCurWeaponLevel < t.mMaxWeaponLevel)
                {
                    t.mCanUpgrade = true;
                }
                else
                {
                    t.mCanUpgrade = false;
                }

                if (tLevel == 0)
                {
                    t.mIsEnabled = false;
                }
                else
                {
                    t.mIsEnabled = true;
                }
                t.mId = id;
                t.mPurchasedType = GItemPurchaseType.CoinsPurchase;
                t.mUnlockCLevel = 1;
                t.mWeaponLevelSpriteName = "WeaponLevel_" + tLevel.ToString();
                if (!t.mCanUpgrade && t.mCurWeaponLevel == 1)
                {
                    t.mWeaponLevelSpriteName = "WeaponLevel_null";
                }

                switch (tLevel)
                {
                    case 0:
                        t.offRate = 60;
                        t.offRateDescription = "40% OFF";
                        // 5000 × 60 / 100 = 3000.
                        t.mPrice = 5000 * t.offRate / 100 / 10 * 10;
                        t.mPowerSpriteName = "Rating_" + (3).ToString();
                        t.mClipSpriteName = "Rating_" + (5).ToString();
                        t.mFireRateSpriteName = "Rating_" + (9).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_1";
                        t.mNameDisplay = "G36K";
                        break;

                    case 1:
                        t.offRate = 100;
                        t.offRateDescription = string.Empty;
                        t.mPrice = 3000 * t.offRate / 100;
                        t.mPowerSpriteName = "Rating_" + (3).ToString();
                        t.mClipSpriteName = "Rating_" + (5).ToString();
                        t.mFireRateSpriteName = "Rating_" + (9).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_1";
                        t.mNameDisplay = "G36K";
                        break;

                    case 2:
                        t.offRate = 100;
                        t.offRateDescription = string.Empty;
                        t.mPrice = 15000 * t.offRate / 100;
                        t.mPowerSpriteName = "Rating_" + (4).ToString();
                        t.mClipSpriteName = "Rating_" + (6).ToString();
                        t.mFireRateSpriteName = "Rating_" + (9).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_2";
                        t.mNameDisplay = "S-G36K";
                        break;

                    case 3:
                        t.offRate = 100;
                        t.offRateDescription = string.Empty;
                        t.mPrice = 0 * t.offRate / 100;
                        t.mPowerSpriteName = "Rating_" + (5).ToString();
                        t.mClipSpriteName = "Rating_" + (7).ToString();
                        t.mFireRateSpriteName = "Rating_" + (9).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_3";
                        t.mNameDisplay = "G-G36K";
                        break;

                    default:
                        break;
                } //inner.
            
                break;

            case "M249":

                t.mCanBeAutoUnlocked = true;
                t.mAutoUnlockLevel = 30; 

                // Once the character level is 30 or more and the stored level is 0, this lookup
                // writes 1, so reading the item grants it. This runs before the level is read, so
                // the same call already reports level 1.
                if (t.mCanBeAutoUnlocked && UserDataController.GetCharacterLevel() >= t.mAutoUnlockLevel && PlayerPrefs.GetInt("M249", 0) == 0)
                {
                    PlayerPrefs.SetInt("M249", 1);
                }

                tLevel = PlayerPrefs.GetInt("M249", 0);
                if (isSearchForUpgrade)
                {
                    tLevel = tLevel + 1;
                }
                t.mCurWeaponLevel = tLevel;
                // Single level, so an auto-unlocked M249 is at its maximum right away.
                t.mMaxWeaponLevel = 1;
                if (t.mCurWeaponLevel < t.mMaxWeaponLevel)
                {
                    t.mCanUpgrade = true;
                }
                else
                {
                    t.mCanUpgrade = false;
                }

                if (tLevel == 0)
                {
                    t.mIsEnabled = false;
                }
                else
                {
                    t.mIsEnabled = true;
                }
                t.mId = id;
                t.mPurchasedType = GItemPurchaseType.CoinsPurchase;
                t.mUnlockCLevel = 1;
                t.mWeaponLevelSpriteName = "WeaponLevel_" + tLevel.ToString();
                if (!t.mCanUpgrade && t.mCurWeaponLevel == 1) 
                {
                    t.mWeaponLevelSpriteName = "WeaponLevel_null";
                }

                switch (tLevel)
                {
                    case 0:
                        t.offRate = 60;
                        t.offRateDescription = "40% OFF";
                        // Level-0 offer: 5000 × 60 / 100 = 3000.
                        t.mPrice = 5000 * t.offRate / 100 / 10 * 10;
                        t.mPowerSpriteName = "Rating_" + (5).ToString();
                        t.mClipSpriteName = "Rating_" + (10).ToString();
                        t.mFireRateSpriteName = "Rating_" + (7).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_1";
                        t.mNameDisplay = "M249";
                        break;

                    case 1:
                        t.offRate = 100;
                        t.offRateDescription = string.Empty;
                        t.mPrice = 0 * t.offRate / 100;
                        t.mPowerSpriteName = "Rating_" + (5).ToString();
                        t.mClipSpriteName = "Rating_" + (10).ToString();
                        t.mFireRateSpriteName = "Rating_" + (7).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_1";
                        t.mNameDisplay = "M249";
                        break;

                    case 2:
                            break;

                    case 3:
                            break;

                    default:
                        break;
                } //inner.

                break;

            case "MilkBomb":

                t.mCanBeAutoUnlocked = true;
                t.mAutoUnlockLevel = 20;

                // Same auto-unlock rule as M249, at character level 20.
                if (t.mCanBeAutoUnlocked && UserDataController.GetCharacterLevel() >= t.mAutoUnlockLevel && PlayerPrefs.GetInt("MilkBomb", 0) == 0)
                {
                    PlayerPrefs.SetInt("MilkBomb", 1);
                }

                tLevel = PlayerPrefs.GetInt("MilkBomb", 0);
                if (isSearchForUpgrade)
                {
                    tLevel = tLevel + 1;
                }
                t.mCurWeaponLevel = tLevel;
                t.mMaxWeaponLevel = 1;
                if (t.mCurWeaponLevel < t.mMaxWeaponLevel)
                {
                    t.mCanUpgrade = true;
                }
                else
                {
                    t.mCanUpgrade = false;
                }

                if (tLevel == 0)
                {
                    t.mIsEnabled = false;
                }
                else
                {
                    t.mIsEnabled = true;
                }
                t.mId = id;
                t.mPurchasedType = GItemPurchaseType.CoinsPurchase;
                t.mUnlockCLevel = 1;
                t.mWeaponLevelSpriteName = "WeaponLevel_" + tLevel.ToString();
                if (!t.mCanUpgrade && t.mCurWeaponLevel == 1)
                {
                    t.mWeaponLevelSpriteName = "WeaponLevel_null";
                }

                switch (tLevel)
                {
                    case 0:
                        t.offRate = 60;
                        t.offRateDescription = "40% OFF";
                        // 1500 × 60 / 100 = 900.
                        t.mPrice = 1500 * t.offRate / 100 / 10 * 10;
                        t.mPowerSpriteName = "Rating_" + (9).ToString();
                        t.mClipSpriteName = "Rating_" + (1).ToString();
                        t.mFireRateSpriteName = "Rating_" + (1).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_1";
                        t.mNameDisplay = "Milk Bomb";
                        break;

                    case 1:
                        t.offRate = 100;
                        t.offRateDescription = string.Empty;
                        t.mPrice = 0 * t.offRate / 100;
                        t.mPowerSpriteName = "Rating_" + (9).ToString();
                        t.mClipSpriteName = "Rating_" + (1).ToString();
                        t.mFireRateSpriteName = "Rating_" + (1).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_1";
                        t.mNameDisplay = "Milk Bomb";
                        break;

                    case 2:
                          break;

                    case 3:
                          break;

                    default:
                        break;
                } //inner.

                break;

            case "CandyRifle":

                // Default 0 and a single level.
                tLevel = PlayerPrefs.GetInt("CandyRifle", 0);
                if (isSearchForUpgrade)
                {
                    tLevel = tLevel + 1;
                }
                t.mCurWeaponLevel = tLevel;
                t.mMaxWeaponLevel = 1;
                if (t.mCurWeaponLevel < t.mMaxWeaponLevel)
                {
                    t.mCanUpgrade = true;
                }
                else
                {
                    t.mCanUpgrade = false;
                }

                if (tLevel == 0)
                {
                    t.mIsEnabled = false;
                }
                else
                {
                    t.mIsEnabled = true;
                }
                t.mId = id;
                t.mPurchasedType = GItemPurchaseType.CoinsPurchase;
                t.mUnlockCLevel = 1;
                t.mWeaponLevelSpriteName = "WeaponLevel_" + tLevel.ToString();
                if (!t.mCanUpgrade && t.mCurWeaponLevel == 1) 
                {
                    t.mWeaponLevelSpriteName = "WeaponLevel_null";
                }

                switch (tLevel)
                {
                    case 0:
                        t.offRate = 60;
                        t.offRateDescription = "40% OFF";
                        // 8000 × 60 / 100 = 4800.
                        t.mPrice = 8000 * t.offRate / 100 / 10 * 10;
                        t.mPowerSpriteName = "Rating_" + (3).ToString();
                        t.mClipSpriteName = "Rating_" + (4).ToString();
                        t.mFireRateSpriteName = "Rating_" + (9).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_1";
                        t.mNameDisplay = "Candy Rifle";
                        break;

                    case 1:
                        t.offRate = 100;
                        t.offRateDescription = string.Empty;
                        t.mPrice = 0 * t.offRate / 100;
                        t.mPowerSpriteName = "Rating_" + (3).ToString();
                        t.mClipSpriteName = "Rating_" + (4).ToString();
                        t.mFireRateSpriteName = "Rating_" + (9).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_1";
                        t.mNameDisplay = "Candy Rifle";
                        break;

                    case 2:
                        break;

                    case 3:
                        break;

                    default:
                        break;
                } //inner.

                break;

            case "ChristmasSniper":

                tLevel = PlayerPrefs.GetInt("ChristmasSniper", 0);
                if (isSearchForUpgrade)
                {
                    tLevel = tLevel + 1;
                }
                t.mCurWeaponLevel = tLevel;
                t.mMaxWeaponLevel = 1;
                if (t.mCurWeaponLevel < t.mMaxWeaponLevel)
                {
                    t.mCanUpgrade = true;
                }
                else
                {
                    t.mCanUpgrade = false;
                }

                if (tLevel == 0)
                {
                    t.mIsEnabled = false;
                }
                else
                {
                    t.mIsEnabled = true;
                }
                t.mId = id;
                // Gem-priced, so mPrice below is in gems.
                t.mPurchasedType = GItemPurchaseType.GemPurchase;
                t.mUnlockCLevel = 1;
                t.mWeaponLevelSpriteName = "WeaponLevel_" + tLevel.ToString();
                if (!t.mCanUpgrade && t.mCurWeaponLevel == 1) 
                {
                    t.mWeaponLevelSpriteName = "WeaponLevel_null";
                }

                switch (tLevel)
                {
                    case 0:
                        t.offRate = 60;
                        t.offRateDescription = "40% OFF";
                        // 225 × 60 = 13500, / 100 = 135, / 10 = 13, × 10 = 130 gems: the ones
                        // digit is dropped, so the offer shows 130, not 135.
                        t.mPrice = 225 * t.offRate / 100 / 10 * 10;
                        t.mPowerSpriteName = "Rating_" + (10).ToString();
                        t.mClipSpriteName = "Rating_" + (2).ToString();
                        t.mFireRateSpriteName = "Rating_" + (2).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_1";
                        t.mNameDisplay = "Christmas Sniper";
                        break;

                    case 1:
                        t.offRate = 100;
                        t.offRateDescription = string.Empty;
                        t.mPrice = 0 * t.offRate / 100;
                        t.mPowerSpriteName = "Rating_" + (10).ToString();
                        t.mClipSpriteName = "Rating_" + (2).ToString();
                        t.mFireRateSpriteName = "Rating_" + (2).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_1";
                        t.mNameDisplay = "Christmas Sniper";
                        break;

                    case 2:
                        break;

                    case 3:
                        break;

                    default:
                        break;
                } //inner.

                break;

            case "GingerbreadBomb":

                // Default 0 and a single level.
                tLevel = PlayerPrefs.GetInt("GingerbreadBomb", 0);
                if (isSearchForUpgrade)
                {
                    tLevel = tLevel + 1;
                }
                t.mCurWeaponLevel = tLevel;
                t.mMaxWeaponLevel = 1;
                if (t.mCurWeaponLevel < t.mMaxWeaponLevel)
                {
                    t.mCanUpgrade = true;
                }
                else
                {
                    t.mCanUpgrade = false;
                }

                if (tLevel == 0)
                {
                    t.mIsEnabled = false;
                }
                else
                {
                    t.mIsEnabled = true;
                }
                t.mId = id;
                t.mPurchasedType = GItemPurchaseType.CoinsPurchase;
                t.mUnlockCLevel = 1;
                t.mWeaponLevelSpriteName = "WeaponLevel_" + tLevel.ToString();
                if (!t.mCanUpgrade && t.mCurWeaponLevel == 1) 
                {
                    t.mWeaponLevelSpriteName = "WeaponLevel_null";
                }

                switch (tLevel)
                {
                    case 0:
                        t.offRate = 60;
                        t.offRateDescription = "40% OFF";
                        // 4000 × 60 / 100 = 2400.
                        t.mPrice = 4000 * t.offRate / 100 / 10 * 10;
                        t.mPowerSpriteName = "Rating_" + (9).ToString();
                        t.mClipSpriteName = "Rating_" + (2).ToString();
                        t.mFireRateSpriteName = "Rating_" + (1).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_1";
                        t.mNameDisplay = "Gingerbread Bomb";
                        break;

                    case 1:
                        t.offRate = 100;
                        t.offRateDescription = string.Empty;
                        t.mPrice = 0 * t.offRate / 100;
                        t.mPowerSpriteName = "Rating_" + (9).ToString();
                        t.mClipSpriteName = "Rating_" + (2).ToString();
                        t.mFireRateSpriteName = "Rating_" + (1).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_1";
                        t.mNameDisplay = "Gingerbread Bomb";
                        break;

                    case 2:
                        break;

                    case 3:
                        break;

                    default:
                        break;
                } //inner.

                break;

            case "GingerbreadKnife":

                tLevel = PlayerPrefs.GetInt("GingerbreadKnife", 0);
                if (isSearchForUpgrade)
                {
                    tLevel = tLevel + 1;
                }
                t.mCurWeaponLevel = tLevel;
                t.mMaxWeaponLevel = 1;
                if (t.mCurWeaponLevel < t.mMaxWeaponLevel)
                {
                    t.mCanUpgrade = true;
                }
                else
                {
                    t.mCanUpgrade = false;
                }

                if (tLevel == 0)
                {
                    t.mIsEnabled = false;
                }
                else
                {
                    t.mIsEnabled = true;
                }
                t.mId = id;
                t.mPurchasedType = GItemPurchaseType.CoinsPurchase;
                t.mUnlockCLevel = 1;
                t.mWeaponLevelSpriteName = "WeaponLevel_" + tLevel.ToString();
                if (!t.mCanUpgrade && t.mCurWeaponLevel == 1) 
                {
                    t.mWeaponLevelSpriteName = "WeaponLevel_null";
                }

                switch (tLevel)
                {
                    case 0:
                        t.offRate = 60;
                        t.offRateDescription = "40% OFF";
                        // 2000 × 60 / 100 = 1200.
                        t.mPrice = 2000 * t.offRate / 100 / 10 * 10;
                        t.mPowerSpriteName = "Rating_" + (3).ToString();
                        t.mClipSpriteName = "Rating_" + (10).ToString();
                        t.mFireRateSpriteName = "Rating_" + (7).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_1";
                        t.mNameDisplay = "Gingerbread Knife";
                        break;

                    case 1:
                        t.offRate = 100;
                        t.offRateDescription = string.Empty;
                        t.mPrice = 0 * t.offRate / 100;
                        t.mPowerSpriteName = "Rating_" + (3).ToString();
                        t.mClipSpriteName = "Rating_" + (10).ToString();
                        t.mFireRateSpriteName = "Rating_" + (7).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_1";
                        t.mNameDisplay = "Gingerbread Knife";
                        break;

                    case 2:
                        break;

                    case 3:
                        break;

                    default:
                        break;
                } //inner.

                break;

            case "SantaGun":

                tLevel = PlayerPrefs.GetInt("SantaGun", 0);
                if (isSearchForUpgrade)
                {
                    tLevel = tLevel + 1;
                }
                t.mCurWeaponLevel = tLevel;
                t.mMaxWeaponLevel = 1;
                if (t.mCurWeaponLevel < t.mMaxWeaponLevel)
                {
                    t.mCanUpgrade = true;
                }
                else
                {
                    t.mCanUpgrade = false;
                }

                if (tLevel == 0)
                {
                    t.mIsEnabled = false;
                }
                else
                {
                    t.mIsEnabled = true;
                }
                t.mId = id;
                // Gem-priced single-level weapon.
                t.mPurchasedType = GItemPurchaseType.GemPurchase;
                t.mUnlockCLevel = 1;
                t.mWeaponLevelSpriteName = "WeaponLevel_" + tLevel.ToString();
                if (!t.mCanUpgrade && t.mCurWeaponLevel == 1) 
                {
                    t.mWeaponLevelSpriteName = "WeaponLevel_null";
                }

                switch (tLevel)
                {
                    case 0:
                        t.offRate = 60;
                        t.offRateDescription = "40% OFF";
                        // 180 × 60 = 10800, / 100 = 108, / 10 = 10, × 10 = 100 gems.
                        t.mPrice = 180 * t.offRate / 100 / 10 * 10;
                        t.mPowerSpriteName = "Rating_" + (2).ToString();
                        t.mClipSpriteName = "Rating_" + (6).ToString();
                        t.mFireRateSpriteName = "Rating_" + (10).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_1";
                        t.mNameDisplay = "Santa Gun";
                        break;

                    case 1:
                        t.offRate = 100;
                        t.offRateDescription = string.Empty;
                        t.mPrice = 0 * t.offRate / 100;
                        t.mPowerSpriteName = "Rating_" + (2).ToString();
                        t.mClipSpriteName = "Rating_" + (6).ToString();
                        t.mFireRateSpriteName = "Rating_" + (10).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_1";
                        t.mNameDisplay = "Santa Gun";
                        break;

                    case 2:
                        break;

                    case 3:
                        break;

                    default:
                        break;
                } //inner.

                break;

            case "AUG":

                // Default 0 and three levels; every price in this case goes through the /10*10
                // step.
                tLevel = PlayerPrefs.GetInt("AUG", 0);
                if (isSearchForUpgrade)
                {
                    tLevel = tLevel + 1;
                }
                t.mCurWeaponLevel = tLevel;
                t.mMaxWeaponLevel = 3;
                if (t.mCurWeaponLevel < t.mMaxWeaponLevel)
                {
                    t.mCanUpgrade = true;
                }
                else
                {
                    t.mCanUpgrade = false;
                }

                if (tLevel == 0)
                {
                    t.mIsEnabled = false;
                }
                else
                {
                    t.mIsEnabled = true;
                }
                t.mId = id;
                t.mPurchasedType = GItemPurchaseType.CoinsPurchase;
                t.mUnlockCLevel = 1;
                t.mWeaponLevelSpriteName = "WeaponLevel_" + tLevel.ToString();
                if (!t.mCanUpgrade && t.mCurWeaponLevel == 1) 
                {
                    t.mWeaponLevelSpriteName = "WeaponLevel_null";
                }

                switch (tLevel)
                {
                    case 0:
                        t.offRate = 60;
                        t.offRateDescription = "40% OFF";
                        // 5000 × 60 / 100 = 3000.
                        t.mPrice = 5000 * t.offRate / 100 / 10 * 10;
                        t.mPowerSpriteName = "Rating_" + (4).ToString();
                        t.mClipSpriteName = "Rating_" + (5).ToString();
                        t.mFireRateSpriteName = "Rating_" + (8).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_1";
                        t.mNameDisplay = "AUG";
                        break;

                    case 1:
                        t.offRate = 100;
                        t.offRateDescription = string.Empty;
                        // 3500 × 100 / 100 = 3500; the /10*10 step leaves multiples of 10
                        // unchanged.
                        t.mPrice = 3500 * t.offRate / 100 / 10 * 10;
                        t.mPowerSpriteName = "Rating_" + (4).ToString();
                        t.mClipSpriteName = "Rating_" + (5).ToString();
                        t.mFireRateSpriteName = "Rating_" + (8).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_1";
                        t.mNameDisplay = "AUG";
                        break;

                    case 2:
                        t.offRate = 100;
                        t.offRateDescription = string.Empty;
                        // Level 2 is 16000.
                        t.mPrice = 16000 * t.offRate / 100 / 10 * 10;
                        t.mPowerSpriteName = "Rating_" + (5).ToString();
                        t.mClipSpriteName = "Rating_" + (6).ToString();
                        t.mFireRateSpriteName = "Rating_" + (8).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_2";
                        t.mNameDisplay = "S-AUG";
                        break;

                    case 3:
                        t.offRate = 100;
                        t.offRateDescription = string.Empty;
                        t.mPrice = 0 * t.offRate / 100 / 10 * 10;
                        t.mPowerSpriteName = "Rating_" + (6).ToString();
                        t.mClipSpriteName = "Rating_" + (7).ToString();
                        t.mFireRateSpriteName = "Rating_" + (8).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_3";
                        t.mNameDisplay = "G-AUG";
                        break;

                    default:
                        break;
                } //inner.

                break;

            case "M3":

                // Default 0 and three levels.
                tLevel = PlayerPrefs.GetInt("M3", 0);
                if (isSearchForUpgrade)
                {
                    tLevel = tLevel + 1;
                }
                t.mCurWeaponLevel = tLevel;
                t.mMaxWeaponLevel = 3;
                if (t.mCurWeaponLevel < t.mMaxWeaponLevel)
                {
                    t.mCanUpgrade = true;
                }
                else
                {
                    t.mCanUpgrade = false;
                }

                if (tLevel == 0)
                {
                    t.mIsEnabled = false;
                }
                else
                {
                    t.mIsEnabled = true;
                }
                t.mId = id;
                t.mPurchasedType = GItemPurchaseType.CoinsPurchase;
                t.mUnlockCLevel = 1;
                t.mWeaponLevelSpriteName = "WeaponLevel_" + tLevel.ToString();
                if (!t.mCanUpgrade && t.mCurWeaponLevel == 1) 
                {
                    t.mWeaponLevelSpriteName = "WeaponLevel_null";
                }

                switch (tLevel)
                {
                    case 0:
                        t.offRate = 60;
                        t.offRateDescription = "40% OFF";
                        // 4000 × 60 / 100 = 2400.
                        t.mPrice = 4000 * t.offRate / 100 / 10 * 10;
                        t.mPowerSpriteName = "Rating_" + (9).ToString();
                        t.mClipSpriteName = "Rating_" + (1).ToString();
                        t.mFireRateSpriteName = "Rating_" + (2).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_1";
                        t.mNameDisplay = "M3";
                        break;

                    case 1:
                        t.offRate = 100;
                        t.offRateDescription = string.Empty;
                        t.mPrice = 2000 * t.offRate / 100 / 10 * 10;
                        t.mPowerSpriteName = "Rating_" + (9).ToString();
                        t.mClipSpriteName = "Rating_" + (1).ToString();
                        t.mFireRateSpriteName = "Rating_" + (2).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_1";
                        t.mNameDisplay = "M3";
                        break;

                    case 2:
                        t.offRate = 100;
                        t.offRateDescription = string.Empty;
                        // Level 2 is 9000.
                        t.mPrice = 9000 * t.offRate / 100 / 10 * 10;
                        t.mPowerSpriteName = "Rating_" + (9).ToString();
                        t.mClipSpriteName = "Rating_" + (2).ToString();
                        t.mFireRateSpriteName = "Rating_" + (2).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_2";
                        t.mNameDisplay = "S-M3";
                        break;

                    case 3:
                        t.offRate = 100;
                        t.offRateDescription = string.Empty;
                        t.mPrice = 0 * t.offRate / 100 / 10 * 10;
                        t.mPowerSpriteName = "Rating_" + (10).ToString();
                        t.mClipSpriteName = "Rating_" + (3).ToString();
                        t.mFireRateSpriteName = "Rating_" + (2).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_3";
                        t.mNameDisplay = "G-M3";
                        break;

                    default:
                        break;
                } //inner.

                break;

            case "M134":

                // Default 0 and three levels.
                tLevel = PlayerPrefs.GetInt("M134", 0);
                if (isSearchForUpgrade)
                {
                    tLevel = tLevel + 1;
                }
                t.mCurWeaponLevel = tLevel;
                t.mMaxWeaponLevel = 3;
                if (t.mCurWeaponLevel < t.mMaxWeaponLevel)
                {
                    t.mCanUpgrade = true;
                }
                else
                {
                    t.mCanUpgrade = false;
                }

                if (tLevel == 0)
                {
                    t.mIsEnabled = false;
                }
                else
                {
                    t.mIsEnabled = true;
                }
                t.mId = id;
                t.mPurchasedType = GItemPurchaseType.CoinsPurchase;
                t.mUnlockCLevel = 1;
                t.mWeaponLevelSpriteName = "WeaponLevel_" + tLevel.ToString();
                if (!t.mCanUpgrade && t.mCurWeaponLevel == 1) 
                {
                    t.mWeaponLevelSpriteName = "WeaponLevel_null";
                }

                switch (tLevel)
                {
                    case 0:
                        t.offRate = 60;
                        t.offRateDescription = "40% OFF";
                        // 7000 × 60 / 100 = 4200.
                        t.mPrice = 7000 * t.offRate / 100 / 10 * 10;
                        t.mPowerSpriteName = "Rating_" + (4).ToString();
                        t.mClipSpriteName = "Rating_" + (8).ToString();
                        t.mFireRateSpriteName = "Rating_" + (8).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_1";
                        t.mNameDisplay = "M134";
                        break;

                    case 1:
                        t.offRate = 100;
                        t.offRateDescription = string.Empty;
                        t.mPrice = 5000 * t.offRate / 100;
                        t.mPowerSpriteName = "Rating_" + (4).ToString();
                        t.mClipSpriteName = "Rating_" + (8).ToString();
                        t.mFireRateSpriteName = "Rating_" + (8).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_1";
                        t.mNameDisplay = "M134";
                        break;

                    case 2:
                        t.offRate = 100;
                        t.offRateDescription = string.Empty;
                        t.mPrice = 15000 * t.offRate / 100;
                        t.mPowerSpriteName = "Rating_" + (5).ToString();
                        t.mClipSpriteName = "Rating_" + (9).ToString();
                        t.mFireRateSpriteName = "Rating_" + (8).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_2";
                        t.mNameDisplay = "S-M134";
                        break;

                    case 3:
                        t.offRate = 100;
                        t.offRateDescription = string.Empty;
                        t.mPrice = 0 * t.offRate / 100;
                        t.mPowerSpriteName = "Rating_" + (6).ToString();
                        t.mClipSpriteName = "Rating_" + (10).ToString();
                        t.mFireRateSpriteName = "Rating_" + (8).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_3";
                        t.mNameDisplay = "G-M134";
                        break;

                    default:
                        break;
                } //inner.

                break;

            case "G36K1":

                // Stored under G36K1, shown as G36K A1.
                tLevel = PlayerPrefs.GetInt("G36K1", 0);
                if (isSearchForUpgrade)
                {
                    tLevel = tLevel + 1;
                }
                t.mCurWeaponLevel = tLevel;
                t.mMaxWeaponLevel = 3;
                if (t.mCurWeaponLevel < t.mMaxWeaponLevel)
                {
                    t.mCanUpgrade = true;
                }
                else
                {
                    t.mCanUpgrade = false;
                }

                if (tLevel == 0)
                {
                    t.mIsEnabled = false;
                }
                else
                {
                    t.mIsEnabled = true;
                }
                t.mId = id;
                t.mPurchasedType = GItemPurchaseType.CoinsPurchase;
                t.mUnlockCLevel = 1;
                t.mWeaponLevelSpriteName = "WeaponLevel_" + tLevel.ToString();
                if (!t.mCanUpgrade && t.mCurWeaponLevel == 1) 
                {
                    t.mWeaponLevelSpriteName = "WeaponLevel_null";
                }

                switch (tLevel)
                {
                    case 0:
                        t.offRate = 60;
                        t.offRateDescription = "40% OFF";
                        // 6000 × 60 / 100 = 3600.
                        t.mPrice = 6000 * t.offRate / 100 / 10 * 10;
                        t.mPowerSpriteName = "Rating_" + (4).ToString();
                        t.mClipSpriteName = "Rating_" + (5).ToString();
                        t.mFireRateSpriteName = "Rating_" + (9).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_1";
                        t.mNameDisplay = "G36K A1";
                        break;

                    case 1:
                        t.offRate = 100;
                        t.offRateDescription = string.Empty;
                        t.mPrice = 3000 * t.offRate / 100;
                        t.mPowerSpriteName = "Rating_" + (4).ToString();
                        t.mClipSpriteName = "Rating_" + (5).ToString();
                        t.mFireRateSpriteName = "Rating_" + (9).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_1";
                        t.mNameDisplay = "G36K A1";
                        break;

                    case 2:
                        t.offRate = 100;
                        t.offRateDescription = string.Empty;
                        t.mPrice = 15000 * t.offRate / 100;
                        t.mPowerSpriteName = "Rating_" + (5).ToString();
                        t.mClipSpriteName = "Rating_" + (6).ToString();
                        t.mFireRateSpriteName = "Rating_" + (9).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_2";
                        t.mNameDisplay = "S-G36K A1";
                        break;

                    case 3:
                        t.offRate = 100;
                        t.offRateDescription = string.Empty;
                        t.mPrice = 0 * t.offRate / 100;
                        t.mPowerSpriteName = "Rating_" + (6).ToString();
                        t.mClipSpriteName = "Rating_" + (7).ToString();
                        t.mFireRateSpriteName = "Rating_" + (9).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_3";
                        t.mNameDisplay = "G-G36K A1";
                        break;

                    default:
                        break;
                } //inner.

                break;

            case "RAZER":

                // Default 0 and three levels.
                tLevel = PlayerPrefs.GetInt("RAZER", 0);
                if (isSearchForUpgrade)
                {
                    tLevel = tLevel + 1;
                }
                t.mCurWeaponLevel = tLevel;
                t.mMaxWeaponLevel = 3;
                if (t.mCurWeaponLevel < t.mMaxWeaponLevel)
                {
                    t.mCanUpgrade = true;
                }
                else
                {
                    t.mCanUpgrade = false;
                }

                if (tLevel == 0)
                {
                    t.mIsEnabled = false;
                }
                else
                {
                    t.mIsEnabled = true;
                }
                t.mId = id;
                t.mPurchasedType = GItemPurchaseType.CoinsPurchase;
                t.mUnlockCLevel = 1;
                t.mWeaponLevelSpriteName = "WeaponLevel_" + tLevel.ToString();
                if (!t.mCanUpgrade && t.mCurWeaponLevel == 1) 
                {
                    t.mWeaponLevelSpriteName = "WeaponLevel_null";
                }

                switch (tLevel)
                {
                    case 0:
                        t.offRate = 60;
                        t.offRateDescription = "40% OFF";
                        // 4000 × 60 / 100 = 2400.
                        t.mPrice = 4000 * t.offRate / 100 / 10 * 10;
                        t.mPowerSpriteName = "Rating_" + (2).ToString();
                        t.mClipSpriteName = "Rating_" + (5).ToString();
                        t.mFireRateSpriteName = "Rating_" + (9).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_1";
                        t.mNameDisplay = "RAZER";
                        break;

                    case 1:
                        t.offRate = 100;
                        t.offRateDescription = string.Empty;
                        t.mPrice = 2000 * t.offRate / 100;
                        t.mPowerSpriteName = "Rating_" + (2).ToString();
                        t.mClipSpriteName = "Rating_" + (5).ToString();
                        t.mFireRateSpriteName = "Rating_" + (9).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_1";
                        t.mNameDisplay = "RAZER";
                        break;

                    case 2:
                        t.offRate = 100;
                        t.offRateDescription = string.Empty;
                        t.mPrice = 10000 * t.offRate / 100;
                        t.mPowerSpriteName = "Rating_" + (3).ToString();
                        t.mClipSpriteName = "Rating_" + (6).ToString();
                        t.mFireRateSpriteName = "Rating_" + (9).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_2";
                        t.mNameDisplay = "S-RAZER";
                        break;

                    case 3:
                        t.offRate = 100;
                        t.offRateDescription = string.Empty;
                        t.mPrice = 0 * t.offRate / 100;
                        t.mPowerSpriteName = "Rating_" + (4).ToString();
                        t.mClipSpriteName = "Rating_" + (7).ToString();
                        t.mFireRateSpriteName = "Rating_" + (9).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_3";
                        t.mNameDisplay = "G-RAZER";
                        break;

                    default:
                        break;
                } //inner.

                break;

            case "FRF2":

                // Gem-priced single-level weapon.
                tLevel = PlayerPrefs.GetInt("FRF2", 0);
                if (isSearchForUpgrade)
                {
                    tLevel = tLevel + 1;
                }
                t.mCurWeaponLevel = tLevel;
                t.mMaxWeaponLevel = 1;
                if (t.mCurWeaponLevel < t.mMaxWeaponLevel)
                {
                    t.mCanUpgrade = true;
                }
                else
                {
                    t.mCanUpgrade = false;
                }

                if (tLevel == 0)
                {
                    t.mIsEnabled = false;
                }
                else
                {
                    t.mIsEnabled = true;
                }
                t.mId = id;
                t.mPurchasedType = GItemPurchaseType.GemPurchase;
                t.mUnlockCLevel = 1;
                t.mWeaponLevelSpriteName = "WeaponLevel_" + tLevel.ToString();
                if (!t.mCanUpgrade && t.mCurWeaponLevel == 1) 
                {
                    t.mWeaponLevelSpriteName = "WeaponLevel_null";
                }

                switch (tLevel)
                {
                    case 0:
                        t.offRate = 60;
                        t.offRateDescription = "40% OFF";
                        // 50 × 60 = 3000, / 100 = 30, and /10*10 keeps 30 gems.
                        t.mPrice = 50 * t.offRate / 100 / 10 * 10;
                        t.mPowerSpriteName = "Rating_" + (10).ToString();
                        t.mClipSpriteName = "Rating_" + (2).ToString();
                        t.mFireRateSpriteName = "Rating_" + (2).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_1";
                        t.mNameDisplay = "FR-F2";
                        break;

                    case 1:
                        t.offRate = 100;
                        t.offRateDescription = string.Empty;
                        t.mPrice = 0 * t.offRate / 100;
                        t.mPowerSpriteName = "Rating_" + (10).ToString();
                        t.mClipSpriteName = "Rating_" + (2).ToString();
                        t.mFireRateSpriteName = "Rating_" + (2).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_1";
                        t.mNameDisplay = "FR-F2";
                        break;

                    case 2:
                        break;

                    case 3:
                        break;

                    default:
                        break;
                } //inner.

                break;

            case "M1Carbine":

                // Default 0 and three levels.
                tLevel = PlayerPrefs.GetInt("M1Carbine", 0);
                if (isSearchForUpgrade)
                {
                    tLevel = tLevel + 1;
                }
                t.mCurWeaponLevel = tLevel;
                t.mMaxWeaponLevel = 3;
                if (t.mCurWeaponLevel < t.mMaxWeaponLevel)
                {
                    t.mCanUpgrade = true;
                }
                else
                {
                    t.mCanUpgrade = false;
                }

                if (tLevel == 0)
                {
                    t.mIsEnabled = false;
                }
                else
                {
                    t.mIsEnabled = true;
                }
                t.mId = id;
                t.mPurchasedType = GItemPurchaseType.CoinsPurchase;
                t.mUnlockCLevel = 1;
                t.mWeaponLevelSpriteName = "WeaponLevel_" + tLevel.ToString();
                if (!t.mCanUpgrade && t.mCurWeaponLevel == 1) 
                {
                    t.mWeaponLevelSpriteName = "WeaponLevel_null";
                }

                switch (tLevel)
                {
                    case 0:
                        t.offRate = 60;
                        t.offRateDescription = "40% OFF";
                        // 5000 × 60 / 100 = 3000.
                        t.mPrice = 5000 * t.offRate / 100 / 10 * 10;
                        t.mPowerSpriteName = "Rating_" + (2).ToString();
                        t.mClipSpriteName = "Rating_" + (5).ToString();
                        t.mFireRateSpriteName = "Rating_" + (8).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_1";
                        t.mNameDisplay = "M1 Carbine";
                        break;

                    case 1:
                        t.offRate = 100;
                        t.offRateDescription = string.Empty;
                        t.mPrice = 2000 * t.offRate / 100;
                        t.mPowerSpriteName = "Rating_" + (2).ToString();
                        t.mClipSpriteName = "Rating_" + (5).ToString();
                        t.mFireRateSpriteName = "Rating_" + (8).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_1";
                        t.mNameDisplay = "M1 Carbine";
                        break;

                    case 2:
                        t.offRate = 100;
                        t.offRateDescription = string.Empty;
                        t.mPrice = 10000 * t.offRate / 100;
                        t.mPowerSpriteName = "Rating_" + (3).ToString();
                        t.mClipSpriteName = "Rating_" + (6).ToString();
                        t.mFireRateSpriteName = "Rating_" + (8).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_2";
                        t.mNameDisplay = "S-M1 Carbine";
                        break;

                    case 3:
                        t.offRate = 100;
                        t.offRateDescription = string.Empty;
                        t.mPrice = 0 * t.offRate / 100;
                        t.mPowerSpriteName = "Rating_" + (4).ToString();
                        t.mClipSpriteName = "Rating_" + (7).ToString();
                        t.mFireRateSpriteName = "Rating_" + (8).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_3";
                        t.mNameDisplay = "G-M1 Carbine";
                        break;

                    default:
                        break;
                } //inner.

                break;

            case "MiniCannon":

                // Gem-priced single-level weapon.
                tLevel = PlayerPrefs.GetInt("MiniCannon", 0);
                if (isSearchForUpgrade)
                {
                    tLevel = tLevel + 1;
                }
                t.mCurWeaponLevel = tLevel;
                t.mMaxWeaponLevel = 1;
                if (t.mCurWeaponLevel < t.mMaxWeaponLevel)
                {
                    t.mCanUpgrade = true;
                }
                else
                {
                    t.mCanUpgrade = false;
                }

                if (tLevel == 0)
                {
                    t.mIsEnabled = false;
                }
                else
                {
                    t.mIsEnabled = true;
                }
                t.mId = id;
                t.mPurchasedType = GItemPurchaseType.GemPurchase;
                t.mUnlockCLevel = 1;
                t.mWeaponLevelSpriteName = "WeaponLevel_" + tLevel.ToString();
                if (!t.mCanUpgrade && t.mCurWeaponLevel == 1) 
                {
                    t.mWeaponLevelSpriteName = "WeaponLevel_null";
                }

                switch (tLevel)
                {
                    case 0:
                        t.offRate = 60;
                        t.offRateDescription = "40% OFF";
                        // 135 × 60 = 8100, / 100 = 81, / 10 = 8, × 10 = 80 gems.
                        t.mPrice = 135 * t.offRate / 100 / 10 * 10;
                        t.mPowerSpriteName = "Rating_" + (10).ToString();
                        t.mClipSpriteName = "Rating_" + (2).ToString();
                        t.mFireRateSpriteName = "Rating_" + (1).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_1";
                        t.mNameDisplay = "Mini Cannon";
                        break;

                    case 1:
                        t.offRate = 100;
                        t.offRateDescription = string.Empty;
                        t.mPrice = 0 * t.offRate / 100;
                        t.mPowerSpriteName = "Rating_" + (10).ToString();
                        t.mClipSpriteName = "Rating_" + (2).ToString();
                        t.mFireRateSpriteName = "Rating_" + (1).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_1";
                        t.mNameDisplay = "Mini Cannon";
                        break;

                    case 2:
                        break;

                    case 3:
                        break;

                    default:
                        break;
                } //inner.

                break;

            case "TeslaP1":

                // Default 0 and three levels.
                tLevel = PlayerPrefs.GetInt("TeslaP1", 0);
                if (isSearchForUpgrade)
                {
                    tLevel = tLevel + 1;
                }
                t.mCurWeaponLevel = tLevel;
                t.mMaxWeaponLevel = 3;
                if (t.mCurWeaponLevel < t.mMaxWeaponLevel)
                {
                    t.mCanUpgrade = true;
                }
                else
                {
                    t.mCanUpgrade = false;
                }

                if (tLevel == 0)
                {
                    t.mIsEnabled = false;
                }
                else
                {
                    t.mIsEnabled = true;
                }
                t.mId = id;
                t.mPurchasedType = GItemPurchaseType.CoinsPurchase;
                t.mUnlockCLevel = 1;
                t.mWeaponLevelSpriteName = "WeaponLevel_" + tLevel.ToString();
                if (!t.mCanUpgrade && t.mCurWeaponLevel == 1) 
                {
                    t.mWeaponLevelSpriteName = "WeaponLevel_null";
                }

                switch (tLevel)
                {
                    case 0:
                        t.offRate = 60;
                        t.offRateDescription = "40% OFF";
                        // 8000 × 60 / 100 = 4800.
                        t.mPrice = 8000 * t.offRate / 100 / 10 * 10;
                        t.mPowerSpriteName = "Rating_" + (4).ToString();
                        t.mClipSpriteName = "Rating_" + (4).ToString();
                        t.mFireRateSpriteName = "Rating_" + (9).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_1";
                        t.mNameDisplay = "Tesla P1";
                        break;

                    case 1:
                        t.offRate = 100;
                        t.offRateDescription = string.Empty;
                        t.mPrice = 6000 * t.offRate / 100;
                        t.mPowerSpriteName = "Rating_" + (4).ToString();
                        t.mClipSpriteName = "Rating_" + (4).ToString();
                        t.mFireRateSpriteName = "Rating_" + (9).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_1";
                        t.mNameDisplay = "Tesla P1";
                        break;

                    case 2:
                        t.offRate = 100;
                        t.offRateDescription = string.Empty;
                        // Level 2 is 20000, the highest level-2 price in this table.
                        t.mPrice = 20000 * t.offRate / 100;
                        t.mPowerSpriteName = "Rating_" + (5).ToString();
                        t.mClipSpriteName = "Rating_" + (5).ToString();
                        t.mFireRateSpriteName = "Rating_" + (9).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_2";
                        t.mNameDisplay = "S-Tesla P1";
                        break;

                    case 3:
                        t.offRate = 100;
                        t.offRateDescription = string.Empty;
                        t.mPrice = 0 * t.offRate / 100;
                        t.mPowerSpriteName = "Rating_" + (6).ToString();
                        t.mClipSpriteName = "Rating_" + (7).ToString();
                        t.mFireRateSpriteName = "Rating_" + (9).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_3";
                        t.mNameDisplay = "G-Tesla P1";
                        break;

                    default:
                        break;
                } //inner.

                break;

            case "Predator":

                // Default 0 and three levels.
                tLevel = PlayerPrefs.GetInt("Predator", 0);
                if (isSearchForUpgrade)
                {
                    tLevel = tLevel + 1;
                }
                t.mCurWeaponLevel = tLevel;
                t.mMaxWeaponLevel = 3;
                if (t.mCurWeaponLevel < t.mMaxWeaponLevel)
                {
                    t.mCanUpgrade = true;
                }
                else
                {
                    t.mCanUpgrade = false;
                }

                if (tLevel == 0)
                {
                    t.mIsEnabled = false;
                }
                else
                {
                    t.mIsEnabled = true;
                }
                t.mId = id;
                t.mPurchasedType = GItemPurchaseType.CoinsPurchase;
                t.mUnlockCLevel = 1;
                t.mWeaponLevelSpriteName = "WeaponLevel_" + tLevel.ToString();
                if (!t.mCanUpgrade && t.mCurWeaponLevel == 1) 
                {
                    t.mWeaponLevelSpriteName = "WeaponLevel_null";
                }

                switch (tLevel)
                {
                    case 0:
                        t.offRate = 60;
                        t.offRateDescription = "40% OFF";
                        // 3000 × 60 / 100 = 1800, while level 1 lists only 1000.
                        t.mPrice = 3000 * t.offRate / 100 / 10 * 10;
                        t.mPowerSpriteName = "Rating_" + (2).ToString();
                        t.mClipSpriteName = "Rating_" + (2).ToString();
                        t.mFireRateSpriteName = "Rating_" + (6).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_1";
                        t.mNameDisplay = "Predator";
                        break;

                    case 1:
                        t.offRate = 100;
                        t.offRateDescription = string.Empty;
                        t.mPrice = 1000 * t.offRate / 100;
                        t.mPowerSpriteName = "Rating_" + (2).ToString();
                        t.mClipSpriteName = "Rating_" + (2).ToString();
                        t.mFireRateSpriteName = "Rating_" + (6).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_1";
                        t.mNameDisplay = "Predator";
                        break;

                    case 2:
                        t.offRate = 100;
                        t.offRateDescription = string.Empty;
                        t.mPrice = 8000 * t.offRate / 100;
                        t.mPowerSpriteName = "Rating_" + (3).ToString();
                        t.mClipSpriteName = "Rating_" + (2).ToString();
                        t.mFireRateSpriteName = "Rating_" + (6).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_2";
                        t.mNameDisplay = "S-Predator";
                        break;

                    case 3:
                        t.offRate = 100;
                        t.offRateDescription = string.Empty;
                        t.mPrice = 0 * t.offRate / 100;
                        t.mPowerSpriteName = "Rating_" + (4).ToString();
                        t.mClipSpriteName = "Rating_" + (3).ToString();
                        t.mFireRateSpriteName = "Rating_" + (6).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_3";
                        t.mNameDisplay = "G-Predator";
                        break;

                    default:
                        break;
                } //inner.

                break;

            case "Blink":

                // Default 0 and three levels.
                tLevel = PlayerPrefs.GetInt("Blink", 0);
                if (isSearchForUpgrade)
                {
                    tLevel = tLevel + 1;
                }
                t.mCurWeaponLevel = tLevel;
                t.mMaxWeaponLevel = 3;
                if (t.mCurWeaponLevel < t.mMaxWeaponLevel)
                {
                    t.mCanUpgrade = true;
                }
                else
                {
                    t.mCanUpgrade = false;
                }

                if (tLevel == 0)
                {
                    t.mIsEnabled = false;
                }
                else
                {
                    t.mIsEnabled = true;
                }
                t.mId = id;
                t.mPurchasedType = GItemPurchaseType.CoinsPurchase;
                t.mUnlockCLevel = 1;
                t.mWeaponLevelSpriteName = "WeaponLevel_" + tLevel.ToString();
                if (!t.mCanUpgrade && t.mCurWeaponLevel == 1) 
                {
                    t.mWeaponLevelSpriteName = "WeaponLevel_null";
                }

                switch (tLevel)
                {
                    case 0:
                        t.offRate = 60;
                        t.offRateDescription = "40% OFF";
                        // 5000 × 60 / 100 = 3000.
                        t.mPrice = 5000 * t.offRate / 100 / 10 * 10;
                        t.mPowerSpriteName = "Rating_" + (9).ToString();
                        t.mClipSpriteName = "Rating_" + (1).ToString();
                        t.mFireRateSpriteName = "Rating_" + (2).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_1";
                        t.mNameDisplay = "Blink";
                        break;

                    case 1:
                        t.offRate = 100;
                        t.offRateDescription = string.Empty;
                        t.mPrice = 3000 * t.offRate / 100;
                        t.mPowerSpriteName = "Rating_" + (9).ToString();
                        t.mClipSpriteName = "Rating_" + (1).ToString();
                        t.mFireRateSpriteName = "Rating_" + (2).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_1";
                        t.mNameDisplay = "Blink";
                        break;

                    case 2:
                        t.offRate = 100;
                        t.offRateDescription = string.Empty;
                        t.mPrice = 10000 * t.offRate / 100;
                        t.mPowerSpriteName = "Rating_" + (9).ToString();
                        t.mClipSpriteName = "Rating_" + (2).ToString();
                        t.mFireRateSpriteName = "Rating_" + (2).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_2";
                        t.mNameDisplay = "S-Blink";
                        break;

                    case 3:
                        t.offRate = 100;
                        t.offRateDescription = string.Empty;
                        t.mPrice = 0 * t.offRate / 100;
                        t.mPowerSpriteName = "Rating_" + (10).ToString();
                        t.mClipSpriteName = "Rating_" + (3).ToString();
                        t.mFireRateSpriteName = "Rating_" + (2).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_3";
                        t.mNameDisplay = "G-Blink";
                        break;

                    default:
                        break;
                } //inner.

                break;

            case "Assault":

                // Default 0 and three levels; the last entry of AllWeaponNameList.
                tLevel = PlayerPrefs.GetInt("Assault", 0);
                if (isSearchForUpgrade)
                {
                    tLevel = tLevel + 1;
                }
                t.mCurWeaponLevel = tLevel;
                t.mMaxWeaponLevel = 3;
                if (t.mCurWeaponLevel < t.mMaxWeaponLevel)
                {
                    t.mCanUpgrade = true;
                }
                else
                {
                    t.mCanUpgrade = false;
                }

                if (tLevel == 0)
                {
                    t.mIsEnabled = false;
                }
                else
                {
                    t.mIsEnabled = true;
                }
                t.mId = id;
                t.mPurchasedType = GItemPurchaseType.CoinsPurchase;
                t.mUnlockCLevel = 1;
                t.mWeaponLevelSpriteName = "WeaponLevel_" + tLevel.ToString();
                if (!t.mCanUpgrade && t.mCurWeaponLevel == 1) 
                {
                    t.mWeaponLevelSpriteName = "WeaponLevel_null";
                }

                switch (tLevel)
                {
                    case 0:
                        t.offRate = 60;
                        t.offRateDescription = "40% OFF";
                        // 6000 × 60 / 100 = 3600.
                        t.mPrice = 6000 * t.offRate / 100 / 10 * 10;
                        t.mPowerSpriteName = "Rating_" + (3).ToString();
                        t.mClipSpriteName = "Rating_" + (5).ToString();
                        t.mFireRateSpriteName = "Rating_" + (8).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_1";
                        t.mNameDisplay = "Assault";
                        break;

                    case 1:
                        t.offRate = 100;
                        t.offRateDescription = string.Empty;
                        t.mPrice = 5000 * t.offRate / 100;
                        t.mPowerSpriteName = "Rating_" + (3).ToString();
                        t.mClipSpriteName = "Rating_" + (5).ToString();
                        t.mFireRateSpriteName = "Rating_" + (8).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_1";
                        t.mNameDisplay = "Assault";
                        break;

                    case 2:
                        t.offRate = 100;
                        t.offRateDescription = string.Empty;
                        t.mPrice = 14000 * t.offRate / 100;
                        t.mPowerSpriteName = "Rating_" + (5).ToString();
                        t.mClipSpriteName = "Rating_" + (6).ToString();
                        t.mFireRateSpriteName = "Rating_" + (8).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_2";
                        t.mNameDisplay = "S-Assault";
                        break;

                    case 3:
                        t.offRate = 100;
                        t.offRateDescription = string.Empty;
                        t.mPrice = 0 * t.offRate / 100;
                        t.mPowerSpriteName = "Rating_" + (6).ToString();
                        t.mClipSpriteName = "Rating_" + (7).ToString();
                        t.mFireRateSpriteName = "Rating_" + (8).ToString();
                        t.mLogoSpriteName = "GItemLogo_" + id.mId_1.ToString() + "_" + id.mId_2.ToString() + "_" + id.mId_3.ToString() + "_3";
                        t.mNameDisplay = "G-Assault";
                        break;

                    default:
                        break;
                } //inner.

                break;

            // Names outside the 31 cases return with only mName set, plus mIsEquipped if that name
            // sits in an equip slot; mIsEnabled stays false.
            default: break;
        } //outer.

        return t;
    } 

      public static void SetFightingStatisticsValue(FightingStatisticsTag tag, int newValue)
      {
          // Overwrites rather than adds, so a running total has to be read with
          // GetFightingStatisticsValue and written back.
          switch(tag)
          {
              case FightingStatisticsTag.tMaxDeadOneRound:
                  PlayerPrefs.SetInt("MaxDeadOneRound", newValue);
                  break;

              case FightingStatisticsTag.tTotalTwoKill: 
                  PlayerPrefs.SetInt("TotalTwoKill", newValue);
                  break;

              case FightingStatisticsTag.tTotalFourKill:
                  PlayerPrefs.SetInt("TotalFourKill", newValue);
                  break;

              case FightingStatisticsTag.tTotalSixKill:
                  PlayerPrefs.SetInt("TotalSixKill", newValue);
                  break;

              case FightingStatisticsTag.tTotalEightKill:
                  PlayerPrefs.SetInt("TotalEightKill", newValue);
                  break;

              case FightingStatisticsTag.tTotalGoldLikeKill:
                  PlayerPrefs.SetInt("TotalGoldLikeKill", newValue);
                  break;

              case FightingStatisticsTag.tTotalHeadshotKill:
                  PlayerPrefs.SetInt("TotalHeadshotKill", newValue);
                  break;

              case FightingStatisticsTag.tTotalKillInLocalWifiMultiplayer:
                  PlayerPrefs.SetInt("LocalMultiplayerKill", newValue);
                  break;

              case FightingStatisticsTag.tTotalKillInWorldwideMultiplayer:
                  PlayerPrefs.SetInt("WorldwideMultiplayerKill", newValue);
                  break;

              case FightingStatisticsTag.tTotalStrongholdModeVictory:
                  PlayerPrefs.SetInt("TotalStrongholdModeVictory", newValue);
                  break;

              case FightingStatisticsTag.tLevelUp:
                  // Writes CharacterLevel, the same key as SetCharacterLevel, so this changes the
                  // level that the slot limit and auto-unlocks compare against.
                  PlayerPrefs.SetInt("CharacterLevel", newValue);
                  break;

              case FightingStatisticsTag.tTotalKillingCompetitionModeVictory:
                  PlayerPrefs.SetInt("TotalKillingCompetitionModeVictory", newValue);
                  break;

              default: break;
          }
      }

      public static int GetFightingStatisticsValue(FightingStatisticsTag tag)
      {
          // Unknown tags fall to the default and return 0.
          int tResult = 0;

          switch (tag)
          {
              case FightingStatisticsTag.tMaxDeadOneRound:
                  tResult = PlayerPrefs.GetInt("MaxDeadOneRound", 0);
                  break;

              case FightingStatisticsTag.tTotalTwoKill: 
                  tResult = PlayerPrefs.GetInt("TotalTwoKill", 0);
                  break;

              case FightingStatisticsTag.tTotalFourKill:
                  tResult = PlayerPrefs.GetInt("TotalFourKill", 0);
                  break;

              case FightingStatisticsTag.tTotalSixKill:
                  tResult = PlayerPrefs.GetInt("TotalSixKill", 0);
                  break;

              case FightingStatisticsTag.tTotalEightKill:
                  tResult = PlayerPrefs.GetInt("TotalEightKill", 0);
                  break;

              case FightingStatisticsTag.tTotalGoldLikeKill:
                  tResult = PlayerPrefs.GetInt("TotalGoldLikeKill", 0);
                  break;

              case FightingStatisticsTag.tTotalHeadshotKill:
                  tResult = PlayerPrefs.GetInt("TotalHeadshotKill", 0);
                  break;

              case FightingStatisticsTag.tTotalKillInLocalWifiMultiplayer:
                  tResult = PlayerPrefs.GetInt("LocalMultiplayerKill", 0);
                  break;

              case FightingStatisticsTag.tTotalKillInWorldwideMultiplayer:
                  tResult = PlayerPrefs.GetInt("WorldwideMultiplayerKill", 0);
                  break;

              case FightingStatisticsTag.tTotalStrongholdModeVictory:
                  tResult = PlayerPrefs.GetInt("TotalStrongholdModeVictory", 0);
                  break;

              case FightingStatisticsTag.tLevelUp:
                  // Default 1 matches GetCharacterLevel, so a fresh install reads level 1 through
                  // either path.
                  tResult = PlayerPrefs.GetInt("CharacterLevel", 1);
                  break;

              case FightingStatisticsTag.tTotalKillingCompetitionModeVictory:
                  tResult = PlayerPrefs.GetInt("TotalKillingCompetitionModeVictory", 0);
                  break;

              default: break;
          }

          return tResult;
      }

      public static void VerifyFightingStatisticsRewardGot(FightingStatisticsTag tag, int gotLv)
      {
          // Marks the reward for one tag at one level as claimed by writing 1 under the tag's key
          // plus _Got_Lv_ and gotLv, e.g. TotalHeadshotKill_Got_Lv_3.
          switch (tag)
          {
              case FightingStatisticsTag.tMaxDeadOneRound:
                  PlayerPrefs.SetInt("MaxDeadOneRound_Got_Lv_" + gotLv.ToString(), 1);
                  break;

              case FightingStatisticsTag.tTotalTwoKill:
                  PlayerPrefs.SetInt("TotalTwoKill_Got_Lv_" + gotLv.ToString(), 1);
                  break;

              case FightingStatisticsTag.tTotalFourKill:
                  PlayerPrefs.SetInt("TotalFourKill_Got_Lv_" + gotLv.ToString(), 1);
                  break;

              case FightingStatisticsTag.tTotalSixKill:
                  PlayerPrefs.SetInt("TotalSixKill_Got_Lv_" + gotLv.ToString(), 1);
                  break;

              case FightingStatisticsTag.tTotalEightKill:
                  PlayerPrefs.SetInt("TotalEightKill_Got_Lv_" + gotLv.ToString(), 1);
                  break;

              case FightingStatisticsTag.tTotalGoldLikeKill:
                  PlayerPrefs.SetInt("TotalGoldLikeKill_Got_Lv_" + gotLv.ToString(), 1);
                  break;

              case FightingStatisticsTag.tTotalHeadshotKill:
                  PlayerPrefs.SetInt("TotalHeadshotKill_Got_Lv_" + gotLv.ToString(), 1);
                  break;

              case FightingStatisticsTag.tTotalKillInLocalWifiMultiplayer:
                  PlayerPrefs.SetInt("LocalMultiplayerKill_Got_Lv_" + gotLv.ToString(), 1);
                  break;

              case FightingStatisticsTag.tTotalKillInWorldwideMultiplayer:
                  PlayerPrefs.SetInt("WorldwideMultiplayerKill_Got_Lv_" + gotLv.ToString(), 1);
                  break;

              case FightingStatisticsTag.tTotalStrongholdModeVictory:
                  PlayerPrefs.SetInt("TotalStrongholdModeVictory_Got_Lv_" + gotLv.ToString(), 1);
                  break;

              case FightingStatisticsTag.tLevelUp:
                  PlayerPrefs.SetInt("CharacterLevel_Got_Lv_" + gotLv.ToString(), 1);
                  break;

              case FightingStatisticsTag.tTotalKillingCompetitionModeVictory:
                  PlayerPrefs.SetInt("TotalKillingCompetitionModeVictory_Got_Lv_" + gotLv.ToString(), 1);
                  break;

              default: break;
          }
      }

      public static bool HasEverGotFightingStatisticsReward(FightingStatisticsTag tag, int gotLv)
      {
          // Any non-zero stored value counts as claimed; missing keys read 0, so an unclaimed
          // level returns false, as does an unknown tag.
          bool tResult = false;

          switch (tag)
          {
              case FightingStatisticsTag.tMaxDeadOneRound:
                  tResult = !PlayerPrefs.GetInt("MaxDeadOneRound_Got_Lv_" + gotLv.ToString(), 0).Equals(0);
                  break;

              case FightingStatisticsTag.tTotalTwoKill:
                  tResult = !PlayerPrefs.GetInt("TotalTwoKill_Got_Lv_" + gotLv.ToString(), 0).Equals(0);
                  break;

              case FightingStatisticsTag.tTotalFourKill:
                  tResult = !PlayerPrefs.GetInt("TotalFourKill_Got_Lv_" + gotLv.ToString(), 0).Equals(0);
                  break;

              case FightingStatisticsTag.tTotalSixKill:
                  tResult = !PlayerPrefs.GetInt("TotalSixKill_Got_Lv_" + gotLv.ToString(), 0).Equals(0);
                  break;

              case FightingStatisticsTag.tTotalEightKill:
                  tResult = !PlayerPrefs.GetInt("TotalEightKill_Got_Lv_" + gotLv.ToString(), 0).Equals(0);
                  break;

              case FightingStatisticsTag.tTotalGoldLikeKill:
                  tResult = !PlayerPrefs.GetInt("TotalGoldLikeKill_Got_Lv_" + gotLv.ToString(), 0).Equals(0);
                  break;

              case FightingStatisticsTag.tTotalHeadshotKill:
                  tResult = !PlayerPrefs.GetInt("TotalHeadshotKill_Got_Lv_" + gotLv.ToString(), 0).Equals(0);
                  break;

              case FightingStatisticsTag.tTotalKillInLocalWifiMultiplayer:
                  tResult = !PlayerPrefs.GetInt("LocalMultiplayerKill_Got_Lv_" + gotLv.ToString(), 0).Equals(0);
                  break;

              case FightingStatisticsTag.tTotalKillInWorldwideMultiplayer:
                  tResult = !PlayerPrefs.GetInt("WorldwideMultiplayerKill_Got_Lv_" + gotLv.ToString(), 0).Equals(0);
                  break;

              case FightingStatisticsTag.tTotalStrongholdModeVictory:
                  tResult = !PlayerPrefs.GetInt("TotalStrongholdModeVictory_Got_Lv_" + gotLv.ToString(), 0).Equals(0);
                  break;

              case FightingStatisticsTag.tLevelUp:
                  // For tLevelUp the flag key is CharacterLevel_Got_Lv_N, separate from the
                  // CharacterLevel value itself.
                  tResult = !PlayerPrefs.GetInt("CharacterLevel_Got_Lv_" + gotLv.ToString(), 0).Equals(0);
                  break;

              case FightingStatisticsTag.tTotalKillingCompetitionModeVictory:
                  tResult = !PlayerPrefs.GetInt("TotalKillingCompetitionModeVictory_Got_Lv_" + gotLv.ToString(), 0).Equals(0);
                  break;

              default: break;
          }

          return tResult;
      }

      public static MsgType GetChatMessageSendType()
      {
          // Casts the stored int without checking it; a fresh install reads AllPlayers.
          return (MsgType)(PlayerPrefs.GetInt("ChatMessageSendType", (int)MsgType.AllPlayers));
      }
      public static void SwitchChatMessageSendType()
      {
          // Toggles between AllPlayers and TeamOnly; any stored value other than AllPlayers,
          // including 3, switches to AllPlayers.
          if (PlayerPrefs.GetInt("ChatMessageSendType", (int)MsgType.AllPlayers) == (int)MsgType.AllPlayers)
          {
              PlayerPrefs.SetInt("ChatMessageSendType", (int)MsgType.TeamOnly);
          }
          else
          {
              PlayerPrefs.SetInt("ChatMessageSendType", (int)MsgType.AllPlayers);
          }
      }

      public static bool IsSystemMessageInChatClosed()
      {
          // True only for a stored 0; the default 1 reads as not closed.
          return PlayerPrefs.GetInt("IsCloseSystemMessageInChat", 1).Equals(0);
      }
      public static void SwitchSystemMessageInChat()
      {
          // Turns 1 into 0; any other stored value, 0 included, becomes 1.
          if (PlayerPrefs.GetInt("IsCloseSystemMessageInChat", 1) == 1)
          {
              PlayerPrefs.SetInt("IsCloseSystemMessageInChat", 0);
          }
          else
          {
              PlayerPrefs.SetInt("IsCloseSystemMessageInChat", 1);
          }
      }

      public static MsgType GetChatMessageReceiveType()
      {
          // Read and cast the same way as the send type, from its own key.
          return (MsgType)(PlayerPrefs.GetInt("ChatMessageReceiveType", (int)MsgType.AllPlayers));
      }
      public static void SwitchChatMessageReceiveType()
      {
          // Same toggle rule as the send type.
          if (PlayerPrefs.GetInt("ChatMessageReceiveType", (int)MsgType.AllPlayers) == (int)MsgType.AllPlayers)
          {
              PlayerPrefs.SetInt("ChatMessageReceiveType", (int)MsgType.TeamOnly);
          }
          else
          {
              PlayerPrefs.SetInt("ChatMessageReceiveType", (int)MsgType.AllPlayers);
          }
      }

      public static void SetMyNickName(string name)
      {
          // Truncates to 16 characters first and then removes every underscore, so the stored name
          // can be shorter than 16; e.g. Player_One_Twenty_X becomes Player_One_Twent and then
          // PlayerOneTwent.
          if (name.Length > 16)
          {
              name = name.Remove(16);
          }

          // Splitting on '_' and joining the pieces removes the underscores; a name without any
          // underscore splits into one piece, the name itself.
          string[] tList = name.Split('_');
          if (tList.Length > 0)
          {
              name = string.Empty;

              for (int i = 0; i < tList.Length; i = i + 1)
              {
                  name += tList[i];
              }
          }

          PlayerPrefs.SetString("LocalMultiplayerNickName", name);
      }
      public static string GetMyNickName()
      {
          // New Player until a nickname has been stored.
          return PlayerPrefs.GetString("LocalMultiplayerNickName", "New Player");
      }

      public static void SetMyRoomName(string name)
      {
          // Cut to the first 27 characters; unlike the nickname, underscores are kept.
          if (name.Length > 27)
          {
              name = name.Remove(27);
          }

          PlayerPrefs.SetString("MultiplayerRoomName", name);
      }
      public static string GetMyRoomName()
      {
          return PlayerPrefs.GetString("MultiplayerRoomName", string.Empty);
      }

      public static int GetMyRoomNumberSetting()
      {
          // Default 8 until a setting is stored.
          return PlayerPrefs.GetInt("MultiplayerRoomNumberSetting", 8);
      }
      public static void SetMyRoomNumberSetting(int num)
      {
          // Clamped to 2..12 before storing; e.g. 20 stores 12 and 0 stores 2.
          if (num > 12)
          {
              num = 12;
          }
          if (num < 2)
          {
              num = 2;
          }

          PlayerPrefs.SetInt("MultiplayerRoomNumberSetting", num);
      }

      public static string GetStrVersion()
      {
          // Used as the suffix for the per-version login, rating and recommend keys.
          return PlayerPrefs.GetString("CurrentVersion", UserDataController.CNR_CUR_VERSION);
      }

      public static int GetCharacterLevel()
      {
          // Default 1; the slot limit, the auto-unlocks and the tLevelUp statistic all read this
          // key.
          return PlayerPrefs.GetInt("CharacterLevel", 1);
      }
      public static void SetCharacterLevel(int level)
      {
          // Same key as the tLevelUp statistic, so either setter changes the level.
          PlayerPrefs.SetInt("CharacterLevel", level);
      }

      public static int GetCharacterExp()
      {
          return PlayerPrefs.GetInt("CharacterExp", 0);
      }
      public static void SetCharacterExp(int exp)
      {
          PlayerPrefs.SetInt("CharacterExp", exp);
      }
      public static void AddCharacterExp(int expAdd)
      {
          // Read-modify-write with no level-up step; changing the level is left to
          // SetCharacterLevel.
          PlayerPrefs.SetInt("CharacterExp", UserDataController.GetCharacterExp() + expAdd);
      }

      public static int GetCoins()
      {
          return PlayerPrefs.GetInt("GameCoins", 0);
      }
      public static void SetCoins(int coins)
      {
          PlayerPrefs.SetInt("GameCoins", coins);
      }
      public static void AddCoins(int coinsAdd)
      {
          // Read-modify-write of GameCoins; RecevieOneGift credits coin gifts through here.
          PlayerPrefs.SetInt("GameCoins", UserDataController.GetCoins() + coinsAdd);
      }
      public static void SubCoins(int coinsSub)
      {
          // The result is stored as computed, with no lower bound; e.g. subtracting 50 from 30
          // stores −20.
          PlayerPrefs.SetInt("GameCoins", UserDataController.GetCoins() - coinsSub);
      }

      public static int GetGems()
      {
          // Compares the balance with the baseline that AddGems writes: when GameGems is 2100 or
          // more above GameGemsOldForDefendHack, the balance is set to 0 before it is returned.
          // Example: baseline 500 with balance 2600 reads 0, while balance 2599 reads 2599.
          if (PlayerPrefs.GetInt("GameGems", 0) - PlayerPrefs.GetInt("GameGemsOldForDefendHack", 0) >= 2100)
          {
              PlayerPrefs.SetInt("GameGems", 0);
          }

          return PlayerPrefs.GetInt("GameGems", 0);
      }
      public static void SetGems(int gems)
      {
          // Writes the balance only and leaves the baseline unchanged, so a value set 2100 or more
          // above the baseline is zeroed by the next GetGems.
          PlayerPrefs.SetInt("GameGems", gems);
      }
      public static void AddGems(int gemsAdd)
      {
          // Rejects, writing nothing, any addition that would leave the balance 2100 or more above
          // the baseline. Otherwise both keys get the new balance, so the difference is back to 0
          // after each accepted add. Example: baseline and balance 600, adding 1500 gives a
          // difference of 1500 and is stored; adding 2100 gives 2100 and is dropped.
          int tOld = PlayerPrefs.GetInt("GameGemsOldForDefendHack", 0);
          int tNew = PlayerPrefs.GetInt("GameGems", 0) + gemsAdd;

          if (tNew - tOld >= 2100)
          {
              return;
          }

          PlayerPrefs.SetInt("GameGemsOldForDefendHack", tNew);
          PlayerPrefs.SetInt("GameGems", tNew);
      }
      public static void SubGems(int gemsSub)
      {
          // Goes through GetGems, so a balance already over the threshold is zeroed before the
          // subtraction. Only GameGems is written, so the difference to the baseline becomes
          // negative; e.g. 600 and 600 minus 90 leaves a balance of 510 and a difference of −90.
          PlayerPrefs.SetInt("GameGems", UserDataController.GetGems() - gemsSub);
      }

      public static string GetRandomTips()
      {
          // The upper bound of integer Range is exclusive, so tValue is 1 to 19, each with its own
          // case.
          int tValue = UnityEngine.Random.Range(1, 20);
          string tResult = string.Empty;

          switch (tValue)
          {
              case 1:
                  tResult = "If you get message \"Room Name Already Exist\"\nIt means you should change the room name you want to create.";
                  break;

              case 2:
                  tResult = "Press the ammo button in game to add ammo.\nBut it cost some coins!";
                  break;

              case 3:
                  tResult = "Upgrade your weapons in the store.";
                  break;

              case 4:
                  tResult = "Share your score by Facebook & Twitter.\nInvite your friends to fighting together!";
                  break;

              case 5:
                  tResult = "Killing reward: get 1 coin per killing in singleplayer mode.";
                  break;

              case 6:
                  tResult = "Killing reward: get 2 coin per killing in local multiplayer mode.";
                  break;

              case 7:
                  tResult = "Killing reward: get 3 coin per killing in worldwide multiplayer mode.";
                  break;

              case 8:
                  tResult = "Tap nick name input frame to change your nick name.";
                  break;

              case 9:
                  tResult = "Tap weapon logo in game to change your weapon.";
                  break;

              case 10:
                  tResult = "Set rotation sensitivity in pause panel.";
                  break;

              case 11:
                  tResult = "In worldwide mode, select region nearby to keep low network latency.";
                  break;

              case 12:
                  tResult = "Holding all strongholds until you win!";
                  break;

              case 13:
                  tResult = "Set chat options in pause panel.";
                  break;

              case 14:
                  tResult = "Equip weapons and skins in profile scene.";
                  break;

              case 15:
                  tResult = "UZI and MP5K has faster fire rate.";
                  break;

              case 16:
                  tResult = "Enjoy yourself!";
                  break;

              case 17:
                  tResult = "Enjoy yourself!";
                  break;

              case 18:
                  tResult = "Win paid items from slots!";
                  break;

              case 19:
                  tResult = "Equip armor you need!";
                  break;

              default:
                  tResult = "Enjoy yourself!";
                  break;
          }

          return tResult;
      }

      public static void SetGameQuality(int qualityLevel)
      {
          PlayerPrefs.SetInt("GameQualityLevel", qualityLevel);
      }
      public static int GetGameQuality()
      {
          // Default 3 applies only until InitGameQuality has run, since that call stores 1.
          return PlayerPrefs.GetInt("GameQualityLevel", 3);
      }
      public static void InitGameQuality()
      {
          // Writes quality 1 on the first call and sets its own flag, so later calls leave any
          // user choice from SetGameQuality in place.
          if (PlayerPrefs.GetInt("GameQualityLevelFirstSet", 0) == 0)
          {
              PlayerPrefs.SetInt("GameQualityLevel", 1);
              PlayerPrefs.SetInt("GameQualityLevelFirstSet", 1);
          }
      }

      public static bool IsSoundEffectEnabled()
      {
          // Sound effects are on until the setting is switched.
          return PlayerPrefs.GetInt("IsSoundEffectEnabled", 1).Equals(1);
      }
      public static void SwitchSoundEffectSetting()
      {
          // Turns 1 into 0; any other stored value becomes 1.
          if (PlayerPrefs.GetInt("IsSoundEffectEnabled", 1) == 1)
          {
              PlayerPrefs.SetInt("IsSoundEffectEnabled", 0);
          }
          else
          {
              PlayerPrefs.SetInt("IsSoundEffectEnabled", 1);
          }
      }

}
