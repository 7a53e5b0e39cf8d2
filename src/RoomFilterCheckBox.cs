using UnityEngine;

/*This is a script that checks the chosen number
of players, deletes the current room list
and resets the ViewCamera position
*/

public class RoomFilterCheckBox : MonoBehaviour {
	
	
	private CNRConnectMenu parentScript;
	
	/// <summary>
	/// Holds the minimum and maximum player counts; the array is passed to the menu by reference,
	/// not copied.
	/// </summary>
	public int[] playerLimitArray = new int[] {0,0};       //will contain minimum number of players and max number of players
	
	public UICheckbox[] otherPlayerNumChkList = new UICheckbox[3];				//CheckBox list that contains the other checkboxes
																				//to uncheck them when the current one is checked
	
	
	// Use this for initialization
	void Start () {
		parentScript = transform.parent.GetComponent<CNRConnectMenu>();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/*
	*OnClick() event for the UI
	*checks the checkbox
	*Deletes the current room list and resets the view camera
	*/
	void OnClick () {
	if (enabled){
		// Every entry must be assigned, or clearing the other checkboxes throws.
		for (int i=0;i<otherPlayerNumChkList.Length;i++)
			otherPlayerNumChkList[i].isChecked = false;
		
		transform.GetComponent<UICheckbox>().isChecked = true;
		parentScript.playerLimitArray = playerLimitArray;
		
		// Clears the current room list and resets the view camera only after the new limits are
		// set, so the list is rebuilt with the new filter.
		parentScript.RemoveAllRoomObjs();
		parentScript.ResetViewCameraPos();
	}
	
	}
}
