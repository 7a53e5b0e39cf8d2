// SKELETON: replaced by the real class (issue 8).
using UnityEngine;
public class Game : MonoBehaviour {
	public static Game mInstance;
	void Awake() { mInstance = this; }
	void OnDestroy() { if(mInstance == this) mInstance = null; }
	public enum Mode { LocalOnline, Team };
	public Mode gameMode;
	public int IKillEnemyNum;
}
