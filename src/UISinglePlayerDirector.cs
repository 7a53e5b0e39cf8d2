/*
 * Runs the single-player menu scene, moving between the main menu, chapter choice, difficulty
 * select and loading panels as buttons go forward or back. Start sets which buttons are usable
 * from saved PlayerPrefs progress and shows the score and gift-box counts. Reading a save, picking
 * a chapter and picking a difficulty are raised as static events; this class only switches panels
 * and leaves the loading to listeners. It also trades 300 stored points for one gift box.
 */
using UnityEngine;
using System;
/**
 * 单机界面UI场景的主控
 */
public class UISinglePlayerDirector : MonoBehaviour {
	
	// Constant
	private const int chapterTotalNum = 3;
	
	// The Single Instance
	public static UISinglePlayerDirector mInstance;
	
	public GameObject singlePlayerPanel = null;		// 单机界面选单Panel
	public GameObject chapterChoicePanel = null;	// chapter选择界面
	public GameObject difficultySelectPanel = null;	// 难度选择界面
	
	public enum ChapterIndex
	{
		Chapter1 = 0,
		Chapter2,
		Chapter3,
	};
	
	public enum DifficultyLevel
	{
		Easy = 0,
		Normal,
		Hard,
	};
	
	public GameObject loadingPanel = null;
	public UILabel loadingLabel = null;
	
	public UIImageButton readArchiveBtn = null;
	
	public GameObject chapterBgTexture = null;
	/// <summary>
	/// Indexed by ChapterIndex cast to int, so it needs one texture per chapter in enum order.
	/// </summary>
	public Texture2D[] chapterBgTextrueArray = new Texture2D[chapterTotalNum] ;
	
	public UIImageButton chapterBtn2 = null;
	public UIImageButton chapterBtn3 = null;
	
	public UIImageButton easyBtn = null;
	public UIImageButton normalBtn = null;
	public UIImageButton hardBtn = null;
	
	public UILabel highScoreLabel = null;
	public UILabel scoresLabel = null;
	public UILabel giftBoxNumLabel = null;
	
	public UIImageButton exchangeBtn = null;
		
	
	// 监听器
	public delegate void ReadArchiveEventHandler();
	/// <summary>
	/// Static events; each Gen method below raises its event only when at least one listener is
	/// attached.
	/// </summary>
	public static event ReadArchiveEventHandler OnReadArchive;		// 读档事件
	public delegate void ChapterChoiceEventHandler(ChapterIndex index);
	public static event ChapterChoiceEventHandler OnChapterChoice;	// 关卡选择事件
	public delegate void DifficultySelectEventHandler(DifficultyLevel level);
	public static event DifficultySelectEventHandler OnDifficultySelect;	// 难度选择事件
	
	public void GenReadArchiveEvent()
	{
		if(OnReadArchive != null)
		{
			OnReadArchive();
		}
	}
	
	public void GenChapterChoiceEvent(ChapterIndex index)
	{
		if(OnChapterChoice != null)
		{
			OnChapterChoice(index);
		}
	}
	
	public void GenDifficultySelectEvent(DifficultyLevel level)
	{
		if(OnDifficultySelect != null)
		{
			OnDifficultySelect(level);
		}
	}
	
	
	void Awake()
	{
		mInstance = this;
		
	}
	
	void OnDestroy()
	{
		// Only clear the reference if it still points here, so a newer instance is not wiped.
		if(mInstance == this)
		{
			mInstance = null;
		}
	}
	
