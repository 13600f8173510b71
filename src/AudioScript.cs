/*
 * Plays MenuAudio once on the attached AudioSource at start, but only when the stored MusicOn
 * preference is 0.
 */
using UnityEngine;

public class AudioScript : MonoBehaviour {
	public AudioSource Audio;
	public AudioClip MenuAudio;
	public bool TempBool;
	// Use this for initialization
	void Start () {


						if (PlayerPrefs.GetInt ("MusicOn") == 0) {
								Audio = gameObject.GetComponent<AudioSource> ();
								Audio.clip = MenuAudio;
								Audio.Play ();
						}
	}
	void Update () {

	}

}
