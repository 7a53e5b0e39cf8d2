/*
 * Shows and applies weapon upgrades in the store front. While enabled it listens to UIMenuDirector
 * events: OnUpgrade records which weapon was chosen, and OnVerifyOK charges coins through
 * UserDataKit and raises that weapon's stored level by one step. UpdateShow then redraws three
 * slot sprites per weapon from the stored levels; it also runs once in Start. OnUpgrade has to
 * fire before OnVerifyOK for the confirm to act on the intended weapon.
 */
using UnityEngine;

public class UIStoreFrontSprite : MonoBehaviour {
	
	/// <summary>
	/// Three slot sprites per weapon, numbered 1 to 3 to match the upgrade levels that UpdateShow
	/// reads.
	/// </summary>
	public UISprite Sprite_AK_1;
	public UISprite Sprite_AK_2;
	public UISprite Sprite_AK_3;
	public UISprite Sprite_M4_1;
	public UISprite Sprite_M4_2;
	public UISprite Sprite_M4_3;
	public UISprite Sprite_Deagle_1;
	public UISprite Sprite_Deagle_2;
	public UISprite Sprite_Deagle_3;
	public UISprite Sprite_Rifle_1;
	public UISprite Sprite_Rifle_2;
	public UISprite Sprite_Rifle_3;
	
	/// <summary>
	/// Weapon chosen by the last OnUpgrade, kept until the confirm arrives; it starts as Nil.
	/// </summary>
	private UserDataKit.Weapon_Type wType;
	
	/// <summary>
	/// Subscribing here and unsubscribing in OnDisable keeps the static UIMenuDirector events from
	/// calling a disabled component.
	/// </summary>
	void OnEnable(){
		UIMenuDirector.OnUpgrade += OnUpgrade;
		UIMenuDirector.OnCancel  += OnCancel;
		UIMenuDirector.OnVerifyOK += OnVerifyOK;
		UIMenuDirector.OnTipsOK += OnTipsOK;

	}
	
