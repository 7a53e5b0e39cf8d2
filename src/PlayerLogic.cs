/*
 * Tracks the local player's health (blood), remaining lives, kill and death counts and current
 * weapon type, and drives death, respawn and kill rewards. Damage methods only lower blood, and
 * Update notices blood at or below zero, runs the death step once, and then hands off. Depending
 * on lives and mode, that hand-off is game over, a 5-second respawn coroutine, or the
 * single-player died panel. Online hits arrive as "name@damage" strings, are reduced by armor, and
 * report the kill back to the attacker, whose AddOneKill grants rewards and streak prompts. The
 * static mInstance is set in Awake and cleared in OnDestroy.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

/// <summary>
/// Update sets this every frame from NGUI.mInstance.curWeapon; most names match the enum, but
/// "STW-25" maps to STW_25 and "Blaser R93" maps to AWP.
/// </summary>
public enum WeaponType
{
	Deagle,
	M67,
	M87T,
	MP5KA4,
	RPG,
	STW_25,
	BallisticKnife,
	AWP,
	G36K,
	GLOCK21,
	MP5KA5,
	UZI,
	MilkBomb,
	M249,
	CandyRifle,
	ChristmasSniper,
	GingerbreadBomb,
	GingerbreadKnife,
	SantaGun,
	AUG,
	M3,
	M134,
	G36K1,
	RAZER,
	FRF2,
	M1Carbine,
	MiniCannon,
	TeslaP1,
	Predator,
	Blink,
	Assault,
}

/// <summary>
/// dead holds only while waitForGeneratePlayer waits to respawn; idle otherwise.
/// </summary>
public enum PlayerStatus
{
	idle,
	dead,
}

public class PlayerLogic : MonoBehaviour
{
	/// <summary>
	/// Assigned in Awake; OnDestroy clears it only if it still points at this object, so destroying
	/// an older instance does not null a newer one.
	/// </summary>
	public static PlayerLogic mInstance = null;
	public WeaponType mWeaponType = WeaponType.Deagle;
	
	/// <summary>
	/// Lives left: each death decrements it, and the game ends when it drops below 0. Starting from
	/// 10, deaths 1 to 10 respawn and the 11th calls GameOverEvent.
	/// </summary>
	public int PeopleNum = 10; 
	/// <summary>
	/// Health, refilled to 100; hits can push it negative until Update clamps it to 0 on death.
	/// </summary>
	public int blood = 100;
	/// <summary>
	/// Wall-clock time of the latest death, read by countdown to show the respawn seconds.
	/// </summary>
	public DateTime lastDateTime;
	public int killedNum = 0;
	/// <summary>
	/// Deaths this round; OnDestroy keeps the larger of this and the stored per-round maximum.
	/// </summary>
	public int deadNum=0;
	
	public Transform playerBot;
	private Vector3 playerPositon;
	private GameObject goSeconds;
	
	public bool bDied = false;	
	public GameObject goDied;
	public PlayerStatus mStatus = PlayerStatus.idle;
	
	private AudioSource audioEnemyDie;
	private AudioSource audioBulletHit;
	
	public Vector3 mFirePointPos = Vector3.zero;

    private AudioSource twoKill;
    private AudioSource fourKill;
    private AudioSource sixKill;
    private AudioSource eightKill;
    private AudioSource tenKill;
    private AudioSource headShotKill;
    /// <summary>
    /// Kills since the last death, driving the streak prompts in AddOneKill; reset to 0 when this
    /// player dies.
    /// </summary>
    int killNumNoDie = 0;
	
	/// <summary>
	/// Armor-derived values recomputed on every online hit: headRate is a chance to block a
	/// headshot, bodyRate the fraction of body damage removed.
	/// </summary>
	float headRate;
	float bodyRate;
	GameObject UIGameSceneDirectorForArmAndBlood;
	
	/// <summary>
	/// Seconds of headshot immunity left after armor blocks a headshot; Update counts it down.
	/// </summary>
	private float ignoreHeadshotTimeCache = 0;
	
	/// <summary>
	/// Public hazard flags and timers; the timers accumulate frame time while the flag is set.
	/// </summary>
	public bool PlayerInFire = false;
	public float InFireTime = 0;
	public bool PlayerInTieding = false;
	public float InTiedingTime = 0;
	
	/// <summary>
	/// May step slightly below zero, which still reads as expired. For example, 0.5 with 0.016 s
	/// frames ends at -0.012 after 32 frames.
	/// </summary>
	public void IgnoreHeadshotTimeCacheChk(float deltaTime)
    {
		if(ignoreHeadshotTimeCache > 0)
		{
			ignoreHeadshotTimeCache -= deltaTime;
		}
	}
	
	public void GetMyFirePointPosOnline(Vector3 pos)
	{
		mFirePointPos = pos;
	}
	
	/// <summary>
	/// Resets counters and caches scene objects by name. Each named object must exist in the scene
	/// or the member access that follows fails.
	/// </summary>
	void Awake()
	{
		mInstance = this;
		PeopleNum = 10;
		blood = 100;
		killedNum = 0;
		killNumNoDie = 0;
		goSeconds = GameObject.Find("Seconds");
        bDied = false;
		goSeconds.GetComponent<UILabel>().text = string.Empty;
		
		lastDateTime = System.DateTime.Now;
		
		audioEnemyDie = GameObject.Find("EnemyDieAudio").GetComponent<AudioSource>();
		audioBulletHit = GameObject.Find("BulletHitAudio").GetComponent<AudioSource>();
		
        headShotKill = GameObject.Find("headshotKill").GetComponent<AudioSource>();
		
		goDied = GameObject.Find("IsDied");
		// Hides the died indicator at start, since bDied was just set to false.
		goDied.renderer.enabled = bDied;
		mStatus = PlayerStatus.idle;
		
		mFirePointPos = Vector3.zero;
	}
	
	void OnDestroy () 
	{
		// Keeps the highest per-round death count seen across rounds.
		int tMaxDead = GrowthManagerKit.GetFightingStatisticsValue(FightingStatisticsTag.tMaxDeadOneRound);
		
		GrowthManagerKit.SetFightingStatisticsValue(FightingStatisticsTag.tMaxDeadOneRound, System.Math.Max(tMaxDead, deadNum));
		
        if(mInstance == this)
        {
            mInstance= null;
        }
	}
	
	/// <summary>
	/// Integer Random.Range excludes the upper bound, so spawnIndex is 1 to 4.
	/// </summary>
	public Vector3 GetSpawnPlayerPosition()
	{
		Vector3 tSpawnPos = Vector3.zero;
		int spawnIndex = UnityEngine.Random.Range(1,5);
		switch(spawnIndex)
		{
			case 1:
				tSpawnPos = GameObject.Find("SpawnList/Position1").transform.position;
				break;
			case 2:
			    tSpawnPos = GameObject.Find("SpawnList/Position2").transform.position;
				break;
			case 3:
			    tSpawnPos = GameObject.Find("SpawnList/Position3").transform.position;
				break;
			case 4:
			    tSpawnPos = GameObject.Find("SpawnList/Position4").transform.position;
				break;
			default:
			    tSpawnPos = GameObject.Find("SpawnList/Position1").transform.position;
				break;
		}
		
		return tSpawnPos;
	}
	
	// Use this for initialization
	void Start () 
	{
		// Places the player before anything else. The FreeRun7 scenes then pick a knife based on a
		// saved flag, though Update reassigns mWeaponType from the selected weapon name every
		// frame.
		RandomPosition();
		if(Application.loadedLevelName == "FreeRun7" || Application.loadedLevelName == "FreeRun7_1")
		{
			if(PlayerPrefs.GetInt("GingerbreadKnife", 0) >= 1)
			{
				mWeaponType = WeaponType.GingerbreadKnife;
			}
			else
			{
				mWeaponType = WeaponType.BallisticKnife;
			}
		}
		
        UIGameSceneDirectorForArmAndBlood = GameObject.Find("UIGameSceneDirector");
		// Sound effects are muted by moving the AudioListenerControl child 10000 units away;
		// OnSoundSetting moves it back to (0, 2, 0).
		if(PlayerPrefs.GetInt("IsSoundEffectEnabled", 1) == 0)
		{
			transform.Find("AudioListenerControl").localPosition = new Vector3(0, 10000, 0);
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		IgnoreHeadshotTimeCacheChk(Time.deltaTime);
		
		// In LocalOnline, lives are refilled every frame, so that mode never reaches game over.
		if(Game.mInstance != null && Game.mInstance.gameMode == Game.Mode.LocalOnline)
		{
			PeopleNum = 10;
		}
		
		// The bDied guard makes this death step run once per death; waitForGeneratePlayer clears
		// it on respawn.
		if(!bDied && blood <= 0)
		{
			playPlayerDieAudio();
            blood = 0;
			bDied = true;
			goDied.renderer.enabled = bDied;
			// Disabling the CharacterController stops movement while dead.
			gameObject.GetComponent<CharacterController>().enabled = false;
			PeopleNum--;
			deadNum++;
            killNumNoDie = 0;
			// The game-over branch returns before lastDateTime is set, so no countdown starts.
			if(mInstance.PeopleNum < 0)
			{
				mInstance.PeopleNum = 0;
				UIMenuDirectorExt.mInstance.GameOverEvent();
				return;
			}
			else if(Game.mInstance != null)
			{
				// With a Game instance, the player respawns after 5 seconds; without one, the
				// single-game director shows the died panel instead.
				StartCoroutine(waitForGeneratePlayer(5));
			}
			else
			{
                Debug.Log("showdie");
				UISingleGameSceneDirector.mInstance.ShowDiedPanel();
			}
			// Records the moment of death, which countdown measures against.
			lastDateTime = System.DateTime.Now;
		}
		
		if(Game.mInstance != null)
		{
	        if(Game.mInstance.gameMode == Game.Mode.LocalOnline && bDied)
			{
				// The on-screen countdown runs only in LocalOnline and only while dead.
				countdown();
			}
		}
		
		switch(NGUI.mInstance.curWeapon)
		{
		   case "Deagle":
				mWeaponType = WeaponType.Deagle;
				break;
		   case "M67":
				mWeaponType = WeaponType.M67;
				break;
		   case "M87T":
				mWeaponType = WeaponType.M87T;
				break;
		   case "MP5KA4":
				mWeaponType = WeaponType.MP5KA4;
				break;
		   case "RPG":
				mWeaponType = WeaponType.RPG;
				break;
		   case "STW-25":
				mWeaponType = WeaponType.STW_25;
				break;
		   case "BallisticKnife":
				mWeaponType = WeaponType.BallisticKnife;
				break;
		   case "Blaser R93":
				mWeaponType = WeaponType.AWP;
				break;
		   case "G36K":
				mWeaponType = WeaponType.G36K;
				break;
		   case "GLOCK21":
				mWeaponType = WeaponType.GLOCK21;
				break;
		   case "MP5KA5":
				mWeaponType = WeaponType.MP5KA5;
				break;
		   case "UZI":
				mWeaponType = WeaponType.UZI;
				break;
			case "MilkBomb":
				mWeaponType = WeaponType.MilkBomb;
				break;
			case "M249":
				mWeaponType = WeaponType.M249;
				break;
			case "CandyRifle":
				mWeaponType = WeaponType.CandyRifle;
				break;
			case "ChristmasSniper":
				mWeaponType = WeaponType.ChristmasSniper;
				break;
			case "GingerbreadBomb":
				mWeaponType = WeaponType.GingerbreadBomb;
				break;
			case "GingerbreadKnife":
				mWeaponType = WeaponType.GingerbreadKnife;
				break;
			case "SantaGun":
				mWeaponType = WeaponType.SantaGun;
				break;
			case "AUG":
				mWeaponType = WeaponType.AUG;
				break;
			case "M3":
				mWeaponType = WeaponType.M3;
				break;
			case "M134":
				mWeaponType = WeaponType.M134;
				break;
			case "G36K1":
				mWeaponType = WeaponType.G36K1;
				break;
			case "RAZER":
				mWeaponType = WeaponType.RAZER;
				break;
			case "FRF2":
				mWeaponType = WeaponType.FRF2;
				break;
			case "M1Carbine":
				mWeaponType = WeaponType.M1Carbine;
				break;
			case "MiniCannon":
				mWeaponType = WeaponType.MiniCannon;
				break;
			case "TeslaP1":
				mWeaponType = WeaponType.TeslaP1;
				break;
			case "Predator":
				mWeaponType = WeaponType.Predator;
				break;
			case "Blink":
				mWeaponType = WeaponType.Blink;
				break;
			case "Assault":
				mWeaponType = WeaponType.Assault;
				break;
		   // Any unrecognised weapon name falls back to Deagle.
		   default:
				mWeaponType = WeaponType.Deagle;
				break;
		}
		// Applies fire damage after the death check, so a fatal burn is handled on the next frame.
		PlayerDamageWhenInFire();
	}
	
	/// <summary>
	/// Counts down 5 to 1 from the death time. TimeSpan.Seconds is the seconds component, so 1.7 s
	/// elapsed gives 1 and the label shows "4". At 5 s or more the label is cleared.
	/// </summary>
	public void countdown()
	{
		DateTime now = System.DateTime.Now;
		
		TimeSpan tsLastTime = new System.TimeSpan(lastDateTime.Ticks);
		TimeSpan tsNow = new System.TimeSpan(now.Ticks);
		TimeSpan elapsed = tsNow.Subtract(tsLastTime).Duration();

		if(elapsed.Seconds >= 5)
		{
			goSeconds.GetComponent<UILabel>().text = string.Empty;
		}
		else if(elapsed.Seconds == 0)
		{
			goSeconds.GetComponent<UILabel>().text = "5";
		}
		else if(elapsed.Seconds == 1)
		{
			goSeconds.GetComponent<UILabel>().text = "4";
		}
		else if(elapsed.Seconds == 2)
		{
			goSeconds.GetComponent<UILabel>().text = "3";
		}
		else if(elapsed.Seconds == 3)
		{
			goSeconds.GetComponent<UILabel>().text = "2";
		}
		else if(elapsed.Seconds == 4)
		{
			goSeconds.GetComponent<UILabel>().text = "1";
		}
	}
	
	public void playPlayerDieAudio()
	{
		audioEnemyDie.Play();
	}

	public void playBulletHitAudio()
	{
		audioBulletHit.Play();
	}
	
	/// <summary>
	/// Marks the player dead, waits, repositions, then restores control, full health and the hidden
	/// died indicator. Outside LocalOnline it picks Spawn_1 to Spawn_5 and keeps the current
	/// position if that object is missing.
	/// </summary>
	IEnumerator waitForGeneratePlayer(int seconds)
	{
		mStatus = PlayerStatus.dead;
		yield return new WaitForSeconds(seconds);
		
		if(Game.mInstance != null && Game.mInstance.gameMode == Game.Mode.LocalOnline)
		{
			RandomPosition();
		}
		else
		{
			int spawnIndex = UnityEngine.Random.Range (1,6);
			if(GameObject.Find ("Spawn_" + spawnIndex)!=null)
			{
	            transform.position = GameObject.Find ("Spawn_" + spawnIndex).transform.position;
			}
		}
		mStatus = PlayerStatus.idle;
		gameObject.GetComponent<CharacterController>().enabled = true;
        blood = 100;
		bDied = false;
		goDied.renderer.enabled = bDied;
		goSeconds.GetComponent<UILabel>().text = string.Empty;
	}
    
	/// <summary>
	/// LocalOnline picks Spawn_1_n for Cop or Spawn_2_n for any other team, with n from 1 to 4, and
	/// has no null check, so those objects must exist. Team mode picks Spawn_1 or Spawn_2; other
	/// modes pick Spawn_1 to Spawn_5. Missing objects leave the position unchanged in those two
	/// modes.
	/// </summary>
	public void RandomPosition()
	{
		int spawnIndex;
		if(Game.mInstance != null && Game.mInstance.gameMode == Game.Mode.LocalOnline)
		{
			spawnIndex = UnityEngine.Random.Range (1,5);
			if(CNRMultiplayerManager.mInstance.myPlayerInfo.mTeam == TeamType.Cop)
			{
				transform.position = GameObject.Find("Spawn_1_" + spawnIndex).transform.position;
			}
			else
			{
				transform.position = GameObject.Find("Spawn_2_" + spawnIndex).transform.position;
			}
		}
		else if(Game.mInstance != null && Game.mInstance.gameMode == Game.Mode.Team)
		{
			spawnIndex = UnityEngine.Random.Range (1,3);
			if(GameObject.Find ("Spawn_" + spawnIndex)!=null)
			{
	            transform.position = GameObject.Find ("Spawn_" + spawnIndex).transform.position;
			}
		}
		else
		{
			spawnIndex = UnityEngine.Random.Range (1,6);
			if(GameObject.Find ("Spawn_" + spawnIndex)!=null)
			{
	            transform.position = GameObject.Find ("Spawn_" + spawnIndex).transform.position;
			}
		}
	}
    
    /// <summary>
    /// Against SingleEnemyManager enemies, damage is scaled by 0.1 and a difficulty weight, then
    /// truncated. For example, damage 25 at difficulty 2 gives 25 × 0.1 × 1.3 = 3.25, so 3 is
    /// taken. Difficulties other than 1 to 3 keep weight 1. Without a manager, the full damage is
    /// taken.
    /// </summary>
    public void PlayerDamage (int damage)
	{
		if(!bDied)
		{
			if(SingleEnemyManager.mInstance != null)
			{
				float weight = 1;
				if(SingleEnemyManager.mInstance.Difficulty == 1)
				{
					weight = 1f;
				}
				else if(SingleEnemyManager.mInstance.Difficulty == 2)
				{
					weight = 1.3f;
				}
				else if(SingleEnemyManager.mInstance.Difficulty == 3)
				{
					weight = 1.6f;
				}
				blood -= (int)(damage * 0.1f * weight);
			}
			else
			{
				blood -= damage;
			}
			
			playBulletHitAudio();
			StartCoroutine(DisplayPlayerBlood ());
		}
	}
	
	/// <summary>
	/// Expects "attackerName@damage". Null, malformed or negative input is ignored; outside
	/// LocalOnline, it is routed to PlayerDamage; hits from a teammate are ignored.
	/// </summary>
	public void PlayerDamageStrOnline(string damageInfo)
	{
		if(damageInfo == null)
		{
			return;
		}
		string[] damageInfoArr = damageInfo.Split('@');
		int damage;
		if(damageInfoArr.Length < 2 || !int.TryParse(damageInfoArr[1], out damage) || damage < 0)
		{
			return;
		}
		string callPlayerName = damageInfoArr[0];
		
		if(Game.mInstance.gameMode != Game.Mode.LocalOnline)
		{
			PlayerDamage(damage);
			return;
		}
		
		if(CNRMultiplayerManager.mInstance.CheckIfInOneTeam(callPlayerName))
		{
			return;
		}
		
		if(!bDied && blood > 0)
		{
			if(CNRMultiplayerManager.mInstance.myArmorInfo.mDurabilityInGame > 0)
			{
				// Armor rates are interpolated by durability out of 100. For example, rates [0.2,
				// 0.6] at durability 50 give 0.4.
				headRate = Mathf.Lerp(CNRMultiplayerManager.mInstance.myArmorInfo.mHeadshotIgnoreRate[0], CNRMultiplayerManager.mInstance.myArmorInfo.mHeadshotIgnoreRate[1], CNRMultiplayerManager.mInstance.myArmorInfo.mDurabilityInGame / 100f);
				bodyRate = Mathf.Lerp(CNRMultiplayerManager.mInstance.myArmorInfo.mBodyDamageDefendRate[0], CNRMultiplayerManager.mInstance.myArmorInfo.mBodyDamageDefendRate[1], CNRMultiplayerManager.mInstance.myArmorInfo.mDurabilityInGame / 100f);
			}
			else
			{
				headRate = 0;
				bodyRate = 0;
			}
			
			// Damage above 500 is handled as a headshot. During immunity it costs only 5;
			// otherwise armor blocks it with chance headRate, costing 5 and starting 0.5 s of
			// immunity; failing that, the full damage is taken.
			if(damage > 500)
			{
				float rd = UnityEngine.Random.Range(0.0f, 1.0f);
				if(ignoreHeadshotTimeCache > 0)
				{
					blood -= 5;
					GrowthManagerKit.GenGrowthPromptEvent(GrowthPrometType.Killing, 1, "Headshot Protected!");
				}
				else 
				{
					if(rd < headRate)
					{
						blood -= 5;
						GrowthManagerKit.GenGrowthPromptEvent(GrowthPrometType.Killing, 1, "Headshot Protected!");
						ignoreHeadshotTimeCache = 0.5f;
					}
					else
					{
						blood -= damage;
					}
				}
				
			}
			else
			{
				// Body damage is reduced by bodyRate and truncated: 40 damage with bodyRate 0.25
				// removes 30.
				blood -= (int)(damage * (1 - bodyRate));
			}
			
			// Armor wears unless auto-supply is active: damage 1 to 20 costs 2, damage up to 50
			// costs 5, and higher damage costs 8, never dropping below 0. Damage 0 fails the first
			// test and falls into the 5-point branch.
			if(!CNRMultiplayerManager.mInstance.myArmorInfo.mIsInAutoSupplyStatus)
			{
				if(damage <= 20 && damage > 0)
				{
					CNRMultiplayerManager.mInstance.myArmorInfo.mDurabilityInGame = Math.Max(CNRMultiplayerManager.mInstance.myArmorInfo.mDurabilityInGame - 2, 0);
		            UIGameSceneDirectorForArmAndBlood.SendMessage("UpdateArmorDurabilityDisplay", CNRMultiplayerManager.mInstance.myArmorInfo.mDurabilityInGame, SendMessageOptions.DontRequireReceiver);
				}
				else if(damage <= 50)
				{
					CNRMultiplayerManager.mInstance.myArmorInfo.mDurabilityInGame = Math.Max(CNRMultiplayerManager.mInstance.myArmorInfo.mDurabilityInGame - 5, 0);
		            UIGameSceneDirectorForArmAndBlood.SendMessage("UpdateArmorDurabilityDisplay", CNRMultiplayerManager.mInstance.myArmorInfo.mDurabilityInGame, SendMessageOptions.DontRequireReceiver);
				}
				else if(damage > 50)
				{
					CNRMultiplayerManager.mInstance.myArmorInfo.mDurabilityInGame = Math.Max(CNRMultiplayerManager.mInstance.myArmorInfo.mDurabilityInGame - 8, 0);
		            UIGameSceneDirectorForArmAndBlood.SendMessage("UpdateArmorDurabilityDisplay", CNRMultiplayerManager.mInstance.myArmorInfo.mDurabilityInGame, SendMessageOptions.DontRequireReceiver);
				}
			}
			
			// When this hit leaves blood at or below zero, blood is clamped, the attacker is sent
			// AddOneKill with this player's id and the raw damage, and the kill streak resets.
			if(blood <= 0 && (blood + damage) > 0)
			{
				blood = 0;
				string[] sendTos = new string[]{callPlayerName};
				CNRMultiplayerManager.mInstance.sendMessageToPeersAdapt(sendTos, "ExampleCharacter", "AddOneKill", CNRMultiplayerManager.mInstance.myPlayerInfo.mId + '@' + damage.ToString(), false);
				killNumNoDie = 0;
			}
			
			playBulletHitAudio();
			StartCoroutine(DisplayPlayerBlood ());
		}
	}
	
	/// <summary>
	/// Runs on the killer's side. Malformed input is ignored. A valid call broadcasts the kill and
	/// counts it, then grants 2 exp and 2 coins in local Wi-Fi or 3 and 3 in Photon cloud play.
	/// </summary>
	public void AddOneKill(string param)
	{
		if(param == null)
		{
			return;
		}
		string[] killInfoArr = param.Split('@');
		int damage;
		if(killInfoArr.Length < 2 || !int.TryParse(killInfoArr[1], out damage))
		{
			return;
		}
		
		CNRMultiplayerManager.mInstance.BroadcastKillEventMessageOnlineAdapt(killInfoArr[0]);
		
		killedNum++;
        CNRMultiplayerManager.mInstance.SendKillingCompetitionGetMessage();
		if(CNRMultiplayerManager.mInstance.multiplayerMode == MultiMode.LocalWifiOfflineMuti)
		{
			GrowthManagerKit.AddCharacterExp(2);
			GrowthManagerKit.SetFightingStatisticsValue(FightingStatisticsTag.tTotalKillInLocalWifiMultiplayer, 1 + GrowthManagerKit.GetFightingStatisticsValue(FightingStatisticsTag.tTotalKillInLocalWifiMultiplayer));
			GrowthManagerKit.AddCoins(2);
		}
		else if(CNRMultiplayerManager.mInstance.multiplayerMode == MultiMode.PhotonCloudOnline)
		{
			GrowthManagerKit.AddCharacterExp(3);
			GrowthManagerKit.SetFightingStatisticsValue(FightingStatisticsTag.tTotalKillInWorldwideMultiplayer, 1 + GrowthManagerKit.GetFightingStatisticsValue(FightingStatisticsTag.tTotalKillInWorldwideMultiplayer));
			GrowthManagerKit.AddCoins(3);
		}
		
		killNumNoDie ++;
        // The damage passed along from the victim marks a headshot kill at 200 or more.
        if (damage >= 200)
        {
			GrowthManagerKit.GenGrowthPromptEvent(GrowthPrometType.Killing, 1, "Headshot!");
            headShotKill.Play();
			GrowthManagerKit.SetFightingStatisticsValue(FightingStatisticsTag.tTotalHeadshotKill, 1 + GrowthManagerKit.GetFightingStatisticsValue(FightingStatisticsTag.tTotalHeadshotKill));
        }

        // Streak prompts and statistics fire at exactly 2, 4, 6, 8 and 10 kills without dying.
        switch (killNumNoDie)
        {
            case 2:
				GrowthManagerKit.GenGrowthPromptEvent(GrowthPrometType.Killing, 1, "Dominating!");
				GrowthManagerKit.SetFightingStatisticsValue(FightingStatisticsTag.tTotalTwoKill, 1 + GrowthManagerKit.GetFightingStatisticsValue(FightingStatisticsTag.tTotalTwoKill));
                break;
            case 4:
				GrowthManagerKit.GenGrowthPromptEvent(GrowthPrometType.Killing, 1, "Unstoppable!");
				GrowthManagerKit.SetFightingStatisticsValue(FightingStatisticsTag.tTotalFourKill, 1 + GrowthManagerKit.GetFightingStatisticsValue(FightingStatisticsTag.tTotalFourKill));
                break;
            case 6:
				GrowthManagerKit.GenGrowthPromptEvent(GrowthPrometType.Killing, 1, "Rampage!");
				GrowthManagerKit.SetFightingStatisticsValue(FightingStatisticsTag.tTotalSixKill, 1 + GrowthManagerKit.GetFightingStatisticsValue(FightingStatisticsTag.tTotalSixKill));
                break;
            case 8:
				GrowthManagerKit.GenGrowthPromptEvent(GrowthPrometType.Killing, 1, "Monster Kill!");
				GrowthManagerKit.SetFightingStatisticsValue(FightingStatisticsTag.tTotalEightKill, 1 + GrowthManagerKit.GetFightingStatisticsValue(FightingStatisticsTag.tTotalEightKill));
                break;
            case 10:
				GrowthManagerKit.GenGrowthPromptEvent(GrowthPrometType.Killing, 1, "God Like!");
				GrowthManagerKit.SetFightingStatisticsValue(FightingStatisticsTag.tTotalGoldLikeKill, 1 + GrowthManagerKit.GetFightingStatisticsValue(FightingStatisticsTag.tTotalGoldLikeKill));
                break;
            default:
                break;
        }
		// Past 10 kills, every kill adds to the God Like statistic, but the prompt shows only on
		// even counts: the 11th kill is counted silently, the 12th is prompted.
		if(killNumNoDie > 10)
		{
			if(killNumNoDie % 2 == 0)
			{
				GrowthManagerKit.GenGrowthPromptEvent(GrowthPrometType.Killing, 1, "God Like!");
			}
			GrowthManagerKit.SetFightingStatisticsValue(FightingStatisticsTag.tTotalGoldLikeKill, 1 + GrowthManagerKit.GetFightingStatisticsValue(FightingStatisticsTag.tTotalGoldLikeKill));
		}
	}
	
	/// <summary>
	/// Takes a bare integer string with no armor or team check; unparseable or negative values are
	/// ignored.
	/// </summary>
	public void PlayerDamageOnline(string damageS)
	{
		if(!bDied)
		{
			int damage;
			if(!int.TryParse(damageS, out damage) || damage < 0)
			{
				return;
			}
			blood -= damage;
			
			playBulletHitAudio();
			StartCoroutine(DisplayPlayerBlood ());
		}
	}
	
	/// <summary>
	/// Flashes the blood overlay for 0.12 s; each hit starts its own coroutine.
	/// </summary>
	IEnumerator DisplayPlayerBlood()
	{
		GameObject.Find("PlayerBlood").GetComponent<GUITexture>().enabled = true;
		yield return new WaitForSeconds(0.12f);
		GameObject.Find("PlayerBlood").GetComponent<GUITexture>().enabled = false;
	}
    
    /// <summary>
    /// The same reward value is granted as both experience and coins.
    /// </summary>
    public void addKilledNum(int reward)
    {
        killedNum++;
		GrowthManagerKit.AddCharacterExp(reward);
	    GrowthManagerKit.AddCoins(reward);
    }
	
	public void OnGameOver()
	{
	}
	
	/// <summary>
	/// These subscriptions are removed in OnDisable, so the static events stop calling a disabled
	/// player.
	/// </summary>
	private void OnEnable()
	{
        UIGameSceneDirector.OnMediKit += OnMediKit;
        UIGameSceneDirector.OnAddArmor += OnAddArmor;
		UIMenuDirector.OnSoundSetting += OnSoundSetting;
	}
	
	private void OnDisable()
	{
        UIGameSceneDirector.OnMediKit -= OnMediKit;
        UIGameSceneDirector.OnAddArmor -= OnAddArmor;
		UIMenuDirector.OnSoundSetting -= OnSoundSetting;
	}
	
    /// <summary>
    /// A medkit refills health only while alive.
    /// </summary>
    private void OnMediKit()
    {
        if (!bDied)
        {
            blood = 100;
        }
    }
	
	/// <summary>
	/// Refills armor durability to 100 and updates the armor display.
	/// </summary>
	private void OnAddArmor()
	{
		CNRMultiplayerManager.mInstance.myArmorInfo.mDurabilityInGame = 100;
		UIGameSceneDirectorForArmAndBlood.SendMessage("UpdateArmorDurabilityDisplay", CNRMultiplayerManager.mInstance.myArmorInfo.mDurabilityInGame, SendMessageOptions.DontRequireReceiver);
	}
	
	/// <summary>
	/// A setting of 0 moves the listener out of range; 1 puts it back; any other value leaves it
	/// where it is.
	/// </summary>
	private void OnSoundSetting()
	{
		if(PlayerPrefs.GetInt("IsSoundEffectEnabled", 1) == 0)
		{
			transform.Find("AudioListenerControl").localPosition = new Vector3(0, 10000, 0);
		}
		else if(PlayerPrefs.GetInt("IsSoundEffectEnabled", 1) == 1)
		{
			transform.Find("AudioListenerControl").localPosition = new Vector3(0, 2, 0);
		}
	}
	
	/// <summary>
	/// Deals 8 damage each time the timer passes 0.5 s, then resets it, discarding any overshoot.
	/// At 0.03 s per frame, the 17th frame reaches 0.51 and deals the damage.
	/// </summary>
	private void PlayerDamageWhenInFire()
	{
		if(PlayerInFire)
		{
			InFireTime += Time.deltaTime;
			if (InFireTime >0.5)
			{
				blood -= 8;
				InFireTime= 0;
			}
		}
	}	
	/// <summary>
	/// Deals 1 damage each time the timer passes 0.2 s, resetting the timer the same way.
	/// </summary>
	private void PlayerDamageWhenInTieding()
	{
		if(PlayerInTieding)
		{
			InTiedingTime += Time.deltaTime;
			if (InTiedingTime >0.2)
			{
				blood-- ;
				InTiedingTime = 0;
			}
		}
	}
}
