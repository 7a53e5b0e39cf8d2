/*
 * Keeps one reachable HUD component that shows the player's current weapon icon and ammo text, and
 * tracks whether the current weapon is out of ammunition. Start finds the ammo label and the
 * weapon-switch sprite by object name. It then picks the starting weapon from the first equipped
 * weapon or, on the two FreeRun7 levels, from a saved preference. receiveBullets and
 * receiveGunName later update the label, noClips, curWeapon and the sprite from string input.
 * curWeapon holds display names, which do not always match the sprite names.
 */
using System;
using UnityEngine;

public class NGUI : MonoBehaviour
{
    /// <summary>
    /// Points at the most recently awoken instance. It is set in Awake and cleared in OnDestroy, so
    /// other code reads null once that instance is gone.
    /// </summary>
    public static NGUI mInstance;

    /// <summary>
    /// Ammo text object found by name in Start. It stays null if no object named Bullets exists,
    /// and receiveBullets then skips the label update.
    /// </summary>
    GameObject goBullets;

    private UISprite gunSprite;

    /// <summary>
    /// Display name of the held weapon, which can differ from its sprite name: STW-25 uses the M79
    /// sprite and Blaser R93 uses the AWP sprite.
    /// </summary>
    public string curWeapon = "Deagle";

    /// <summary>
    /// True when the last ammo count parsed by receiveBullets was zero or less.
    /// </summary>
    public bool noClips = false;

    private void Awake()
    {
        mInstance = this;
    }

    void OnDestroy()
    {
        // Only the registered instance clears the static field, so destroying an instance that a
        // later Awake replaced leaves the newer reference in place.
        if (mInstance == this)
        {
            mInstance = null;
        }
    }

