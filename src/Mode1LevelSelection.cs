using UnityEngine;

public class Mode1LevelSelection : MonoBehaviour {

public GUITexture videobtn;
/// <summary>
/// The select region help tex.
/// </summary>
public GUITexture SelectRegionHelpTex;
/// <summary>
/// The select level help tex.
/// </summary>
public GUITexture SelectLevelHelpTex;
/// <summary>
/// The click next button help tex.
/// </summary>
public GUITexture ClickNextBtnHelpTex;
/// <summary>
/// The new weapon req helptex.
/// </summary>
public GUITexture NewWeaponReqHelptex;
/// <summary>
/// The next button textures.
/// </summary>
public GUITexture NextBtn;
/// <summary>
/// The new weapon req button.
/// </summary>
public GUITexture NewWeaponReqBtn;
/// <summary>
/// The levelnxt button.
/// </summary>
public GUITexture LevelnxtBtn;
/// <summary>
/// The level back button.
/// </summary>
public GUITexture LevelBackBtn;
/// <summary>
/// The current count.
/// </summary>
public static int CurrentCount;
/// <summary>
/// The current clicked level.
/// </summary>
public int CurrentClickedLevel;
/// <summary>
/// The Level. which do user select .
/// </summary>
public int SelectedLevel;
/// <summary>
/// The back button.
/// </summary>
public GUITexture BackBtn;
/// <summary>
/// The current state of the player. which place user is playing.
/// </summary>
public static string PlayerAtWhichState;
/// <summary>
/// The animals to kill, one object per mode 1 mission.
/// </summary>
public GameObject[] Mode1AnimalsTokill;
/// <summary>
/// The highlighted texture mode.
/// </summary>
public GameObject[] HighlightedTexMode;
/// <summary>
/// The 1st mode only. White text of the levels.
/// </summary>
public GameObject[] Whitetext;
/// <summary>
/// The just the mission text used to display the animal's we killed already.
/// </summary>
public GameObject MissionText;
/// <summary>
/// The just the mission text display.
/// </summary>
public GUIText[] MissionTextDisplay;
/// <summary>
/// The colorlevels.
/// </summary>
public GameObject[] Region;
/// <summary>
/// The level count text for mode 1(i.e) Just the mission1,mission2....mission12 test.
/// </summary>
public GameObject[] LevelsIn1stMode;
/// <summary>
/// The mode1 lock. which lock the missions when it is need.
/// </summary>
public GameObject[] LockLevelsInMode1;
/// <summary>
/// The mode1 completed levels. then the game object which is for exchnage their version when the mission is completed.
/// </summary>
public GameObject[] Mode1Completedlevels;
/// <summary>
/// The mode1 lvls.
/// </summary>
public GameObject Mode1Lvls;
/// <summary>
/// The mode1 levels lock.
/// </summary>
public GameObject Mode1LevelsLock;
/// <summary>
/// The mode1 completed levels.
/// </summary>
public GameObject Mode1CompletedLevels;
/// <summary>
/// The highlighted_ tex_ form ode1_ levels.
/// </summary>
public GUITexture HighlightedTexForMode1Levels;
/// <summary>
/// The mode1 free mode.
/// </summary>
public GUITexture Mode1FreeMode;
/// <summary>
/// The free mode.
/// </summary>
public bool FreeMode;
/// <summary>
/// The ne xtbtn.
/// </summary>
public GameObject NEXTBtn;
/// <summary>
/// The new weapon req object.
/// </summary>
public GameObject NewWeaponReqObj;
/// <summary>
/// The clicked level no.
/// </summary>
public string ClickedLevelNo;
/// <summary>
/// To which state player moved from levl sel.
/// </summary>
public static string ToWhichStatePlayerMovedFrmLvlSel;
/// <summary>
/// To which state moved.
/// </summary>
public static string ToWhichStateMoved;
/// <summary>
/// The select region text.
/// </summary>
public GUIText SelectRegionText;
/// <summary>
/// The select level text.
/// </summary>
public GUIText SelectLevelText;
/// <summary>
/// The click next help text.
/// </summary>
public GUIText ClickNextHelpText;
/// <summary>
/// The new weapon req help text.
/// </summary>
public GUIText NewWeaponReqHelpText;
/// <summary>
/// The energy bg.
/// </summary>
public GUITexture EnergyBg;
/// <summary>
/// The cashbg.
/// </summary>
public GUITexture Cashbg;
/// <summary>
/// The badgebg.
/// </summary>
public GUITexture Badgebg;
/// <summary>
/// The more games.
/// </summary>
public GUITexture MoreGames;
/// <summary>
/// The setting button tex.
/// </summary>
public GUITexture SettingBtnTex;
/// <summary>
/// The ADB tn.
/// </summary>
public GUITexture ADBtn;
/// <summary>
/// The energy object. To display the energy popup.
/// </summary>
public GameObject energyObj;
/// <summary>
/// The total no of badges.
/// </summary>
public GUIText TotalNoOfBadges;
/// <summary>
/// The totalcash.
/// </summary>
public GUIText Totalcash;
/// <summary>
/// The rate text.
/// </summary>
public GUIText RateTxt;
/// <summary>
/// The shareit text.
/// </summary>
public GUIText ShareitTxt;
/// <summary>
/// The energy present.
/// </summary>
public GUIText presentEnergy;
/// <summary>
/// The next energy replenishment time.
/// </summary>
public GUIText TimeForNextEnergy;
/// <summary>
/// The black background when the energy pop up comes.
/// </summary>
public GUITexture BlackBg;
/// <summary>
///we display thee popup when user press the energy bar.
/// </summary>
public GUITexture EnergyFrame;
/// <summary>
/// The energy purchase. Button that opens the energy store if he needs energy.
/// </summary>
public GUITexture EnergyPurchase;
/// <summary>
/// The videos button to playm ads
/// </summary>
public GUITexture EnergyVideo;
/// <summary>
/// The energy close.
/// </summary>
public GUITexture EnergyClose;
/// <summary>
/// The mission next button textures.
/// </summary>
public GUITexture MissionNextBtn;
/// <summary>
/// The mission previous button textures.
/// </summary>
public GUITexture MissionPrevBtn;
/// <summary>
/// The animal display background. before the animal come i will show this background. and Text for surround.
/// </summary>
public GameObject AnimalDisplayBg;
/// <summary>
/// The blackbg.
/// i have shown the black background for giving insights about the game.
/// </summary>
public GameObject Blackbg;
/// <summary>
/// The balck bg tex.
/// </summary>
public GUITexture BalckBgTex;
/// <summary>
/// The button action sound. When the user clicks button....it produce the click sound. reassure that he clicked the button.
/// </summary>
public AudioClip ButtonActionSound;
/// <summary>
/// The button so bj. Avoid the multiple time clicking.
/// </summary>
public GameObject ButtonSoBj;
/// <summary>
/// The animals object.
/// </summary>
public GameObject AnimalsObj;
/// <summary>
/// The rateit object.
/// </summary>
public GameObject RateitObj;
/// <summary>
/// The ratepopup.
/// </summary>
public GameObject ratepopup;
/// <summary>
/// The ratebtb.
/// </summary>
public GameObject ratebtb;
/// <summary>
/// The closebtn.
/// </summary>
public GameObject closebtn;
/// <summary>
/// The inst position1.
/// </summary>
public GameObject InstPos1;
/// <summary>
/// The inst pos2.
/// </summary>
public GameObject InstPos2;
/// <summary>
/// The inst position3.
/// </summary>
public GameObject InstPos3;
/// <summary>
/// The inst pos4.
/// </summary>
public GameObject InstPos4;
/// <summary>
/// The shareit object.
/// </summary>
public GameObject ShareitObj;
/// <summary>
/// The shareit background.
/// </summary>
public GameObject shareitbg;
/// <summary>
/// The share button.
/// </summary>
public GameObject sharebtn;
/// <summary>
/// The shareclosebtn.
/// </summary>
public GameObject shareclosebtn;
/// <summary>
/// The builld pixel inset width
/// </summary>
float buildTexPageWidth = 1280.0f;
/// <summary>
/// The builld pixel inset height
/// </summary>
float buildTexPageHeight = 800.0f;
 void Start ()
		{
		ButtonSoBj.gameObject.SetActive(true);
		AnimalsObj.gameObject.SetActive (true);
		RateitObj.gameObject.SetActive (false);
		ShareitObj.gameObject.SetActive (false);

// Shifts the level strip along x by a factor of (missions finished + 7), so with x = 2 and 3
// missions finished the strip lands at 2 × 10 = 20. An x of 0 stays at 0 whatever the progress.
Mode1Lvls.transform.position=new Vector3(Mode1Lvls.transform.position.x*(PlayerPrefs.GetInt("NoOfLevelsFinishedInMode1")+7),Mode1Lvls.transform.position.y,Mode1Lvls.transform.position.z);
// Uses the same factor as the level strip so the lock overlay keeps lining up with the missions it
// covers.
Mode1LevelsLock.transform.position=new Vector3(Mode1LevelsLock.transform.position.x*(PlayerPrefs.GetInt("NoOfLevelsFinishedInMode1")+7),Mode1LevelsLock.transform.position.y,Mode1LevelsLock.transform.position.z);
Debug.Log("Levels Finished"+PlayerPrefs.GetInt("NoOfLevelsFinishedInMode1"));
PlayerPrefs.SetInt("CanShowTheHuntFactor",1);
// The rate popup is offered only when exactly 2 missions are finished. While it shows, the button
// object is off so other taps wait until the popup is closed.
if(PlayerPrefs.GetInt("NoOfLevelsFinishedInMode1")==2)
{
	ButtonSoBj.gameObject.SetActive(AdsManager.Instance.IsRated);
	   if(AdsManager.Instance.IsRated==false)
	   {	
		RateitObj.gameObject.SetActive(true);
		RateTxt.text = AdsManager.Instance.rateMessage;
       }
	// These scale tweens run even when the player has already rated, because only the popup and
	// the button object follow IsRated.
	iTween.ScaleTo(ratepopup.gameObject,iTween.Hash("x",1.747085f,"y",1.747085f,"time",1,"easeType",iTween.EaseType.spring	));
	iTween.ScaleTo(ratebtb.gameObject,iTween.Hash("x",1.56761f,"y",1.56761f,"time",2,"easeType",iTween.EaseType.spring	));
	// The three tweens use different sizes and times, so the buttons finish growing after the
	// panel does.
	iTween.ScaleTo(closebtn.gameObject,iTween.Hash("x",1.704324f,"y",1.704324f,"time",1,"delay",2,"easeType",iTween.EaseType.spring	));
	// Calls InstParticle at once and then every 2 seconds until RateitAction, ShareCloseAction or
	// ShareBtnAction cancels it.
	InvokeRepeating("InstParticle", 0, 2);
}
// The share popup is offered only when exactly 4 missions are finished, in the same way as the
// rate popup at 2.
if(PlayerPrefs.GetInt("NoOfLevelsFinishedInMode1")==4)
{
	Debug.Log("gjdljgl");
	ButtonSoBj.gameObject.SetActive(AdsManager.Instance.IsShared);
    if(AdsManager.Instance.IsShared==false)
	{
	 ShareitObj.gameObject.SetActive (true);
	 ShareitTxt.text = AdsManager.Instance.shareMessage;
    }
	iTween.ScaleTo(shareitbg.gameObject,iTween.Hash("x",1.639373f,"y",1.639373f,"time",1,"easeType",iTween.EaseType.spring	));
	iTween.ScaleTo(sharebtn.gameObject,iTween.Hash("x",1.628016f,"y",1.628016f,"time",2,"easeType",iTween.EaseType.spring	));
	iTween.ScaleTo(shareclosebtn.gameObject,iTween.Hash("x",1.87985f,"y",1.87985f,"time",1,"easeType",iTween.EaseType.spring	));
	InvokeRepeating("InstParticle", 0, 2);

}
		energyObj.gameObject.SetActive(false);
		Debug.Log(PlayerPrefs.GetInt("NoOfLevelsFinishedInMode1"));
		// All sizes below are given in the 1280×800 layout and are scaled to the real screen by
		// GuiTextureSizer.
		GuiTextureSizer(BalckBgTex ,1280f,800f);
		GuiTextureSizer(BlackBg ,1280f,800f);
		GuiTextureSizer(EnergyFrame ,760f,536f);
		GuiTextureSizer(EnergyPurchase ,274f,86f);
		GuiTextureSizer(EnergyVideo ,274f,86f);
		GuiTextureSizer(EnergyClose ,80f,80f);
		GuiTextureSizer(EnergyBg ,215f,55f);
		GuiTextureSizer(Cashbg ,215f,55f);
		GuiTextureSizer(Badgebg ,215f,55f);
		GuiTextureSizer(MoreGames ,72f,51f);
		GuiTextureSizer(SettingBtnTex ,62f,51f);
		GuiTextureSizer(ADBtn ,52f,64f);
		GuiTextureSizer(SelectRegionHelpTex,700f,244f);
		GuiTextureSizer(SelectLevelHelpTex,64f,64f);
		GuiTextureSizer(ClickNextBtnHelpTex,700f,244f);
		GuiTextureSizer(NewWeaponReqHelptex,927f,270f);
		SelectRegionText.text = "Tap on the region to select.";
		// Font size follows screen width, so a 1280-pixel-wide screen gets 32-point text.
		SelectRegionText.fontSize = Screen.width / 40;
		SelectLevelText.text = "Tap on the Mission1 to continue.";
		SelectLevelText.fontSize = Screen.width / 40;
		ClickNextHelpText.text = "Tap on the next to continue.";
		ClickNextHelpText.fontSize = Screen.width / 40;
		NewWeaponReqHelpText.text = "Oops! You need to upgrade your gun \nto complete the next mission.";
		NewWeaponReqHelpText.fontSize = Screen.width / 40;
		TotalNoOfBadges.text=PlayerPrefs.GetInt("TotalBadges").ToString();
		TotalNoOfBadges.fontSize = Screen.width / 38;
		Totalcash.text=PlayerPrefs.GetInt("TotalScore").ToString();
		Totalcash.fontSize = Screen.width / 38;
		// Every visit starts in normal mode with nothing chosen, whatever was selected last time.
		PlayerPrefs.SetInt("SelectedFreeMode", 0);
		FreeMode = false;
		CurrentClickedLevel = 0;
		SelectedLevel = 0;
		// Clears all mission visuals first; RegionBtnAction and the progress block below then
		// switch on only what applies.
		MakeAllModeLevelsFalse ();
		HighlightedTexVisibleFalse ();
		for (int i=0; i<Whitetext.Length; i++) {
			Whitetext [i].gameObject.SetActive (false);
		}
		MakeMode1AnimalsVisibleFalse ();
		SelectRegionHelpTex.enabled=false;
		SelectRegionText.enabled=false;
		SelectLevelHelpTex.enabled=false;
		NewWeaponReqHelptex.enabled=false;
		SelectLevelText.enabled=false;
		ClickNextHelpText.enabled=false;
		NewWeaponReqHelpText.enabled=false;
		ClickNextBtnHelpTex.enabled=false;
		NEXTBtn.gameObject.SetActive (false);
		// Opens the mission list straight away, so the region step is skipped on entry.
		RegionBtnAction ();
		// Resets the stored selection to 0. The progress block below overwrites it when at least
		// one mission is finished.
		PlayerPrefs.SetInt ("SelectedLevelNo", 0);
		// On the first visit the back button is disabled, so the player cannot leave before the
		// first mission.
		if (PlayerPrefs.GetInt ("FirstTimeCameToLevelSelection") == 0) {
			BackBtn.enabled = false;
			Debug.Log ("First Time Came To The LevelSelection");
		}
		NewWeaponReqObj.gameObject.SetActive (false);
		Blackbg.gameObject.SetActive (false);
		// Resumes at the next unfinished mission when the player comes back while playing mode 1.
		if (PlayerPrefs.GetInt ("CurrentlyPlayingMode1") == 1) {
			PlayerAtWhichState = "SelectLevel";
			CurrentCount = 1;
			if (PlayerPrefs.GetInt ("NoOfLevelsFinishedInMode1") >= 1) {
				Region [0].gameObject.SetActive (false);
			Mode1Lvls.gameObject.SetActive (true);
				Mode1LevelsLock.gameObject.SetActive (true);
				Mode1CompletedLevels.gameObject.SetActive (true);
				PlayerPrefs.SetInt ("SelectedLevelNo", PlayerPrefs.GetInt ("NoOfLevelsFinishedInMode1"));
				// The finished count is used directly as an index, so every per-mission array must
				// have more entries than the number of finished missions.
				Mode1AnimalsTokill [PlayerPrefs.GetInt ("NoOfLevelsFinishedInMode1")].gameObject.SetActive (true);
				HighlightedTexMode [PlayerPrefs.GetInt ("NoOfLevelsFinishedInMode1")].gameObject.SetActive (true);
				WhiteTextTrue ();
				Whitetext [PlayerPrefs.GetInt ("NoOfLevelsFinishedInMode1")].gameObject.SetActive (false);
				SelectedLevel = PlayerPrefs.GetInt ("NoOfLevelsFinishedInMode1");
				NEXTBtn.gameObject.SetActive (true);
				// Locks every mission first, and then the loop below unlocks the first n, where n
				// is the finished count.
				MakeTheMode1LocksTrue ();
				MakeTheMode1CompletedLevelsTrue ();
				for (int i = 0; i < PlayerPrefs.GetInt ("NoOfLevelsFinishedInMode1"); i++) {
					LockLevelsInMode1 [i].gameObject.SetActive (false);
				}

			}
		}

    }
/// <summary>
/// Repeated by InvokeRepeating while a rate or share popup is open.
/// </summary>
void InstParticle()
{
}


