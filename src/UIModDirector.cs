/*
 * Shows team progress on the multiplayer HUD for two modes, reading every number from
 * CNRMultiplayerManager.mInstance.myModeInfo. Start looks up the player head sprite by name and
 * calls SetTeamInfo once. SetTeamInfo shows or hides the bars, flags and labels for the current
 * mode and picks the head icon by team. Each frame Update re-reads the mode and hands off to the
 * Stronghold or Killing Competition refresher; in any other mode nothing is redrawn. Both
 * refreshers turn counts into bar fill and label text, and colour the local player's team bar
 * green and the other team's red.
 */
using UnityEngine;

/// <summary>
/// Drives the team bars, labels and flags of the multiplayer HUD. Start picks which widgets show
/// for the current mode. Update then refreshes the bars each frame, reading the mode's maximum, but
/// only for Stronghold and Killing Competition.
/// </summary>
public class UIModDirector : MonoBehaviour {
	public GameObject copResHeadSprite;
	public GameObject copResSprite;
	public GameObject copResBackSprite;
	public GameObject robberResHeadSprite;
	public GameObject robberResSprite;
	public GameObject robberResBackSprite;
	public GameObject robberFlagSprite;
	public GameObject copFlagSprite;
	public GameObject robberResourceLabel;
	public GameObject copResourceLabel;
	/// <summary>
	/// Found by scene name in Start rather than assigned in the inspector. It stays null if no
	/// object has that exact name, and SetTeamInfo allows for that.
	/// </summary>
	private GameObject playerHeadSprite;

	/// <summary>
	/// These counts and percentages are overwritten from the mode info on every refresh, so they
	/// keep no state from one frame to the next.
	/// </summary>
	private int copResourceNum;
	private int robberResourceNum;
	private int resourceTotalNum;
	private float copResPercent;
	private float robberResPercent;

	private int copKillNum;
	private int robberKillNum;
	private int killTotalNum;
	private float copKillPercent;
	private float robberKillPercent;

	// Use this for initialization
	void Start () {
		// This lookup must come before SetTeamInfo, which sets this sprite's name.
		playerHeadSprite	= GameObject.Find("Sprite (PlayerHead)");
		SetTeamInfo();
	}
	
	// Update is called once per frame
	void Update () {
		// In any mode other than these two the bars are not redrawn; in that case SetTeamInfo has
		// already hidden them.
		if(CNRMultiplayerManager.mInstance.myModeInfo.mCurMode == GrowthGameModeTag.tStronghold){
			SetResourceBarStrongHold();
		}else if(CNRMultiplayerManager.mInstance.myModeInfo.mCurMode == GrowthGameModeTag.tKillingCompetition){
			SetResourceBarKillingCompetition();
		}
	}

