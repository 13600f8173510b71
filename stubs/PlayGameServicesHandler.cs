// Stand-in for the game's games-services sign-in (achievements and leaderboard behind
// PlayGameServicesHandler), which can't be had here: it logs what it is given and is never signed in.
using System;
using UnityEngine;

public class PlayGameServicesHandler
{
	static PlayGameServicesHandler instance;

	public static PlayGameServicesHandler Instance { get { return instance ?? (instance = new PlayGameServicesHandler ()); } }

	public void UnlockAchievement (string achievementId)
	{
		Debug.Log ("PlayGameServicesHandler: achievement " + achievementId + " reported; not signed in");
	}

	public void PushScoreToLeaderBoard (int score, Action<bool> done)
	{
		Debug.Log ("PlayGameServicesHandler: score " + score + " given to the leaderboard; not signed in");
	}
}
