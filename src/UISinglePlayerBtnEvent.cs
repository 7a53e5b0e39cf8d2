/*
 * Router attached to each single-player menu button. The ButtonName set in the inspector picks
 * which UISinglePlayerDirector handler a click calls, and it passes a chapter or difficulty value
 * where the handler needs one.
 */
using UnityEngine;

/**
 * 单机菜单界面按钮事件接口
 */

public class UISinglePlayerBtnEvent : MonoBehaviour {
	
	/// <summary>
	/// Unity stores the chosen member as its integer, so inserting or reordering members changes
	/// what existing buttons are set to.
	/// </summary>
	public enum ButtonName
	{
		Nil,	// 无
		ReadArchive,
		NewGame,
		MainMenu,
		
		Chapter1,
		Chapter2,
		Chapter3,
		
		Easy,
		Normal,
		Hard,
		
		BackToSingle,
		BackToChapter,
		
		ExchangeGiftBox,
	};
	
	public ButtonName buttonName;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnClick()
	{
		// 只有当可用时才触发
		if(!enabled)
		{
			// A disabled component ignores the click, because message-style calls still reach
			// disabled MonoBehaviours.
			return;
		}
		switch(buttonName)
		{
		case ButtonName.ReadArchive:
			{
				UISinglePlayerDirector.mInstance.ReadArchiveBtnPressed();
				break;
			}
		case ButtonName.NewGame:
			{
				UISinglePlayerDirector.mInstance.NewGameBtnPressed();
				break;
			}
		case ButtonName.MainMenu:
			{
				UISinglePlayerDirector.mInstance.MainMenuBtnPressed();
				break;
			}
		case ButtonName.Chapter1:
			{
				// The director's chapter and difficulty enums start at 0, and it uses the chapter
				// value as an array index.
				UISinglePlayerDirector.mInstance.ChapterChoiceBtnPressed(UISinglePlayerDirector.ChapterIndex.Chapter1);
				break;
			}
		case ButtonName.Chapter2:
			{
				UISinglePlayerDirector.mInstance.ChapterChoiceBtnPressed(UISinglePlayerDirector.ChapterIndex.Chapter2);
				break;
			}
		case ButtonName.Chapter3:
			{
				UISinglePlayerDirector.mInstance.ChapterChoiceBtnPressed(UISinglePlayerDirector.ChapterIndex.Chapter3);
				break;
			}
		case ButtonName.Easy:
			{
				UISinglePlayerDirector.mInstance.DifficultySelectBtnPressed(UISinglePlayerDirector.DifficultyLevel.Easy);
				break;
			}
		case ButtonName.Normal:
			{
	
				UISinglePlayerDirector.mInstance.DifficultySelectBtnPressed(UISinglePlayerDirector.DifficultyLevel.Normal);
				break;
			}
		case ButtonName.Hard:
			{
				UISinglePlayerDirector.mInstance.DifficultySelectBtnPressed(UISinglePlayerDirector.DifficultyLevel.Hard);
				break;
			}
		case ButtonName.BackToSingle:
			{
				UISinglePlayerDirector.mInstance.BackToSingleBtnPressed();
				break;
			}
		case ButtonName.BackToChapter:
			{
				UISinglePlayerDirector.mInstance.BackToChapterBtnPressed();
				break;
			}
		case ButtonName.ExchangeGiftBox:
			{
				UISinglePlayerDirector.mInstance.ExchangeGiftBoxBtnPressed();
				break;
			}
		// Nil, and any value without a case, makes the click do nothing.
		default:
			{
				break;
			}
		
		}
	}
}
