/*
 * Loads the LevelFail scene when a collider tagged Enemy or Head enters this trigger, unless the
 * CanlevelFail preference is nonzero.
 */
using UnityEngine;

public class CollisionDetectionWithWolf : MonoBehaviour {


	
	
	void Update () {
	
	}
	void OnTriggerEnter(Collider Coll)
	{   
        if (Coll.gameObject.tag == "Enemy" || Coll.gameObject.tag == "Head")
		{
            if (PlayerPrefs.GetInt("CanlevelFail") == 0)
            {
                Debug.Log("Collision Detected");
                Application.LoadLevel("LevelFail");
            }
		}
		
	}
}
