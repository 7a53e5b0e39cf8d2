/*
 * A pop-up message spawned by UIPopMessageDirector. In Start it moves the text at the head of the
 * director's queue into the label that matches its messageTag. It then rises and fades out over
 * LIFE_CYCLE_TIME.
 */
using UnityEngine;

public class UIPopMessagePrefab : MonoBehaviour {
	public enum MessageTag{
		Nil		= 0,
		Coin	= 1,
		Exp		= 2,
		KillInfo= 3,
	}
	public MessageTag messageTag;
	
	public UILabel coinNumLabel;
	public UILabel expNumLabel;
	public UILabel killInfoNumLabel;

	/// <summary>
	/// Unity does not serialize readonly fields, so the inspector cannot change this value. The
	/// director reads it as the Destroy delay, so the object is removed when its tweens end.
	/// </summary>
	public readonly float LIFE_CYCLE_TIME = 1.5f;
	
	// Use this for initialization
	void Start () {
		ReadData();
		// The tween targets the local position (0, 0.27, 0) with ease-out. The alpha tweens go on
		// each direct child, not on the root.
		TweenPosition.Begin(gameObject,LIFE_CYCLE_TIME,new Vector3(0.0f, 0.27f,0.0f)	).method = UITweener.Method.EaseOut;

		foreach(Transform child in gameObject.transform){
			TweenAlpha.Begin(child.gameObject,LIFE_CYCLE_TIME,0.0f);
		}
	}
	
	void Update () {
	}

	void ReadData(){
		// When the queue is empty, the label keeps its prefab text.
		if (UIPopMessageDirector.mInstance.mPopMessageList.Count <= 0)
		{
			return;
		}

		// The head entry is taken whatever its type, but only when this tag's label is assigned.
		// Otherwise the entry stays for the next pop-up.
		switch(messageTag){
		case MessageTag.Coin:
			if(coinNumLabel != null){
				coinNumLabel.text = UIPopMessageDirector.mInstance.mPopMessageList[0];
				UIPopMessageDirector.mInstance.mPopMessageList.RemoveAt(0);
				UIPopMessageDirector.mInstance.mPopMessageTypeList.RemoveAt(0);
			}
			break;

		case MessageTag.Exp:
			if(expNumLabel!=null){
				expNumLabel.text = UIPopMessageDirector.mInstance.mPopMessageList[0];
				UIPopMessageDirector.mInstance.mPopMessageList.RemoveAt(0);
				UIPopMessageDirector.mInstance.mPopMessageTypeList.RemoveAt(0);
			}
			break;

		case MessageTag.KillInfo:
			if(killInfoNumLabel != null){
				killInfoNumLabel.text = UIPopMessageDirector.mInstance.mPopMessageList[0];
				UIPopMessageDirector.mInstance.mPopMessageList.RemoveAt(0);
				UIPopMessageDirector.mInstance.mPopMessageTypeList.RemoveAt(0);
			}
			break;

		default:
			break;
		}

	}
}