	/// <summary>
	/// Runs once from Start, so a later mode or team change is not reflected in visibility or the
	/// head icon.
	/// </summary>
	void SetTeamInfo(){
		// Without a manager instance nothing is shown or hidden, and every widget keeps its scene
		// state.
		if(CNRMultiplayerManager.mInstance!=null){
			// Stronghold shows both bars but leaves the flags and labels in their scene state,
			// since the refresher sets their fill and text each frame.
			if(CNRMultiplayerManager.mInstance.myModeInfo.mCurMode == GrowthGameModeTag.tStronghold){
				if(copResHeadSprite != null){
					copResHeadSprite.SetActive(true);
				}

				if(copResSprite != null){
					copResSprite.SetActive(true);
				}

				if(copResBackSprite != null){
					copResBackSprite.SetActive(true);
				}

				if(robberResHeadSprite != null){
					robberResHeadSprite.SetActive(true);
				}

				if(robberResSprite != null){
					robberResSprite.SetActive(true);
				}
		
				if(robberResBackSprite != null){
					robberResBackSprite.SetActive(true);
				}
			}else if(CNRMultiplayerManager.mInstance.myModeInfo.mCurMode == GrowthGameModeTag.tKillingCompetition){
				if(copResHeadSprite != null){
					copResHeadSprite.SetActive(true);
				}
				
				if(copResSprite != null){
					copResSprite.SetActive(true);
				}
				
				if(copResBackSprite != null){
					copResBackSprite.SetActive(true);
				}
				
				if(robberResHeadSprite != null){
					robberResHeadSprite.SetActive(true);
				}
				
				if(robberResSprite != null){
					robberResSprite.SetActive(true);
				}
				
				if(robberResBackSprite != null){
					robberResBackSprite.SetActive(true);
				}

				if(copFlagSprite != null){
					copFlagSprite.SetActive(false);
				}
				
				if(robberFlagSprite != null){
					robberFlagSprite.SetActive(false);
				}
			}else{
				if(copResHeadSprite != null){
					copResHeadSprite.SetActive(false);
				}
				
				if(copResSprite != null){
					copResSprite.SetActive(false);
				}
				
				if(copResBackSprite != null){
					copResBackSprite.SetActive(false);
				}
				
				if(robberResHeadSprite != null){
					robberResHeadSprite.SetActive(false);
				}
				
				if(robberResSprite != null){
					robberResSprite.SetActive(false);
				}
				
				if(robberResBackSprite != null){
					robberResBackSprite.SetActive(false);
				}
				
				if(copFlagSprite != null){
					copFlagSprite.SetActive(false);
				}
				
				if(robberFlagSprite != null){
					robberFlagSprite.SetActive(false);
				}
				
				if(robberResourceLabel != null){
					robberResourceLabel.SetActive(false);
				}
				
				if(copResourceLabel != null){
					copResourceLabel.SetActive(false);
				}
			}
			
		}

		if(CNRMultiplayerManager.mInstance!=null){
			// The Cop team gets the "player2" icon, and every other team value gets "player".
			if(CNRMultiplayerManager.mInstance.myPlayerInfo.mTeam == TeamType.Cop){
				if(playerHeadSprite != null){
					playerHeadSprite.GetComponent<UISprite>().spriteName	= "player2";
				}
			}else{
				if(playerHeadSprite != null){
					playerHeadSprite.GetComponent<UISprite>().spriteName	= "player";
				}
			}
		}
	}

	/// <summary>
	/// Fills each bar as a share of MAX_RESOURCES, and the labels show raw counts. Unlike
	/// SetTeamInfo, this method uses the bar, label and flag fields without null checks, so all of
	/// them must be assigned in this mode.
	/// </summary>
	void SetResourceBarStrongHold(){
		resourceTotalNum	= CNRMultiplayerManager.mInstance.myModeInfo.mStrongholdInfo.MAX_RESOURCES;
		copResourceNum		= CNRMultiplayerManager.mInstance.myModeInfo.mStrongholdInfo.copResource;
		robberResourceNum	= CNRMultiplayerManager.mInstance.myModeInfo.mStrongholdInfo.robberResource;
		
		// The percent is computed in integers and truncated before it becomes a float, so the fill
		// moves in whole-percent steps. Example: 37 of 150 gives 3700/150 = 24, so the fill is
		// 0.24. The total is the divisor and must be non-zero.
		copResPercent	= (copResourceNum*100)/resourceTotalNum;
		robberResPercent	= (robberResourceNum*100)/resourceTotalNum;

		copResSprite.GetComponent<UISprite>().fillAmount	= copResPercent/100.0f;
		robberResSprite.GetComponent<UISprite>().fillAmount	= robberResPercent/100.0f;
		
		robberResourceLabel.GetComponent<UILabel>().text	= robberResourceNum.ToString();
		copResourceLabel.GetComponent<UILabel>().text		= copResourceNum.ToString();

		if(CNRMultiplayerManager.mInstance!=null && CNRMultiplayerManager.mInstance.myPlayerInfo.mTeam == TeamType.Cop){
			// The sprite name is written only when it differs, so no assignment happens each frame
			// once it is set. The local player's team bar is green and the opponent's is red; any
			// team other than Cop is treated as the robber side here.
			if(copResSprite.GetComponent<UISprite>().spriteName	!= "blood_green"){
				copResSprite.GetComponent<UISprite>().spriteName 	= "blood_green";
			}

			if(robberResSprite.GetComponent<UISprite>().spriteName	!= "blood_red"){
				robberResSprite.GetComponent<UISprite>().spriteName	= "blood_red";
			}
		}else{
			if(copResSprite.GetComponent<UISprite>().spriteName	!= "blood_red"){
				copResSprite.GetComponent<UISprite>().spriteName 	= "blood_red";
			}
			
			if(robberResSprite.GetComponent<UISprite>().spriteName	!= "blood_green"){
				robberResSprite.GetComponent<UISprite>().spriteName	= "blood_green";
			}
		}

		// Flag fill depends on the two hold states. If both are robberHold, the robber flag is 1
		// and the cop flag 0. If both are nobodyHold, the cop flag is 1 and the robber flag 0.
		// Every other combination splits the fill 0.5 and 0.5.
		if(CNRMultiplayerManager.mInstance.myModeInfo.mStrongholdInfo.holdState_1 == 
		   StrongholdHoldState.robberHold && CNRMultiplayerManager.mInstance.myModeInfo.mStrongholdInfo.holdState_2 == StrongholdHoldState.robberHold){
			copFlagSprite.GetComponent<UISprite>().fillAmount	= 0.0f;
			robberFlagSprite.GetComponent<UISprite>().fillAmount= 1.0f;
		}else if(CNRMultiplayerManager.mInstance.myModeInfo.mStrongholdInfo.holdState_1 == StrongholdHoldState.nobodyHold && 
		         CNRMultiplayerManager.mInstance.myModeInfo.mStrongholdInfo.holdState_2 == StrongholdHoldState.nobodyHold){
			copFlagSprite.GetComponent<UISprite>().fillAmount	= 1.0f;
			robberFlagSprite.GetComponent<UISprite>().fillAmount= 0.0f;
		}else{
			copFlagSprite.GetComponent<UISprite>().fillAmount	= 0.5f;
			robberFlagSprite.GetComponent<UISprite>().fillAmount= 0.5f;
		}
	}

