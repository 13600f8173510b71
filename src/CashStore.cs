/*
 * Drives the cash store screen. Start sizes the GUITextures from a 1280x800 design, hides the
 * energy panel and fills the price labels from preferences keyed by store product ids. Update
 * refreshes the badge, cash and energy counts each frame. It then checks left clicks against
 * GUITexture screen rects and, on mouse release, runs a 2D raycast that matches sprite buttons by
 * name. Scene moves go through PlayerPrefs strings: leaving sets a FromCashStore marker, and
 * returning checks each From marker, resets a matching one to "None" and loads its scene.
 */
using UnityEngine;

public class CashStore : MonoBehaviour {

	public GUITexture EnergyBg,Cashbg,Badgebg,MoreGames,SettinbBtnTex;
	public GUIText TotalNoOfBadges,Totalcash;
	public GUITexture Cash1,Cash2,Cash3,Cash4,Cash5,Cash6;
	public GUITexture CashBuy1,CashBuy2,CashBuy3,CashBuy4,CashBuy5,CashBuy6;
	public GUIText presentEnergy,TimeForNextEnergy;
	public GameObject energyObj;
	public GUITexture BlackBg;
	public GUITexture EnergyFrame,EnergyPurchase,EnergyVideo,EnergyClose;
	
	public GUIText[] BuyPrices;
	/// <summary>
	/// Product indices shown by the six labels; they match the ids that CashBuy1 to CashBuy6 pass
	/// to BuyProductID.
	/// </summary>
	private int[] priceval = new int[6]{6,7,8,9,10,11};
    private float buildTexPageWidth = 1280;
    private float buildTexPageHeight = 800;
	void Start () {


		
		GuiTextureSizer(BlackBg, 1280,800);
		GuiTextureSizer(EnergyFrame, 760,536);
		GuiTextureSizer(EnergyPurchase, 274,86);
		GuiTextureSizer(EnergyVideo, 274,86);
		GuiTextureSizer(EnergyClose, 80,80);
		// Hidden at start; a click on the energy background shows it, and the close button or the
		// E key hides it.
		energyObj.SetActive (false);


        // Sizes below are in design pixels on the 1280x800 layout.
        GuiTextureSizer(EnergyBg, 215, 55);
        GuiTextureSizer(Cashbg, 215, 55);
        GuiTextureSizer(Badgebg, 215, 55);
        GuiTextureSizer(MoreGames, 72, 51);
        GuiTextureSizer(SettinbBtnTex, 62, 51);
        GuiTextureSizer(Cash1, 332, 430);
        GuiTextureSizer(Cash2, 332, 430);
        GuiTextureSizer(Cash3, 332, 430);
        GuiTextureSizer(Cash4, 332, 430);
        GuiTextureSizer(Cash5, 332, 430);
        GuiTextureSizer(Cash6, 332, 430);
        GuiTextureSizer(CashBuy1, 212, 64);
        GuiTextureSizer(CashBuy2, 212, 64);
        GuiTextureSizer(CashBuy3, 212, 64);
        GuiTextureSizer(CashBuy4, 212, 64);
        GuiTextureSizer(CashBuy5, 212, 64);
        GuiTextureSizer(CashBuy6, 212, 64);

		// BuyPrices[i] shows the price of product priceval[i], so there are at most six labels.
		for(int i=0;i<BuyPrices.Length;i++)
		{
			// The cast truncates: a 1280-pixel-wide screen gives 38.
			BuyPrices[i].fontSize=(int)(Screen.width*0.03f);// for buy text
			// Falls back to "BUY" when no string is stored under the product id.
			BuyPrices[i].text=PlayerPrefs.GetString(AdsManager.Instance.productIds[priceval[i]].id,"BUY");
			
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		// Counts are read from PlayerPrefs every frame, so values stored elsewhere appear without
		// a refresh call.
		TotalNoOfBadges.text=PlayerPrefs.GetInt("TotalBadges").ToString();
		TotalNoOfBadges.fontSize=Screen.width/43;
		
		Totalcash.text=PlayerPrefs.GetInt ("TotalScore").ToString();
		Totalcash.fontSize=Screen.width/43;
		
		// Shown against a fixed cap of 10 in the text.
		presentEnergy.text=PlayerPrefs.GetInt ("Energy").ToString()+"/10";
		presentEnergy.fontSize=Screen.width/43;
		
		// Shows the countdown kept by EnergyCalculatorNew as it is.
		TimeForNextEnergy.text=""+EnergyCalculatorNew.CountDownTimer;
		TimeForNextEnergy.fontSize=Screen.width/34;
		
		
		
		if( EnergyClose.GetScreenRect().Contains( Input.mousePosition)&&Input.GetMouseButtonDown(0)&&EnergyClose.isActiveAndEnabled)
		{
			
		}
		
		if( SettinbBtnTex.GetScreenRect().Contains( Input.mousePosition)&&Input.GetMouseButtonDown(0))
			
		{
			// Records the cash store as the origin before loading settings.
			PlayerPrefs.SetString("FromCashStore","MovedToSettingsFromCash");
			Application.LoadLevel("SettingsScene");
		}
		
		
		// starting second part of second access for onclick on present energy object
		
		
		if( EnergyBg.GetScreenRect().Contains( Input.mousePosition)&&Input.GetMouseButtonDown(0)&&EnergyBg.isActiveAndEnabled)
		{
			
			
			energyObj.gameObject.SetActive (true);
			
			
		}
		
		
		// Same origin-marker pattern, here for the badge store.
		if( Badgebg.GetScreenRect().Contains( Input.mousePosition)&&Input.GetMouseButtonDown(0)&&EnergyBg.isActiveAndEnabled)
			
		{
			PlayerPrefs.SetString("FromCashStore","MovedToBadgeStoreFromCash");
			Application.LoadLevel("StoreBadge");
			
			
		}
		
		
		
		// in energy object on click of the Purchase button
		if( EnergyPurchase.GetScreenRect().Contains( Input.mousePosition)&&Input.GetMouseButtonDown(0)&&EnergyPurchase.isActiveAndEnabled)
			
		{
			Invoke ("PurchaseBtnAction",0.1f);
			
			
			
		}
		
		
		// onclick on more games button
		if( MoreGames.GetScreenRect().Contains( Input.mousePosition)&&Input.GetMouseButtonDown(0))
			
		{
			
			AdsManager.Instance.ShowMoreGames();
			
		}
		
		
		// in energy object onclick Of the Vedio Ads  button
		if( EnergyVideo.GetScreenRect().Contains( Input.mousePosition)&&Input.GetMouseButtonDown(0)&&EnergyVideo.isActiveAndEnabled)
			
		{
			Debug.Log("CashStore vedio");
            AdsManager.Instance.ShowRewardedVideo(RewardType.Coins);
			
			// Fades this object to 0.4 alpha over one second as the video starts.
			iTween.FadeTo(this.gameObject,0.4f,1);
			
		}
		
		
		if( CashBuy1.GetScreenRect().Contains( Input.mousePosition)&&Input.GetMouseButtonDown(0))
			
		{
			
			
			Debug.Log("CashPuch");	
			
			// Product 6 is priceval[0], the price shown in BuyPrices[0]; the other buy buttons
			// follow in order up to 11.
			Purchaser.Instance.BuyProductID(6);
			
		}
		
		
		if( CashBuy2.GetScreenRect().Contains( Input.mousePosition)&&Input.GetMouseButtonDown(0))
			
		{
			
			Debug.Log("Cash Bag");
			Purchaser.Instance.BuyProductID(7);
			
		}
		
		if( CashBuy3.GetScreenRect().Contains( Input.mousePosition)&&Input.GetMouseButtonDown(0))
			
		{
			
			Debug.Log("Cash chest");
			
			Purchaser.Instance.BuyProductID(8);
			
		}
		
		
		if( CashBuy4.GetScreenRect().Contains( Input.mousePosition)&&Input.GetMouseButtonDown(0))
			
		{
			
			Debug.Log("Cash Pack");
			Purchaser.Instance.BuyProductID(9);
			
		}
		
		if( CashBuy5.GetScreenRect().Contains( Input.mousePosition)&&Input.GetMouseButtonDown(0))
			
		{
			
			Debug.Log("Cash box");
			
			Purchaser.Instance.BuyProductID(10);
			
		}
		
		if( CashBuy6.GetScreenRect().Contains( Input.mousePosition)&&Input.GetMouseButtonDown(0))
			
		{
			
			Debug.Log("Cash Container");
			
			
			Purchaser.Instance.BuyProductID(11);
			
		}
		
		
		// last part of onclick of the present energy object
		
		
		if(  EnergyClose.GetScreenRect().Contains( Input.mousePosition)&&Input.GetMouseButtonDown(0)&&EnergyClose.isActiveAndEnabled&&energyObj.activeInHierarchy)
		{
			energyObj.SetActive (false);
		}
		
		
		// Hides the energy panel if open, and only otherwise leaves the store through the return
		// checks below.
		if(Input.GetKeyDown(KeyCode.E))
		{
			
			
			if(energyObj.activeInHierarchy)
			{
				
				energyObj.SetActive (false);
				
			}
			
			
			
			
			
			else if(!energyObj.activeInHierarchy)
			{
				// Each marker holds the value its origin scene set; a matching one is reset to
				// None before loading, so a later return does not reuse it.
				if(PlayerPrefs.GetString("FromMode1LevelSel")=="MovedToCashStoreFrmMode1LevelSel")
				{
					PlayerPrefs.SetString("FromMode1LevelSel","None");
					
					Application.LoadLevel("Mode1LevelSelection");
				}
				if(PlayerPrefs.GetString("FromGunSel")=="MovedToCashStoreFrmMode1LevelSel")
				{
					PlayerPrefs.SetString("FromGunSel","None");
					
					Application.LoadLevel("GunSelection");
				}
				if(PlayerPrefs.GetString("FromGunUpg")=="MovedToCashStoreFrmMode1LevelSel")
				{
					PlayerPrefs.SetString("FromGunUpg","None");
					
					Application.LoadLevel("GunUpgrade");
				}
				if(PlayerPrefs.GetString("FromGunChng")=="MovedToCashStoreFrmMode1LevelSel")
				{
					PlayerPrefs.SetString("FromGunChng","None");
					
					Application.LoadLevel("GunChange");
				}
				if(PlayerPrefs.GetString("FromLevelSel")=="MovedToCashStoreFrmMode1LevelSel")
				{
					PlayerPrefs.SetString("FromLevelSel","None");
					
					Application.LoadLevel("LevelSelection");
				}
				
				if(PlayerPrefs.GetString("FromSelRegion")=="MovedToCashStoreFrmMode1LevelSel")
				{
					PlayerPrefs.SetString("FromSelRegion","None");
					Application.LoadLevel("SelectRegion");
				}
				
				
				// Returns to the badge and energy stores use their own marker values, not the
				// level-select one.
				if(PlayerPrefs.GetString("FromBadgeStore")=="MovedToCashStoreBadgeStore")
				{
					PlayerPrefs.SetString("FromBadgeStore","None");
					
					Application.LoadLevel("StoreBadge");
				}
				if(PlayerPrefs.GetString("FromEnergyStore")=="MovedToCashStoreFromEnergy")
				{
					
					PlayerPrefs.SetString("FromEnergyStore","None");
					
					Application.LoadLevel("EnergyStore");
				}
				
			}
			
			
		}
		
		
		if(Input.GetMouseButtonUp(0))
		{
			// A ray from the main camera through the pointer; the 2D raycast below tests it
			// against 2D colliders.
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			Debug.DrawRay(ray.origin,ray.direction*10,Color.red);
			RaycastHit2D Hit2D= Physics2D.Raycast(ray.origin,ray.direction);
			
			if(Hit2D)
			{
				if (Hit2D.collider.gameObject.name=="BackBtn"&& Hit2D.collider.gameObject.activeInHierarchy)
				{
					iTween.PunchScale(Hit2D.collider.gameObject,iTween.Hash("x",0.1,"y",0.1,"time",.5));
					
					// The 0.5 s delay matches the punch time, so the animation plays before the
					// scene changes.
					Invoke("BackBtnAction",0.5f);
				}
				if (Hit2D.collider.gameObject.name=="PurchaseBtn"&& Hit2D.collider.gameObject.activeInHierarchy)
				{
					Debug.Log("Clicked The Region");
					iTween.PunchScale(Hit2D.collider.gameObject,iTween.Hash("x",0.1,"y",0.1,"time",.5));
					
					Invoke("PurchaseBtnAction",0.5f);
				}
				
				
				if (Hit2D.collider.gameObject.name=="SettingsBtn"&& Hit2D.collider.gameObject.activeInHierarchy)
				{
					PlayerPrefs.SetString("FromCashStore","MovedToSettingsFromCash");
					iTween.PunchScale(Hit2D.collider.gameObject,iTween.Hash("x",0.1,"y",0.1,"time",.5));
					Application.LoadLevel("SettingsScene");
				}
				
				
				
			}
		}
		
		
	}
	
	
	/// <summary>
	/// Used by both the energy panel's purchase button and the PurchaseBtn sprite; it marks the
	/// cash store as the origin and loads the energy store.
	/// </summary>
	void PurchaseBtnAction()
	{
		PlayerPrefs.SetString("FromCashStore","MovedToEnergyStoreFromCash");
		Application.LoadLevel("EnergyStore");
	}
	/// <summary>
	/// Runs the same return checks as the E-key branch in Update, after the back button's punch
	/// animation.
	/// </summary>
	void BackBtnAction()
	{
		if(PlayerPrefs.GetString("FromMode1LevelSel")=="MovedToCashStoreFrmMode1LevelSel")
		{
			PlayerPrefs.SetString("FromMode1LevelSel","None");
			
			
			Application.LoadLevel("Mode1LevelSelection");
		}
		if(PlayerPrefs.GetString("FromGunSel")=="MovedToCashStoreFrmMode1LevelSel")
		{
			PlayerPrefs.SetString("FromGunSel","None");
			
			Application.LoadLevel("GunSelection");
		}
		if(PlayerPrefs.GetString("FromGunUpg")=="MovedToCashStoreFrmMode1LevelSel")
		{
			PlayerPrefs.SetString("FromGunUpg","None");
			
			Application.LoadLevel("GunUpgrade");
		}
		if(PlayerPrefs.GetString("FromGunChng")=="MovedToCashStoreFrmMode1LevelSel")
		{
			PlayerPrefs.SetString("FromGunChng","None");
			
			Application.LoadLevel("GunChange");
		}
		if(PlayerPrefs.GetString("FromLevelSel")=="MovedToCashStoreFrmMode1LevelSel")
		{
			PlayerPrefs.SetString("FromLevelSel","None");
			
			Application.LoadLevel("LevelSelection");
		}
		
		if(PlayerPrefs.GetString("FromSelRegion")=="MovedToCashStoreFrmMode1LevelSel")
		{
			PlayerPrefs.SetString("FromSelRegion","None");
			Application.LoadLevel("SelectRegion");
		}
		
		
		if(PlayerPrefs.GetString("FromBadgeStore")=="MovedToCashStoreBadgeStore")
		{
			PlayerPrefs.SetString("FromBadgeStore","None");
			
			Application.LoadLevel("StoreBadge");
		}
		if(PlayerPrefs.GetString("FromEnergyStore")=="MovedToCashStoreFromEnergy")
		{
			
			PlayerPrefs.SetString("FromEnergyStore","None");
			
			Application.LoadLevel("EnergyStore");
		}
		
		
		
	}

    /// <summary>
    /// Converts a design size to pixels: 274x86 on a 1920x1080 screen becomes 411x116.1.
    /// </summary>
    void GuiTextureSizer(GUITexture guitextureName, float textureWidth, float textureHeight)
    {
        guitextureName.pixelInset = new Rect(0f, 0f, Screen.width * (textureWidth / buildTexPageWidth), Screen.height * (textureHeight / buildTexPageHeight));
    }
}
