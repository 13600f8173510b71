using UnityEngine;

/// <summary>
/// Script of the "Loading 1" scene: loads the level named in LevelToLoad.
/// </summary>
public class LoadingNew1 : MonoBehaviour {

	public static string LevelToLoad;

	void Start () {
		Application.LoadLevel(LevelToLoad);
	}
}
