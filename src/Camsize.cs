using UnityEngine;

public class Camsize : MonoBehaviour {



	public Camera maincamera;
	void Start () 
	{
		// One world unit per screen pixel: the size is half the view height; integer division drops
		// a half unit on odd heights.
		maincamera.orthographicSize=Screen.height/2;
	}

	
	void Update () {
	

	}
}
