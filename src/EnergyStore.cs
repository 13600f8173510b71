/*
 * Runs the energy store screen, where badges buy energy. Start hides the purchase popup and energy
 * object, then scales each texture from a 1280 by 800 layout to the current screen through
 * GuiTextureSizer. Each frame Update refreshes the badge, cash, energy and countdown labels from
 * PlayerPrefs and EnergyCalculatorNew.CountDownTimer. It then polls clicks: six buy buttons trade
 * badges for energy or send the player to the badge store, and the settings, badge and cash
 * buttons write a FromEnergyStore marker before loading their scene. Leaving by the back button,
 * the E key or the continue button reads From* markers set elsewhere to choose the scene to return
 * to.
 */
using UnityEngine;
using System;
using UnityEngine.SocialPlatforms;

public class EnergyStore : MonoBehaviour {

	public GUITexture EnergyBg;
	public GUITexture Cashbg;
	public GUITexture Badgebg;
	public GUITexture MoreGames;
	public GUITexture SettingBtnTex;

	public GUIText TotalNoOfBadges;
	public GUIText Totalcash;

	// Gui Texture of Energies you buy
	public GUITexture Energy1;
	public GUITexture Energy2;
	public GUITexture Energy3;
	public GUITexture Energy4;
	public GUITexture Energy5;
	public GUITexture Energy6;

	// Gui Texture of Cash for which you buy the Energy
	public GUITexture CashBuy1;
	public GUITexture CashBuy2;
	public GUITexture CashBuy3;
	public GUITexture CashBuy4;
	public GUITexture CashBuy5;
	public GUITexture CashBuy6;

	public GUIText presentEnergy;
	public GUIText TimeForNextEnergy;

	//Purchased Pop up
	public GameObject energyObj;
    public GameObject PopUpObj;
    public GUITexture PopUpBg;
    public GUITexture ContineBtn;
    public GUITexture BlackImg;
    
    public GUIText BadgeText; 

	/// <summary>
	/// Reference layout size in pixels; the width and height passed to GuiTextureSizer are measured
	/// against it.
	/// </summary>
	float buildTexPageWidth = 1280.0f;
	float buildTexPageHeight = 800.0f;

