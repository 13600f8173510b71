/*
 * Runs the bonus level results screen. Start sizes the legacy GUITextures against a 1280x800
 * layout and bumps a stored play count. It then adds a cash reward tied to that count and 2 badges
 * to the totals kept in PlayerPrefs, and writes the figures into both GUIText and UI Text labels.
 * A chain of Invoke calls spaced 0.5 s apart reveals the result in stages: MakeEffect2Active, then
 * MakeEffect3Active, then MakeEffect4Active, which finally enables the continue texture. Update
 * watches for a click on a 2D NextBtn collider or on that texture. NextBtnAction then loads
 * SelectRegion and clears the stored kill count.
 */
using UnityEngine;

public class BonusLevelComplete : MonoBehaviour {

	public GUITexture NextBtn, ResetPlayerprefs, Popup ;
	public int ScoreAfterCompletingMission;
	public GUIText TotalScore, PopupText, CashText, BadgesText;
	public UnityEngine.UI.Text TotalScore1, CAshText1, BadgesText1,TotalBadges1;
	public GameObject StripesObj, Texts, CashObj, BadgeObj, TotalScoreTextObj;
	public int RandomNumberForText;
	public GameObject Effect1, Effect2, Effect3, ContinueBtn;
	public int Levelbadges;
	public GUIText TotalBadges;
	public GUITexture LevelCashTex, LevelBadeTex, TotalCashTex, TotalBadgesTex;
	public GameObject MaleCharacter, FemaleCharacter;
	public GUITexture MissionBg;
	public AudioClip Effect1Sound,Effect2Sound;
	public AudioSource maincamaudiosource;
	public GUITexture SelMaleChar, SelFemaleChar;
	public GUITexture Footer, ContinueBtnTex;
	public AudioClip ButtonActionSound;
	public GameObject MaleChar, FeamleChar;
	public GUITexture Move1,Move2,Move3;
	/// <summary>
	/// Reference layout size. GuiTextureSizer scales each texture by its share of these dimensions,
	/// so sizes given in 1280x800 pixels follow the real screen.
	/// </summary>
	private float buildTexPageWidth = 1280;
	private float buildTexPageHeight = 800;
	// Use this for initialization
	void Start () {
		GuiTextureSizer (Move1, 512, 31);
		GuiTextureSizer (Move2, 512, 31);
		GuiTextureSizer (Move3, 512, 164);

		PlayerPrefs.SetInt ("BonusLevel", 0);
		GuiTextureSizer (MissionBg, 676, 472);
		GuiTextureSizer (LevelCashTex, 143, 144);
		GuiTextureSizer (LevelBadeTex, 75, 55);
		GuiTextureSizer (TotalCashTex, 143, 144);
		GuiTextureSizer (TotalBadgesTex, 143, 144);
		GuiTextureSizer (SelMaleChar, 965, 455);
		GuiTextureSizer (SelFemaleChar, 965, 450);
		GuiTextureSizer (Footer, 1280, 100);
		GuiTextureSizer (ContinueBtnTex, 280, 84);



						// The count is incremented before it is read below, so a first visit with
						// no stored key reads back 1. Each start of this scene counts another play
						// and pays again.
						PlayerPrefs.SetInt ("NoOfTimesBonusLevelPlayed", PlayerPrefs.GetInt ("NoOfTimesBonusLevelPlayed") + 1);
						// Plays 1 and 2 give 1000 cash, then 1200, 1800, 2200 and 2500 for plays 3
						// to 6, and 2800 from play 7 on. Each play also adds 2 badges.
						if (PlayerPrefs.GetInt ("NoOfTimesBonusLevelPlayed") == 1) {
								// CashText and CAshText1 show the kill count, while the reward
								// amount goes into BadgesText and BadgesText1.
								CashText.text = "" + PlayerPrefs.GetInt ("NoOfAnimalsKilledInBonusLevel");
				CAshText1.text= "" + PlayerPrefs.GetInt ("NoOfAnimalsKilledInBonusLevel");
								// Integer division: a screen 1280 pixels wide gives font size 36.
								CashText.fontSize = Screen.width / 35;
								PlayerPrefs.SetInt ("TotalScore", PlayerPrefs.GetInt ("TotalScore") + 1000);
								BadgesText.text = "" + 1000;
				BadgesText1.text = "" + 1000;
								BadgesText.fontSize = Screen.width / 35;
								PlayerPrefs.SetInt ("TotalBadges", PlayerPrefs.GetInt ("TotalBadges") + 2);
						}
						if (PlayerPrefs.GetInt ("NoOfTimesBonusLevelPlayed") == 2) {
								CashText.text = "" + PlayerPrefs.GetInt ("NoOfAnimalsKilledInBonusLevel");
				CAshText1.text = "" + PlayerPrefs.GetInt ("NoOfAnimalsKilledInBonusLevel");
								CashText.fontSize = Screen.width / 35;
								PlayerPrefs.SetInt ("TotalScore", PlayerPrefs.GetInt ("TotalScore") + 1000);
								BadgesText.text = "" + 1000;
				BadgesText1.text = "" + 1000;
								BadgesText.fontSize = Screen.width / 35;
								PlayerPrefs.SetInt ("TotalBadges", PlayerPrefs.GetInt ("TotalBadges") + 2);
						}
						if (PlayerPrefs.GetInt ("NoOfTimesBonusLevelPlayed") == 3) {
								CashText.text = " " + PlayerPrefs.GetInt ("NoOfAnimalsKilledInBonusLevel");
				CAshText1.text = "" + PlayerPrefs.GetInt ("NoOfAnimalsKilledInBonusLevel");
								CashText.fontSize = Screen.width / 35;
								PlayerPrefs.SetInt ("TotalScore", PlayerPrefs.GetInt ("TotalScore") + 1200);
								BadgesText.text = "" + 1200;
				BadgesText1.text = "" + 1200;
								BadgesText.fontSize = Screen.width / 35;
								PlayerPrefs.SetInt ("TotalBadges", PlayerPrefs.GetInt ("TotalBadges") + 2);
						}
						if (PlayerPrefs.GetInt ("NoOfTimesBonusLevelPlayed") == 4) {
								CashText.text = " " + PlayerPrefs.GetInt ("NoOfAnimalsKilledInBonusLevel");
				CAshText1.text = "" + PlayerPrefs.GetInt ("NoOfAnimalsKilledInBonusLevel");
								CashText.fontSize = Screen.width / 35;
								PlayerPrefs.SetInt ("TotalScore", PlayerPrefs.GetInt ("TotalScore") + 1800);
								BadgesText.text = "" + 1800;
				BadgesText1.text = "" + 1800;
								BadgesText.fontSize = Screen.width / 35;
								PlayerPrefs.SetInt ("TotalBadges", PlayerPrefs.GetInt ("TotalBadges") + 2);
						}
						if (PlayerPrefs.GetInt ("NoOfTimesBonusLevelPlayed") == 5) {
								CashText.text = "" + PlayerPrefs.GetInt ("NoOfAnimalsKilledInBonusLevel");
				CAshText1.text = "" + PlayerPrefs.GetInt ("NoOfAnimalsKilledInBonusLevel");
								CashText.fontSize = Screen.width / 35;
								PlayerPrefs.SetInt ("TotalScore", PlayerPrefs.GetInt ("TotalScore") + 2200);
								BadgesText.text = "" + 2200;
				BadgesText1.text = "" + 2200;
								BadgesText.fontSize = Screen.width / 35;
								PlayerPrefs.SetInt ("TotalBadges", PlayerPrefs.GetInt ("TotalBadges") + 2);
						}
						if (PlayerPrefs.GetInt ("NoOfTimesBonusLevelPlayed") == 6) {
								CashText.text = "" + PlayerPrefs.GetInt ("NoOfAnimalsKilledInBonusLevel");
				CAshText1.text = "" + PlayerPrefs.GetInt ("NoOfAnimalsKilledInBonusLevel");
								CashText.fontSize = Screen.width / 35;
								PlayerPrefs.SetInt ("TotalScore", PlayerPrefs.GetInt ("TotalScore") + 2500);
								BadgesText.text = "" + 2500;
				BadgesText1.text = "" + 2500;
								BadgesText.fontSize = Screen.width / 35;
								PlayerPrefs.SetInt ("TotalBadges", PlayerPrefs.GetInt ("TotalBadges") + 2);
						}
						if (PlayerPrefs.GetInt ("NoOfTimesBonusLevelPlayed") >= 7) {
								CashText.text = "" + PlayerPrefs.GetInt ("NoOfAnimalsKilledInBonusLevel");
				CAshText1.text = "" + PlayerPrefs.GetInt ("NoOfAnimalsKilledInBonusLevel");
								CashText.fontSize = Screen.width / 35;
								PlayerPrefs.SetInt ("TotalScore", PlayerPrefs.GetInt ("TotalScore") + 2800);
								BadgesText.text = "" + 2800;
				BadgesText1.text = "" + 2800;
								BadgesText.fontSize = Screen.width / 35;
								PlayerPrefs.SetInt ("TotalBadges", PlayerPrefs.GetInt ("TotalBadges") + 2);
						}

						// Hidden here so the labels can appear in stages as MakeEffect2Active and
						// MakeEffect3Active turn them on.
						CashText.enabled = false;
						BadgesText.enabled = false;

						CashObj.gameObject.SetActive (false);
						BadgeObj.gameObject.SetActive (false);
						TotalScoreTextObj.gameObject.SetActive (false);
						// Stays disabled until MakeEffect4Active runs about 1.5 s later, and
						// Update ignores clicks on it until then because it checks
						// isActiveAndEnabled.
						ContinueBtnTex.enabled=false;
						Effect1.gameObject.SetActive (true);
						Effect2.gameObject.SetActive (false);
						Effect3.gameObject.SetActive (false);
						// Starts the reveal chain, in which each step schedules the next one 0.5 s
						// later.
						Invoke ("MakeEffect2Active", 0.5f);
						// Sounds play only when SoundOn is stored as 0, which is also what an
						// absent key reads as.
						if (PlayerPrefs.GetInt ("SoundOn") == 0) {
								maincamaudiosource.PlayOneShot (Effect1Sound);
						}

						// SelectedCharacter 0 hides both selection portraits, 1 hides only the
						// female one and 2 only the male one. Any other value leaves both as they
						// are.
						if (PlayerPrefs.GetInt ("SelectedCharacter") == 0) {
								
				SelMaleChar.enabled=false;
				SelFemaleChar.enabled=false;
						}




						if (PlayerPrefs.GetInt ("SelectedCharacter") == 1) {
				SelFemaleChar.enabled=false;

						
						}

						if (PlayerPrefs.GetInt ("SelectedCharacter") == 2) {
				SelMaleChar.enabled=false;

								
						}
						// With SelectedImage 1, the 3D character matching the selection is shown
						// and both portraits are hidden, overriding the choice made above.
						if (PlayerPrefs.GetInt ("SelectedImage") == 1) {
								if (PlayerPrefs.GetInt ("SelectedCharacter") == 1) {
										MaleChar.gameObject.SetActive (true);
										FeamleChar.gameObject.SetActive (false);
								}
								if (PlayerPrefs.GetInt ("SelectedCharacter") == 2) {
										MaleChar.gameObject.SetActive (false);
										FeamleChar.gameObject.SetActive (true);
								}
				SelMaleChar.enabled=false;
				SelFemaleChar.enabled=false;
						

						}

						// With SelectedImage 0 neither 3D character is shown, and the portraits
						// keep the state set above.
						if (PlayerPrefs.GetInt ("SelectedImage") == 0) {
								MaleChar.gameObject.SetActive (false);
								FeamleChar.gameObject.SetActive (false);
						}

				Texts.gameObject.SetActive (true);
						Debug.Log ("LevelScore is" + PlayerPrefs.GetInt ("ScoreForTheLevel"));

						Debug.Log ("TotalScore is" + PlayerPrefs.GetInt ("TotalScore"));

						// Totals are read after the reward was added above, so they already
						// include this play. A width of 1280 gives font size 28.
						TotalScore.fontSize = Screen.width / 45;
						TotalScore.text = PlayerPrefs.GetInt ("TotalScore"). ToString();
				TotalScore1.text = PlayerPrefs.GetInt ("TotalScore"). ToString ();
						TotalBadges.fontSize = Screen.width / 45;
						TotalBadges.text = PlayerPrefs.GetInt ("TotalBadges"). ToString ();
				TotalBadges1.text= PlayerPrefs.GetInt ("TotalBadges"). ToString ();

		GuiTextureSizer (NextBtn, 244, 72);
		GuiTextureSizer (ResetPlayerprefs, 244, 72);
	
	}
	
