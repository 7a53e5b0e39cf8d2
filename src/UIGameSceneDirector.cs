using UnityEngine;

/// <summary>
/// Director of the multiplayer HUD: its medkit and add-armor buttons raise events the player
/// handles, and it shows the in-game armor durability on a sprite's fill.
/// </summary>
public class UIGameSceneDirector : MonoBehaviour {
	public static UIGameSceneDirector mInstance;

	public UISprite armorDurabilitySprite = null;

	public delegate void MediKitEventHandler();
	public static event MediKitEventHandler OnMediKit;
	public delegate void AddArmorEventHandler();
	public static event AddArmorEventHandler OnAddArmor;

	public void GenMediKitEvent()
	{
		if(OnMediKit != null)
		{
			OnMediKit();
		}
	}
	public void GenAddArmorEvent()
	{
		if(OnAddArmor != null)
		{
			OnAddArmor();
		}
	}

	void Awake()
	{
		mInstance = this;
	}

	void OnDestroy()
	{
		if(mInstance == this)
		{
			mInstance = null;
		}
	}

	public void MediKitBtnPressed()
	{
		GenMediKitEvent();
	}

	public void AddArmorBtnPressed()
	{
		GenAddArmorEvent();
	}

	/// <summary>
	/// Durability runs from 0 to 100, shown as a fill from 0 to 1.
	/// </summary>
	public void UpdateArmorDurabilityDisplay(int durability)
	{
		armorDurabilitySprite.fillAmount = durability / 100f;
	}
}
