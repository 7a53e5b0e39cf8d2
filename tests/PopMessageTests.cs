using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// Kills credit coins and exp through GrowthManagerKit; the prompts it raises reach
/// UIPopMessageDirector, which spawns one UIPopMessagePrefab per queued prompt.
/// </summary>
public class PopMessageTests : SceneTest
{
	UIPopMessageDirector director;
	Transform popParent;

	/// <summary>The scene of the game: the pop-up director with its three prefabs, and the
	/// objects PlayerLogic's Awake finds. The player script is disabled after Awake, as its
	/// Update needs the weapon UI (NGUI) that is not part of this scene.</summary>
	PlayerLogic Scene()
	{
		popParent = Obj("PopMessages").transform;
		director = Add<UIPopMessageDirector>("UIPopMessageDirector");
		director.coinPrefab = PopPrefab("CoinPop", UIPopMessagePrefab.MessageTag.Coin);
		director.expPrefab = PopPrefab("ExpPop", UIPopMessagePrefab.MessageTag.Exp);
		director.killInfoPrefab = PopPrefab("KillPop", UIPopMessagePrefab.MessageTag.KillInfo);
		director.coinObjParent = popParent;

		Add<UILabel>("Seconds");
		Add<AudioSource>("EnemyDieAudio");
		Add<AudioSource>("BulletHitAudio");
		Add<AudioSource>("headshotKill");
		Add<Renderer>("IsDied");
		PlayerLogic player = Add<PlayerLogic>("ExampleCharacter");
		player.enabled = false;
		return player;
	}

	static GameObject PopPrefab(string name, UIPopMessagePrefab.MessageTag tag)
	{
		GameObject prefab = Host.Prefab(name);
		UILabel label = Obj("Label", prefab).AddComponent<UILabel>();
		UIPopMessagePrefab pop = prefab.AddComponent<UIPopMessagePrefab>();
		pop.messageTag = tag;
		pop.coinNumLabel = label;
		pop.expNumLabel = label;
		pop.killInfoNumLabel = label;
		return prefab;
	}

	List<UIPopMessagePrefab> Pops()
	{
		List<UIPopMessagePrefab> pops = new List<UIPopMessagePrefab>();
		foreach (Transform child in popParent) pops.Add(child.GetComponent<UIPopMessagePrefab>());
		return pops;
	}

	static UILabel Label(UIPopMessagePrefab pop) { return pop.transform.GetChild(0).GetComponent<UILabel>(); }

	const float Dt = 1f / 64;

	/// <summary>Plays frames of Dt until cond holds, at most 200; returns how many.</summary>
	static int FramesUntil(System.Func<bool> cond)
	{
		int n = 0;
		while (!cond() && n < 200) { Host.Frame(Dt); n++; }
		return n;
	}

	[Fact]
	public void KillPopsExpThenCoinsHalfASecondApartAndEachRisesFadesAndGoes()
	{
		PlayerLogic player = Scene();
		Host.Frame(1f);
		director.enabled = false;
		director.enabled = true;	// hears prompts again once enabled
		GrowthManger.GenGrowthPromptEvent(GrowthPrometType.ArmorHead, 1, string.Empty);	// has no pop-up

		player.addKilledNum(5);

		Assert.Equal(1, player.killedNum);
		Assert.Equal(5, UserDataController.GetCoins());
		Assert.Equal(5, UserDataController.GetCharacterExp());
		Assert.Equal(new[] { "Exp +5", "+5" }, director.mPopMessageList);
		Assert.Equal(new[] { GrowthPrometType.ExpAdd, GrowthPrometType.CoinsAdd }, director.mPopMessageTypeList);

		// After a quiet spell the first prompt spawns on the next frame; its pop-up takes the
		// head of the queue as it starts.
		Assert.Equal(1, FramesUntil(() => Pops().Count == 1));
		Host.Frame(Dt);
		UIPopMessagePrefab exp = Pops()[0];
		Assert.Equal(UIPopMessagePrefab.MessageTag.Exp, exp.messageTag);
		Assert.Equal("Exp +5", Label(exp).text);
		Assert.Equal(new[] { "+5" }, director.mPopMessageList);
		Assert.Equal(new[] { GrowthPrometType.CoinsAdd }, director.mPopMessageTypeList);

		// The coin pop-up follows just over half a second after the exp one.
		int gap = 1 + FramesUntil(() => Pops().Count == 2);
		Assert.InRange(gap * Dt, 0.5f, 0.55f);
		Host.Frame(Dt);
		UIPopMessagePrefab coin = Pops()[1];
		Assert.Equal(UIPopMessagePrefab.MessageTag.Coin, coin.messageTag);
		Assert.Equal("+5", Label(coin).text);
		Assert.Empty(director.mPopMessageList);
		Assert.Empty(director.mPopMessageTypeList);

		// Frame 48 of the exp pop-up's 96 (1.5 s): rising and fading.
		UILabel expLabel = Label(exp);
		Host.Frames(47 - gap, Dt);
		Assert.InRange(exp.transform.localPosition.y, 0.1f, 0.25f);
		Assert.InRange(expLabel.alpha, 0.3f, 0.7f);

		// Frame 95: nearly at (0, 0.27, 0) and faded out; destroyed at frame 96.
		Host.Frames(47, Dt);
		Assert.True(exp != null);
		Assert.InRange(exp.transform.localPosition.y, 0.26f, 0.27f);
		Assert.InRange(expLabel.alpha, 0f, 0.05f);
		Host.Frame(Dt);
		Assert.True(exp == null);
		Assert.Equal(new[] { coin }, Pops());
		Assert.Equal(gap, FramesUntil(() => Pops().Count == 0));
	}

