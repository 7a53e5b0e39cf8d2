using UnityEngine;

public class UIGameSceneBtnEvent : MonoBehaviour {
	
	public enum ButtonName{
		Nil = 0,
		
		MediKit,
		AddArmor,
	};
	
	public ButtonName buttonName;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	/// <summary>
	/// NGUI sends OnClick to this object when its collider is clicked. The inspector-chosen button
	/// name selects the action. Nil does nothing.
	/// </summary>
	void OnClick(){		
		switch(buttonName){
		case ButtonName.MediKit:
			UIGameSceneDirector.mInstance.MediKitBtnPressed();
			break;
		case ButtonName.AddArmor:
			UIGameSceneDirector.mInstance.AddArmorBtnPressed();
			break;
		default:
			break;
		}
	}
}
