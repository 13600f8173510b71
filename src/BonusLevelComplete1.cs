/*
 * Runs a bonus level results screen that adds a flat 500 to TotalScore and 2 to TotalBadges in
 * PlayerPrefs on every Start. It sizes legacy GUITextures against a 1280x800 layout and fills both
 * GUIText and UI Text labels. The labels start hidden, and a chain of 0.5 s Invoke calls reveals
 * them in order. MakeEffect2Active shows the cash group, MakeEffect3Active adds the badge group,
 * and MakeEffect4Active shows the totals and enables the continue texture. Update then waits for a
 * release on a NextBtn 2D collider or a press on that texture, after which NextBtnAction loads
 * SelectRegion and clears the stored kill count.
 */
using UnityEngine;

public class BonusLevelComplete1 : MonoBehaviour {
	
	public GUITexture NextBtn, ResetPlayerprefs, Popup ;
	public int ScoreAfterCompletingMission;
	public GUIText TotalScore, PopupText, CashText, BadgesText;
	public UnityEngine.UI.Text animalsKilledCounts, EarnedCash1, ToatalCah1, ToalBadges1;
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

			// The kill count goes to CashText and animalsKilledCounts, while the 500 reward is
			// shown in BadgesText and EarnedCash1.
			CashText.text = "" + PlayerPrefs.GetInt ("NoOfAnimalsKilledInBonusLevel");
		animalsKilledCounts.text = "" + PlayerPrefs.GetInt ("NoOfAnimalsKilledInBonusLevel");
			// Integer division: a width of 1280 gives font size 36.
			CashText.fontSize = Screen.width / 35;
			// No play counter is kept, so each entry to this scene pays the same amount again.
			PlayerPrefs.SetInt ("TotalScore", PlayerPrefs.GetInt ("TotalScore") + 500);
			BadgesText.text = "" + 500;
		EarnedCash1.text = "" + 500;
			BadgesText.fontSize = Screen.width / 35;
			PlayerPrefs.SetInt ("TotalBadges", PlayerPrefs.GetInt ("TotalBadges") + 2);
		GuiTextureSizer (SelMaleChar, 965, 455);
		GuiTextureSizer (SelFemaleChar, 965, 450);
		GuiTextureSizer (Footer, 1280, 100);
		GuiTextureSizer (ContinueBtnTex, 280, 84);
		// The labels and their groups start hidden, and the reveal chain below turns them on in
		// stages.
		CashText.enabled = false;
		BadgesText.enabled = false;
		
		CashObj.gameObject.SetActive (false);
		BadgeObj.gameObject.SetActive (false);
		TotalScoreTextObj.gameObject.SetActive (false);
		ContinueBtnTex.enabled = false;
		Effect1.gameObject.SetActive (true);
		Effect2.gameObject.SetActive (false);
		Effect3.gameObject.SetActive (false);
		// First link of the reveal chain, which reaches the continue texture about 1.5 s after
		// Start.
		Invoke ("MakeEffect2Active", 0.5f);
		if (PlayerPrefs.GetInt ("SoundOn") == 0) {
			maincamaudiosource.PlayOneShot (Effect1Sound);
		}
		
		// SelectedCharacter 0 hides both portraits, 1 hides the female one and 2 the male one.
		// SelectedImage 1 then shows the matching 3D character and hides both portraits.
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
		
		if (PlayerPrefs.GetInt ("SelectedImage") == 0) {
			MaleChar.gameObject.SetActive (false);
			FeamleChar.gameObject.SetActive (false);
		}

		Texts.gameObject.SetActive (true);
		Debug.Log ("LevelScore is" + PlayerPrefs.GetInt ("ScoreForTheLevel"));
		
		Debug.Log ("TotalScore is" + PlayerPrefs.GetInt ("TotalScore"));
		
		// Read after the reward was added, so the totals include this play. A width of 1280 gives
		// font size 28.
		TotalScore.fontSize = Screen.width / 45;
		TotalScore.text = PlayerPrefs.GetInt ("TotalScore"). ToString();
		ToatalCah1.text = PlayerPrefs.GetInt ("TotalScore"). ToString();
		TotalBadges.fontSize = Screen.width / 45;
		TotalBadges.text = PlayerPrefs.GetInt ("TotalBadges"). ToString ();
		ToalBadges1.text = PlayerPrefs.GetInt ("TotalBadges"). ToString ();

