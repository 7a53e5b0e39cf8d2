/*
 * Keeps the player's nickname, room name, coin balance and per-weapon upgrade levels in
 * PlayerPrefs through static getters and setters, with each getter returning a default when its
 * key is absent.
 */
using UnityEngine;

public class UserDataKit : MonoBehaviour {
	
	public enum Weapon_Type{Nil,Deagle,AK,M4,Rifle};
	#region Name
	public static void SetMyNickName(string name)	{
		PlayerPrefs.SetString("LocalMultiplayerNickName", name);
	}
	
	
	public static string GetMyNickName(){
		return PlayerPrefs.GetString("LocalMultiplayerNickName", "New Player");
	}
	#endregion
	
	#region Room
	public static void SetMyRoomName(string name){
		PlayerPrefs.SetString("MultiplayerRoomName", name);
	}
	
	public static string GetMyRoomName(){
		return PlayerPrefs.GetString("MultiplayerRoomName", string.Empty);
	}
	#endregion
	
	#region userCoins
	
	public static int GetCoins(){
		return PlayerPrefs.GetInt("GameCoins", 0);
	}

	public static void SetCoins( int coins ){
		PlayerPrefs.SetInt("GameCoins", coins);
	}
	
	/// <summary>
	/// Reads the current balance and writes back the sum under the same key.
	/// </summary>
	public static void AddCoins(int coins)
	{
		PlayerPrefs.SetInt("GameCoins", coins + GetCoins());
	}
	
	/// <summary>
	/// Deducts only when the balance covers the cost and reports whether it did: with 1200 coins,
	/// SubCoins(1500) returns false and leaves 1200.
	/// </summary>
	public static bool SubCoins(int coins)
	{
		int curCoin = GetCoins();
		if(curCoin >= coins)
		{
			PlayerPrefs.SetInt("GameCoins", curCoin - coins);
			return true;
		}
		else
			return false;
	}
	
	#endregion
	
	#region  Weapon_Level
	
	/// <summary>
	/// Each weapon's level lives under a key matching its type; Nil has no key, so setting it
	/// stores nothing.
	/// </summary>
	public static void SetWeaponLevel(Weapon_Type type,int level) {
		switch (type){
		case Weapon_Type.AK:
				PlayerPrefs.SetInt("AK",level);
					break;
		case Weapon_Type.Deagle:
				PlayerPrefs.SetInt("Deagle",level);
					break;
		case Weapon_Type.M4:
				PlayerPrefs.SetInt("M4",level);
					break;
		case Weapon_Type.Rifle:
				PlayerPrefs.SetInt("Rifle",level);
					break;
		}
	}
	
	public static int GetWeaponLevel(Weapon_Type type){
		switch (type){
		case Weapon_Type.AK:
				return PlayerPrefs.GetInt("AK",1);
		case Weapon_Type.Deagle:
				return PlayerPrefs.GetInt("Deagle",1);
		case Weapon_Type.M4:
				return PlayerPrefs.GetInt("M4",1);
		case Weapon_Type.Rifle:
				return PlayerPrefs.GetInt("Rifle",1);
		}		
		// Reached only for Nil, which reads as level 1 like a weapon with no stored level.
		return 1;
	}
	
	
	#endregion
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
}
