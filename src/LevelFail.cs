/*
 * Drives the level-failed screen. Awake reports the in-game state to AdsManager. Start slides the
 * next button in, schedules the fail ad, updates mode-unlock flags from finished-level counts,
 * sizes icons, and shows stored totals and one of two random hints. Update finds a released click
 * on NextBtn by 2D raycast, and NextBtnAction then loads a level-selection scene; cntinue123
 * offers the same exit with a chosen delay.
 */
using UnityEngine;

public class LevelFail : MonoBehaviour {

	public GameObject next;
	public GUITexture Popup;
	public GUIText TotalScore;
	public GUIText PopupText;
	public GUIText TotalBadges;

	public UnityEngine.UI.Text FailHintCanvas;
	public GUITexture TotalCashTex;
	public GUITexture TotalBadgesTex;
	public int RandomNumberForText;
	public AudioClip ButtonActionSound;
	private float buildTexPageWidth = 1280;
	private float buildTexPageHeight = 800;
	
	void Awake()
	{
		AdsManager.Instance.SetStatus(ReachedPage.InGame, PlayerPrefs.GetInt ("SelectedLevelNo"));
	}

	void ShowAd()
	{
		print ("showad");
		// Hands AdsManager its own levelFailAdDelay together with the current level number from
		// PlayerPrefs.
		AdsManager.Instance.SetStatusWithDelay(ReachedPage.LevelFail, AdsManager.Instance.levelFailAdDelay, PlayerPrefs.GetInt ("SelectedLevelNo"));
	}