	/// <summary>
	/// Uses the same bar and colour handling as Stronghold, but counts kills against MAXKilling and
	/// the labels read "kills/max". Example: 7 of 20 shows "7/20", and the same truncating step
	/// gives 700/20 = 35, so the fill is 0.35.
	/// </summary>
	void SetResourceBarKillingCompetition(){
		killTotalNum		= CNRMultiplayerManager.mInstance.myModeInfo.mKillingCompetitionInfo.MAXKilling;
		copKillNum			= CNRMultiplayerManager.mInstance.myModeInfo.mKillingCompetitionInfo.copKilling;
		robberKillNum		= CNRMultiplayerManager.mInstance.myModeInfo.mKillingCompetitionInfo.robberKilling;
		
		copKillPercent	= (copKillNum*100)/killTotalNum;
		robberKillPercent= (robberKillNum*100)/killTotalNum;
		
		copResSprite.GetComponent<UISprite>().fillAmount	= copKillPercent/100.0f;
		robberResSprite.GetComponent<UISprite>().fillAmount	= robberKillPercent/100.0f;
		
		robberResourceLabel.GetComponent<UILabel>().text	= robberKillNum.ToString() +"/"+ killTotalNum.ToString();
		copResourceLabel.GetComponent<UILabel>().text		= copKillNum.ToString() +"/"+ killTotalNum.ToString();
		
		if(CNRMultiplayerManager.mInstance!=null && CNRMultiplayerManager.mInstance.myPlayerInfo.mTeam == TeamType.Cop){
			if(copResSprite.GetComponent<UISprite>().spriteName	!= "blood_green"){
				copResSprite.GetComponent<UISprite>().spriteName 	= "blood_green";
			}
			
			if(robberResSprite.GetComponent<UISprite>().spriteName	!= "blood_red"){
				robberResSprite.GetComponent<UISprite>().spriteName	= "blood_red";
			}
		}else{
			if(copResSprite.GetComponent<UISprite>().spriteName	!= "blood_red"){
				copResSprite.GetComponent<UISprite>().spriteName 	= "blood_red";
			}
			
			if(robberResSprite.GetComponent<UISprite>().spriteName	!= "blood_green"){
				robberResSprite.GetComponent<UISprite>().spriteName	= "blood_green";
			}
		}
	}
}
