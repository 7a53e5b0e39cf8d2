using UnityEngine;

/**
 * 游戏内商店按钮事件接口
 */

public class UIButtonEventKit : MonoBehaviour {
	
	public enum ButtonName
	{
		Nil,	// 无
		Item1,
		Item2,
		Item3,
		Item4,
		Item5,
		Item6,
		Item7,
		Item8,
	};
	
	public ButtonName buttonName;
	
	/// <summary>
	/// Every item button passes its own enum value to UIMenuDirectorExt, and Nil does nothing.
	/// </summary>
	void OnClick()
	{
		if(buttonName != ButtonName.Nil)
		{
			UIMenuDirectorExt.mInstance.BuyBtnPressed(buttonName);
		}
	}
}