	// Use this for initialization
	void Start () {

		// MoveFrom starts the button at x 30 and eases it back to its placed position over 0.6
		// seconds.
		iTween.MoveFrom(next.gameObject,iTween.Hash("x",30,
		                                            "time",0.6,
		                                            "easeType",iTween.EaseType.easeOutSine
		                                            ));
		Invoke ("ShowAd", 0);

		// Each block checks one mode's finished count and, on an exact match, marks the next mode
		// 1, this mode 2 and the previous mode 3. Blocks run in order and several can fire in one
		// Start, with later ones overwriting earlier values: with Mode1 at 5, Mode2 at 7 and
		// JeepMode below 10, CurrentlyPlayingMode1 ends at 3 and CurrentlyPlayingMode2 at 2.
		if (PlayerPrefs.GetInt ("NoOfLevelsFinishedInMode1") == 5) {
			Debug.Log("Mode 1 is Completed");
			PlayerPrefs.SetInt ("CurrentlyPlayingMode2",1);		
			PlayerPrefs.SetInt ("CurrentlyPlayingMode1",2);		

		}

		if (PlayerPrefs.GetInt ("NoOfLevelsFinishedInMode2") == 7) {
			Debug.Log("Mode2 Completed");
			PlayerPrefs.SetInt ("CurrentlyPlayingJeepMode",1);		
			PlayerPrefs.SetInt ("CurrentlyPlayingMode2",2);		
			PlayerPrefs.SetInt ("CurrentlyPlayingMode1",3);		
		}

		if (PlayerPrefs.GetInt ("NoOfLevelsFinishedInJeepMode")== 10) {
			Debug.Log("AAAAAAAAAA");
			PlayerPrefs.SetInt ("CurrentlyPlayingWaterZone",1);		
			PlayerPrefs.SetInt ("CurrentlyPlayingJeepMode",2);	
			PlayerPrefs.SetInt ("CurrentlyPlayingMode2",3);	
		}

		if (PlayerPrefs.GetInt ("NoOfLevelsFinishedInWaterZone") == 10) {
			Debug.Log("BBBBBBBBBB");
			PlayerPrefs.SetInt ("CurrentlyPlayingFrozenZone",1);		
			PlayerPrefs.SetInt ("CurrentlyPlayingWaterZone",2);	
			PlayerPrefs.SetInt ("CurrentlyPlayingJeepMode",3);			
		}

		if (PlayerPrefs.GetInt ("NoOfLevelsFinishedInFrozenZone") == 10) {
			PlayerPrefs.SetInt ("CurrentlyPlayingHelicopterMode",1);		
			PlayerPrefs.SetInt ("CurrentlyPlayingFrozenZone",2);	
			PlayerPrefs.SetInt ("CurrentlyPlayingWaterZone",3);				
		}

		if (PlayerPrefs.GetInt ("NoOfLevelsFinishedInHelicopterMode") == 10) {
			PlayerPrefs.SetInt ("CurrentlyPlayingKillorGetKilled",1);		
			PlayerPrefs.SetInt ("CurrentlyPlayingHelicopterMode",2);	
			PlayerPrefs.SetInt ("CurrentlyPlayingFrozenZone",3);
		}

		if (PlayerPrefs.GetInt ("NoOfLevelsFinishedInKillorGetKilled") == 10) {
			PlayerPrefs.SetInt ("CurrentlyPlayingLifeSaver",1);		
			PlayerPrefs.SetInt ("CurrentlyPlayingKillorGetKilled",2);	
			PlayerPrefs.SetInt ("CurrentlyPlayingHelicopterMode",3);				
		}

		if (PlayerPrefs.GetInt ("NoOfLevelsFinishedInLifeSaver") == 10) {
			PlayerPrefs.SetInt ("CurrentlyPlayingAngryWolfs",1);		
			PlayerPrefs.SetInt ("CurrentlyPlayingLifeSaver",2);	
			PlayerPrefs.SetInt ("CurrentlyPlayingKillorGetKilled",3);				
		}

		if (PlayerPrefs.GetInt ("NoOfLevelsFinishedInAngryWolfs") == 10) {
			PlayerPrefs.SetInt ("CurrentlyPlayingFrozenMode2",1);		
			PlayerPrefs.SetInt ("CurrentlyPlayingAngryWolfs",2);	
			PlayerPrefs.SetInt ("CurrentlyPlayingLifeSaver",3);				
		}

		if (PlayerPrefs.GetInt ("NoOfLevelsFinishedInFrozenMode2") == 10) {
			PlayerPrefs.SetInt ("CurrentlyPlayingTigerZone",1);		
			PlayerPrefs.SetInt ("CurrentlyPlayingFrozenMode2",2);	
			PlayerPrefs.SetInt ("CurrentlyPlayingAngryWolfs",3);				
		}

		// With int bounds this yields only 0 or 1, one for each hint case below.
		RandomNumberForText = Random.Range (0, 2);
		GuiTextureSizer(TotalCashTex, 143, 144);
		GuiTextureSizer(TotalBadgesTex, 143, 143);
		GuiTextureSizer(Popup, 927, 270);
	
		// Integer division sets the size, e.g. 1280 / 35 gives 36 for the totals and 1280 / 42
		// gives 30 for the hint.
		TotalScore.fontSize = Screen.width / 35;
		TotalScore.text = PlayerPrefs.GetInt ("TotalScore").ToString();

		TotalBadges.fontSize = Screen.width / 35;
		TotalBadges.text = PlayerPrefs.GetInt ("TotalBadges").ToString();

		if(RandomNumberForText == 0)
		{
			PopupText.text = "Complete the mission before animals startled.\nLet's be careful and complete our mission.";
			PopupText.fontSize = Screen.width / 42;
			FailHintCanvas.text = "Complete the mission before animals started.\nLet's be careful and complete our mission.";
		}
		if(RandomNumberForText == 1)
		{
			PopupText.text = "You Missed!\nYou need to be quick enough to kill’em,\nbefore animals get alert.";
			PopupText.fontSize = Screen.width / 42;
			FailHintCanvas.text = "You Missed!\nYou need to be quick enough to kill’em,\nbefore animals get alert.";
		}
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Input.GetMouseButtonUp(0))     
		{		
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			Debug.DrawRay (ray.origin, ray.direction * 10, Color.red);
			RaycastHit2D hit = Physics2D.Raycast(ray.origin,ray.direction);
			// Shooting a ray from the mouse position in forwards direction
			if (hit) 
			{
				// The button is matched by GameObject name, so renaming NextBtn in the scene stops
				// this handler.
				if (hit.collider.gameObject.name == "NextBtn" && hit.collider.gameObject.activeInHierarchy == true) 
				{
					iTween.PunchScale (hit.collider.gameObject, iTween.Hash ("x", 0.1, "y", 0.1, "time", 0.5));
					// A stored 0, which is also the default for a missing key, means sound plays.
					if(PlayerPrefs.GetInt("SoundOn") == 0)
					{
						gameObject.GetComponent<AudioSource> ().PlayOneShot (ButtonActionSound);

					}

					// The half-second delay matches the 0.5 second punch animation before the
					// scene changes.
					Invoke("NextBtnAction",0.5f);	
				}
			}
		}

	}

	void NextBtnAction()
	{
		// At most four Mode1 levels finished returns to the Mode1 selection scene; five or more go
		// to LevelSelection.
		if (PlayerPrefs.GetInt ("NoOfLevelsFinishedInMode1") <= 4)
		{
			Application.LoadLevel("Mode1LevelSelection");
		}
		else
		{
			Application.LoadLevel("LevelSelection");
		}
	}

	private void GuiTextureSizer(GUITexture guitextureName, float textureWidth, float textureHeight)
	{
		guitextureName.pixelInset = new Rect(0f, 0f, Screen.width * (textureWidth / buildTexPageWidth), Screen.height * (textureHeight / buildTexPageHeight));
	}

	/// <summary>
	/// Public counterpart of the NextBtn click path, with the same SoundOn rule and scene choice,
	/// delayed by dilay seconds.
	/// </summary>
	public void cntinue123(float dilay)
	{
		if(PlayerPrefs.GetInt("SoundOn") == 0)
		{
			gameObject.GetComponent<AudioSource> ().PlayOneShot (ButtonActionSound);
		}
		
		Invoke("NextBtnAction",dilay);	
	}
}
