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
		switch(buttonName)
		{
		case ButtonName.Item1:
			{
				UIMenuDirectorExt.mInstance.BuyBtnPressed(ButtonName.Item1);
				break;
			}
		case ButtonName.Item2:
			{
				UIMenuDirectorExt.mInstance.BuyBtnPressed(ButtonName.Item2);
				break;
			}
		case ButtonName.Item3:
			{
				UIMenuDirectorExt.mInstance.BuyBtnPressed(ButtonName.Item3);
				break;
			}
		case ButtonName.Item4:
			{
				UIMenuDirectorExt.mInstance.BuyBtnPressed(ButtonName.Item4);
				break;
			}
		case ButtonName.Item5:
			{
				UIMenuDirectorExt.mInstance.BuyBtnPressed(ButtonName.Item5);
				break;
			}
		case ButtonName.Item6:
			{
				UIMenuDirectorExt.mInstance.BuyBtnPressed(ButtonName.Item6);
				break;
			}
		case ButtonName.Item7:
			{
				UIMenuDirectorExt.mInstance.BuyBtnPressed(ButtonName.Item7);
				break;
			}
		case ButtonName.Item8:
			{
				UIMenuDirectorExt.mInstance.BuyBtnPressed(ButtonName.Item8);
				break;
			}
		default:
			{
				break;
			}
		}
	}
}
