/*
 * Drives the region-selection map screen. Start reads saved progress counters from PlayerPrefs to
 * size the HUD textures, show or hide each region image and its lock, and decide whether to show
 * the "new region unlocked" popup. Update polls the mouse every frame. GUITexture hits are tested
 * on button-down, and 2D colliders are raycast on button-up. Each accepted tap writes PlayerPrefs
 * flags and then loads another scene, either at once or through a delayed Invoke. While it is
 * showing, ContinueBtn.enabled serves as the popup's modal flag and blocks most other taps; an
 * active energyObj panel blocks several more.
 */
using UnityEngine;

public class SelectRegion : MonoBehaviour {
	
	public GUITexture SelectMode1HelpTex;
	public GUITexture SelectMode2HelpTex;
	public GUITexture AlphaBg;
	public GUITexture ContinueBtn;
	public GUIText SelectMode1Text;
	public GUIText SelectMode2HelpText;
	public GUITexture EnergyBg,Cashbg,Badgebg,MoreGames,SettingBtnTex,ADBtn;
	public GameObject energyObj;
	
	public GUIText TotalNoOfBadges,Totalcash;
	public GameObject LockTex;
	public GUIText presentEnergy;
	public GUIText TimeForNextEnergy;
	public GUITexture BlackBg, EnergyFrame, EnergyPurchase, EnergyVideo, EnergyClose;
	public AudioClip ButtonActionSound;
	
	/// <summary>
	/// Each ModeNImg is revealed once its progress threshold is met, and the matching two…six
	/// object is hidden at the same time.
	/// </summary>
	public GameObject Mode2Img, Mode3Img, Mode4Img, Mode5Img, Mode6Img, Mode1Img,two, three , four, five, six;
	
