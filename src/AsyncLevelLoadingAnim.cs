/*
 * Shows and hides a loading wheel that survives scene loads; when shown, the wheel spins and fades
 * in from invisible.
 */
using UnityEngine;

public class AsyncLevelLoadingAnim : MonoBehaviour
{
	
		public GameObject wheel;


		// Use this for initialization
		void Awake () {
			DontDestroyOnLoad(gameObject);
		}

		// Use this for initialization
		void Start () {
	
		}

	public void showme(){

		wheel.SetActive (true);
		// Turns the wheel 7 full turns about z over 5 seconds at constant speed, once, then stops.
		iTween.RotateBy(wheel, iTween.Hash("z",7, "time",5, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
		// Snaps alpha to 0 at once so the next one-second fade starts from invisible.
		iTween.FadeTo(wheel, iTween.Hash("alpha",0, "time",0));
		iTween.FadeTo(wheel, iTween.Hash("alpha",1f, "time",1));
	}

	public void hideme(){
		wheel.SetActive (false);
	}

	void hidemeNow(){
		

		wheel.SetActive (false);
	}
}
