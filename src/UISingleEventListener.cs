/*
 * Reacts to single-player menu events by writing chapter-one progress keys to PlayerPrefs and
 * loading a scene. Choosing a difficulty starts a fresh run. Reading the archive copies each
 * "Saved" key into its live key and resumes in the saved scene.
 */
using UnityEngine;

public class UISingleEventListener : MonoBehaviour {
	/// <summary>
	/// Subscribing here and unsubscribing in OnDisable stops the static events from calling a
	/// disabled or destroyed listener.
	/// </summary>
	void OnEnable(){
		UISinglePlayerDirector.OnChapterChoice			+= OnChapterChoice;
		UISinglePlayerDirector.OnDifficultySelect		+= OnDifficultySelect;
		UISinglePlayerDirector.OnReadArchive			+= OnReadArchive;
	}
	
	void OnDisable(){
		UISinglePlayerDirector.OnChapterChoice			-= OnChapterChoice;
		UISinglePlayerDirector.OnDifficultySelect		-= OnDifficultySelect;
		UISinglePlayerDirector.OnReadArchive			-= OnReadArchive;
	}

	void Start(){
	}
	
	void Update(){
	}

	void OnChapterChoice(UISinglePlayerDirector.ChapterIndex index){
		Debug.Log("OnChapterChoice"+(int)index);
	}

	void OnDifficultySelect(UISinglePlayerDirector.DifficultyLevel level){
		PlayerPrefs.SetInt("SingleModeChapterOneBulletAndBloodPakStoreShow",0);
		// Stored one higher than the enum value, so the first level is saved as 1, which matches
		// the fallback of 1 in OnReadArchive.
		PlayerPrefs.SetInt("SingleModeChapterOneDifficulty",(int)level+1);
		PlayerPrefs.SetInt("SingleModeChapterOneBloodPakNum",0);
		PlayerPrefs.SetInt("SingleModeChapterOneBulletPakNum",0);
		PlayerPrefs.SetInt("SingleModeChapterOneCurrentPoint",0);
		PlayerPrefs.SetInt("SingleModeRespawnLimit",5);

		Application.LoadLevel("SingleMode_1");
	}

	void OnReadArchive(){
		PlayerPrefs.SetInt("SingleModeChapterOneSavedApply",0);
		
		// When no save exists, each live key falls back to a fresh-run value: difficulty 1, zero
		// packs, point 0 and a respawn limit of 5.
		PlayerPrefs.SetInt("SingleModeChapterOneDifficulty",PlayerPrefs.GetInt("SingleModeChapterOneDifficultySaved",1));
		PlayerPrefs.SetInt("SingleModeChapterOneBloodPakNum",PlayerPrefs.GetInt("SingleModeChapterOneBloodPakNumSaved",0));
		PlayerPrefs.SetInt("SingleModeChapterOneBulletPakNum",PlayerPrefs.GetInt("SingleModeChapterOneBulletPakNumSaved",0));
		PlayerPrefs.SetInt("SingleModeChapterOneCurrentPoint",PlayerPrefs.GetInt("SingleModeChapterOneCurrentPointSaved",0));
		PlayerPrefs.SetInt("SingleModeRespawnLimit",PlayerPrefs.GetInt("SingleModeRespawnLimitSaved",5));
		
		// The saved scene name defaults to "SingleMode_1", the same scene a new game loads.
		Application.LoadLevel(PlayerPrefs.GetString("SingleModeChapterOneBarrierLvSaved","SingleMode_1"));
	}

}
