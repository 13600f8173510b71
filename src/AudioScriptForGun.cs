/*
 * Plays a pre-shot clip at start, then switches once to a post-hit clip, using PlayerPrefs keys as
 * flags. Start resets the hit counter key to 0, so the switch waits until that key reaches 1.
 * Audio stops whenever a second key reaches 1.
 */
using UnityEngine;

public class AudioScriptForGun : MonoBehaviour
{

    public AudioSource Audio;
	public AudioClip PreBulletSound;
	public AudioClip PostBulletSound;

    private Gun GunInst;


    public		bool 	TempBool;

    // Use this for initialization
    void Start()
    {

        PlayerPrefs.SetInt("NofBulletsHiTTotally", 0);
		TempBool=false;
		Audio=this.gameObject.GetComponent<AudioSource>();
			
			// An unset MusicOn key reads as 0, so sound plays by default.
			if(PlayerPrefs.GetInt("MusicOn")==0)
			{
			
			Audio.clip = PreBulletSound;
			Audio.Play();
			}

       
		if (GameObject.Find ("Player"))
		{
        GunInst = GameObject.Find("Player").GetComponentInChildren<Gun>();

        }

    }

    // Update is called once per frame
    void Update()
    {
		// TempBool makes the post clip start only once instead of restarting every frame.
		if (PlayerPrefs.GetInt("NofBulletsHiTTotally") >= 1 && (!TempBool)&& PlayerPrefs.GetInt("MusicOn")==0) {
            Audio.clip = PostBulletSound;
            Audio.Play();
			TempBool=true;
        }

		// This runs every frame, so audio stays stopped while this key is 1 or more, even right
		// after the post clip starts.
		if (PlayerPrefs.GetInt ("ForSoundBultGngToHitAnim") >= 1) {
			Audio.Stop ();
		}
    }
}