	void Start(){

		// The purchase popup starts hidden, and each successful buy in Update shows it.
		energyObj.SetActive (false);

		PopUpObj.gameObject.SetActive(false);

		// Sizes below are in 1280 by 800 layout pixels, so on a screen of any size each texture
		// keeps the same share of the screen.
		GuiTextureSizer (EnergyBg, 215, 55);
		GuiTextureSizer (Cashbg, 215, 55);
		GuiTextureSizer (Badgebg, 215, 55);
		GuiTextureSizer (MoreGames, 71, 51);
		GuiTextureSizer (SettingBtnTex, 62, 51);
        
        GuiTextureSizer(PopUpBg, 1268, 380);
		GuiTextureSizer (ContineBtn, 316, 92);

		GuiTextureSizer (BlackImg, 1280, 800);

		BadgeText.text = "Congratulations energy refilled.";
		// Font sizes follow screen width through integer division; a 1920-pixel-wide screen gives
		// 1920/45 = 42.
		BadgeText.fontSize = (Screen.width/45);

		// Gui Texture of Energy you buy
		GuiTextureSizer (Energy1, 332, 430);
		GuiTextureSizer (Energy2, 332, 430);
		GuiTextureSizer (Energy3, 332, 430);
		GuiTextureSizer (Energy4, 332, 430);
		GuiTextureSizer (Energy5, 332, 430);
		GuiTextureSizer (Energy6, 332, 430);

		// Gui Texture of Cash for which you buy the Energy
		GuiTextureSizer (CashBuy1, 140, 64);
		GuiTextureSizer (CashBuy2, 140, 64);
		GuiTextureSizer (CashBuy3, 140, 64);
		GuiTextureSizer (CashBuy4, 140, 64);
		GuiTextureSizer (CashBuy5, 140, 64);
		GuiTextureSizer (CashBuy6, 140, 64);

	}
	void Update () {
	
		// Labels are rewritten every frame so that purchases and the running countdown show at
		// once; at 1920 pixels wide, 1920/43 gives font size 44.
		TotalNoOfBadges.text = PlayerPrefs.GetInt ("TotalBadges").ToString ();
		TotalNoOfBadges.fontSize = (Screen.width / 43);

		Totalcash.text = PlayerPrefs.GetInt ("TotalScore").ToString ();
		Totalcash.fontSize = (Screen.width / 43);

		presentEnergy.text = PlayerPrefs.GetInt ("Energy").ToString () + "/10";
		presentEnergy.fontSize = (Screen.width / 43);

		// CountDownTimer is set by EnergyCalculatorNew; while it is empty or not yet set, only the
		// prefix shows.
		TimeForNextEnergy.text = "Next Energy in : " + EnergyCalculatorNew.CountDownTimer;
		TimeForNextEnergy.fontSize = (Screen.width / 34);

	//condition to check confirmation pop up's disappear after clicking on continue button
		if(ContineBtn.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && ContineBtn.isActiveAndEnabled)
        {
            Debug.Log("Continue");
            // The button responds only while it is active and enabled, and it leaves the store the
            // same way the back button does.
            BackBtnAction();
        }

      	// The settings click needs no EnergyBg check, unlike the badge and cash clicks below,
      	// which act only while EnergyBg is active and enabled.
      	if(SettingBtnTex.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
		{
			// Each exit from this screen writes the FromEnergyStore marker, naming the scene it
			// went to.
			PlayerPrefs.SetString ("FromEnergyStore", "MovedToSettingsFromEnergy");
			Application.LoadLevel("SettingsScene");
		}
		if(Badgebg.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && EnergyBg.isActiveAndEnabled)
		{
			PlayerPrefs.SetString ("FromEnergyStore", "MovedToBadgeStoreFromEnergy");
			Application.LoadLevel("StoreBadge");
		}
		if(Cashbg.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && EnergyBg.isActiveAndEnabled)
		{
			PlayerPrefs.SetString ("FromEnergyStore", "MovedToCashStoreFromEnergy");
			Application.LoadLevel("CashStore");
		}


//Condition to see wheter you have enough badges to buy that energy packet
//When you press refill energy pack button you go to badge store

//when you have enough badges to buy a energy packet , and you have clicked on the BUY BUTTON
		if(CashBuy1.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && PlayerPrefs.GetInt ("TotalBadges") >= 20 )
		{
			// The buttons' prices and rewards are 20 badges for 5 energy, 40 for 15, 65 for 20, 95
			// for 40, 120 for 65 and 150 for 80. Energy is added here without the cap of 10 that
			// EnergyCalculatorNew's Awake applies, so it can stay above 10 until that Awake runs
			// again.
			Debug.Log("FirstPurchase");
			// For example, with 50 badges and 3 energy, a click leaves 30 badges and 8 energy and
			// then shows the popup.
			PlayerPrefs.SetInt("Energy", PlayerPrefs.GetInt ("Energy") + 5);
            PlayerPrefs.SetInt("TotalBadges", (PlayerPrefs.GetInt ("TotalBadges") - 20));
            PopUpObj.gameObject.SetActive(true);
		}
//In order to buy a energy packet, if you do not have enough badges, Redirects to Badge Store 
		else if(CashBuy1.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0)  && PlayerPrefs.GetInt ("TotalBadges") < 20)
		{
			// When the balance is too low, the player is sent to the badge store and the same
			// marker as the badge button is written.
			Application.LoadLevel ("StoreBadge");
			PlayerPrefs.SetString ("FromEnergyStore", "MovedToBadgeStoreFromEnergy");
		}


		// This follows the CashBuy1 pattern: the else branch tests the opposite badge condition,
		// so one click on a button takes exactly one of its two paths.
		if(CashBuy2.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && PlayerPrefs.GetInt ("TotalBadges") >= 40)
		{
			Debug.Log("FirstPurchase");
			// With exactly 40 badges the purchase succeeds and leaves 0.
			PlayerPrefs.SetInt("Energy", PlayerPrefs.GetInt ("Energy") + 15);
            PlayerPrefs.SetInt("TotalBadges", (PlayerPrefs.GetInt ("TotalBadges") - 40));
            PopUpObj.gameObject.SetActive(true);
		}
		else if(CashBuy2.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0)  && PlayerPrefs.GetInt ("TotalBadges") < 40)
		{
			Application.LoadLevel ("StoreBadge");
			PlayerPrefs.SetString ("FromEnergyStore", "MovedToBadgeStoreFromEnergy");
		}



