/*
 * Drives the single-mode level UI: the equip stage where medkits and clips are bought before play,
 * the toolbar and controls, a coin and gem shop, the death and respawn prompt, and the result
 * screen. Buttons call the public handlers, which switch panels on and off and read prices, limits
 * and results from the SingleModeSupplyManager and SingleModeRespawnControl singletons. Buying and
 * using supplies is handed to the supply manager. The private shopType records which screen opened
 * the shop, so CloseShopBtnPressed can return to it. Save-and-quit, respawn and decline-respawn
 * are raised as static events for other components to act on.
 */
using UnityEngine;
using System.Collections;

/**
 * UI场景主控
 */

public class UISingleGameSceneDirector : MonoBehaviour {
	
	/// <summary>
	/// Scene-wide access point, valid from Awake until this object is destroyed.
	/// </summary>
	public static UISingleGameSceneDirector mInstance;
	
	public GameObject equipPanel = null;
	public GameObject toolBarPanel = null;
	public GameObject controlPanel = null;
	public GameObject shopPanel = null;
	public GameObject gameOverPanel = null;
	public GameObject diedPanel = null;
	
	public UIImageButton shopAddCoinBtn = null;
	public UIImageButton shopAddGemBtn = null;
	public UIImageButton equipAddCoinBtn = null;
	
	public GameObject gemsPage = null;
	public GameObject coinPage = null;
	
	/// <summary>
	/// Tally of medkits and clips bought on the equip panel in this scene; it only feeds the
	/// labels, and the supply manager keeps its own bought counts.
	/// </summary>
	int medikitNum = 0;
	int clipNum = 0;
	public UILabel medikitNumLabel = null;
	public UILabel clipNumLabel = null;
	public UILabel medikitLeftNumLabel = null;
	public UILabel clipLeftNumLabel = null;
	public UILabel medikitLimitNumLabel = null;
	public UILabel clipLimitNumLabel = null;
	public UILabel medikitPriceLabel = null;
	public UILabel clipPriceLabel = null;
	public GameObject titleLabel = null;
	 public GameObject coinLackLabel = null;
	
	 public UILabel storyLabel =  null;
	 
	/// <summary>
	/// Records which screen opened the shop: 1 is gameplay with toolbar and controls, 2 is the
	/// equip panel, 3 is the death panel. It starts at 1.
	/// </summary>
	int shopType = 1;
	public UIImageButton closeShopBtn = null;
	public UIImageButton equipcloseShopBtn = null;
	public UIImageButton diedCloseShopBtn = null;
	
	public GameObject haveRespawnTimes = null;
	public GameObject noRespawnTimes = null;
	public UILabel respawnTimesLabel = null;
	public UILabel respawnCostLabel = null;
	
	public UILabel gameOverTitleLabel = null;
	public UILabel gameOverPointLabel = null;
	public UILabel gameOverCoinLabel = null;
	public UILabel gameOverExpLabel = null;
	public UILabel gameOverScoreLabel = null;
	
	public UILabel storyTipLabel = null;
	
	/// <summary>
	/// The events are static, so listeners stay attached whichever instance raises them; each Gen
	/// method raises its event only when there is at least one listener.
	/// </summary>
	public delegate void SaveNQuitEventHandler();
	public static event SaveNQuitEventHandler OnSaveNQuit;
	public delegate void YesToRespawnEventHandler();
	public static event YesToRespawnEventHandler OnYesToRespawn;
	public delegate void NoToRespawnEventHandler();
	public static event NoToRespawnEventHandler OnNoToRespawn;
	
	public void GenSaveNQuitEvent()
	{
		if(OnSaveNQuit != null)
		{
			OnSaveNQuit();
		}
	}
	public void GenYesToRespawnEvent()
	{
		if(OnYesToRespawn != null)
		{
			OnYesToRespawn();
		}
	}
	public void GenNoToRespawnEvent()
	{
		if(OnNoToRespawn != null)
		{
			OnNoToRespawn();
		}
	}
	
	void Awake()
	{
		mInstance = this;	
	}
	
	void OnDestroy()
	{
		// Only clear the reference if it still points here, so a newer director registered by its
		// own Awake is not wiped.
		if(mInstance == this)
		{
			mInstance = null;
		}
	}
	
