using UnityEngine;

/// <summary>
/// The multiplayer game in play: its mode (cops and robbers online, or team) and the enemies I
/// killed, which the HUD shows.
/// </summary>
public class Game : MonoBehaviour {
	public static Game mInstance;

	public enum Mode { LocalOnline, Team };
	public Mode gameMode;

	public int IKillEnemyNum;

	void Awake()
	{
		mInstance = this;
	}

	void OnDestroy()
	{
		if(mInstance == this)
		{
			mInstance = null;
		}
	}
}