		if(CashBuy3.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0)  && PlayerPrefs.GetInt ("TotalBadges") >= 65)
		{
			Debug.Log("FirstPurchase");
			PlayerPrefs.SetInt("Energy", PlayerPrefs.GetInt ("Energy") + 20);
            PlayerPrefs.SetInt("TotalBadges", (PlayerPrefs.GetInt ("TotalBadges") - 65));
            PopUpObj.gameObject.SetActive(true);
		}
		else if(CashBuy3.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0)  && PlayerPrefs.GetInt ("TotalBadges") < 65)
		{
			Application.LoadLevel ("StoreBadge");
			PlayerPrefs.SetString ("FromEnergyStore", "MovedToBadgeStoreFromEnergy");
		}


		if(CashBuy4.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0)  && PlayerPrefs.GetInt ("TotalBadges") >= 95)
		{
			Debug.Log("FirstPurchase");
			PlayerPrefs.SetInt("Energy", PlayerPrefs.GetInt ("Energy") + 40);
            PlayerPrefs.SetInt("TotalBadges", (PlayerPrefs.GetInt ("TotalBadges") - 95));
            PopUpObj.gameObject.SetActive(true);
		}
		else if(CashBuy4.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0)  && PlayerPrefs.GetInt ("TotalBadges") < 95)
		{
			Application.LoadLevel ("StoreBadge");
			PlayerPrefs.SetString ("FromEnergyStore", "MovedToBadgeStoreFromEnergy");
		}


		if(CashBuy5.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0)  && PlayerPrefs.GetInt ("TotalBadges") >= 120)
		{
			Debug.Log("FirstPurchase");
			PlayerPrefs.SetInt("Energy", PlayerPrefs.GetInt ("Energy") + 65);
            PlayerPrefs.SetInt("TotalBadges", (PlayerPrefs.GetInt ("TotalBadges") - 120));
            PopUpObj.gameObject.SetActive(true);
		}
		else if(CashBuy5.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0)  && PlayerPrefs.GetInt ("TotalBadges") < 120)
		{
			Application.LoadLevel ("StoreBadge");
			PlayerPrefs.SetString ("FromEnergyStore", "MovedToBadgeStoreFromEnergy");
		}

		if(CashBuy6.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0)  && PlayerPrefs.GetInt ("TotalBadges") >= 150)
		{
			Debug.Log("FirstPurchase");
			PlayerPrefs.SetInt("Energy", PlayerPrefs.GetInt ("Energy") + 80);
            PlayerPrefs.SetInt("TotalBadges", (PlayerPrefs.GetInt ("TotalBadges") - 150));
            PopUpObj.gameObject.SetActive(true);
		}
		else if(CashBuy6.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && PlayerPrefs.GetInt ("TotalBadges") < 150)
		{
			Application.LoadLevel ("StoreBadge");
			PlayerPrefs.SetString ("FromEnergyStore", "MovedToBadgeStoreFromEnergy");
		}

		// Where ever the user is pressinig the energy store button it needs to redirect it to the where User came from.
		if(Input.GetKeyDown(KeyCode.E))//OLD BACK button that is being used for testing purpose
		{
			// Each marker test is independent, so every key whose value matches is reset to None
			// and its scene load is requested. Resetting a marker keeps a later visit from
			// returning to an old origin.
			if(PlayerPrefs.GetString("FromMode1LevelSel") == "MovedToEnergyStoreFrmMode1LevelSel")
			{
				PlayerPrefs.SetString("FromMode1LevelSel", "None");
				Application.LoadLevel("Mode1LevelSelection");
			}
			
			// FromGunSel is checked for two different values, and both lead to GunSelection.
			if(PlayerPrefs.GetString("FromGunSel") == "MovedToEnergyStoreFrmMode1LevelSel")
			{
				PlayerPrefs.SetString("FromGunSel", "None");
				Application.LoadLevel("GunSelection");
			}

			if(PlayerPrefs.GetString("FromGunSel") == "MovedToEnergyStoreFrmGunSel")
			{
				PlayerPrefs.SetString("FromGunSel", "None");
				Application.LoadLevel("GunSelection");
			}
			
			if(PlayerPrefs.GetString("FromGunChng") == "MovedToEnergyStoreFrmMode1LevelSel")
			{
				PlayerPrefs.SetString("FromGunChng", "None");
				Application.LoadLevel("GunChange");
			}
			
			if(PlayerPrefs.GetString("FromGunUpg") == "MovedToEnergyStoreFrmMode1LevelSel")
			{
				PlayerPrefs.SetString("FromGunUpg", "None");
				Application.LoadLevel("GunUpgrade");
			}
			
			if(PlayerPrefs.GetString("FromLevelSel") == "MovedToEnergyStoreFrmMode1LevelSel")
			{
				PlayerPrefs.SetString("FromLevelSel", "None");
				Application.LoadLevel("LevelSelection");
			}
			
			if(PlayerPrefs.GetString("FromSelRegion") == "MovedToEnergyStoreFrmMode1LevelSel")
			{
				PlayerPrefs.SetString("FromSelRegion", "None");
				Application.LoadLevel("SelectRegion");
			}
			if(PlayerPrefs.GetString("FromCashStore") == "MovedToEnergyStoreFromCash")
			{
				PlayerPrefs.SetString("FromCashStore", "None");
				Application.LoadLevel("CashStore");
			}
			if(PlayerPrefs.GetString("FromBadgeStore") == "MovedToEnergyStoreFromBadge")
			{
				PlayerPrefs.SetString("FromBadgeStore", "None");
				Application.LoadLevel("StoreBadge");
			}
		}