	/// <summary>
	/// Second reveal step, 0.5 s after Start: swaps Effect1 for Effect2, replays Effect1Sound and
	/// shows only the cash label.
	/// </summary>
	void MakeEffect2Active()
	{
		Effect1.gameObject.SetActive (false);
		Effect2.gameObject.SetActive (true);
		Effect3.gameObject.SetActive (false);
		// Switching Move2's Animator on here ties its animation to this step.
		Move2.gameObject.GetComponent <Animator> ().enabled = true;
		if (PlayerPrefs.GetInt ("SoundOn") == 0) {
				maincamaudiosource.PlayOneShot (Effect1Sound);	
		}
		CashText.enabled = true;
		BadgesText.enabled = false;
		Invoke ("MakeEffect3Active", 0.5f);
	}
	/// <summary>
	/// Third step, about 1 s after Start: shows Effect3 with both labels and plays Effect2Sound.
	/// </summary>
	void MakeEffect3Active()
	{
		Effect1.gameObject.SetActive (false);
		Effect2.gameObject.SetActive (false);
		Effect3.gameObject.SetActive (true);
		Move3.gameObject.GetComponent <Animator> ().enabled = true;
		if (PlayerPrefs.GetInt ("SoundOn") == 0) {
				maincamaudiosource.PlayOneShot (Effect2Sound);	
		}
		CashText.enabled = true;
		BadgesText.enabled = true;
		Invoke ("MakeEffect4Active", 0.5f);
	}
	/// <summary>
	/// Final step, about 1.5 s after Start: hides all effects, shows the total score and makes the
	/// continue texture clickable.
	/// </summary>
	void MakeEffect4Active()
	{
		TotalScoreTextObj.gameObject.SetActive (true);
		Effect1.gameObject.SetActive (false);
		Effect2.gameObject.SetActive (false);
		Effect3.gameObject.SetActive (false);
		ContinueBtnTex.enabled = true;
	}

