/*
 * Every 15 seconds of game time, spawns a copy of goPropBullet at one of four positions chosen at
 * random and destroys that copy 30 seconds later. The positions are looked up by path in Start,
 * and Update must run after Start because it reads them.
 */
using UnityEngine;
using System;

public class PropLogic : MonoBehaviour
{
	private GameObject go1;
	private GameObject go2;
	private GameObject go3;
	private GameObject go4;
    private GameObject go1Position;
    private GameObject go2Position;
    private GameObject go3Position;
    private GameObject go4Position;
	private GameObject go1BackupPosition;
	private GameObject go2BackupPosition;
	private GameObject go3BackupPosition;
	private GameObject go4BackupPosition;
	
	public GameObject goPropBullet;
	
	private int m_framecountNum= 1000;
	
	/// <summary>
	/// Time of the last spawn; since it starts at 0, the first spawn happens once Time.time reaches
	/// 15.
	/// </summary>
	private float mOldTime = 0;
    private float mCurTime;
	
	// Use this for initialization
	void Start ()
	{
		// Each path must exist in the scene, or the matching spawn case fails when it reads the
		// position.
		go1Position = GameObject.Find("PropBullet/1/PropBulletPosition");
		go2Position = GameObject.Find("PropBullet/2/PropBulletPosition");
		go3Position = GameObject.Find("PropBullet/3/PropBulletPosition");
		go4Position = GameObject.Find("PropBullet/4/PropBulletPosition");
	}
	
	// Update is called once per frame
	void Update () 
	{
        mCurTime = Time.time;
        if (mCurTime - mOldTime >= 15)
        {
            mOldTime = mCurTime;
            // Integer Random.Range excludes 5, so one of the four cases always runs.
            int spawnIndex = UnityEngine.Random.Range(1,5);
			switch (spawnIndex)
			{
				case 1:
				GameObject go_1=Instantiate(goPropBullet,go1Position.transform.position,go1Position.transform.rotation) as GameObject;
				Destroy(go_1,30);
				break;
					
				case 2:
				 GameObject go_2=Instantiate(goPropBullet,go2Position.transform.position,go2Position.transform.rotation) as GameObject;
				Destroy(go_2,30);
				break;
				 
				 
				case 3:
				GameObject go_3=Instantiate(goPropBullet,go3Position.transform.position,go3Position.transform.rotation) as GameObject;
				Destroy(go_3,30);
				break;
				 
				 
				case 4:
				GameObject go_4=Instantiate(goPropBullet,go4Position.transform.position,go4Position.transform.rotation) as GameObject;
				Destroy(go_4,30);
				break;
				 
				 
				default:
				break;
				 
			}
		}
	}
}
