// SKELETON: replaced by the real class (issue 7).
using UnityEngine;
public class SingleEnemyManager : MonoBehaviour {
	public static SingleEnemyManager mInstance;
	void Awake() { mInstance = this; }
	void OnDestroy() { if(mInstance == this) mInstance = null; }
	public int Difficulty;
}