	void MakeTextsTrue()
	{
		Texts.gameObject.SetActive (true);
	}
	// Update is called once per frame
	void Update () {
				// On release, casts a 2D ray from the camera through the cursor. Only a collider
				// named exactly NextBtn that is active in the hierarchy starts the transition.
				if (Input.GetMouseButtonUp (0)) {

						Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		
						Debug.DrawRay (ray.origin, ray.direction * 10, Color.red);

						RaycastHit2D hit = Physics2D.Raycast(ray.origin, ray.direction );

						if (hit && hit.collider.gameObject.name == "NextBtn" && hit.collider.gameObject.activeInHierarchy)
						{
								// The punch scale lasts the same 0.5 s as the delay before
								// NextBtnAction.
								iTween.PunchScale (hit.collider.gameObject, iTween.Hash ("x", 0.1, "y", 0.1, "time", 0.5));
								Invoke ("NextBtnAction", 0.5f);
						}
					
				}
		// Hit-tested against the texture's screen rectangle on the press frame. It only zeroes
		// NoOfLevelsFinishedInMode1.
		if (ResetPlayerprefs.GetScreenRect ().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
		{  
				Debug.Log ("The ResetPlayerprefs Button Is clicked");
								PlayerPrefs.SetInt ("NoOfLevelsFinishedInMode1",0);

		}

		if (ContinueBtnTex.GetScreenRect ().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && ContinueBtnTex.isActiveAndEnabled)
		{  
				if (PlayerPrefs.GetInt ("SoundOn") == 0) {
						GetComponent<AudioSource>().PlayOneShot(ButtonActionSound);
				}
				Invoke ("NextBtnAction", 0.5f);		
		}
		}










	/// <summary>
	/// Requests the SelectRegion scene, then resets the stored bonus kill count to 0 in the same
	/// call.
	/// </summary>
	void NextBtnAction()
	{ 
		Debug.Log ("IntroLevel Is not Done");
		Application.LoadLevel("SelectRegion");
				PlayerPrefs.SetInt ("NoOfAnimalsKilledInBonusLevel", 0);
	}
		/// <summary>
		/// Anchors the inset at 0,0 and scales it by screen size: on a 1920x1200 screen,
		/// ContinueBtnTex at 280x84 becomes 420x126 pixels.
		/// </summary>
		private void GuiTextureSizer (GUITexture guitextureName, float textureWidth, float textureHeight)
		{
				guitextureName.pixelInset = new Rect (0, 0, Screen.width * (textureWidth / buildTexPageWidth), Screen.height * (textureHeight / buildTexPageHeight));
		}
		/// <summary>
		/// Public entry point that plays the click sound under the SoundOn check and moves on after
		/// val seconds, so the caller picks the delay.
		/// </summary>
		public void Coninue123 (float val)
		{
	
		if (PlayerPrefs.GetInt ("SoundOn") == 0) {
						GetComponent<AudioSource>().PlayOneShot(ButtonActionSound);
				}
		Invoke ("NextBtnAction", val);
		}
}
