using UnityEngine;

/// <summary>
/// Kinds of growth prompt. UIPopMessageDirector shows the coin, exp and kill kinds as pop-ups.
/// </summary>
public enum GrowthPrometType
{
	CoinsAdd,
	ExpAdd,
	Killing,
	ArmorBody,
	ArmorHead,
}

/// <summary>
/// Raises the growth prompts that UIPopMessageDirector queues.
/// </summary>
public class GrowthManger
{
	public delegate void GrowthPromptEventHandler(GrowthPrometType type, int num, string description);
	public static event GrowthPromptEventHandler OnGrowthPrompt;

	public static void GenGrowthPromptEvent(GrowthPrometType type, int num, string description)
	{
		if(OnGrowthPrompt != null)
		{
			OnGrowthPrompt(type, num, description);
		}
	}
}

/// <summary>
/// Static kit over the player's growth data; UserDataController keeps the data, and the coin and
/// exp gains also raise their pop-up prompts.
/// </summary>
public class GrowthManagerKit
{
	public static int GetCoins()
	{
		return UserDataController.GetCoins();
	}

	public static void AddCoins(int coinsAdd)
	{
		UserDataController.AddCoins(coinsAdd);
		GenGrowthPromptEvent(GrowthPrometType.CoinsAdd, coinsAdd, string.Empty);
	}

	public static int GetGems()
	{
		return UserDataController.GetGems();
	}

	public static void AddCharacterExp(int expAdd)
	{
		UserDataController.AddCharacterExp(expAdd);
		GenGrowthPromptEvent(GrowthPrometType.ExpAdd, expAdd, string.Empty);
	}

	public static int GetCurGiftBoxTotal()
	{
		return UserDataController.GetCurGiftBoxTotal();
	}

	public static void AddGiftBox(int num)
	{
		UserDataController.SetCurGiftBoxTotal(UserDataController.GetCurGiftBoxTotal() + num);
	}

	public static string[] GetCurEquippedWeaponNameList()
	{
		return UserDataController.GetCurEquippedWeaponNameList();
	}

	public static int GetFightingStatisticsValue(FightingStatisticsTag tag)
	{
		return UserDataController.GetFightingStatisticsValue(tag);
	}

	public static void SetFightingStatisticsValue(FightingStatisticsTag tag, int newValue)
	{
		UserDataController.SetFightingStatisticsValue(tag, newValue);
	}

	public static void GenGrowthPromptEvent(GrowthPrometType type, int num, string description)
	{
		GrowthManger.GenGrowthPromptEvent(type, num, description);
	}
}
