/*
 * Each test opens a screen in the host, feeds it commands such as pref, click, wait, key, call and
 * show, and then checks the printed text, objects found with Play.Find and the saved values in
 * PlayerPrefs. Play.Run opens the screen again for each call. A Host kept in a variable carries
 * the screen's state from one Run to the next. PlayerPrefs, Time and the object list are static,
 * which is why Play.cs turns off parallel test runs. Play.Find also finds inactive objects, so the
 * activeSelf checks can see hidden ones.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The region map, mission list, stores, level end screens and bonus round, run in the host.
/// </summary>
public class ScreenTests
{
	/// <summary>
	/// Host commands that set CurrentlyPlayingMode1 and FirstTimeCameToLevelSelection to 1; the
	/// Mode1LevelSelection tests put them before their other commands.
	/// </summary>
	const string Returning = "pref CurrentlyPlayingMode1 1";
	const string Visited = "pref FirstTimeCameToLevelSelection 1";

	[Fact]
	public void SelectRegion ()
	{
		string output = Play.Run ("SelectRegion", "pref NoOfLevelsFinishedInMode1 5", "show", "click ContinueBtn", "show", "click Mode2Img", "wait 1", "prefs");
		// Cuts the output at each marker, so shows[1] holds what follows the first show and
		// shows[2] what follows the second; the congratulation text is expected only before
		// ContinueBtn is clicked.
		string[] shows = output.Split ("loaded: SelectRegion");
		Assert.Contains ("SelectMode2HelpText: Congratulations!", shows[1]);
		Assert.DoesNotContain ("Congratulations!", shows[2]);
		Assert.Contains ("scene: LevelSelection", output);
		// The trailing newline makes the match exact, so a saved value such as 10 would not pass
		// for 1; later checks that end in \n use it for the same reason.
		Assert.Contains ("TanzaniaMode 1\n", output);
		foreach (string region in new[] { "MozambiqueMode", "Namibia", "SouthAfrica", "Canada" }) Assert.Contains (region + " 0\n", output);

		// With no levels finished, Mode2Img leaves the lock shown and switches no scene.
		output = Play.Run ("SelectRegion", "click Mode2Img", "wait 1");
		Assert.True (Play.Find ("LockTex").activeSelf);
		Assert.DoesNotContain ("scene:", output);
		Assert.Contains ("scene: Mode1LevelSelection", Play.Run ("SelectRegion", "click Mode1Img", "wait 1"));

		// Five finished levels and ContinueBtn make Mode1Img go to the loading screen and straight
		// on to Mode1, leaving Energy at 9; with Energy 0 the same clicks lead to EnergyStore.
		output = Play.Run ("SelectRegion", "pref NoOfLevelsFinishedInMode1 5", "click ContinueBtn", "click Mode1Img", "wait 1");
		Assert.Contains ("scene: Loading 1\nscene: Mode1\n", output);
		Assert.Equal (9, PlayerPrefs.GetInt ("Energy"));
		output = Play.Run ("SelectRegion", "pref NoOfLevelsFinishedInMode1 5", "pref Energy 0", "click ContinueBtn", "click Mode1Img", "wait 1");
		Assert.Contains ("scene: EnergyStore", output);

		Assert.Contains ("scene: CashStore", Play.Run ("SelectRegion", "click Cashbg"));
		Assert.Equal ("MovedToCashStoreFrmMode1LevelSel", PlayerPrefs.GetString ("FromSelRegion"));
		Assert.Contains ("scene: MenuNew", Play.Run ("SelectRegion", "key E"));

		// Nine finished FrozenZone levels hide Mode4Img within a tenth of a second.
		Play.Run ("SelectRegion", "pref NoOfLevelsFinishedInFrozenZone 9", "wait 0.1");
		Assert.False (Play.Find ("Mode4Img").activeSelf);
	}

	[Fact]
	public void Mode1LevelSelection ()
	{
		string output = Play.Run ("Mode1LevelSelection", "click NextBtn", "wait 1");
		Assert.Equal (9, PlayerPrefs.GetInt ("Energy"));
		Assert.Contains ("scene: Loading 1\nscene: Mode1\n", output);

		// This Host is kept across several Run calls, so the rate prompt, the rating and the level
		// choice carry over. With two levels finished, NextBtn switches no scene until Rateit has
		// been clicked.
		Host host = Host.Open ("Mode1LevelSelection");
		output = host.Run (Returning, "pref NoOfLevelsFinishedInMode1 2", "pref Gun1Buyed 1", Visited, "show", "click NextBtn", "wait 1");
		Assert.DoesNotContain ("scene:", output);
		output += host.Run ("click Rateit", "wait 1");
		Assert.Contains ("RateTxt: " + AdsManager.Instance.rateMessage, output);
		Assert.True (AdsManager.Instance.IsRated);
		Assert.False (Play.Find ("RateitObj").activeSelf);
		Assert.Contains ("Already Played", host.Run ("click Level1ImgRegion0"));
		Assert.Equal (0, PlayerPrefs.GetInt ("SelectedLevelNo"));
		Assert.Contains ("scene: GunSelection", host.Run ("click NextBtn", "wait 1"));

		host = Host.Open ("Mode1LevelSelection");
		host.Run (Returning, "pref NoOfLevelsFinishedInMode1 2", "pref Gun1Buyed 1", Visited, "click Rateit", "wait 1", "click BackBtn", "wait 1", "click Mode1Img", "wait 1");
		Assert.Contains ("scene: GunSelection", host.Run ("click NextBtn", "wait 1"));

		host = Host.Open ("Mode1LevelSelection");
		// Level10ImgRegion0 selects index 9, so the level numbers on the buttons start at 1 and
		// the indices at 0; only the matching highlight is shown.
		host.Run (Returning, "pref NoOfLevelsFinishedInMode1 3", "pref Gun1Buyed 1", Visited, "click Level10ImgRegion0");
		Assert.Equal (9, Play.Find ("Mode1LevelSelection").GetComponent<Mode1LevelSelection> ().SelectedLevel);
		Assert.True (Play.Find ("HighlightedTexMode9").activeSelf);
		Assert.False (Play.Find ("HighlightedTexMode0").activeSelf);

		// A script exception is logged with its type name, which ends in Exception, so this
		// asserts that none was thrown with 12 levels finished.
		Assert.DoesNotContain ("Exception", Play.Run ("Mode1LevelSelection", "pref NoOfLevelsFinishedInMode1 12", Visited, "wait 0.1"));
		Assert.True (Play.Find ("Mode1LevelSelection").GetComponent<Mode1LevelSelection> ().NEXTBtn.activeSelf);

		host = Host.Open ("Mode1LevelSelection");
		// With one level finished and Gun1Buyed unset, the screen asks for a gun upgrade and hides
		// NEXTBtn.
		output = host.Run (Returning, "pref NoOfLevelsFinishedInMode1 1", Visited, "show");
		Assert.Contains ("NewWeaponReqHelpText: Oops! You need to upgrade your gun", output);
		Assert.False (Play.Find ("Mode1LevelSelection").GetComponent<Mode1LevelSelection> ().NEXTBtn.activeSelf);
		Assert.Contains ("scene: GunChange", host.Run ("click NewWeaponReqBtn", "wait 1"));

		host = Host.Open ("Mode1LevelSelection");
		// With four levels finished, the share prompt shows; sharing hides it.
		host.Run (Returning, "pref NoOfLevelsFinishedInMode1 4", "pref Gun1Buyed 1", Visited, "wait 0.1");
		Assert.True (Play.Find ("ShareitObj").activeSelf);
		Assert.Contains ("FacebookHandler: share asked", host.Run ("click Sharebtn", "wait 1"));
		Assert.False (Play.Find ("ShareitObj").activeSelf);
		Assert.Contains ("scene: SelectRegion", host.Run ("click BackBtn", "wait 1"));
	}

	[Fact]
	public void CashStore ()
	{
		Host host = Host.Open ("CashStore");
		// Only slot 1 shows the stored cash_pack_2 price; every other slot in 0 to 5 reads BUY.
		// CashBuy1 asks for product 6 without payment, so TotalScore stays 500.
		string output = host.Run ("pref TotalScore 500", "pref TotalBadges 30", "pref FromSelRegion MovedToCashStoreFrmMode1LevelSel", "pref cash_pack_2 $1.99", "show", "click CashBuy1", "click EnergyBg");
		Assert.Contains ("Totalcash: 500\n", output);
		Assert.Contains ("TotalNoOfBadges: 30\n", output);
		Assert.Contains ("presentEnergy: 10/10\n", output);
		for (int i = 0; i < 6; i++) Assert.Contains ("BuyPrices" + i + (i == 1 ? ": $1.99\n" : ": BUY\n"), output);
		Assert.Contains ("Purchaser: product 6 (cash_pack_1) asked; unpaid", output);
		Assert.Equal (500, PlayerPrefs.GetInt ("TotalScore"));
		Assert.True (Play.Find ("energyObj").activeSelf);
		host.Run ("click EnergyClose");
		Assert.False (Play.Find ("energyObj").activeSelf);
		Assert.Contains ("scene: EnergyStore", host.Run ("click EnergyBg", "click EnergyPurchase", "wait 1"));
		Assert.Equal ("MovedToEnergyStoreFromCash", PlayerPrefs.GetString ("FromCashStore"));

		// BackBtn returns to SelectRegion only when FromSelRegion names it, and it resets that key
		// to None; without the key, BackBtn switches no scene.
		Assert.Contains ("scene: SelectRegion", Play.Run ("CashStore", "pref FromSelRegion MovedToCashStoreFrmMode1LevelSel", "click BackBtn", "wait 1"));
		Assert.Equal ("None", PlayerPrefs.GetString ("FromSelRegion"));
		Assert.DoesNotContain ("scene:", Play.Run ("CashStore", "click BackBtn", "wait 1"));
	}

	[Fact]
	public void StoreBadge ()
	{
		Host host = Host.Open ("StoreBadge");
		// The badge purchase stays unpaid, so TotalBadges keeps its 12.
		string output = host.Run ("pref TotalBadges 12", "pref FromMode1LevelSel MovedToBadgeStoreFrmMode1LevelSel", "click CashBuy3");
		Assert.Contains ("Purchaser: product 2 (badge_pack_3) asked; unpaid", output);
		Assert.Equal (12, PlayerPrefs.GetInt ("TotalBadges"));
		Assert.Contains ("scene: CashStore", host.Run ("click Cashbg"));
		Assert.Equal ("MovedToCashStoreBadgeStore", PlayerPrefs.GetString ("FromBadgeStore"));

		Assert.Contains ("scene: Mode1LevelSelection", Play.Run ("StoreBadge", "pref FromMode1LevelSel MovedToBadgeStoreFrmMode1LevelSel", "click BackBtn", "wait 1"));
	}

	[Fact]
	public void EnergyStore ()
	{
		Host host = Host.Open ("EnergyStore");
		// The next-energy timer drops by one second for each second waited: 1:58 after the first
		// wait, 1:57 after one more.
		Assert.Contains ("TimeForNextEnergy: Next Energy in : 1:58\n", host.Run ("pref TotalBadges 45", "pref Energy 1", "pref FromCashStore MovedToEnergyStoreFromCash", "wait 3", "show"));
		Assert.Contains ("TimeForNextEnergy: Next Energy in : 1:57\n", host.Run ("wait 1", "show"));
		// Refilling with 45 badges raises Energy from 1 to 16 and spends 40 badges, leaving 5.
		Assert.Contains ("BadgeText: Congratulations energy refilled.", host.Run ("click CashBuy2", "show"));
		Assert.Equal (16, PlayerPrefs.GetInt ("Energy"));
		Assert.Equal (5, PlayerPrefs.GetInt ("TotalBadges"));
		Assert.Contains ("scene: CashStore", host.Run ("click ContineBtn"));

		// With only 5 badges, CashBuy1 sends the player to StoreBadge instead, records where they
		// came from and leaves Energy at 3.
		Assert.Contains ("scene: StoreBadge", Play.Run ("EnergyStore", "pref TotalBadges 5", "pref Energy 3", "click CashBuy1"));
		Assert.Equal ("MovedToBadgeStoreFromEnergy", PlayerPrefs.GetString ("FromEnergyStore"));
		Assert.Equal (3, PlayerPrefs.GetInt ("Energy"));
	}

	[Fact]
	public void LevelCompleteBefore ()
	{
		Host host = Host.Open ("LevelCompleteBefore");
		string output = host.Run ("wait 2", "show");
		Assert.Contains ("PopUpText1: Excellent Job!\n", output);
		Assert.Contains ("PopupText: Keep up! Let us get back to hunting.", output);
		Vector3 at = Play.Find ("ContinueBtn").transform.position;
		// Compares the world position to three decimals: x 0.73 and y 0.04.
		Assert.Equal (0.73, at.x, 3);
		Assert.Equal (0.04, at.y, 3);
		Assert.Contains ("scene: LevelComplete", host.Run ("click ContinueBtn"));

		output = Play.Run ("LevelCompleteBefore", "pref IntroLevelIsDone 2", "wait 2", "show");
		// With IntroLevelIsDone at 2, the heading is one of three texts picked at random, so a
		// pattern is matched.
		Assert.Matches ("PopUpText1: (Great Job!|Bravo!|Great Kill!)\n", output);
		Assert.Equal (1, PlayerPrefs.GetInt ("FirstTimeCameToLevelSelection"));
	}

	[Fact]
	public void LevelComplete ()
	{
		Host host = Host.Open ("LevelComplete");
		// The level score of 100 becomes 140 and is added to TotalScore, so 1000 becomes 1140;
		// badges go from 4 to 6, CashText shows 140 and the leaderboard gets 1140. The first click
		// on ContinueBtnTex switches no scene; a click after a further wait goes to
		// Mode1LevelSelection.
		string output = host.Run ("pref NoOfLevelsFinishedInMode1 3", "pref ScoreForTheLevel 100", "pref TotalScore 1000", "pref TotalBadges 4", "pref IntroLevelIsDone 2", "click ContinueBtnTex", "wait 1");
		Assert.Equal (140, PlayerPrefs.GetInt ("ScoreForTheLevel"));
		Assert.Equal (1140, PlayerPrefs.GetInt ("TotalScore"));
		Assert.Equal (6, PlayerPrefs.GetInt ("TotalBadges"));
		Assert.Equal ("140", Play.Find ("CashText").GetComponent<GUIText> ().text);
		Assert.Contains ("PlayGameServicesHandler: score 1140 given to the leaderboard", output);
		Assert.DoesNotContain ("scene:", output);
		Assert.Contains ("scene: Mode1LevelSelection", host.Run ("wait 1", "click ContinueBtnTex", "wait 1"));

		// With one level finished, continuing leads to SelectRegion rather than
		// Mode1LevelSelection.
		output = Play.Run ("LevelComplete", "pref NoOfLevelsFinishedInMode1 1", "wait 2", "click ContinueBtnTex", "wait 1");
		Assert.Contains ("scene: SelectRegion", output);
		Assert.DoesNotContain ("scene: Mode1LevelSelection", output);
		Assert.Equal (2, PlayerPrefs.GetInt ("IntroLevelIsDone"));

		// Five finished levels report the first achievement, start the bonus round and set its
		// play count to 1; continuing then loads BonusLevelSnowMode through the loading screen.
		output = Play.Run ("LevelComplete", "pref NoOfLevelsFinishedInMode1 5", "wait 0.1");
		Assert.Contains ("PlayGameServicesHandler: achievement " + AdsManager.Instance.achievementIDs[0] + " reported", output);
		Assert.Equal (1, PlayerPrefs.GetInt ("CurrentlyPlayingMode2"));
		Assert.Equal (1, PlayerPrefs.GetInt ("BonusLevel"));
		Assert.Equal (1, PlayerPrefs.GetInt ("NoOfTimesBonusLevelPlayed"));
		Assert.Contains ("scene: Loading 1\nscene: BonusLevelSnowMode\n", Host.Open ("LevelComplete").Run ("pref NoOfLevelsFinishedInMode1 5", "wait 2", "click ContinueBtnTex", "wait 1"));

		// In Mode2 with character 1, PopupObj is still hidden after 0.1 s but shown after 2 s.
		Play.Run ("LevelComplete", "pref NoOfLevelsFinishedInMode2 1", "pref SelectedCharacter 1", "wait 0.1");
		Assert.False (Play.Find ("PopupObj").activeSelf);
		Host.Open ("LevelComplete").Run ("pref NoOfLevelsFinishedInMode2 1", "pref SelectedCharacter 1", "wait 2");
		Assert.True (Play.Find ("PopupObj").activeSelf);
		Assert.Equal (2, PlayerPrefs.GetInt ("TempPlayerPrefs"));

		// Free mode adds 200 to TotalScore: 1000 becomes 1200.
		Play.Run ("LevelComplete", "pref SelectedFreeMode 1", "pref TotalScore 1000", "wait 0.1");
		Assert.Equal (1200, PlayerPrefs.GetInt ("TotalScore"));
	}

	[Fact]
	public void LevelFail ()
	{
		Host host = Host.Open ("LevelFail");
		string output = host.Run ("pref TotalScore 700", "pref TotalBadges 9", "pref NoOfLevelsFinishedInMode1 2", "show");
		Assert.Contains ("TotalScore: 700\n", output);
		Assert.Contains ("TotalBadges: 9\n", output);
		// Either of two hint texts may appear, so both the popup and the hint canvas are matched
		// by pattern.
		Assert.Matches ("PopupText: (Complete the mission|You Missed!)", output);
		Assert.Matches ("FailHintCanvas: (Complete the mission|You Missed!)", output);
		Assert.Contains ("scene: Mode1LevelSelection", host.Run ("wait 1", "click NextBtn", "wait 1"));

		// With five levels finished, NextBtn leads to LevelSelection and sets
		// CurrentlyPlayingMode2. The call command naming cntinue123 gives the same switch without
		// the click.
		Assert.Contains ("scene: LevelSelection", Play.Run ("LevelFail", "pref NoOfLevelsFinishedInMode1 5", "wait 1", "click NextBtn", "wait 1"));
		Assert.Equal (1, PlayerPrefs.GetInt ("CurrentlyPlayingMode2"));
		Assert.Contains ("scene: LevelSelection", Play.Run ("LevelFail", "pref NoOfLevelsFinishedInMode1 5", "call cntinue123 0.5", "wait 1"));

		// Ten finished FrozenMode2 levels keep that count and set three CurrentlyPlaying values to
		// 1, 2 and 3.
		Play.Run ("LevelFail", "pref NoOfLevelsFinishedInFrozenMode2 10", "wait 0.1");
		Assert.Equal (10, PlayerPrefs.GetInt ("NoOfLevelsFinishedInFrozenMode2"));
		Assert.Equal (1, PlayerPrefs.GetInt ("CurrentlyPlayingTigerZone"));
		Assert.Equal (2, PlayerPrefs.GetInt ("CurrentlyPlayingFrozenMode2"));
		Assert.Equal (3, PlayerPrefs.GetInt ("CurrentlyPlayingAngryWolfs"));
	}

	[Fact]
	public void BonusRound ()
	{
		Host host = Host.Open ("BonusLevelManager");
		string output = host.Run ("wait 2", "show");
		// The round opens paused; timeScale 0 makes deltaTime 0, so the clock still reads 00:30
		// and nothing has spawned. Object.Instantiate names each copy with a (Clone) suffix, which
		// is how spawned animals are told apart.
		Assert.Equal (0, Time.timeScale);
		Assert.Contains ("IntstructionText: Congratulations! Level up!", output);
		Assert.Contains ("TimeText: 00:30\n", output);
		Assert.DoesNotContain (EngineHost.Objects, go => go.name.EndsWith ("(Clone)"));

		// After ContinueBtn, 8 seconds take the clock from 00:30 to 00:22. By then exactly three
		// copies of a single animal exist, each with z between 1 and 499.
		output = host.Run ("click ContinueBtn", "wait 8", "show");
		GameObject[] animals = EngineHost.Objects.Where (go => go.name.EndsWith ("(Clone)")).ToArray ();
		Assert.Equal (3, animals.Length);
		Assert.Single (animals.Select (go => go.name).Distinct ());
		Assert.All (animals, go => Assert.InRange (go.transform.position.z, 1, 499));
		Assert.Contains ("TimeText: 00:22\n", output);

		// Another 25 seconds make 33 in all, past the 30-second limit, so the round ends.
		output = host.Run ("wait 25");
		Assert.Contains ("scene: BonusLevelComplete", output);
		Assert.Equal (1000, PlayerPrefs.GetInt ("TotalScore"));
	}

	[Fact]
	public void BonusLevelComplete ()
	{
		Host host = Host.Open ("BonusLevelComplete");
		// On the third play, 1200 is added: TotalScore goes from 100 to 1300 and badges from 3 to
		// 5. CAshText1 shows the 7 kills, and that count is cleared to 0 after continuing.
		string output = host.Run ("pref NoOfTimesBonusLevelPlayed 2", "pref TotalScore 100", "pref TotalBadges 3", "pref NoOfAnimalsKilledInBonusLevel 7", "show");
		Assert.Equal (3, PlayerPrefs.GetInt ("NoOfTimesBonusLevelPlayed"));
		Assert.Equal (1300, PlayerPrefs.GetInt ("TotalScore"));
		Assert.Equal (5, PlayerPrefs.GetInt ("TotalBadges"));
		Assert.Contains ("BadgesText1: 1200\n", output);
		Assert.Contains ("CAshText1: 7\n", output);
		Assert.Contains ("scene: SelectRegion", host.Run ("wait 2", "click ContinueBtnTex", "wait 1"));
		Assert.Equal (0, PlayerPrefs.GetInt ("NoOfAnimalsKilledInBonusLevel"));

		// With a play count of 7, the eighth play adds 2800: 100 becomes 2900. ResetPlayerprefs
		// clears the finished-level count while that score stays.
		output = Play.Run ("BonusLevelComplete", "pref NoOfTimesBonusLevelPlayed 7", "pref TotalScore 100", "pref NoOfLevelsFinishedInMode1 4", "click ResetPlayerprefs", "show");
		Assert.Equal (2900, PlayerPrefs.GetInt ("TotalScore"));
		Assert.Equal (2, PlayerPrefs.GetInt ("TotalBadges"));
		Assert.Contains ("BadgesText1: 2800\n", output);
		Assert.Equal (0, PlayerPrefs.GetInt ("NoOfLevelsFinishedInMode1"));
	}

	[Fact]
	public void BonusLevelComplete1 ()
	{
		Host host = Host.Open ("BonusLevelComplete1");
		// This screen adds 500 to TotalScore and 2 badges: 100 becomes 600, and 1 becomes 3.
		host.Run ("pref TotalScore 100", "pref TotalBadges 1", "wait 0.1");
		Assert.Equal (600, PlayerPrefs.GetInt ("TotalScore"));
		Assert.Equal (3, PlayerPrefs.GetInt ("TotalBadges"));
		Assert.Contains ("scene: SelectRegion", host.Run ("wait 2", "click ContinueBtnTex", "wait 1"));
		// The call command naming ContinueBtnbonslvl reaches SelectRegion as the button does.
		Assert.Contains ("scene: SelectRegion", Play.Run ("BonusLevelComplete1", "call ContinueBtnbonslvl 0.5", "wait 1"));
	}
}
