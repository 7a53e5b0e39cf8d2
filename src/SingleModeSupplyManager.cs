using UnityEngine;

/**
 * 单机章节的补给：血包(BloodPak)与子弹包(BulletPak)
 */

public class SingleModeSupplyManager : MonoBehaviour {
	
	public static SingleModeSupplyManager mInstance;
	
	public int BloodPakNumBuyLimit = 0;
	public int BulletPakNumBuyLimit = 0;
	
	/// <summary>
	/// Coin prices indexed by how many were already bought on the equip screen, so each array needs
	/// one entry more than its buy limit.
	/// </summary>
	public int[] BloodPakPrices = null;
	public int[] BulletPakPrices = null;
	
	public string story = string.Empty;
	
	// 拥有的包数
	public int BloodPakNum = 0;
	public int BulletPakNum = 0;
	
	// 本次装备界面已购买数
	public int BloodPakNumBuyed = 0;
	public int BulletPakNumBuyed = 0;
	
	void Awake()
	{
		mInstance = this;
		
		BloodPakNum = PlayerPrefs.GetInt("SingleModeChapterOneBloodPakNum", 0);
		BulletPakNum = PlayerPrefs.GetInt("SingleModeChapterOneBulletPakNum", 0);
	}
	
	void OnDestroy()
	{
		if(mInstance == this)
		{
			mInstance = null;
		}
	}
	
	/// <summary>
	/// Pays without checking the balance; UISingleGameSceneDirector checks the limit and the coins
	/// before calling.
	/// </summary>
	public void BloodPakBuy()
	{
		UserDataController.SubCoins(BloodPakPrices[BloodPakNumBuyed]);
		BloodPakNumBuyed += 1;
		BloodPakNum += 1;
		PlayerPrefs.SetInt("SingleModeChapterOneBloodPakNum", BloodPakNum);
	}
	
	public void BloodPakUse()
	{
		if(BloodPakNum > 0 && !PlayerLogic.mInstance.bDied)
		{
			PlayerLogic.mInstance.blood = 100;
			BloodPakNum -= 1;
			PlayerPrefs.SetInt("SingleModeChapterOneBloodPakNum", BloodPakNum);
		}
	}
	
	public void BulletPakBuy()
	{
		UserDataController.SubCoins(BulletPakPrices[BulletPakNumBuyed]);
		BulletPakNumBuyed += 1;
		BulletPakNum += 1;
		PlayerPrefs.SetInt("SingleModeChapterOneBulletPakNum", BulletPakNum);
	}
	
	public void BulletPakUse()
	{
		if(BulletPakNum > 0 && !PlayerLogic.mInstance.bDied)
		{
			// 与UIMenuDirectorExt.AddBulletBtnPressed相同的补弹标记
			PlayerPrefs.SetInt("AddBullet", 1);
			BulletPakNum -= 1;
			PlayerPrefs.SetInt("SingleModeChapterOneBulletPakNum", BulletPakNum);
		}
	}
}