	// Use this for initialization
	void Start () {
		
		//是不是之前进游戏有了旧的选择
		if(PlayerPrefs.GetInt("SingleModeChapterOneBulletAndBloodPakStoreShow", 0) == 1)
		{
			//道具装备
			equipPanel.SetActive(false);
			// With the stored flag equal to 1, the equip stage is skipped and play starts with the
			// toolbar and visible controls.
			toolBarPanel.SetActive(true);
			
			// Controls are hidden and shown by panel alpha, not by deactivation, so the control
			// panel stays active during the equip stage.
			controlPanel.GetComponent<UIPanel >().alpha = 1;
		}
		else
		{
			//道具装备
			equipPanel.SetActive(true);
			toolBarPanel.SetActive(false);
			
			// Alpha 0 hides the controls while the equip panel is up; EquipToStartBtnPressed sets
			// it back to 1.
			controlPanel.GetComponent<UIPanel >().alpha = 0;
			
			//武器商店界面初始化
			clipLimitNumLabel.text = SingleModeSupplyManager.mInstance.BulletPakNumBuyLimit.ToString();
			// Shop labels show the limit, the remaining count (limit minus bought) and the next
			// price, indexed by the bought count. Example: limit 3 with 1 bought shows 2 left and
			// the price at index 1.
			medikitLimitNumLabel.text = SingleModeSupplyManager.mInstance.BloodPakNumBuyLimit.ToString();
			medikitLeftNumLabel.text = (SingleModeSupplyManager.mInstance.BloodPakNumBuyLimit - SingleModeSupplyManager.mInstance.BloodPakNumBuyed).ToString();
			clipLeftNumLabel.text = (SingleModeSupplyManager.mInstance.BulletPakNumBuyLimit - SingleModeSupplyManager.mInstance.BulletPakNumBuyed).ToString();
			medikitPriceLabel.text = "x " + SingleModeSupplyManager.mInstance.BloodPakPrices[SingleModeSupplyManager.mInstance.BloodPakNumBuyed].ToString();
			clipPriceLabel.text = "x " + SingleModeSupplyManager.mInstance.BulletPakPrices[SingleModeSupplyManager.mInstance.BulletPakNumBuyed].ToString();
		}
		
		//剧情介绍
		storyLabel.text = SingleModeSupplyManager.mInstance.story;
	}
	
	
	
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Buys one medkit only if purchases remain under the limit and the coins cover the next price;
	/// otherwise the press does nothing.
	/// </summary>
	public void MediKitEquipBtnPressed()
	{
		if(SingleModeSupplyManager.mInstance.BloodPakNumBuyLimit - SingleModeSupplyManager.mInstance.BloodPakNumBuyed > 0)
		{
			// The price checked is the one at the current bought index, which is the pack about to
			// be bought.
			if(GrowthManagerKit.GetCoins() >= SingleModeSupplyManager.mInstance.BloodPakPrices[SingleModeSupplyManager.mInstance.BloodPakNumBuyed])
			{
				SingleModeSupplyManager.mInstance.BloodPakBuy();
				// Set after BloodPakBuy, so it shows the price of the next medkit.
				medikitPriceLabel.text = "x " + SingleModeSupplyManager.mInstance.BloodPakPrices[SingleModeSupplyManager.mInstance.BloodPakNumBuyed].ToString();
				medikitLeftNumLabel.text = (SingleModeSupplyManager.mInstance.BloodPakNumBuyLimit - SingleModeSupplyManager.mInstance.BloodPakNumBuyed).ToString();
				
				// Local count, used only for the quantity label.
				medikitNum += 1;
				medikitNumLabel.text = "x " + medikitNum.ToString();
			}
		}
	}
	
	/// <summary>
	/// Clip counterpart of MediKitEquipBtnPressed, with the same limit check, coin check and label
	/// refresh.
	/// </summary>
	public void ClipEquipBtnPressed()
	{
		if(SingleModeSupplyManager.mInstance.BulletPakNumBuyLimit - SingleModeSupplyManager.mInstance.BulletPakNumBuyed > 0)
		{
			if(GrowthManagerKit.GetCoins() >= SingleModeSupplyManager.mInstance.BulletPakPrices[SingleModeSupplyManager.mInstance.BulletPakNumBuyed])
			{
				
				SingleModeSupplyManager.mInstance.BulletPakBuy();
				// Shows the next clip's price, read after BulletPakBuy changes the bought count.
				clipPriceLabel.text = "x " + SingleModeSupplyManager.mInstance.BulletPakPrices[SingleModeSupplyManager.mInstance.BulletPakNumBuyed].ToString();
				clipLeftNumLabel.text = (SingleModeSupplyManager.mInstance.BulletPakNumBuyLimit - SingleModeSupplyManager.mInstance.BulletPakNumBuyed).ToString();
				
				clipNum += 1;
				clipNumLabel.text = "x " + clipNum.ToString();
			}
		}
	}
	
