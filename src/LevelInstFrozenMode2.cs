/*
 * Hides every entry in Levels, then activates only the one at index SelectedLevelNo, which must be
 * within the array.
 */
using UnityEngine;

public class LevelInstFrozenMode2 : MonoBehaviour {
	
	public	GameObject[] Levels;
	
	
	void Start()
	{
		
		Debug.Log("Number Of Levels Unlocked In Mode1="+PlayerPrefs.GetInt ("NoOfLevelsFinishedInFrozenMode2"));
		
		for(int i =0;i<Levels.Length;i++)
		{
			Levels[i].gameObject.SetActive(false);	
		}
		
		Levels[PlayerPrefs.GetInt("SelectedLevelNo")].gameObject.SetActive(true);
	}
}
