/*
 * Queues growth prompts and turns them into short-lived pop-up objects, spawning at most one every
 * half second. OnGrowthPrompt is subscribed only while the component is enabled, and it appends a
 * type and its display text to two parallel lists. Update spawns a prefab for the type at the head
 * of the queue. The spawned UIPopMessagePrefab removes the head from both lists when it reads its
 * text in Start, and it reaches the queue through the static mInstance.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIPopMessageDirector : MonoBehaviour {
	/// <summary>
	/// Set in Awake and cleared in OnDestroy only if it still points to this object, so destroying
	/// some other director does not clear the live one.
	/// </summary>
	public static UIPopMessageDirector mInstance;

	/// <summary>
	/// Public because spawned prefabs consume the entries. Index 0 of each list holds the next
	/// message, and only the prefab removes entries, never this class.
	/// </summary>
	public List<string> mPopMessageList		= new	List<string>();
	public List<GrowthPrometType> mPopMessageTypeList = new List<GrowthPrometType>();

	public GameObject coinPrefab;
	public Transform coinObjParent;
	private GameObject newCoinPrefabObj;

	public GameObject expPrefab;
	private GameObject newExpPrefabObj;

	public GameObject killInfoPrefab;
	private GameObject newKillInfoPrefabObj;


	/// <summary>
	/// Counts up every frame and resets only after a spawn. So after an idle gap the next queued
	/// message appears on the next frame, and later ones follow more than 0.5 s apart.
	/// </summary>
	private float fTime = 0.0f;

	void Awake(){
		mInstance	= this;
	}

	void OnEnable(){
		GrowthManger.OnGrowthPrompt += OnGrowthPrompt;
	}

	// Use this for initialization
	void Start () {
	}
	
	void Update () {
		fTime	+= Time.deltaTime;
		if(mPopMessageList.Count > 0 && fTime > 0.5f){
			PopMessageEvent(mPopMessageTypeList[0]);
			fTime = 0.0f;
		}
	}

	void OnDisable(){
		GrowthManger.OnGrowthPrompt -= OnGrowthPrompt;
	}
	
	void OnDestroy(){
		if(mInstance == this){
			mInstance = null;
		}
	}

	public void PopMessageEvent(GrowthPrometType type){
		switch(type){
		case GrowthPrometType.CoinsAdd:
			newCoinPrefabObj                                    = Instantiate(coinPrefab,coinPrefab.transform.position,coinPrefab.transform.rotation) as GameObject;
			newCoinPrefabObj.transform.parent                   = coinObjParent;
			newCoinPrefabObj.transform.localScale               = coinPrefab.transform.localScale;
			// The prefab's world position is reused as a local position under coinObjParent, so
			// its scene placement acts as an offset from that parent. All three kinds share this
			// parent.
			newCoinPrefabObj.transform.localPosition            = coinPrefab.transform.position + new Vector3(0.0f,0.0f,0.0f);
			newCoinPrefabObj.transform.rotation                 = coinPrefab.transform.rotation;
			
			// The Destroy delay is the prefab's LIFE_CYCLE_TIME, the same length as its tweens.
			Destroy(newCoinPrefabObj, newCoinPrefabObj.GetComponent<UIPopMessagePrefab>().LIFE_CYCLE_TIME);
			break;

		case GrowthPrometType.ExpAdd:
			newExpPrefabObj                         = Instantiate(expPrefab,expPrefab.transform.position,expPrefab.transform.rotation) as GameObject;
			newExpPrefabObj.transform.parent        = coinObjParent;
			newExpPrefabObj.transform.localScale    = expPrefab.transform.localScale;
			newExpPrefabObj.transform.localPosition = expPrefab.transform.position + new Vector3(0.0f,0.0f,0.0f);
			newExpPrefabObj.transform.rotation      = expPrefab.transform.rotation;
			
			Destroy(newExpPrefabObj,newExpPrefabObj.GetComponent<UIPopMessagePrefab>().LIFE_CYCLE_TIME);
			break;

		case GrowthPrometType.Killing:
			newKillInfoPrefabObj						= Instantiate(killInfoPrefab,killInfoPrefab.transform.position,killInfoPrefab.transform.rotation) as GameObject;
			newKillInfoPrefabObj.transform.parent		= coinObjParent;
			newKillInfoPrefabObj.transform.localScale	= killInfoPrefab.transform.localScale;
			newKillInfoPrefabObj.transform.localPosition= killInfoPrefab.transform.position + new Vector3(0.0f,0.0f,0.0f);
			newKillInfoPrefabObj.transform.rotation		= killInfoPrefab.transform.rotation;
			
			Destroy(newKillInfoPrefabObj,newKillInfoPrefabObj.GetComponent<UIPopMessagePrefab>().LIFE_CYCLE_TIME);
			break;

		// Armor types spawn nothing, and OnGrowthPrompt never leaves them in the queue.
		case GrowthPrometType.ArmorBody:
			break;

		case GrowthPrometType.ArmorHead:
			break;

		default:
			break;
		}
	}

	void OnGrowthPrompt(GrowthPrometType type, int num, string description){
		mPopMessageTypeList.Add(type);

		// Coins show "+num" and experience shows "Exp +num", so 50 coins queue "+50". Kill prompts
		// use the description as given.
		if(type == GrowthPrometType.Killing){
			mPopMessageList.Add(description);
		}else if(type == GrowthPrometType.ExpAdd){
			mPopMessageList.Add("Exp +"+num);
		}else if(type == GrowthPrometType.CoinsAdd){
			mPopMessageList.Add("+"+num);
		}else if(type == GrowthPrometType.ArmorBody){
			// Armor prompts carry no text and spawn no pop-up, so their type leaves the queue again.
			mPopMessageTypeList.RemoveAt(mPopMessageTypeList.Count - 1);
		}else if(type == GrowthPrometType.ArmorHead){
			mPopMessageTypeList.RemoveAt(mPopMessageTypeList.Count - 1);
		}
	}

}