	private float buildTexPageWidth = 1280;  //the required width for the HUD texture
	private float buildTexPageHeight = 800;  //the required height for the HUD texture
	
	
	/// <summary>
	/// Every visibility decision here is made once from PlayerPrefs, so progress changed on this
	/// screen only shows after the scene reloads.
	/// </summary>
	void Start () 
	{
		// Invoke and iTween both run on scaled time, so with a timeScale of 0 the delayed scene
		// loads after region taps would never fire.
		if (Time.timeScale != 1) {
			Time.timeScale = 1;
		}
		
		GuiTextureSizer (BlackBg, 1280, 800);
		GuiTextureSizer (EnergyFrame, 760, 536);
		GuiTextureSizer (EnergyPurchase, 274, 86);
		GuiTextureSizer (EnergyVideo, 274, 86);
		GuiTextureSizer (EnergyClose, 80, 80);
		
		
		energyObj.gameObject.SetActive(false);
		// The free-mode flag is cleared each time the screen opens; only a region-1 tap sets it
		// again.
		PlayerPrefs.SetInt("SelectedFreeMode",0);
		
		
		GuiTextureSizer(EnergyBg,215,55);
		GuiTextureSizer(Cashbg,215,55);
		GuiTextureSizer(Badgebg,215,55);
		GuiTextureSizer(MoreGames,72,51);
		GuiTextureSizer(SettingBtnTex,62,51);
		GuiTextureSizer(ADBtn,52,64);
		
		TotalNoOfBadges.text = (PlayerPrefs.GetInt("TotalBadges")).ToString();
		// Integer division scales the font with screen width, e.g. 1920 / 38 = 50.
		TotalNoOfBadges.fontSize = Screen.width/38;
		
		
		Totalcash.text = (PlayerPrefs.GetInt("TotalScore")).ToString();
		Totalcash.fontSize = Screen.width/38;
	
		GuiTextureSizer(SelectMode1HelpTex,927f,270f );
		SelectMode1Text.text = "Tap On Eastern Region To Continue.";
		SelectMode1Text.fontSize = Screen.width/40;
		
		GuiTextureSizer(SelectMode2HelpTex,927f,270f );
		SelectMode2HelpText.text = "Congratulations!\nYou have unlocked a new region.\nGet ready to hunt dangerous animals in unique\nregions.";
		SelectMode2HelpText.fontSize = Screen.width/47;
		
		
		// All popup parts start hidden; the progress checks below turn them back on only for the
		// unlock case.
		SelectMode1HelpTex.enabled = false;
		SelectMode2HelpTex.enabled = false;
		SelectMode1Text.enabled = false;
		SelectMode2HelpText.enabled = false;


		LockTex.gameObject.SetActive(false);

		
		AlphaBg.enabled = false;
		ContinueBtn.enabled = false;
		
		GuiTextureSizer(AlphaBg, 1280,800);
		GuiTextureSizer(ContinueBtn, 246,77);
		
		
		// Region 1 shows its lock while fewer than 5 levels of it are done and region 2 has not
		// been started. For example, 3 finished levels and 0 in region 2 shows the lock.
		if(PlayerPrefs.GetInt("NoOfLevelsFinishedInMode1") < 5 && PlayerPrefs.GetInt("NoOfLevelsFinishedInMode2") == 0)
		{
			LockTex.gameObject.SetActive(true);
		}
		
		// Exactly 5 region-1 levels done and none in region 2 is the moment of unlocking, so the
		// popup is shown. At 6 or more neither the popup nor the lock shows.
		if(PlayerPrefs.GetInt("NoOfLevelsFinishedInMode1") == 5 && PlayerPrefs.GetInt("NoOfLevelsFinishedInMode2") == 0)
		{
			LockTex.gameObject.SetActive(false);
			SelectMode2HelpTex.enabled = true;
			SelectMode2HelpText.enabled = true;
			AlphaBg.enabled = true;
			ContinueBtn.enabled = true;
		}
		
		
		// Once region 2 is revealed, region 1's Animator is turned off so its highlight animation
		// stops.
		if(PlayerPrefs.GetInt("NoOfLevelsFinishedInMode1") < 5)
		{
			Mode2Img.gameObject.SetActive(false);
		}
		else
		{
			Mode2Img.gameObject.SetActive(true);
			two.gameObject.SetActive(false);
			Mode1Img.gameObject.GetComponent<Animator>().enabled = false;
		}
		
		
		
		if(PlayerPrefs.GetInt("NoOfLevelsFinishedInJeepMode") < 10)
		{
			Mode3Img.gameObject.SetActive(false);
		}
		else
		{
			Mode3Img.gameObject.SetActive(true);
			three.gameObject.SetActive(false);
		}
		
		
		
		// The map shows region 4 after 10 FrozenZone levels, as the tap handler below asks.
		if(PlayerPrefs.GetInt("NoOfLevelsFinishedInFrozenZone") < 10)
		{
			Mode4Img.gameObject.SetActive(false);
		}
		else
		{
			Mode4Img.gameObject.SetActive(true);
			four.gameObject.SetActive(false);
		}
		
		
		
		if(PlayerPrefs.GetInt("NoOfLevelsFinishedInKillorGetKilled") < 10)
		{
			Mode5Img.gameObject.SetActive(false);
		}
		else
		{
			Mode5Img.gameObject.SetActive(true);
			five.gameObject.SetActive(false);
		}
	
		if(PlayerPrefs.GetInt("NoOfLevelsFinishedInAngryWolfs") < 10)
		{
			Mode6Img.gameObject.SetActive(false);
		}
		else
		{
			Mode6Img.gameObject.SetActive(true);
			six.gameObject.SetActive(false);
		}
	}
	
	
	/// <summary>
	/// Spends one Energy to enter region 1 in free mode. With Energy 3 it sets
	/// LoadingNew1.LevelToLoad, loads "Loading 1" and stores 2. With Energy 0 it goes to
	/// "EnergyStore" and spends nothing.
	/// </summary>
	void Mode1ActionFreeMode()
	{
		if(PlayerPrefs.GetInt("Energy")>0) {
			LoadingNew1.LevelToLoad = "Mode1";
			Application.LoadLevel("Loading 1");
			PlayerPrefs.SetInt("Energy", PlayerPrefs.GetInt("Energy")-1);
		}
		else
		{
			Application.LoadLevel("EnergyStore");
		}
	}
	
