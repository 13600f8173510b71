/*
 * GetInput stores the given string as PlayerName in PlayerPrefs and logs the stored value back.
 */
using UnityEngine;
using UnityEngine.UI;

public class GEtInput : MonoBehaviour {

	[SerializeField]
	private InputField input;

	void Start () {
	}

	public void GetInput(string name)
	{
		PlayerPrefs.SetString ("PlayerName", (name));
		Debug.Log(PlayerPrefs.GetString ("PlayerName"));
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
}