	void OnDisable(){
		UIMenuDirector.OnUpgrade -= OnUpgrade;
		UIMenuDirector.OnCancel  -= OnCancel;
		UIMenuDirector.OnVerifyOK -= OnVerifyOK;
		UIMenuDirector.OnTipsOK -= OnTipsOK;
	}
	// Use this for initialization
	void Start () {
		UpdateShow();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnUpgrade(UserDataKit.Weapon_Type mtag){
		Debug.Log("OnUpgrade");
		wType = mtag;
	}
	
	void OnVerifyOK(){
		// Only one step is taken per confirm: level 1 goes to 2, level 2 goes to 3, and level 3 or
		// any other value changes nothing. With Nil, GetWeaponLevel returns 1, no price case
		// matches and SetWeaponLevel ignores the type, so nothing is stored.
		if (UserDataKit.GetWeaponLevel(wType)==1){
			switch (wType){
			case UserDataKit.Weapon_Type.AK:
				// Prices for level 1 to 2: AK 2000, Deagle 500, M4 1500, Rifle 1000 coins.
				UserDataKit.SubCoins(2000);
				break;
			case UserDataKit.Weapon_Type.Deagle:
				UserDataKit.SubCoins(500);
				break;
			case UserDataKit.Weapon_Type.M4:
				UserDataKit.SubCoins(1500);
				break;
			case UserDataKit.Weapon_Type.Rifle:
				UserDataKit.SubCoins(1000);
				break;
			}
			UserDataKit.SetWeaponLevel(wType,2);
		}else if (UserDataKit.GetWeaponLevel(wType)==2){
			switch (wType){
			case UserDataKit.Weapon_Type.AK:
				// Prices for level 2 to 3: AK 15000, Deagle 3000, M4 8000, Rifle 5000 coins.
				UserDataKit.SubCoins(15000);
				break;
			case UserDataKit.Weapon_Type.Deagle:
				UserDataKit.SubCoins(3000);
				break;
			case UserDataKit.Weapon_Type.M4:
				UserDataKit.SubCoins(8000);
				break;
			case UserDataKit.Weapon_Type.Rifle:
				UserDataKit.SubCoins(5000);
				break;
			}
			UserDataKit.SetWeaponLevel(wType,3);				
		}
		// Redraws after every confirm, even when the level was already 3.
		UpdateShow();			
	}
	
	void OnTipsOK(){
		
	}
	
	void OnCancel(){
		
	}
	
	
	/// <summary>
	/// For each weapon, slots up to the stored level get the sprite name "Null" and slots above it
	/// get "PanelBack": at level 2, slots 1 and 2 read "Null" and slot 3 "PanelBack". A level
	/// outside 1 to 3 leaves that weapon's sprites as they were.
	/// </summary>
	void UpdateShow(){
		Debug.Log("UpdateShow");
		if (UserDataKit.GetWeaponLevel(UserDataKit.Weapon_Type.AK)==1)
		{
			Sprite_AK_1.transform.GetComponent<UISprite>().spriteName="Null";
			Sprite_AK_2.transform.GetComponent<UISprite>().spriteName="PanelBack";
			Sprite_AK_3.transform.GetComponent<UISprite>().spriteName="PanelBack";
		}else if (UserDataKit.GetWeaponLevel(UserDataKit.Weapon_Type.AK)==2){
			Sprite_AK_1.transform.GetComponent<UISprite>().spriteName="Null";
			Sprite_AK_2.transform.GetComponent<UISprite>().spriteName="Null";
			Sprite_AK_3.transform.GetComponent<UISprite>().spriteName="PanelBack";
		}else if (UserDataKit.GetWeaponLevel(UserDataKit.Weapon_Type.AK)==3){
			Sprite_AK_1.transform.GetComponent<UISprite>().spriteName="Null";
			Sprite_AK_2.transform.GetComponent<UISprite>().spriteName="Null";
			Sprite_AK_3.transform.GetComponent<UISprite>().spriteName="Null";
		}

		if (UserDataKit.GetWeaponLevel(UserDataKit.Weapon_Type.M4)==1)
		{
			Sprite_M4_1.transform.GetComponent<UISprite>().spriteName="Null";
			Sprite_M4_2.transform.GetComponent<UISprite>().spriteName="PanelBack";
			Sprite_M4_3.transform.GetComponent<UISprite>().spriteName="PanelBack";
		}else if (UserDataKit.GetWeaponLevel(UserDataKit.Weapon_Type.M4)==2){
			Sprite_M4_1.transform.GetComponent<UISprite>().spriteName="Null";
			Sprite_M4_2.transform.GetComponent<UISprite>().spriteName="Null";
			Sprite_M4_3.transform.GetComponent<UISprite>().spriteName="PanelBack";
		}else if (UserDataKit.GetWeaponLevel(UserDataKit.Weapon_Type.M4)==3){
			Sprite_M4_1.transform.GetComponent<UISprite>().spriteName="Null";
			Sprite_M4_2.transform.GetComponent<UISprite>().spriteName="Null";
			Sprite_M4_3.transform.GetComponent<UISprite>().spriteName="Null";
		}
		
		if (UserDataKit.GetWeaponLevel(UserDataKit.Weapon_Type.Deagle)==1)
		{
			Sprite_Deagle_1.transform.GetComponent<UISprite>().spriteName="Null";
			Sprite_Deagle_2.transform.GetComponent<UISprite>().spriteName="PanelBack";
			Sprite_Deagle_3.transform.GetComponent<UISprite>().spriteName="PanelBack";
		}else if (UserDataKit.GetWeaponLevel(UserDataKit.Weapon_Type.Deagle)==2){
			Sprite_Deagle_1.transform.GetComponent<UISprite>().spriteName="Null";
			Sprite_Deagle_2.transform.GetComponent<UISprite>().spriteName="Null";
			Sprite_Deagle_3.transform.GetComponent<UISprite>().spriteName="PanelBack";
		}else if (UserDataKit.GetWeaponLevel(UserDataKit.Weapon_Type.Deagle)==3){
			Sprite_Deagle_1.transform.GetComponent<UISprite>().spriteName="Null";
			Sprite_Deagle_2.transform.GetComponent<UISprite>().spriteName="Null";
			Sprite_Deagle_3.transform.GetComponent<UISprite>().spriteName="Null";
		}
		
		if (UserDataKit.GetWeaponLevel(UserDataKit.Weapon_Type.Rifle)==1)
		{
			Sprite_Rifle_1.transform.GetComponent<UISprite>().spriteName="Null";
			Sprite_Rifle_2.transform.GetComponent<UISprite>().spriteName="PanelBack";
			Sprite_Rifle_3.transform.GetComponent<UISprite>().spriteName="PanelBack";
		}else if (UserDataKit.GetWeaponLevel(UserDataKit.Weapon_Type.Rifle)==2){
			Sprite_Rifle_1.transform.GetComponent<UISprite>().spriteName="Null";
			Sprite_Rifle_2.transform.GetComponent<UISprite>().spriteName="Null";
			Sprite_Rifle_3.transform.GetComponent<UISprite>().spriteName="PanelBack";
		}else if (UserDataKit.GetWeaponLevel(UserDataKit.Weapon_Type.Rifle)==3){
			Sprite_Rifle_1.transform.GetComponent<UISprite>().spriteName="Null";
			Sprite_Rifle_2.transform.GetComponent<UISprite>().spriteName="Null";
			Sprite_Rifle_3.transform.GetComponent<UISprite>().spriteName="Null";
		}
	}
}