	/// <summary>
	/// Coroutine that waits the given seconds, then shows the title label again and hides the
	/// coin-shortage label.
	/// </summary>
	IEnumerator TwinkleLabel(float seconds)
	{
		yield return new WaitForSeconds(seconds);
		
		titleLabel.SetActive(true);
		coinLackLabel.SetActive(false);
	}
	
	/// <summary>
	/// Ends the equip stage by showing the toolbar and making the controls visible through alpha.
	/// </summary>
	public void EquipToStartBtnPressed()
	{
		equipPanel.SetActive(false);
		toolBarPanel.SetActive(true);
		
		controlPanel.GetComponent<UIPanel >().alpha = 1;
	}
	
	/// <summary>
	/// Opens the shop on the coin page from gameplay. The coin tab is disabled because its page is
	/// already shown, and the gem tab stays enabled for switching.
	/// </summary>
	public void AddCoinBtnPressed()
	{
		Debug.Log("AddCoinBtnPressed");
		shopType = 1;
		
		shopPanel.SetActive(true);
		toolBarPanel.SetActive(false);
		// In this flow the controls are deactivated, not faded by alpha as in the equip flow.
		controlPanel.SetActive(false);
		
		gemsPage.SetActive(false);
		coinPage.SetActive(true);
		
		shopAddCoinBtn.gameObject.SetActive(true);
		shopAddGemBtn.gameObject.SetActive(true);
		
		shopAddCoinBtn.isEnabled = false;
		shopAddGemBtn.isEnabled = true;
	}
	
	/// <summary>
	/// Gem-page version of AddCoinBtnPressed; the tab states are reversed so the gem tab is the
	/// disabled one.
	/// </summary>
	public void AddGemBtnPressed()
	{
		Debug.Log("AddGemBtnPressed");
		shopType = 1;
		
		shopPanel.SetActive(true);
		toolBarPanel.SetActive(false);
		controlPanel.SetActive(false);
		
		gemsPage.SetActive(true);
		coinPage.SetActive(false);
		
		shopAddCoinBtn.gameObject.SetActive(true);
		shopAddGemBtn.gameObject.SetActive(true);
		
		shopAddCoinBtn.isEnabled = true;
		shopAddGemBtn.isEnabled = false;
	}
	
	/// <summary>
	/// Returns to the screen recorded in shopType, so the same close button works for gameplay, the
	/// equip panel and the death panel.
	/// </summary>
	public void CloseShopBtnPressed()
	{
		if(shopType == 1)
		{
			Debug.Log("shopType == 1");
			shopPanel.SetActive(false);
			toolBarPanel.SetActive(true);
			controlPanel.SetActive(true);
		}
		else if(shopType == 2)
		{
						Debug.Log("shopType == 2");
						shopPanel.SetActive(false);
						equipPanel.SetActive(true);
		}
		else if(shopType == 3)
		{
			Debug.Log("shopType == 3");
			shopPanel.SetActive(false);
			diedPanel.SetActive(true);
			toolBarPanel.SetActive(true);
			controlPanel.SetActive(true);
			
			// Calling ShowDiedPanel again refreshes the respawn count and cost labels.
			ShowDiedPanel();
		}
		
	}
	
	/// <summary>
	/// Shop opened from the equip panel shows the coin page only; both tab buttons are hidden so
	/// the gem page cannot be reached from here.
	/// </summary>
	public void EquipAddCoinBtnPressed()
	{
		
		Debug.Log("EquipAddCoinBtnPressed");
		shopType = 2;
		
		shopPanel.SetActive(true);
		equipPanel.SetActive(false);
		
		gemsPage.SetActive(false);
		coinPage.SetActive(true);
		
		shopAddCoinBtn.gameObject.SetActive(false);
		shopAddGemBtn.gameObject.SetActive(false);
	}
	
	
	
	/// <summary>
	/// Closes the shop straight back to the equip panel without checking shopType.
	/// </summary>
	public void EquipCloseShopBtnPressed()
	{
		shopPanel.SetActive(false);
		equipPanel.SetActive(true);
	}
	
	public void SaveNQuitBtnPressed()
	{
		// The event is raised before the scene load is requested, so listeners run first.
		GenSaveNQuitEvent();
		
		Application.LoadLevel("LoadingToMenu");
	}
	
