// SKELETON: replaced by the real class (issue 8).
using UnityEngine;
public class UIGameSceneDirector : MonoBehaviour {
	public static UIGameSceneDirector mInstance;
	void Awake() { mInstance = this; }
	void OnDestroy() { if(mInstance == this) mInstance = null; }
	public delegate void MediKitEventHandler();
	public static event MediKitEventHandler OnMediKit;
	public delegate void AddArmorEventHandler();
	public static event AddArmorEventHandler OnAddArmor;
	public void MediKitBtnPressed() {} public void AddArmorBtnPressed() {}
}