	[Fact]
	public void OnlineKillsPayByModeAndStreaksPopAsKillingNotices()
	{
		PlayerLogic player = Scene();
		CNRMultiplayerManager manager = Add<CNRMultiplayerManager>("CNRMultiplayerManager");
		AudioSource headshot = GameObject.Find("headshotKill").GetComponent<AudioSource>();

		// A malformed kill message is ignored.
		player.gameObject.SendMessage("AddOneKill", "victim");
		Assert.Equal(0, player.killedNum);

		// Local wifi: 2 exp and 2 coins per kill; the second kill in a row is "Dominating!".
		player.gameObject.SendMessage("AddOneKill", "victim@50");
		Assert.Empty(Killing());
		player.gameObject.SendMessage("AddOneKill", "victim@50");
		Assert.Equal(new[] { "Dominating!" }, Killing());
		Assert.Equal(2, player.killedNum);
		Assert.Equal(4, UserDataController.GetCoins());
		Assert.Equal(4, UserDataController.GetCharacterExp());
		Assert.Equal(2, UserDataController.GetFightingStatisticsValue(FightingStatisticsTag.tTotalKillInLocalWifiMultiplayer));
		Assert.Equal(1, UserDataController.GetFightingStatisticsValue(FightingStatisticsTag.tTotalTwoKill));

		// Worldwide: 3 and 3; a kill of 200 damage or more is a headshot; the fourth is
		// "Unstoppable!".
		manager.multiplayerMode = MultiMode.PhotonCloudOnline;
		player.gameObject.SendMessage("AddOneKill", "victim@200");
		player.gameObject.SendMessage("AddOneKill", "victim@10");
		Assert.Equal(new[] { "Dominating!", "Headshot!", "Unstoppable!" }, Killing());
		Assert.Equal(10, UserDataController.GetCoins());
		Assert.Equal(10, UserDataController.GetCharacterExp());
		Assert.Equal(2, UserDataController.GetFightingStatisticsValue(FightingStatisticsTag.tTotalKillInWorldwideMultiplayer));
		Assert.Equal(1, UserDataController.GetFightingStatisticsValue(FightingStatisticsTag.tTotalHeadshotKill));
		Assert.Equal(1, UserDataController.GetFightingStatisticsValue(FightingStatisticsTag.tTotalFourKill));
		Assert.Equal(1, headshot.playCount);

		// Every queued prompt comes out as a pop-up; the streak ones as kill notices.
		List<string> killNotices = new List<string>();
		for (int i = 0; i < 48; i++)
		{
			Host.Frame(0.25f);
			foreach (UIPopMessagePrefab pop in Pops())
			{
				string text = Label(pop).text;
				if (pop.messageTag == UIPopMessagePrefab.MessageTag.KillInfo && text != string.Empty && !killNotices.Contains(text)) killNotices.Add(text);
			}
		}
		Assert.Empty(director.mPopMessageList);
		Assert.Equal(new[] { "Dominating!", "Headshot!", "Unstoppable!" }, killNotices);
	}

	/// <summary>The Killing prompts still queued, in order.</summary>
	List<string> Killing()
	{
		List<string> texts = new List<string>();
		for (int i = 0; i < director.mPopMessageList.Count; i++)
		{
			if (director.mPopMessageTypeList[i] == GrowthPrometType.Killing) texts.Add(director.mPopMessageList[i]);
		}
		return texts;
	}
}
