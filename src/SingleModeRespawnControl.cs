/*
 * Settles death in the single-player mode through three UISingleGameSceneDirector events. A paid
 * respawn revives PlayerLogic, declining banks the run's points and high score, and save-and-quit
 * copies progress into the archive keys. The handlers are attached in OnEnable and detached in
 * OnDisable, so only an enabled instance answers and a destroyed one leaves no handler on the
 * static events.
 */
using UnityEngine;

/**
 * 单机复活、结算与存档
 */

public class SingleModeRespawnControl : MonoBehaviour {
	
	public static SingleModeRespawnControl mInstance;
	
	/// <summary>
	/// Gems per respawn, indexed by 5 minus the respawns left, so five entries.
	/// </summary>
	public int[] RespawnPrice = null;
	
	// 本局所得，由关卡填写，结算界面显示
	public int singleModePointGet = 0;
	public int singleModeCoinGet = 0;
	public int singleModeExpGet = 0;
	public int singleModeScoreGet = 0;
	
	void Awake()
	{
		mInstance = this;
	}
	
	void OnEnable()
	{
		UISingleGameSceneDirector.OnYesToRespawn	+= OnYesToRespawn;
		UISingleGameSceneDirector.OnNoToRespawn		+= OnNoToRespawn;
		UISingleGameSceneDirector.OnSaveNQuit		+= OnSaveNQuit;
	}
	
	void OnDisable()
	{
		UISingleGameSceneDirector.OnYesToRespawn	-= OnYesToRespawn;
		UISingleGameSceneDirector.OnNoToRespawn		-= OnNoToRespawn;
		UISingleGameSceneDirector.OnSaveNQuit		-= OnSaveNQuit;
	}
	
	void OnDestroy()
	{
		if(mInstance == this)
		{
			mInstance = null;
		}
	}
	
	/// <summary>
	/// The director has already checked the gems against the same price.
	/// </summary>
	void OnYesToRespawn()
	{
		// With no key yet the player has 5 respawns; 5 left charges RespawnPrice[0], and 1 left
		// charges RespawnPrice[4].
		int tLeft = PlayerPrefs.GetInt("SingleModeRespawnLimit", 5);
		UserDataController.SubGems(RespawnPrice[5 - tLeft]);
		PlayerPrefs.SetInt("SingleModeRespawnLimit", tLeft - 1);
		
		PlayerLogic.mInstance.blood = 100;
		PlayerLogic.mInstance.bDied = false;
		PlayerLogic.mInstance.goDied.renderer.enabled = false;
		PlayerLogic.mInstance.GetComponent<CharacterController>().enabled = true;
	}
	
	void OnNoToRespawn()
	{
		// Points accumulate across runs, so a stored 450 plus 80 this run gives 530, while the
		// high score below is replaced only when beaten.
		PlayerPrefs.SetInt("SingleModeChapterOneTotalPoint", PlayerPrefs.GetInt("SingleModeChapterOneTotalPoint", 0) + singleModePointGet);
		
		if(singleModeScoreGet > PlayerPrefs.GetInt("SingleModeChapterOneHighScore", 0))
		{
			PlayerPrefs.SetInt("SingleModeChapterOneHighScore", singleModeScoreGet);
		}
	}
	
	/// <summary>
	/// Writes the archive UISingleEventListener.OnReadArchive reads back, with the same defaults.
	/// </summary>
	void OnSaveNQuit()
	{
		PlayerPrefs.SetInt("SingleModeChapterOneDifficultySaved", PlayerPrefs.GetInt("SingleModeChapterOneDifficulty", 1));
		PlayerPrefs.SetInt("SingleModeChapterOneBloodPakNumSaved", PlayerPrefs.GetInt("SingleModeChapterOneBloodPakNum", 0));
		PlayerPrefs.SetInt("SingleModeChapterOneBulletPakNumSaved", PlayerPrefs.GetInt("SingleModeChapterOneBulletPakNum", 0));
		PlayerPrefs.SetInt("SingleModeChapterOneCurrentPointSaved", PlayerPrefs.GetInt("SingleModeChapterOneCurrentPoint", 0));
		PlayerPrefs.SetInt("SingleModeRespawnLimitSaved", PlayerPrefs.GetInt("SingleModeRespawnLimit", 5));
		PlayerPrefs.SetString("SingleModeChapterOneBarrierLvSaved", Application.loadedLevelName);
		
		// The apply flag is written after every saved key, once the archive is complete.
		PlayerPrefs.SetInt("SingleModeChapterOneSavedApply", 1);
	}
}
