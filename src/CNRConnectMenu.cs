// SKELETON: replaced by the real class (issue 8).
using UnityEngine;
public class CNRConnectMenu : MonoBehaviour {
	public int[] playerLimitArray = new int[] {0,0};
	public void RemoveAllRoomObjs() {} public void ResetViewCameraPos() {}
}
