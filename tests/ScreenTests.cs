using System;
using UnityEngine;
using Xunit;

public class ScreenTests
{
	[Fact]
	public void SelectRegionUnlocksTheSecondRegion ()
	{
		string output = Play.Run ("SelectRegion", "pref NoOfLevelsFinishedInMode1 5", "show", "click ContinueBtn", "click Mode2Img", "wait 1", "prefs");

		Assert.Contains ("SelectMode2HelpText: Congratulations!", output);
		Assert.Contains ("scene: LevelSelection", output);
		Assert.Contains ("TanzaniaMode 1\n", output);
	}

	[Fact]
	public void EnergyRegeneratesFromTheSavedStampOnLoad ()
	{
		Play.Run ("SelectRegion", "pref Energy 4", "pref sysString " + DateTime.Now.AddSeconds (-250).ToBinary (), "wait 0.1");
		Assert.Equal (6, PlayerPrefs.GetInt ("Energy"));

		Play.Run ("SelectRegion", "pref Energy 3", "wait 0.1");
		Assert.Equal (3, PlayerPrefs.GetInt ("Energy"));
	}

	[Fact]
	public void LevelFailKeepsFrozenMode2Progress ()
	{
		Play.Run ("LevelFail", "pref NoOfLevelsFinishedInFrozenMode2 10", "wait 0.1");

		Assert.Equal (10, PlayerPrefs.GetInt ("NoOfLevelsFinishedInFrozenMode2"));
		Assert.Equal (1, PlayerPrefs.GetInt ("CurrentlyPlayingTigerZone"));
		Assert.Equal (2, PlayerPrefs.GetInt ("CurrentlyPlayingFrozenMode2"));
		Assert.Equal (3, PlayerPrefs.GetInt ("CurrentlyPlayingAngryWolfs"));
	}
}
