using UnityEngine;

/// <summary>
/// Clears its label about 256 frames after text appears, so the wait depends on frame rate.
/// </summary>
public class UIWWTeamChangeLabel : MonoBehaviour {

	private int frame;
	// Use this for initialization	
	void Start () {

		// The counter runs only while the label shows text.
		frame = 0;
		this.gameObject.GetComponent<UILabel>().text = string.Empty;
	}
	
	// Update is called once per frame
	void Update () {
		if (this.gameObject.GetComponent<UILabel>().text != string.Empty){
			frame++;
			if (frame>256){ 
				this.gameObject.GetComponent<UILabel>().text = string.Empty;
				frame = 0;

			}
		}
		
	}
}
