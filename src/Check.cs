using UnityEngine;

public class Check : MonoBehaviour {
	public GameObject C ;
	// Use this for initialization
	void Start () {
		// A missing key reads 0, so C stays hidden until IntroLevelIsDone is set.
		if (PlayerPrefs.GetInt("IntroLevelIsDone") == 0) {
			
			C.gameObject.SetActive(false);
		} else {

			C.gameObject.SetActive(true);
				}

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
