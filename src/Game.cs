// SKELETON: replaced by the real class (issue 8).
using UnityEngine;
public class Game : MonoBehaviour {
	public static Game mInstance;
	public enum Mode { LocalOnline, Team };
	public Mode gameMode;
	public int IKillEnemyNum;
}
