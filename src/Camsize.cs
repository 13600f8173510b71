using UnityEngine;

public class Camsize : MonoBehaviour {



	public Camera maincamera;
	void Start () 
	{
		// One world unit per screen pixel horizontally; integer division drops a half unit on odd
		// widths.
		maincamera.orthographicSize=Screen.width/2;
	}

	
	void Update () {
	

	}
}
