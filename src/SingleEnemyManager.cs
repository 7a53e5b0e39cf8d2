// SKELETON: replaced by the real class (issue 7).
using UnityEngine;
public class SingleEnemyManager : MonoBehaviour {
	public static SingleEnemyManager mInstance;
	public int Difficulty;
}
