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
}
