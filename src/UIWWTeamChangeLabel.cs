using UnityEngine;

/// <summary>
/// Clears its label about 256 frames after text appears, so the wait depends on frame rate.
/// </summary>
public class UIWWTeamChangeLabel : MonoBehaviour {

	private int frame;
	// Use this for initialization	
	void Start () {

		// The counter runs even while the label is empty, so text set late in a cycle can be
		// cleared sooner.
		frame = 0;
		this.gameObject.GetComponent<UILabel>().text = string.Empty;
	}
	
	// Update is called once per frame
	void Update () {
		frame++;
		if (this.gameObject.GetComponent<UILabel>().text != string.Empty){
			if (frame>256){ 
				this.gameObject.GetComponent<UILabel>().text = string.Empty;
				frame = 0;

			}
		}
		
	}
}
