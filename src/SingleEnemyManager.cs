using UnityEngine;

/**
 * 单机敌人管理：难度
 */

public class SingleEnemyManager : MonoBehaviour {
	
	public static SingleEnemyManager mInstance;
	
	/// <summary>
	/// 1 to 3 (easy, normal, hard), as UISingleEventListener stores it; PlayerLogic.PlayerDamage
	/// weights damage by it.
	/// </summary>
	public int Difficulty = 1;
	
	void Awake()
	{
		mInstance = this;
		
		Difficulty = PlayerPrefs.GetInt("SingleModeChapterOneDifficulty", 1);
	}
	
	void OnDestroy()
	{
		if(mInstance == this)
		{
			mInstance = null;
		}
	}
}