		GuiTextureSizer (NextBtn, 244, 72);
		GuiTextureSizer (ResetPlayerprefs, 244, 72);
		
	}
	
	void MakeEffect2Active()
	{
		Effect1.gameObject.SetActive (false);
		Effect2.gameObject.SetActive (true);
		Effect3.gameObject.SetActive (false);
		Move2.gameObject.GetComponent <Animator> ().enabled = true;
		if (PlayerPrefs.GetInt ("SoundOn") == 0) {
			maincamaudiosource.PlayOneShot (Effect1Sound);	
		}
		CashText.enabled = true;
		BadgesText.enabled = false;
		// The cash group is activated here as well as its label, so it appears 0.5 s after Start
		// while the badge group stays off.
		CashObj.gameObject.SetActive (true);
		BadgeObj.gameObject.SetActive (false);
		Invoke ("MakeEffect3Active", 0.5f);
	}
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
		// Both groups are on from this step, about 1 s after Start.
		CashObj.gameObject.SetActive (true);
		BadgeObj.gameObject.SetActive (true);
		Invoke ("MakeEffect4Active", 0.5f);
	}
	void MakeEffect4Active()
	{
		TotalScoreTextObj.gameObject.SetActive (true);
		Effect1.gameObject.SetActive (false);
		Effect2.gameObject.SetActive (false);
		Effect3.gameObject.SetActive (false);
		// Only from here can Update's continue check pass, because it requires isActiveAndEnabled.
		ContinueBtnTex.enabled = true;
	}
	void MakeTextsTrue()
	{
		Texts.gameObject.SetActive (true);
	}
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonUp (0)) {
			
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			
			Debug.DrawRay (ray.origin, ray.direction * 10, Color.red);
			
			RaycastHit2D hit = Physics2D.Raycast(ray.origin, ray.direction );
			
			// Only an active collider named exactly NextBtn responds, and the 0.5 s delay matches
			// the punch scale's duration.
			if (hit && hit.collider.gameObject.name == "NextBtn" && hit.collider.gameObject.activeInHierarchy)
			{
				iTween.PunchScale (hit.collider.gameObject, iTween.Hash ("x", 0.1, "y", 0.1, "time", 0.5));
				Invoke ("NextBtnAction", 0.5f);
			}
			
		}
		
		if (ContinueBtnTex.GetScreenRect ().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && ContinueBtnTex.isActiveAndEnabled)
		{  
			Debug.Log ("Clicked");
			if (PlayerPrefs.GetInt ("SoundOn") == 0) {
				GetComponent<AudioSource>().PlayOneShot(ButtonActionSound);
			}
			Invoke ("NextBtnAction", 0.5f);		
		}
	}
	
	
	
	
	
	
	
	
	
	
	/// <summary>
	/// Requests SelectRegion and resets NoOfAnimalsKilledInBonusLevel to 0 in the same call.
	/// </summary>
	void NextBtnAction()
	{ 
		Debug.Log ("IntroLevel Is not Done");
		Application.LoadLevel("SelectRegion");
		PlayerPrefs.SetInt ("NoOfAnimalsKilledInBonusLevel", 0);
	}
	/// <summary>
	/// Scales from the 1280x800 layout: on a 1920x1200 screen, a 244x72 NextBtn becomes 366x108
	/// pixels.
	/// </summary>
	private void GuiTextureSizer (GUITexture guitextureName, float textureWidth, float textureHeight)
	{
		guitextureName.pixelInset = new Rect (0, 0, Screen.width * (textureWidth / buildTexPageWidth), Screen.height * (textureHeight / buildTexPageHeight));
	}
	/// <summary>
	/// Public continue action with a delay in seconds chosen by the caller. The click sound obeys
	/// the same SoundOn check.
	/// </summary>
	public void ContinueBtnbonslvl (float val)
	{	
		if (PlayerPrefs.GetInt ("SoundOn") == 0) {
			GetComponent<AudioSource>().PlayOneShot(ButtonActionSound);
		}
		Invoke ("NextBtnAction", val);
	}
}
