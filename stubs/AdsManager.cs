// Stand-in for the game's ad service (an ad network's SDK behind AdsManager), which can't be had
// here: it logs each call, shows no ad and grants no reward. It also holds the store product ids,
// the achievement ids and the rate and share prompts that the screens read.
using UnityEngine;

/// <summary>
/// The screen the game tells the ad service it has reached.
/// </summary>
public enum ReachedPage { InGame, LevelComplete, LevelFail }

/// <summary>
/// What a rewarded video would grant.
/// </summary>
public enum RewardType { Coins }

public class AdsManager
{
	static AdsManager instance;

	public static AdsManager Instance { get { return instance ?? (instance = new AdsManager ()); } }

	public class Product
	{
		public string id;
	}

	public float levelFailAdDelay = 1;
	public float levelCompleteAdDelay = 1;

	/// <summary>
	/// 0–5 the badge packs, 6–11 the cash packs.
	/// </summary>
	public Product[] productIds = {
		new Product { id = "badge_pack_1" }, new Product { id = "badge_pack_2" }, new Product { id = "badge_pack_3" },
		new Product { id = "badge_pack_4" }, new Product { id = "badge_pack_5" }, new Product { id = "badge_pack_6" },
		new Product { id = "cash_pack_1" }, new Product { id = "cash_pack_2" }, new Product { id = "cash_pack_3" },
		new Product { id = "cash_pack_4" }, new Product { id = "cash_pack_5" }, new Product { id = "cash_pack_6" }
	};

	public string[] achievementIDs = { "achievement_first_region" };

	public bool IsRated;
	public string rateMessage = "Enjoying the hunt? Rate the game and tell us.";
	public bool IsShared;
	public string shareMessage = "Tell your friends about your hunt.";

	public void ShowMoreGames ()
	{
		Debug.Log ("AdsManager: more games asked; no ads here");
	}

	public void ShowRewardedVideo (RewardType reward)
	{
		Debug.Log ("AdsManager: rewarded video for " + reward + " asked; no ad shown, no reward");
	}

	public void SetStatus (ReachedPage page, int level)
	{
		Debug.Log ("AdsManager: reached " + page + ", level " + level);
	}

	public void SetStatusWithDelay (ReachedPage page, float delay, int level)
	{
		Debug.Log ("AdsManager: reached " + page + ", level " + level + ", ad after " + delay + " s; no ad shown");
	}

	/// <summary>
	/// Records that the player asked to rate the game.
	/// </summary>
	public void RateGame ()
	{
		IsRated = true;
		Debug.Log ("AdsManager: rating asked");
	}
}
