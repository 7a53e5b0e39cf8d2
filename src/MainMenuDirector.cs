// SKELETON: replaced by the real class (issue 6).
using UnityEngine;
public class MainMenuDirector : MonoBehaviour {
	public static MainMenuDirector mInstance;
	void Awake() { mInstance = this; }
	void OnDestroy() { if(mInstance == this) mInstance = null; }
	public void GetGiftPackBtnPressed() {} public void CloseGiftPackPanelBtnPressed() {} public void LotteryBtnPressed() {}
	public void StartToLotteryBtnPressed() {} public void CloseLotteryPanelBtnPressed() {} public void GenFacebookEvent() {} public void GenTwitterEvent() {}
	public void OpenSlotRulePanelBtnPressed() {} public void CloseSlotRulePanelBtnPressed() {}
}