//Click on back button makes redirect it to where user came from
		if(Input.GetMouseButtonUp(0))
		{
			// The back and settings buttons are hit-tested on mouse release, using the collider
			// found by a 2D raycast from the world point under the pointer.
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			Debug.DrawRay(ray.origin, ray.direction * 10, Color.red);
			// The camera ray's origin and direction are cast to Vector2, so only their x and y
			// parts are used for the 2D cast.
			RaycastHit2D hit = Physics2D.Raycast((Vector2)ray.origin, (Vector2)ray.direction);
			//If the mouse clicked on a gameObject -->
			if (hit && hit.collider.gameObject.name == "BackBtn" && hit.collider.gameObject.activeInHierarchy)
			{
				//For animation
				iTween.PunchScale(hit.collider.gameObject, iTween.Hash("x", 0.1f, "y", 0.1f, "time", 0.5f));
				// Delaying by 0.5 s, the length of the punch animation, lets the animation play
				// before BackBtnAction loads another scene.
				Invoke ("BackBtnAction", 0.5f);
			} 
			if (hit && hit.collider.gameObject.name == "SettingsBtn" && hit.collider.gameObject.activeInHierarchy)
			{
				PlayerPrefs.SetString ("FromEnergyStore", "MovedToSettingsFromEnergy");

				//For animation
				iTween.PunchScale(hit.collider.gameObject, iTween.Hash("x", 0.1f, "y", 0.1f, "time", 0.5f));
				// Unlike the back button, the settings button loads its scene at once, without
				// waiting for its punch animation.
				Application.LoadLevel("SettingsScene");
			} 
		}
	}
	

	/// <summary>
	/// This uses the same marker table as the E key handler. If no marker matches, nothing loads
	/// and the store stays open.
	/// </summary>
	void BackBtnAction(){

		Debug.Log("Goback");
			if(PlayerPrefs.GetString("FromMode1LevelSel") == "MovedToEnergyStoreFrmMode1LevelSel")
			{
				PlayerPrefs.SetString("FromMode1LevelSel", "None");
				Application.LoadLevel("Mode1LevelSelection");
			}
			
			if(PlayerPrefs.GetString("FromGunSel") == "MovedToEnergyStoreFrmMode1LevelSel")
			{
				PlayerPrefs.SetString("FromGunSel", "None");
				Application.LoadLevel("GunSelection");
			}

			if(PlayerPrefs.GetString("FromGunSel") == "MovedToEnergyStoreFrmGunSel")
			{
				PlayerPrefs.SetString("FromGunSel", "None");
				Application.LoadLevel("GunSelection");
			}
			
			if(PlayerPrefs.GetString("FromGunChng") == "MovedToEnergyStoreFrmMode1LevelSel")
			{
				PlayerPrefs.SetString("FromGunChng", "None");
				Application.LoadLevel("GunChange");
			}
			
			if(PlayerPrefs.GetString("FromGunUpg") == "MovedToEnergyStoreFrmMode1LevelSel")
			{
				PlayerPrefs.SetString("FromGunUpg", "None");
				Application.LoadLevel("GunUpgrade");
			}
			
			if(PlayerPrefs.GetString("FromLevelSel") == "MovedToEnergyStoreFrmMode1LevelSel")
			{
				PlayerPrefs.SetString("FromLevelSel", "None");
				Application.LoadLevel("LevelSelection");
			}
			
			if(PlayerPrefs.GetString("FromSelRegion") == "MovedToEnergyStoreFrmMode1LevelSel")
			{
				PlayerPrefs.SetString("FromSelRegion", "None");
				Application.LoadLevel("SelectRegion");
			}
			if(PlayerPrefs.GetString("FromCashStore") == "MovedToEnergyStoreFromCash")
			{
				PlayerPrefs.SetString("FromCashStore", "None");
				Application.LoadLevel("CashStore");
			}
			if(PlayerPrefs.GetString("FromBadgeStore") == "MovedToEnergyStoreFromBadge")
			{
				PlayerPrefs.SetString("FromBadgeStore", "None");
				Application.LoadLevel("StoreBadge");
			}
	}


	void GuiTextureSizer(GUITexture guitextureName, float textureWidth, float textureHeight)
	{
		// The inset starts at 0,0 from the object's position and scales the layout size on each
		// axis: on a 1920 by 1080 screen, 215 by 55 becomes 322.5 by 74.25 pixels.
		guitextureName.pixelInset = new Rect(0.0f, 0.0f, Screen.width*(textureWidth/buildTexPageWidth), Screen.height*(textureHeight/buildTexPageHeight));

	}
}
