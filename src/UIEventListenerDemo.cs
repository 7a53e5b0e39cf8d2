using UnityEngine;

/// <summary>
/// Logs UIMenuDirector's pause, menu, play, restart, resume and mode-select events, as an example
/// of subscribing to them.
/// </summary>
public class UIEventListenerDemo : MonoBehaviour {
	
	void OnEnable () {
		// Subscribing on each enable pairs with OnDisable, so a re-enabled listener hears the events again.
		UIMenuDirector.OnGamePaused += new UIMenuDirector.GamePauseEventHandler(OnGamePaused);
		UIMenuDirector.OnGameMenu += new UIMenuDirector.GameMenuEventHandler(OnGameMenu);
		UIMenuDirector.OnGamePlay += new UIMenuDirector.GamePlayEventHandler(OnGamePlay);
		UIMenuDirector.OnGameRestart += new UIMenuDirector.GameRestartEventHandler(OnGameRestart);
		UIMenuDirector.OnGameResume += new UIMenuDirector.GameResumeEventHandler(OnGameResume);
		UIMenuDirector.OnModSelect += new UIMenuDirector.GameModSelectEventHandler(OnModSelect);
	}
	
	void OnDisable () {
		// Removing works with a new delegate instance because delegates compare equal by target
		// and method. This unhooks the static events so they don't keep calling a disabled object.
		UIMenuDirector.OnGamePaused -= new UIMenuDirector.GamePauseEventHandler(OnGamePaused);
		UIMenuDirector.OnGameMenu -= new UIMenuDirector.GameMenuEventHandler(OnGameMenu);
		UIMenuDirector.OnGamePlay -= new UIMenuDirector.GamePlayEventHandler(OnGamePlay);
		UIMenuDirector.OnGameRestart -= new UIMenuDirector.GameRestartEventHandler(OnGameRestart);
		UIMenuDirector.OnGameResume -= new UIMenuDirector.GameResumeEventHandler(OnGameResume);
		UIMenuDirector.OnModSelect -= new UIMenuDirector.GameModSelectEventHandler(OnModSelect);
	}
	
		
	void OnGamePaused() {
		Debug.Log("Receive a game pause event.");
	}
	
	void OnGameMenu() {
		Debug.Log("Receive a game menu event.");
	}
	
	void OnGamePlay() {
		Debug.Log("Receive a Play event.");
	}
	
	void OnGameResume(){
		Debug.Log("Receive a Resume event.");
	}
	
	void OnGameRestart(){
		Debug.Log("Receive a game Restart event.");
	}
	
	/// <summary>
	/// The tag is received but not used in the log.
	/// </summary>
	void OnModSelect(UIMenuDirector.SceneModTag mTag){
		Debug.Log("Receive a game Mod Select event.");
	}
	
	// Update is called once per frame
	void Update () {
	}
}
