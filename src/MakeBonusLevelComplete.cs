using UnityEngine;

/// <summary>
/// The bonus round's clock: counts 30 seconds of game time down, then ends the round.
/// </summary>
public class MakeBonusLevelComplete : MonoBehaviour {

	public static int tempint;

	void Start () {
		tempint = 30;
		// Invokes wait on game time, so the clock stands still while the instructions pause the game.
		InvokeRepeating("CountDown", 1, 1);
	}

	void CountDown()
	{
		tempint--;
		if(tempint <= 0)
		{
			CancelInvoke("CountDown");
			Application.LoadLevel("BonusLevelComplete");
		}
	}
}
