/*
 * Shows the saved nickname in the attached UILabel on start. Each frame it removes underscores
 * from the text and saves the result as the nickname.
 */
using UnityEngine;

public class NickNameInputSynInMenu : MonoBehaviour {

	UILabel myLabel;

	// Use this for initialization
	void Start () 
	{
		myLabel = gameObject.GetComponent<UILabel>();
		myLabel.text = UserDataController.GetMyNickName();
	}

	// Update is called once per frame
	void Update () 
	{
		string[] textSplit = myLabel.text.Split(new char[] { '_' });
		if(textSplit.Length > 0)
		{
			myLabel.text = string.Empty;
			for(int i = 0; i<textSplit.Length; ++i)
			{
				myLabel.text += textSplit[i];
			}
		}
		UserDataController.SetMyNickName(myLabel.text);
	}

}