	/// <summary>
	/// Several of these checks can match in the same frame. Each one runs its own action, and a
	/// later scene load in the frame takes over from an earlier one.
	/// </summary>
	void Update () 
	{
		// GUITexture.GetScreenRect is compared against Input.mousePosition, so these checks work
		// in raw screen pixels, with their origin at the bottom left.
		if(EnergyBg.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && EnergyBg.isActiveAndEnabled && !ContinueBtn.enabled)
		{
			UnityEngine.Debug.Log("Activate the Energyobj");
			energyObj.gameObject.SetActive(true);			
		}
		if(MoreGames.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) )
		{
			AdsManager.Instance.ShowMoreGames();
		}
		if(EnergyVideo.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && EnergyVideo.isActiveAndEnabled)
		{
			Debug.LogError("Check advataisment here Energy vedio");
			AdsManager.Instance.ShowRewardedVideo(RewardType.Coins);
			
			iTween.FadeTo (this.gameObject, 0.4f, 1f);
		}
		// The close button only hides the energy panel; it never loads a scene.
		if(EnergyClose.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && EnergyClose.isActiveAndEnabled && !ContinueBtn.enabled)
		{
			if(energyObj.activeInHierarchy == true)
			{
				energyObj.gameObject.SetActive(false);	
			}
		}
		// The energy count and countdown are rewritten every frame, so they track values that
		// change while the screen is open. The count is shown against a fixed "/10".
		presentEnergy.text = PlayerPrefs.GetInt("Energy").ToString()+"/10";
		presentEnergy.fontSize = Screen.width/38;
		
		TimeForNextEnergy.text = "" + EnergyCalculatorNew.CountDownTimer;
		TimeForNextEnergy.fontSize = Screen.width/40;
		
		// Key E acts as back: it first closes the energy panel if it is open, and otherwise
		// returns to "MenuNew".
		if (Input.GetKeyDown(KeyCode.E)) {
			if (energyObj.activeInHierarchy == true) {
				energyObj.gameObject.SetActive(false);
			} else {
				Application.LoadLevel("MenuNew");
			}
		}

		// Before leaving, each store and settings jump records where it came from under
		// "FromSelRegion". The click sound plays only when "SoundOn" reads 0, which is also what
		// GetInt returns for a missing key.
		if( Cashbg.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && !ContinueBtn.enabled && !energyObj.activeInHierarchy)
		{
			PlayerPrefs.SetString("FromSelRegion","MovedToCashStoreFrmMode1LevelSel");
			
			if(PlayerPrefs.GetInt("SoundOn") == 0)
			{
				gameObject.GetComponent<AudioSource>().PlayOneShot(ButtonActionSound);
			}
			
			Application.LoadLevel("CashStore");
		}

		if( Badgebg.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && !ContinueBtn.enabled && !energyObj.activeInHierarchy)
		{
			PlayerPrefs.SetString("FromSelRegion","MovedToBadgeStoreFrmMode1LevelSel");
			
			if(PlayerPrefs.GetInt("SoundOn") == 0)
			{
				gameObject.GetComponent<AudioSource>().PlayOneShot(ButtonActionSound);
			}
			
			Application.LoadLevel("StoreBadge");
		}
	
