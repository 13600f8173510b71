using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class LevelTests
{
	[Fact]
	public void LevelInstantiaterMode2ShowsOnlyTheSelectedLevel ()
	{
		EngineHost.Reset ("Mode2");
		LevelInstantiaterMode2 script = new GameObject ("LevelInstantiaterMode2").AddComponent<LevelInstantiaterMode2> ();
		script.Levels = new GameObject[12];
		for (int i = 0; i < 12; i++) script.Levels[i] = new GameObject ("Levels" + i);
		PlayerPrefs.SetInt ("SelectedLevelNo", 3);

		EngineHost.Frame (0.1f);

		for (int i = 0; i < 12; i++) Assert.Equal (i == 3, script.Levels[i].activeSelf);
	}
}
