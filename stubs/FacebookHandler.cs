// Stand-in for the game's social sharing (a social network's SDK behind FacebookHandler), which
// can't be had here: it logs the share asked for and is never signed in.
using UnityEngine;

public class FacebookHandler
{
	static FacebookHandler instance;

	public static FacebookHandler Instance { get { return instance ?? (instance = new FacebookHandler ()); } }

	public void Share ()
	{
		Debug.Log ("FacebookHandler: share asked; not signed in");
	}
}