		// A 0.1 s delay gives the click sound a moment to start before the scene changes.
		if(EnergyPurchase.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && EnergyPurchase.isActiveAndEnabled && !ContinueBtn.enabled)
		{

			if(PlayerPrefs.GetInt("SoundOn") == 0)
			{
				gameObject.GetComponent<AudioSource>().PlayOneShot(ButtonActionSound);
			}
			Invoke("GetMoreEnergyAction", 0.1f);
		}
		// Dismissing the popup clears ContinueBtn.enabled, which unblocks every other tap guarded
		// by !ContinueBtn.enabled.
		if(ContinueBtn.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && ContinueBtn.isActiveAndEnabled)
		{
			LockTex.gameObject.SetActive(false);
			SelectMode2HelpTex.enabled = false;
			SelectMode2HelpText.enabled = false;
			
			AlphaBg.enabled = false;
			ContinueBtn.enabled = false;
		}
		
		
		if(SettingBtnTex.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && !ContinueBtn.enabled && !energyObj.activeInHierarchy)
		{
			PlayerPrefs.SetString("FromSelRegion","MovedToSettingsFrmMode1LevelSel");
			
			
			if(PlayerPrefs.GetInt("SoundOn") == 0)
			{
				gameObject.GetComponent<AudioSource>().PlayOneShot(ButtonActionSound);
			}
			
			Application.LoadLevel("SettingsScene");
			
		}
		