	// Use this for initialization
	void Start () {
		
		// Chapters 2 and 3 are disabled at every start, and nothing in this class enables them
		// again.
		chapterBtn2.isEnabled = false;
		chapterBtn3.isEnabled = false;
		
		highScoreLabel.text =  PlayerPrefs.GetInt("SingleModeChapterOneHighScore", 0).ToString();
		scoresLabel.text = PlayerPrefs.GetInt("SingleModeChapterOneTotalPoint", 0).ToString();
		giftBoxNumLabel.text = GrowthManagerKit.GetCurGiftBoxTotal().ToString();
		
		// The exchange button needs at least 300 points, the amount ExchangeGiftBoxBtnPressed
		// deducts.
		if(PlayerPrefs.GetInt("SingleModeChapterOneTotalPoint", 0) < 300)
		{
			exchangeBtn.isEnabled = false;
		}
		
		
		// Loading a save is offered only when the saved flag is set.
		if(PlayerPrefs.GetInt ("SingleModeChapterOneSavedApply", 0) == 0)
		{
			readArchiveBtn.isEnabled = false;
		}
		
		
		// Difficulty unlocks: a Normal pass leaves all three enabled, an Easy pass alone disables
		// only Hard, and neither disables Normal and Hard. Example: PassEasy 1 and PassNormal 0
		// leaves Easy and Normal usable.
		if(PlayerPrefs.GetInt("SingleModePassNormal", 0) == 0)
		{
			if(PlayerPrefs.GetInt("SingleModePassEasy", 0) == 0)
			{
				normalBtn.isEnabled = false;
				hardBtn.isEnabled = false;
			}
			else
			{
				hardBtn.isEnabled = false;
			}
		}
		
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	// 读档按钮按下
	public void ReadArchiveBtnPressed()
	{
		singlePlayerPanel.SetActive(false);
		loadingPanel.SetActive(true);
		loadingLabel.text = "Reading...";
		
		// Panels are switched before the event, so listeners find the loading panel already shown.
		GenReadArchiveEvent();
		
	}
	
	public void NewGameBtnPressed()
	{
		singlePlayerPanel.SetActive(false);
		chapterChoicePanel.SetActive(true);
	}
	
	public void  MainMenuBtnPressed()
	{
		Application.LoadLevel("LoadingToMenu");
	}
	
	public void ChapterChoiceBtnPressed(ChapterIndex index)
	{
		chapterChoicePanel.SetActive(false);

		difficultySelectPanel.SetActive(true);
		
		// The background for the chosen chapter is set before listeners hear of the choice.
		chapterBgTexture.transform.GetComponent<UITexture>().mainTexture = chapterBgTextrueArray[(int)index];
		
		
		GenChapterChoiceEvent (index);
	}
	
	public void DifficultySelectBtnPressed(DifficultyLevel level)
	{
		difficultySelectPanel.SetActive(false);
		loadingPanel.SetActive(true);
		
		
		
		// Only the panels change here; the actual loading for the chosen level is left to event
		// listeners.
		GenDifficultySelectEvent (level);
	}
	
	public void BackToSingleBtnPressed()
	{
		singlePlayerPanel.SetActive(true);
		chapterChoicePanel.SetActive(false);
	}
	
	public void BackToChapterBtnPressed()
	{
		difficultySelectPanel.SetActive(false);
		chapterChoicePanel.SetActive(true);
	}
	
	public void ExchangeGiftBoxBtnPressed()
	{
		// Deducts 300 points with no check of its own; it relies on the button being disabled
		// below 300. Example: 650 points becomes 350 and the button stays enabled, and a second
		// trade leaves 50 and disables it.
		PlayerPrefs.SetInt("SingleModeChapterOneTotalPoint", PlayerPrefs.GetInt("SingleModeChapterOneTotalPoint", 0) - 300);
		
		GrowthManagerKit.AddGiftBox(1);
		
		scoresLabel.text = PlayerPrefs.GetInt("SingleModeChapterOneTotalPoint", 0).ToString();
		giftBoxNumLabel.text = GrowthManagerKit.GetCurGiftBoxTotal().ToString();
		
		if(PlayerPrefs.GetInt("SingleModeChapterOneTotalPoint", 0) < 300)
		{
			exchangeBtn.isEnabled = false;
		}
	}
	
}