	void Start () {
        if (GameObject.Find("Bullets") != null)
        {
            goBullets = GameObject.Find("Bullets");
        }
        if (GameObject.Find("SwitchButtonBackground") != null)
        {
            gunSprite = GameObject.Find("SwitchButtonBackground").GetComponent<UISprite>();
            // The sprite starts as Deagle to match the default curWeapon, before the
            // equipped-weapon lookup below may override both.
            gunSprite.spriteName = "Deagle";
        }

        // On the FreeRun7 levels the weapon comes from a saved flag instead of the equipped list.
        if (Application.loadedLevelName != "FreeRun7" && Application.loadedLevelName != "FreeRun7_1")
        {
            // Only the first equipped name is used. An empty list, or a name not listed in the
            // switch, leaves the Deagle defaults.
            string[] names = GrowthManagerKit.GetCurEquippedWeaponNameList();
            if (names.Length > 0)
            {
                // Maps equipped item names to sprite and display names, and most of them are
                // identical. The exceptions: DesertEagle becomes Deagle, M4 becomes STW-25 with
                // the M79 sprite, AK47 becomes MP5KA4, and AWP becomes Blaser R93 with the AWP
                // sprite. These display names are the keys receiveGunName expects.
                switch (names[0])
                {
                    case "DesertEagle":
                        gunSprite.spriteName = "Deagle";
                        curWeapon = "Deagle";
                        break;
                    case "M67":
                        gunSprite.spriteName = "M67";
                        curWeapon = "M67";
                        break;
                    case "M4":
                        gunSprite.spriteName = "M79";
                        curWeapon = "STW-25";
                        break;
                    case "M87T":
                        gunSprite.spriteName = "M87T";
                        curWeapon = "M87T";
                        break;
                    case "AK47":
                        gunSprite.spriteName = "MP5KA4";
                        curWeapon = "MP5KA4";
                        break;
                    case "RPG":
                        gunSprite.spriteName = "RPG";
                        curWeapon = "RPG";
                        break;
                    case "BallisticKnife":
                        gunSprite.spriteName = "BallisticKnife";
                        curWeapon = "BallisticKnife";
                        break;
                    case "AWP":
                        gunSprite.spriteName = "AWP";
                        curWeapon = "Blaser R93";
                        break;
                    case "G36K":
                        gunSprite.spriteName = "G36K";
                        curWeapon = "G36K";
                        break;
                    case "GLOCK21":
                        gunSprite.spriteName = "GLOCK21";
                        curWeapon = "GLOCK21";
                        break;
                    case "MP5KA5":
                        gunSprite.spriteName = "MP5KA5";
                        curWeapon = "MP5KA5";
                        break;
                    case "UZI":
                        gunSprite.spriteName = "UZI";
                        curWeapon = "UZI";
                        break;
                    case "MilkBomb":
                        gunSprite.spriteName = "MilkBomb";
                        curWeapon = "MilkBomb";
                        break;
                    case "M249":
                        gunSprite.spriteName = "M249";
                        curWeapon = "M249";
                        break;
                    case "CandyRifle":
                        gunSprite.spriteName = "CandyRifle";
                        curWeapon = "CandyRifle";
                        break;
                    case "ChristmasSniper":
                        gunSprite.spriteName = "ChristmasSniper";
                        curWeapon = "ChristmasSniper";
                        break;
                    case "GingerbreadBomb":
                        gunSprite.spriteName = "GingerbreadBomb";
                        curWeapon = "GingerbreadBomb";
                        break;
                    case "GingerbreadKnife":
                        gunSprite.spriteName = "GingerbreadKnife";
                        curWeapon = "GingerbreadKnife";
                        break;
                    case "SantaGun":
                        gunSprite.spriteName = "SantaGun";
                        curWeapon = "SantaGun";
                        break;
                    case "AUG":
                        gunSprite.spriteName = "AUG";
                        curWeapon = "AUG";
                        break;
                    case "M3":
                        gunSprite.spriteName = "M3";
                        curWeapon = "M3";
                        break;
                    case "M134":
                        gunSprite.spriteName = "M134";
                        curWeapon = "M134";
                        break;
                    case "G36K1":
                        gunSprite.spriteName = "G36K1";
                        curWeapon = "G36K1";
                        break;
                    case "RAZER":
                        gunSprite.spriteName = "RAZER";
                        curWeapon = "RAZER";
                        break;
                    case "FRF2":
                        gunSprite.spriteName = "FRF2";
                        curWeapon = "FRF2";
                        break;
                    case "M1Carbine":
                        gunSprite.spriteName = "M1Carbine";
                        curWeapon = "M1Carbine";
                        break;
                    case "MiniCannon":
                        gunSprite.spriteName = "MiniCannon";
                        curWeapon = "MiniCannon";
                        break;
                    case "TeslaP1":
                        gunSprite.spriteName = "TeslaP1";
                        curWeapon = "TeslaP1";
                        break;
                    case "Predator":
                        gunSprite.spriteName = "Predator";
                        curWeapon = "Predator";
                        break;
                    case "Blink":
                        gunSprite.spriteName = "Blink";
                        curWeapon = "Blink";
                        break;
                    case "Assault":
                        gunSprite.spriteName = "Assault";
                        curWeapon = "Assault";
                        break;
                }
            }
        } else {
            // A stored value of 1 or more selects the gingerbread knife. A missing key reads as 0
            // and falls back to the ballistic knife.
            if (PlayerPrefs.GetInt("GingerbreadKnife", 0) >= 1)
            {
                gunSprite.spriteName = "GingerbreadKnife";
                curWeapon = "GingerbreadKnife";
            }
            else
            {
                gunSprite.spriteName = "BallisticKnife";
                curWeapon = "BallisticKnife";
            }
        }
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Shows the ammo string on the label exactly as given, then sets noClips from its leading
    /// number. Three forms are handled: text containing a bar, the literal NA, and a plain integer.
    /// </summary>
    void receiveBullets(string strbullets)
    {
        if (goBullets != null)
        {
            goBullets.GetComponent<UILabel>().text = strbullets;
        }
        if (strbullets.Contains("|"))
        {
            // Only the text before the first space is parsed. For example, "12 | 60" gives 12, so
            // noClips becomes false, while "0 | 60" gives 0 and sets it true.
            string[] strsplits = strbullets.Split(' ');
            if (int.Parse(strsplits[0]) > 0)
            {
                noClips = false;
            }
            else
            {
                noClips = true;
            }
        }
        else if (strbullets == "NA")
        {
            // NA carries no count, so it never marks the weapon as empty.
            noClips = false;
        }
        else
        {
            // Plain counts are parsed whole: "30" clears noClips and "0" sets it.
            if (int.Parse(strbullets) > 0)
            {
                noClips = false;
            }
            else
            {
                noClips = true;
            }
        } 
    }

    /// <summary>
    /// Stores the given display name first, then picks the sprite for it. The keys are the
    /// curWeapon values set in Start, so STW-25 maps back to the M79 sprite and Blaser R93 to AWP.
    /// A name not listed still replaces curWeapon but leaves the sprite as it was.
    /// </summary>
    void receiveGunName(string strGunName)
    {
        curWeapon = strGunName;
        switch (strGunName)
        {
            case "Deagle":
                gunSprite.spriteName = "Deagle";
                break;
            case "M67":
                gunSprite.spriteName = "M67";
                break;
            case "STW-25":
                gunSprite.spriteName = "M79";
                break;
            case "M87T":
                gunSprite.spriteName = "M87T";
                break;
            case "MP5KA4":
                gunSprite.spriteName = "MP5KA4";
                break;
            case "RPG":
                gunSprite.spriteName = "RPG";
                break;
            case "BallisticKnife":
                gunSprite.spriteName = "BallisticKnife";
                break;
            case "Blaser R93":
                gunSprite.spriteName = "AWP";
                break;
            case "G36K":
                gunSprite.spriteName = "G36K";
                break;
            case "GLOCK21":
                gunSprite.spriteName = "GLOCK21";
                break;
            case "MP5KA5":
                gunSprite.spriteName = "MP5KA5";
                break;
            case "UZI":
                gunSprite.spriteName = "UZI";
                break;
            case "MilkBomb":
                gunSprite.spriteName = "MilkBomb";
                break;
            case "M249":
                gunSprite.spriteName = "M249";
                break;
            case "CandyRifle":
                gunSprite.spriteName = "CandyRifle";
                break;
            case "ChristmasSniper":
                gunSprite.spriteName = "ChristmasSniper";
                break;
            case "GingerbreadBomb":
                gunSprite.spriteName = "GingerbreadBomb";
                break;
            case "GingerbreadKnife":
                gunSprite.spriteName = "GingerbreadKnife";
                break;
            case "SantaGun":
                gunSprite.spriteName = "SantaGun";
                break;
            case "AUG":
                gunSprite.spriteName = "AUG";
                break;
            case "M3":
                gunSprite.spriteName = "M3";
                break;
            case "M134":
                gunSprite.spriteName = "M134";
                break;
            case "G36K1":
                gunSprite.spriteName = "G36K1";
                break;
            case "RAZER":
                gunSprite.spriteName = "RAZER";
                break;
            case "FRF2":
                gunSprite.spriteName = "FRF2";
                break;
            case "M1Carbine":
                gunSprite.spriteName = "M1Carbine";
                break;
            case "MiniCannon":
                gunSprite.spriteName = "MiniCannon";
                break;
            case "TeslaP1":
                gunSprite.spriteName = "TeslaP1";
                break;
            case "Predator":
                gunSprite.spriteName = "Predator";
                break;
            case "Blink":
                gunSprite.spriteName = "Blink";
                break;
            case "Assault":
                gunSprite.spriteName = "Assault";
                break;
            default:
            break;
        }
    }
}
