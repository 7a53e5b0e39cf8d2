using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The room list: one entry per room on the server whose player limit lies within
/// playerLimitArray. The list is rebuilt whenever it is empty, so removing the entries after a
/// filter change shows the rooms for the new limits on the next frame.
/// </summary>
public class CNRConnectMenu : MonoBehaviour {

	/// <summary>
	/// Fewest and most players a listed room may take.
	/// </summary>
	public int[] playerLimitArray = new int[] {0,0};

	private const float ROOM_OBJ_HEIGHT = 40f;

	private List<GameObject> roomObjList = new List<GameObject>();
	private Vector3 viewCameraStartPos;

	// Use this for initialization
	void Start () {
		viewCameraStartPos = GameObject.Find("View Camera").transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		if(roomObjList.Count == 0){
			ShowRoomList();
		}
	}

	/// <summary>
	/// Each entry is a child labelled "name players/max", stacked downward in list order.
	/// </summary>
	void ShowRoomList(){
		foreach(NetworkRoom room in Network.rooms){
			if(room.maxPlayers >= playerLimitArray[0] && room.maxPlayers <= playerLimitArray[1]){
				GameObject roomObj = new GameObject(room.name);
				roomObj.transform.parent = transform;
				roomObj.transform.localPosition = new Vector3(0, -ROOM_OBJ_HEIGHT * roomObjList.Count, 0);
				roomObj.AddComponent<UILabel>().text = room.name + " " + room.playerCount + "/" + room.maxPlayers;
				roomObjList.Add(roomObj);
			}
		}
	}

	public void RemoveAllRoomObjs(){
		foreach(GameObject roomObj in roomObjList){
			Destroy(roomObj);
		}
		roomObjList.Clear();
	}

	public void ResetViewCameraPos(){
		GameObject.Find("View Camera").transform.position = viewCameraStartPos;
	}
}