	/// <summary>
	/// Using an item is left entirely to the supply manager; no UI label changes here.
	/// </summary>
	public void UseMediKitBtnPressed()
	{
		SingleModeSupplyManager.mInstance.BloodPakUse();
	}
	
	public void UseClipBtnPressed()
	{
		SingleModeSupplyManager.mInstance.BulletPakUse();
	}
	
	public void ShowDiedPanel()
	{
		// Shows the death panel, then picks a sub-view from the stored respawn count: either the
		// count and price, or the no-respawns view.
		diedPanel.SetActive(true);
		
		//检查是否还有复活次数
		if(PlayerPrefs.GetInt("SingleModeRespawnLimit", 0) > 0)
		{
			haveRespawnTimes.SetActive(true);
			noRespawnTimes.SetActive(false);
			
			respawnTimesLabel.text = PlayerPrefs.GetInt("SingleModeRespawnLimit", 0).ToString();
			// Price index is 5 minus the remaining respawns, so 5 left uses RespawnPrice[0] and 4
			// left uses RespawnPrice[1]. The default of 5 is not reached here, because this branch
			// needs a stored value above 0.
			respawnCostLabel.text = SingleModeRespawnControl.mInstance.RespawnPrice[5 - PlayerPrefs.GetInt("SingleModeRespawnLimit", 5)].ToString();
		}
		else
		{
			haveRespawnTimes.SetActive(false);
			noRespawnTimes.SetActive(true);
		}
	}
	
	/// <summary>
	/// Checks gems against the same price index as ShowDiedPanel. If gems are short, it opens the
	/// gem page with both tabs hidden and sets shopType to 3 so that closing returns to the death
	/// panel. Otherwise it raises the respawn event; no gems are deducted in this method.
	/// </summary>
	public void YesToRespawnBtnPressed()
	{
		if(GrowthManagerKit.GetGems() < SingleModeRespawnControl.mInstance.RespawnPrice[5 - PlayerPrefs.GetInt("SingleModeRespawnLimit", 5)])
		{
			shopType = 3;
			
			shopPanel.SetActive(true);
			diedPanel.SetActive(false);
			toolBarPanel.SetActive(false);
			controlPanel.SetActive(false);
			
			gemsPage.SetActive(true);
			coinPage.SetActive(false);
			
			shopAddCoinBtn.gameObject.SetActive(false);
			shopAddGemBtn.gameObject.SetActive(false);
		}
		else
		{
			GenYesToRespawnEvent();
			diedPanel.SetActive(false);
		}
		Debug.Log("YesToRespawnBtnPressed");
	}
	
	/// <summary>
	/// Same panel state as the shopType 3 branch of CloseShopBtnPressed, but the death panel labels
	/// are not refreshed.
	/// </summary>
	public void DieCloseShopBtnPressed()
			{
				shopPanel.SetActive(false);
				diedPanel.SetActive(true);
				toolBarPanel.SetActive(true);
				controlPanel.SetActive(true);
			}
	
	public void NoToRespawnBtnPressed()
	{
		// The decline event is raised first, then the result screen shows the game-over title.
		GenNoToRespawnEvent();
		Debug.Log("NOToRespawnBtnPressed");
		
		ShowGameOverPanel(false);
	}
	/// <summary>
	/// isVictory true shows the victory title and false the game-over title; the four result labels
	/// come from the respawn control in both cases.
	/// </summary>
	public void ShowGameOverPanel(bool isVictory)
	{
		Debug.Log("ShowGameOverPanel");
		// The death panel is hidden because this screen can follow the respawn prompt.
		diedPanel.SetActive(false);
		
		gameOverPanel.SetActive(true);
		
		if(isVictory)
		{
			gameOverTitleLabel.text = "Victory!";
		}
		else
		{
			gameOverTitleLabel.text = "Game Over";
		}
		
		
		// The values are read from the respawn control when this method is called and are not
		// updated afterward.
		gameOverPointLabel.text = SingleModeRespawnControl.mInstance.singleModePointGet.ToString();
		gameOverCoinLabel.text = SingleModeRespawnControl.mInstance.singleModeCoinGet.ToString();
		gameOverExpLabel.text = SingleModeRespawnControl.mInstance.singleModeExpGet.ToString();
		gameOverScoreLabel.text = SingleModeRespawnControl.mInstance.singleModeScoreGet.ToString();
	}
	
}