		if(ADBtn.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && !ContinueBtn.enabled)
		{
			Debug.Log("Adbtn");
		}
		
		
			// Region and button objects are picked on release rather than on press, by casting
			// from the pointer's camera ray and testing the hit collider's GameObject name.
			if(Input.GetMouseButtonUp(0)){
			 Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				Debug.DrawRay(ray.origin,ray.direction*10,Color.red);
				RaycastHit2D hit = Physics2D.Raycast(ray.origin,ray.direction);
			if (hit) {
					// A region-1 tap is ignored while the unlock popup or the energy panel is
					// showing.
					if(hit.collider.gameObject.name == "Mode1Img" && hit.collider.gameObject.activeInHierarchy && !ContinueBtn.enabled && !energyObj.activeInHierarchy)
					{
					// With fewer than 5 region-1 levels done, the tap takes the progression path:
					// it costs no energy, and CanShowTheHuntFactor is set to 1.
					if(PlayerPrefs.GetInt("NoOfLevelsFinishedInMode1") < 5)
					{
					Debug.Log("Clicked The Region");
					PlayerPrefs.SetInt("SelectedFreeMode",0);
					PlayerPrefs.SetInt("CanShowTheHuntFactor",1);
					
					
					iTween.PunchScale(hit.collider.gameObject,iTween.Hash("x",0.1,"y",0.1,"time",0.5));
					
					if(PlayerPrefs.GetInt("SoundOn") == 0)
					{
						gameObject.GetComponent<AudioSource>().PlayOneShot(ButtonActionSound);
					}
					Invoke("Mode1Action",0.5f);
					}
					else
					{
						// With 5 or more done, region 1 is replayed in free mode, which spends
						// energy through Mode1ActionFreeMode.
						Debug.Log("FreeMode");
						PlayerPrefs.SetInt("SelectedFreeMode",1);
						PlayerPrefs.SetInt("CanShowTheHuntFactor",0);
						
						iTween.PunchScale(hit.collider.gameObject,iTween.Hash("x",0.1,"y",0.1,"time",0.5));
						
						if(PlayerPrefs.GetInt("SoundOn") == 0)
						{
							gameObject.GetComponent<AudioSource>().PlayOneShot(ButtonActionSound);
						}
						Invoke("Mode1ActionFreeMode",0.5f);
					}
			
					}
					
					// Each unlocked region from 2 to 6 loads the shared "LevelSelection" scene. It
					// sets exactly one of the five region keys to 1 and the rest to 0, so that
					// scene can tell which region was chosen. The 0.5 s delay matches the 0.5 s
					// PunchScale so the bounce finishes before the load.
					if(hit.collider.gameObject.name == "Mode2Img" && hit.collider.gameObject.activeInHierarchy  && PlayerPrefs.GetInt("NoOfLevelsFinishedInMode1") >= 5 && !ContinueBtn.enabled)
					{
					iTween.PunchScale(hit.collider.gameObject,iTween.Hash("x",0.1,"y",0.1,"time",0.5));
					
					if(PlayerPrefs.GetInt("SoundOn") == 0)
					{
						gameObject.GetComponent<AudioSource>().PlayOneShot(ButtonActionSound);
					}
					Invoke("Mode2Action",0.5f);
					PlayerPrefs.SetInt("TanzaniaMode",1);
					PlayerPrefs.SetInt("MozambiqueMode",0);	
					PlayerPrefs.SetInt("Namibia",0);
					PlayerPrefs.SetInt("SouthAfrica",0);
					PlayerPrefs.SetInt("Canada",0);
					}
				
					if(hit.collider.gameObject.name == "Mode3Img" && hit.collider.gameObject.activeInHierarchy  && PlayerPrefs.GetInt("NoOfLevelsFinishedInJeepMode") >= 10)
					{
					iTween.PunchScale(hit.collider.gameObject,iTween.Hash("x",0.1,"y",0.1,"time",0.5));
					
					if(PlayerPrefs.GetInt("SoundOn") == 0)
					{
						gameObject.GetComponent<AudioSource>().PlayOneShot(ButtonActionSound);
					}
					Invoke("Mode2Action",0.5f);
					PlayerPrefs.SetInt("TanzaniaMode",0);
					PlayerPrefs.SetInt("MozambiqueMode",1);	
					PlayerPrefs.SetInt("Namibia",0);
					PlayerPrefs.SetInt("SouthAfrica",0);
					PlayerPrefs.SetInt("Canada",0);
					}
				
				
					if(hit.collider.gameObject.name == "Mode4Img" && hit.collider.gameObject.activeInHierarchy  && PlayerPrefs.GetInt("NoOfLevelsFinishedInFrozenZone") >= 10)
					{
					iTween.PunchScale(hit.collider.gameObject,iTween.Hash("x",0.1,"y",0.1,"time",0.5));
					
					if(PlayerPrefs.GetInt("SoundOn") == 0)
					{
						gameObject.GetComponent<AudioSource>().PlayOneShot(ButtonActionSound);
					}
					Invoke("Mode2Action",0.5f);
					PlayerPrefs.SetInt("TanzaniaMode",0);
					PlayerPrefs.SetInt("MozambiqueMode",0);
					PlayerPrefs.SetInt("Namibia",1);
					PlayerPrefs.SetInt("SouthAfrica",0);
					PlayerPrefs.SetInt("Canada",0);
					}
				
					
					if(hit.collider.gameObject.name == "Mode5Img" && hit.collider.gameObject.activeInHierarchy  && PlayerPrefs.GetInt("NoOfLevelsFinishedInKillorGetKilled") >= 5)
					{
						iTween.PunchScale(hit.collider.gameObject,iTween.Hash("x",0.1,"y",0.1,"time",0.5));
						
						if(PlayerPrefs.GetInt("SoundOn") == 0)
						{
							gameObject.GetComponent<AudioSource>().PlayOneShot(ButtonActionSound);
						}
						Invoke("Mode2Action",0.5f);
						PlayerPrefs.SetInt("TanzaniaMode",0);
						PlayerPrefs.SetInt("MozambiqueMode",0);	
						PlayerPrefs.SetInt("Namibia",0);
						PlayerPrefs.SetInt("SouthAfrica",1);
						PlayerPrefs.SetInt("Canada",0);
					}
				
				
					if(hit.collider.gameObject.name == "Mode6Img" && hit.collider.gameObject.activeInHierarchy  && PlayerPrefs.GetInt("NoOfLevelsFinishedInAngryWolfs") >= 10)
					{
					iTween.PunchScale(hit.collider.gameObject,iTween.Hash("x",0.1,"y",0.1,"time",0.5));
					
					if(PlayerPrefs.GetInt("SoundOn") == 0)
					{
						gameObject.GetComponent<AudioSource>().PlayOneShot(ButtonActionSound);
					}
					Invoke("Mode2Action",0.5f);
					PlayerPrefs.SetInt("TanzaniaMode",0);
					PlayerPrefs.SetInt("MozambiqueMode",0);
					PlayerPrefs.SetInt("Namibia",0);
					PlayerPrefs.SetInt("SouthAfrica",0);
					PlayerPrefs.SetInt("Canada",1);
					}
				
				
					// This collider is an alternative path to the same energy store reached by the
					// EnergyPurchase texture.
					if(hit.collider.gameObject.name == "GetMoreEnergy" && hit.collider.gameObject.activeInHierarchy && !ContinueBtn.enabled)
					{
						Debug.Log("Clicked The Region");
						
						iTween.PunchScale(hit.collider.gameObject,iTween.Hash("x",0.1,"y",0.1,"time",0.5));
						
						if(PlayerPrefs.GetInt("SoundOn") == 0)
						{
							gameObject.GetComponent<AudioSource>().PlayOneShot(ButtonActionSound);
						}
						Invoke("GetMoreEnergyAction",0.5f);
			
					}
					
					
					if(hit.collider.gameObject.name == "SettingsBtn" && hit.collider.gameObject.activeInHierarchy && !ContinueBtn.enabled)
					{
						PlayerPrefs.SetString("FromSelRegion","MovedToSettingsFrmMode1LevelSel");
						
						iTween.PunchScale(hit.collider.gameObject,iTween.Hash("x",0.1,"y",0.1,"time",0.5));
						
						if(PlayerPrefs.GetInt("SoundOn") == 0)
						{
							gameObject.GetComponent<AudioSource>().PlayOneShot(ButtonActionSound);
						}
						
						Application.LoadLevel("SettingsScene");
						
					}
				
					// BackBtn follows the same rule as key E: close the energy panel first, and
					// otherwise return to the menu.
					if(hit.collider.gameObject.name == "BackBtn" && hit.collider.gameObject.activeInHierarchy )
					{
					iTween.PunchScale(hit.collider.gameObject,iTween.Hash("x",0.1,"y",0.1,"time",0.5));
							if(energyObj.activeInHierarchy)
					{
					energyObj.gameObject.SetActive(false);
					}else{
					Application.LoadLevel("MenuNew");
					}
					}
			}
		}
	}
	
	/// <summary>
	/// Tags the energy-store visit with this screen as its origin, then loads the store.
	/// </summary>
	void GetMoreEnergyAction()
	{
		PlayerPrefs.SetString("FromSelRegion","MovedToEnergyStoreFrmMode1LevelSel");
		Application.LoadLevel("EnergyStore");
	}
	
	/// <summary>
	/// Called by Invoke after the region-1 tap animation, on the progression path.
	/// </summary>
	void Mode1Action()
	{
		Application.LoadLevel("Mode1LevelSelection");
	}
	
	/// <summary>
	/// Shared target for regions 2 to 6; the region itself was chosen through the PlayerPrefs keys
	/// set before the Invoke.
	/// </summary>
	void Mode2Action()
	{
		Application.LoadLevel("LevelSelection");
	}
	
	/// <summary>
	/// Scales a size designed for 1280x800 to the current screen and anchors the inset at the
	/// texture's position. For example, 215x55 on a 1920x1080 screen gives 1920*(215/1280) = 322.5
	/// by 1080*(55/800) = 74.25 pixels.
	/// </summary>
	void GuiTextureSizer(GUITexture guitextureName,float textureWidth, float textureHeight) {
		guitextureName.pixelInset = new Rect(0, 0, Screen.width*(textureWidth/buildTexPageWidth), Screen.height*(textureHeight/buildTexPageHeight));
		
	}
	
}