    /// <summary>
    /// Making the mode1 locks true.
    /// </summary>
    void MakeTheMode1LocksTrue()
    {
        for (int i = 0; i < LockLevelsInMode1.Length; i++)
        {
            LockLevelsInMode1[i].gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Hides the mode1 completed levels.
    /// </summary>
    void MakeTheMode1CompletedLevelsTrue()
    {
        // Despite its name, this hides every completed-level object.
        for (int i = 0; i < Mode1Completedlevels.Length; i++)
        {
            Mode1Completedlevels[i].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Makes the level GUItexture false.
    /// </summary>
    void MakeAllModeLevelsFalse()
    {
        Mode1Lvls.gameObject.SetActive(false);
        Mode1LevelsLock.gameObject.SetActive(false);
        Mode1CompletedLevels.gameObject.SetActive(false);

    }

    /// <summary>
    /// Makes the region tex false.
    /// </summary>
    void MakeTheRegionTexFalse()
    {
        for (int i = 0; i < Region.Length; i++)
        {
            Region[i].gameObject.SetActive(false);
        }

    }

    /// <summary>
    /// Highlighteds the tex visible false.
    /// </summary>
    void HighlightedTexVisibleFalse()
    {
        for (int i = 0; i < HighlightedTexMode.Length; i++)
        {
            HighlightedTexMode[i].gameObject.SetActive(false);
        }
    }

    void WhiteTextTrue()
    {
        for (int i = 0; i < Whitetext.Length; i++)
        {
            Whitetext[i].gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Makes the mode1 animals visible false.
    /// </summary>
    void MakeMode1AnimalsVisibleFalse()
    {
        for (int i = 0; i < Mode1AnimalsTokill.Length; i++)
        {
            Mode1AnimalsTokill[i].gameObject.SetActive(false);
        }

    }

	/// <summary>
	/// Gets the more energy action. When the user press buy on energy popup. he is moved to the energy store.
	/// </summary>
	void GetMoreEnergyAction()
	{
		// Tells the energy store which screen the player came from.
		PlayerPrefs.SetString("FromMode1LevelSel","MovedToEnergyStoreFrmMode1LevelSel");
		Application.LoadLevel ("EnergyStore");
	}
	/// <summary>
	/// Backs the button action. If the user press back button. he will be redirect he from where he comes.
	/// </summary>
	void BackBtnAction()
		{
		// Back first closes the energy popup if it is open, and only otherwise leaves the screen.
		if (energyObj.activeInHierarchy == true) {
			energyObj.gameObject.SetActive (false);
		}
		else{
		if (PlayerAtWhichState=="SelectRegion") {
			Debug.Log("go back to the menu");
			Application.LoadLevel("MenuNew");
		}
		if (PlayerAtWhichState=="EnergyClicked") {
			Debug.Log("go back to the levelselection");
			energyObj.gameObject.SetActive (false);
			PlayerAtWhichState="SelectRegion";
			
		}
		if(PlayerAtWhichState=="SelectLevel"){
			PlayerAtWhichState="SelectRegion";
			Debug.Log("go back to the region");
		    Application.LoadLevel("SelectRegion");
		}
		}
		}
	/// <summary>
	/// Update this instance.
	/// </summary>
		void Update () {
		// The energy bar opens the popup only while the black help overlay is hidden.
		if(EnergyBg.GetScreenRect().Contains(Input.mousePosition)&& Input.GetMouseButtonDown(0)&& EnergyBg.isActiveAndEnabled&&!BalckBgTex.isActiveAndEnabled)
		{
  			energyObj.gameObject.SetActive(true);
		}
			// Energy is always shown out of 10.
			presentEnergy.text=PlayerPrefs.GetInt("Energy").ToString()+"/10";
			presentEnergy.fontSize = Screen.width / 38;
		TimeForNextEnergy.text = ""+EnergyCalculatorNew.CountDownTimer;
		TimeForNextEnergy.fontSize = Screen.width / 40;

    // Play the newWeaponReqObj prefabg object, when the user completed the 1st level and if the user not buyed the gun 1.
		if (CurrentCount == 1 && PlayerPrefs.GetInt("NoOfLevelsFinishedInMode1") == 1 && PlayerPrefs.GetInt("Gun1Buyed") == 0)
        {
           NewWeaponReqObj.gameObject.SetActive(true);
			Blackbg.gameObject.SetActive (true);
			NewWeaponReqHelptex.enabled=true;
			NewWeaponReqHelpText.enabled=true;
           NEXTBtn.gameObject.SetActive(false);
      }

		if(MoreGames.GetScreenRect().Contains(Input.mousePosition)&& Input.GetMouseButtonDown(0) && !energyObj.activeInHierarchy)
			{
				Debug.Log("Moregames");
				AdsManager.Instance.ShowMoreGames ();

			}
			if(Cashbg.GetScreenRect().Contains(Input.mousePosition)&& Input.GetMouseButtonDown(0) && !BalckBgTex.isActiveAndEnabled && !energyObj.activeInHierarchy)
			{
			Debug.Log("check");
			PlayerPrefs.SetString("FromMode1LevelSel","MovedToCashStoreFrmMode1LevelSel");
				Application.LoadLevel("CashStore");
			}
			if(Badgebg.GetScreenRect().Contains(Input.mousePosition)&& Input.GetMouseButtonDown(0)&& !BalckBgTex.isActiveAndEnabled && !energyObj.activeInHierarchy)
			{
			PlayerPrefs.SetString("FromMode1LevelSel","MovedToBadgeStoreFrmMode1LevelSel");
				Application.LoadLevel("StoreBadge");
			}
			if(SettingBtnTex.GetScreenRect().Contains(Input.mousePosition)&& Input.GetMouseButtonDown(0) && !BalckBgTex.isActiveAndEnabled && !energyObj.activeInHierarchy)
			{
			PlayerPrefs.SetString("FromMode1LevelSel","MovedToSettingsFrmMode1LevelSel");
			Application.LoadLevel("SettingsScene");	

		}
			if(ADBtn.GetScreenRect().Contains(Input.mousePosition)&& Input.GetMouseButtonDown(0)&& !BalckBgTex.isActiveAndEnabled)
			{
				Debug.Log("ADBtn");
				
			}
			if(EnergyPurchase.GetScreenRect().Contains(Input.mousePosition)&& Input.GetMouseButtonDown(0)&& EnergyPurchase.isActiveAndEnabled&&!BalckBgTex.isActiveAndEnabled)
		    {
				// The short delay lets the tap register before the scene changes.
				Invoke("GetMoreEnergyAction",0.1f);
	        }
        // Closes the popup only while it is open.
        if (EnergyClose.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && EnergyClose.isActiveAndEnabled && energyObj.activeInHierarchy)
        {
				energyObj.gameObject.SetActive(false);
        }
			if(EnergyVideo.GetScreenRect().Contains(Input.mousePosition)&& Input.GetMouseButtonDown(0)&& EnergyVideo.isActiveAndEnabled)
			{
			Debug.Log("Mode1LevlSelecton");
				// Plays a rewarded video that pays out coins.
				AdsManager.Instance.ShowRewardedVideo(RewardType.Coins);
			iTween.FadeTo(gameObject, 0.4f, 1f);
    }

        // Buttons react when the press is released. Most actions are invoked 0.5 seconds later so
        // the punch animation can be seen first.
        if (Input.GetMouseButtonUp(0))
        {
            Ray rayM = Camera.main.ScreenPointToRay(Input.mousePosition);

            Debug.DrawRay(rayM.origin, rayM.direction * 10, Color.red);

            RaycastHit2D hit2dm = Physics2D.Raycast(rayM.origin, rayM.direction);

			if (hit2dm && hit2dm.collider.gameObject.name == "Region0" && hit2dm.collider.gameObject.activeInHierarchy && !BalckBgTex.isActiveAndEnabled && !energyObj.activeInHierarchy)
            {
				PlayerAtWhichState="SelectLevel";
				iTween.PunchScale(hit2dm.collider.gameObject,iTween.Hash("x",0.1,"y",0.1,"time",0.5));
                Invoke("RegionBtnAction", 0.5f);
            }
			if (hit2dm && hit2dm.collider.gameObject.name == "NextBtn" && hit2dm.collider.gameObject.activeInHierarchy  && !energyObj.activeInHierarchy)
                {
					iTween.PunchScale(hit2dm.collider.gameObject,iTween.Hash("x",0.1,"y",0.1,"time",0.5));
					if(PlayerPrefs.GetInt("SoundOn")==0){
						gameObject.GetComponent<AudioSource>().PlayOneShot(ButtonActionSound);
					}
					Invoke("NextBtnAction",0.5f);
					// The field is static, so this value outlives the scene load and can be read
					// by the next scene.
					ToWhichStatePlayerMovedFrmLvlSel="CameToGunSelFromLevelsel";
			}
		 if (hit2dm && hit2dm.collider.gameObject.name == "GetMoreEnergy" && hit2dm.collider.gameObject.activeInHierarchy)
                {
					Debug.Log("Clicked The Region");
					iTween.PunchScale(hit2dm.collider.gameObject,iTween.Hash("x",0.1,"y",0.1,"time",0.5));
                 }
		if (hit2dm && hit2dm.collider.gameObject.name == "SettingsBtn" && hit2dm.collider.gameObject.activeInHierarchy && !BalckBgTex.isActiveAndEnabled && !energyObj.activeInHierarchy)
		{
		PlayerPrefs.SetString("FromMode1LevelSel","MovedToSettingsFrmMode1LevelSel");
			iTween.PunchScale(hit2dm.collider.gameObject,iTween.Hash("x",0.1,"y",0.1,"time",0.5));
			Application.LoadLevel("SettingsScene");
		}
		if (hit2dm && hit2dm.collider.gameObject.name == "BackBtn" && hit2dm.collider.gameObject.activeInHierarchy  && !energyObj.activeInHierarchy)
                {
				Debug.Log("Clicked The Region");	
        		iTween.PunchScale(hit2dm.collider.gameObject,iTween.Hash("x",0.1,"y",0.1,"time",0.5));
					Invoke("BackBtnAction",0.5f);
                }
		if (hit2dm && hit2dm.collider.gameObject.name == "Rateit" && hit2dm.collider.gameObject.activeInHierarchy  && !energyObj.activeInHierarchy)
		{
		Debug.Log("Give tate here");
			iTween.PunchScale(hit2dm.collider.gameObject,iTween.Hash("x",0.1,"y",0.1,"time",0.5));
			// The rate request goes out immediately, while hiding the popup waits for the
			// animation.
			AdsManager.Instance.RateGame ();
			Invoke("RateitAction", 0.5f);
		}
		if (hit2dm && hit2dm.collider.gameObject.name == "Closeit" && hit2dm.collider.gameObject.activeInHierarchy)
		{
			iTween.PunchScale(hit2dm.collider.gameObject,iTween.Hash("x",0.1,"y",0.1,"time",0.5));
			Invoke("RateitAction",0.5f);
		}
		if (hit2dm && hit2dm.collider.gameObject.name == "ShareClose" && hit2dm.collider.gameObject.activeInHierarchy)
		{
			iTween.PunchScale(hit2dm.collider.gameObject,iTween.Hash("x",0.1,"y",0.1,"time",0.5));
			Invoke("ShareCloseAction",0.5f);
		}
		if (hit2dm && hit2dm.collider.gameObject.name == "Sharebtn" && hit2dm.collider.gameObject.activeInHierarchy)
		{
			iTween.PunchScale(hit2dm.collider.gameObject,iTween.Hash("x",0.1,"y",0.1,"time",0.5));
			Invoke("ShareBtnAction",0.5f);
		}

        }

        // The E key works like back, except that from SelectLevel it goes to MenuNew rather than
        // SelectRegion.
        if (Input.GetKeyDown(KeyCode.E))
        {
			if (energyObj.activeInHierarchy == true) {
				energyObj.gameObject.SetActive (false);
			}
			else{
				if (PlayerAtWhichState=="SelectRegion") {
					Debug.Log("go back to the menu");
					Application.LoadLevel("MenuNew");
				}
				if (PlayerAtWhichState=="EnergyClicked") {
					Debug.Log("go back to the levelselection");
					energyObj.gameObject.SetActive (false);
					PlayerAtWhichState="SelectRegion";
					
				}
				if(PlayerAtWhichState=="SelectLevel"){
					PlayerAtWhichState="SelectRegion";
					Application.LoadLevel("MenuNew");
				}
			}
        }
            //check region and level selection in mode1
            if (CurrentCount == 1 && Input.GetMouseButtonUp(0))
            {
                Ray rayMl = Camera.main.ScreenPointToRay(Input.mousePosition);

                Debug.DrawRay(rayMl.origin, rayMl.direction * 10, Color.red);

                RaycastHit2D hit2dml = Physics2D.Raycast(rayMl.origin, rayMl.direction);

                // Matches the hit object against names of the form "Level{i}ImgRegion0". The
                // stored SelectedLevelNo is i − 1, so "Level1ImgRegion0" stores 0.
                for (int i = 0; i <= LevelsIn1stMode.Length; i++)
                {
                    if (hit2dml && hit2dml.collider.gameObject.name == "Level" + i + "ImgRegion0" && hit2dml.collider.gameObject.activeInHierarchy)
                    {
                        PlayerPrefs.SetInt("SelectedLevelNo", i-1);

                        // With nothing finished, only the first mission responds to a tap.
                        if (PlayerPrefs.GetInt("NoOfLevelsFinishedInMode1") == 0)
                        {
                            if (hit2dml.collider.gameObject.name == "Level1ImgRegion0")
                            {
                                PlayerPrefs.SetInt("SelectedFreeMode", 0);
                                if (PlayerPrefs.GetInt("FirstTimeCameToLevelSelection") == 0)
								{
									SelectLevelHelpTex.enabled=false;
									SelectLevelText.enabled=false;
								}
                                Debug.Log(hit2dml.collider.gameObject.name);
                                ClickedLevelNo = hit2dml.collider.gameObject.name;
                                 // Reads the single character at index 5 of the name, so
                                 // "Level3ImgRegion0" gives 3 − 1 = 2.
                                 SelectedLevel = (int)char.GetNumericValue(ClickedLevelNo[5]) - 1;
								MakeMode1AnimalsVisibleFalse ();
								HighlightedTexVisibleFalse ();
								// Turns all white labels on, then hides only the chosen one so its
								// highlighted version shows instead.
								WhiteTextTrue ();
								   Mode1AnimalsTokill [(int)char.GetNumericValue (ClickedLevelNo [5]) - 1].gameObject.SetActive (true);
								   HighlightedTexMode [(int)char.GetNumericValue (ClickedLevelNo [5]) - 1].gameObject.SetActive (true);
								   Whitetext [(int)char.GetNumericValue (ClickedLevelNo [5]) - 1].gameObject.SetActive (false);
								iTween.PunchScale(hit2dml.collider.gameObject,iTween.Hash("x",0.1,"y",0.1,"time",0.5));
                            }
                        }
                        if (PlayerPrefs.GetInt("NoOfLevelsFinishedInMode1") > 0)
                        {
                            PlayerPrefs.SetInt("SelectedFreeMode",0);
                            if (PlayerPrefs.GetInt("FirstTimeCameToLevelSelection") == 0)
							{
								SelectLevelHelpTex.enabled=false;
								SelectLevelText.enabled=false;
							}
                            ClickedLevelNo = hit2dml.collider.gameObject.name;
                            SelectedLevel = i - 1;
							MakeMode1AnimalsVisibleFalse ();
							HighlightedTexVisibleFalse ();
							WhiteTextTrue ();
							   Mode1AnimalsTokill [i - 1].gameObject.SetActive (true);
							   HighlightedTexMode [i - 1].gameObject.SetActive (true);
							   Whitetext [i - 1].gameObject.SetActive (false);
							iTween.PunchScale(hit2dml.collider.gameObject,iTween.Hash("x",0.1,"y",0.1,"time",0.5));
                            // A finished mission can still be chosen; it is only logged.
                            if (SelectedLevel < PlayerPrefs.GetInt("NoOfLevelsFinishedInMode1"))
                            {
                                Debug.Log("Already Played");
                           }
                        }
                    }
                }
            }
            //check the new weapon buy button.
            if (Input.GetMouseButtonUp(0))
            {
                Ray rayMn = Camera.main.ScreenPointToRay(Input.mousePosition);

                Debug.DrawRay(rayMn.origin, rayMn.direction * 10, Color.red);

                RaycastHit2D hit2dmn = Physics2D.Raycast(rayMn.origin, rayMn.direction);

                if (hit2dmn && hit2dmn.collider.gameObject.name == "NewWeaponReqBtn" && hit2dmn.collider.gameObject.activeInHierarchy)
                {
					iTween.PunchScale(hit2dmn.collider.gameObject,iTween.Hash("x",0.1,"y",0.1,"time",0.5));
						// Opens the gun shop after the button animation.
						Invoke("NewweaponReqAction",0.5f);
                }
            }
    }
	/// <summary>
	/// Restores the normal screen and stops the repeating InstParticle call.
	/// </summary>
	void RateitAction()
	{
		ButtonSoBj.gameObject.SetActive(true);
		AnimalsObj.gameObject.SetActive (true);
		RateitObj.gameObject.SetActive (false);
		CancelInvoke("InstParticle");
	}
	void ShareCloseAction()
	{
		ButtonSoBj.gameObject.SetActive(true);
		AnimalsObj.gameObject.SetActive (true);
		ShareitObj.gameObject.SetActive (false);
		CancelInvoke("InstParticle");
	}
	void ShareBtnAction()
	{
		Debug.Log("Share close");
		// The share request is sent first; the popup then closes whatever the outcome.
		FacebookHandler.Instance.Share ();
		ButtonSoBj.gameObject.SetActive(true);
		AnimalsObj.gameObject.SetActive (true);
		ShareitObj.gameObject.SetActive (false);
		CancelInvoke("InstParticle");
	}
	void GiveCoins()
	{
		// Adds 100 to the stored cash total.
		PlayerPrefs.SetInt("TotalScore",PlayerPrefs.GetInt("TotalScore")+100);
	}
	void NextBtnAction()
	{
		// On the first visit the first mission starts straight from here and costs 1 energy. The
		// check below can also ask to load GunSelection in the same call.
		if(PlayerPrefs.GetInt("FirstTimeCameToLevelSelection")==0)
		{
			// If the user first time come to the level selection, the helping tips are hidden and the first mission is loaded.
			Debug.Log("gkdlgj");
			ClickNextBtnHelpTex.enabled=false;
			ClickNextHelpText.enabled=false;
			if(SelectedLevel==0)
			{
                PlayerPrefs.SetInt("Energy", PlayerPrefs.GetInt("Energy") - 1);
                // The loading scene reads this static field to decide which scene comes next.
                LoadingNew1.LevelToLoad = "Mode1";
                Application.LoadLevel("Loading 1");
				Debug.Log("gkdlgj");
			}
		}
        if(CurrentCount == 1){
            if(PlayerPrefs.GetInt("Gun1Buyed") == 1)
            {
                // Only missions up to the next unfinished one may go on to gun selection.
                if (PlayerPrefs.GetInt("SelectedLevelNo") <= PlayerPrefs.GetInt("NoOfLevelsFinishedInMode1"))
                {
                    Debug.Log("CanMoveTo the Next Scene");
                    Application.LoadLevel("GunSelection");
                }
            }         
		}
	}
    void CheckingThenewWeaponReqBtnEnabling()
    {
        // Hides the upgrade prompt once Gun1Buyed is 1, both in the mission list (1) and in state
        // 2.
        if (CurrentCount == 1 && PlayerPrefs.GetInt("Gun1Buyed") == 1)
        {
            NewWeaponReqObj.gameObject.SetActive(false);
			Blackbg.gameObject.SetActive (false);
        }
        if (CurrentCount == 2 && PlayerPrefs.GetInt("Gun1Buyed") == 1)
        {
            NewWeaponReqObj.gameObject.SetActive(false);
			Blackbg.gameObject.SetActive (false);
        }
    }
	void NewweaponReqAction()
	{
		// This static field tells the gun shop where the player came from.
		ToWhichStatePlayerMovedFrmLvlSel = "CameToGunChngFromLevelsel";
		Application.LoadLevel("GunChange");
	}
    void RegionBtnAction()
    {
		if (PlayerPrefs.GetInt ("FirstTimeCameToLevelSelection") == 0) {
			SelectRegionHelpTex.enabled=false;
			SelectRegionText.enabled=false;
			Debug.Log ("First Time Clicking");
		}
		MakeTheRegionTexFalse ();
        Debug.Log("The Mode Can playable");
        MakeMode1AnimalsVisibleFalse();
        HighlightedTexVisibleFalse();
        WhiteTextTrue();
        MakeAllModeLevelsFalse();
        // Shows the mission list and the target animals for the next unfinished mission, if one is
        // left, indexed by the finished count.
        Mode1Lvls.gameObject.SetActive(true);
        Mode1LevelsLock.gameObject.SetActive(true);
        Mode1CompletedLevels.gameObject.SetActive(true);
        NEXTBtn.gameObject.SetActive(true);
        if (PlayerPrefs.GetInt("NoOfLevelsFinishedInMode1") < Mode1AnimalsTokill.Length)
            Mode1AnimalsTokill[PlayerPrefs.GetInt("NoOfLevelsFinishedInMode1")].gameObject.SetActive(true);
    }
	/// <summary>
	/// This Method is used to size the gui texture based on its width and height.
	/// </summary>
	void GuiTextureSizer(GUITexture guitextureName,float textureWidth,float textureHeight)
	{
		// Scales the size given in 1280×800 layout pixels to the current screen. For example, 215
		// wide on a 1920-wide screen becomes 1920 × 215 / 1280 = 322.5. The inset always starts at
		// the object's anchor point (0, 0).
		guitextureName.pixelInset = new Rect(0,0, Screen.width* (textureWidth/buildTexPageWidth), Screen.height*(textureHeight/buildTexPageHeight));
	}
}
