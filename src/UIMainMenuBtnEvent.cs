/*
 * Routes a clicked main-menu button to the matching handler on the shared MainMenuDirector
 * instance, picked by the enum value set on that button's component, so one component type can
 * serve several different buttons.
 */
using UnityEngine;

/// <summary>
/// UI main menu BTN event.
/// </summary>
public class UIMainMenuBtnEvent : MonoBehaviour
{
    public enum ButtonName
    {
        Nil,
        GetGift,
        CloseGetGiftPanel,
        Lottery,
        StartToLottery,
        CloseLotteryPanel,
        Facebook,
        Twitter,
        OpenSlotRulePanel,
        CloseSlotRulePanel
    }

    /// <summary>
    /// Set per button instance; with Nil, the switch falls to its default case and a click does
    /// nothing.
    /// </summary>
    public ButtonName buttonName = ButtonName.Nil;

    /// <summary>
    /// Reads buttonName at click time, so changing the field switches which handler runs.
    /// </summary>
    private void OnClick()
    {
        // A disabled component ignores clicks even if this method is still invoked on it.
        if (!enabled) return;
        switch (buttonName)
        {
            // Each case relies on MainMenuDirector.mInstance being assigned before the first
            // click.
            case ButtonName.GetGift:
                MainMenuDirector.mInstance.GetGiftPackBtnPressed();
                break;
            case ButtonName.CloseGetGiftPanel:
                MainMenuDirector.mInstance.CloseGiftPackPanelBtnPressed();
                break;
            case ButtonName.Lottery:
                MainMenuDirector.mInstance.LotteryBtnPressed();
                break;
            case ButtonName.StartToLottery:
                MainMenuDirector.mInstance.StartToLotteryBtnPressed();
                break;
            case ButtonName.CloseLotteryPanel:
                MainMenuDirector.mInstance.CloseLotteryPanelBtnPressed();
                break;
			case ButtonName.Facebook:
				MainMenuDirector.mInstance.GenFacebookEvent(); 
				break;
			case ButtonName.Twitter:
				MainMenuDirector.mInstance.GenTwitterEvent();
				break;
            case ButtonName.OpenSlotRulePanel:
                MainMenuDirector.mInstance.OpenSlotRulePanelBtnPressed();
                break;
            case ButtonName.CloseSlotRulePanel:
                MainMenuDirector.mInstance.CloseSlotRulePanelBtnPressed();
                break;
            default:
                break;
        }
    }

    private void Start()
    {
    }

    private void Update()
    {
    }
}
