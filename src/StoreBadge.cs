/*
 * Runs a badge store screen built from GUITexture and GUIText elements laid out against a 1280×800
 * reference page. Start hides the energy popup (energyObj), scales every element to the current
 * screen and fills the price labels from PlayerPrefs. Update redraws the counters from PlayerPrefs
 * each frame, then tests the mouse against each element's screen rect on the frame the left button
 * goes down, while 2D raycasts handle the back and settings buttons on release. Most store buttons
 * are ignored while the energy popup is showing. Scene changes go through PlayerPrefs string
 * markers: leaving writes "FromBadgeStore", and going back reads each "From…" key, resets the one
 * that matches to "None" and loads that scene.
 */
using System;
using UnityEngine;

public class StoreBadge : MonoBehaviour
{
	public GUITexture EnergyBg;

	public GUITexture Cashbg;

	public GUITexture Badgebg;

	public GUITexture MoreGames;

	public GUITexture SettingBtnTex;

	public GUIText TotalNoOfBadges;

	public GUIText Totalcash;

	public GUITexture Badge1;

	public GUITexture Badge2;

	public GUITexture Badge3;

	public GUITexture Badge4;

	public GUITexture Badge5;

	public GUITexture Badge6;

	public GUITexture CashBuy1;

	public GUITexture CashBuy2;

	public GUITexture CashBuy3;

	public GUITexture CashBuy4;

	public GUITexture CashBuy5;

	public GUITexture CashBuy6;

	public GUIText presentEnergy;

	public GUIText TimeForNextEnergy;

	public GameObject energyObj;

	public GUITexture BlackBg;

	public GUITexture EnergyFrame;

	public GUITexture EnergyPurchase;

	public GUITexture EnergyVideo;

	public GUITexture EnergyClose;

	public GUIText Text1;

	public GUIText Text2;

	public GUIText Text3;

	public GUIText Text4;

	public GUIText Text5;

	public GUIText Text6;

	public GUIText[] BuyPrices;

	/// <summary>
	/// Reference page size in pixels; every width and height passed to GuiTextureSizer is measured
	/// on this 1280×800 page and scaled to the real screen.
	/// </summary>
	private float buildTexPageWidth = 1280f;

	private float buildTexPageHeight = 800f;

	private void Start()
	{
		// The popup starts hidden because most button checks below require
		// !energyObj.activeInHierarchy.
		energyObj.SetActive(false);
		// Example: on a 1920×1080 screen EnergyFrame becomes 1920×760/1280 = 1140 wide and
		// 1080×536/800 = 723.6 high.
		GuiTextureSizer(BlackBg, 1280f, 800f);
		GuiTextureSizer(EnergyFrame, 760f, 536f);
		GuiTextureSizer(EnergyPurchase, 274f, 86f);
		GuiTextureSizer(EnergyVideo, 274f, 86f);
		GuiTextureSizer(EnergyClose, 80f, 80f);
		GuiTextureSizer(EnergyBg, 215f, 55f);
		GuiTextureSizer(Cashbg, 215f, 55f);
		GuiTextureSizer(Badgebg, 215f, 55f);
		GuiTextureSizer(MoreGames, 71f, 51f);
		GuiTextureSizer(SettingBtnTex, 61f, 51f);
		GuiTextureSizer(Badge1, 332f, 430f);
		GuiTextureSizer(Badge2, 332f, 430f);
		GuiTextureSizer(Badge3, 332f, 430f);
		GuiTextureSizer(Badge4, 332f, 430f);
		GuiTextureSizer(Badge5, 332f, 430f);
		GuiTextureSizer(Badge6, 332f, 430f);
		GuiTextureSizer(CashBuy1, 212f, 64f);
		GuiTextureSizer(CashBuy2, 212f, 64f);
		GuiTextureSizer(CashBuy3, 212f, 64f);
		GuiTextureSizer(CashBuy4, 212f, 64f);
		GuiTextureSizer(CashBuy5, 212f, 64f);
		GuiTextureSizer(CashBuy6, 212f, 64f);
		// BuyPrices[i] is paired with productIds[i], so productIds needs at least as many entries
		// as BuyPrices. The label falls back to "BUY" when no string is stored under that product
		// id. Font size is 3% of screen width, truncated: 1280 gives 38.
		for (int i = 0; i < BuyPrices.Length; i++)
		{
			BuyPrices[i].fontSize = (int)((float)Screen.width * 0.03f);
			BuyPrices[i].text = PlayerPrefs.GetString(AdsManager.Instance.productIds[i].id, "BUY");
		}
	}

	private void Update()
	{
		// Counters are read again from PlayerPrefs every frame, so a change stored anywhere shows
		// on the next frame. Font size uses integer division: 1280/43 = 29.
		TotalNoOfBadges.text = PlayerPrefs.GetInt("TotalBadges").ToString();
		TotalNoOfBadges.fontSize = Screen.width / 43;
		Totalcash.text = PlayerPrefs.GetInt("TotalScore").ToString();
		Totalcash.fontSize = Screen.width / 43;
		// Energy is always shown out of a fixed 10.
		presentEnergy.text = PlayerPrefs.GetInt("Energy") + "/10";
		presentEnergy.fontSize = Screen.width / 43;
		// Concatenating with the empty string turns the static countdown value into text, whatever
		// its type.
		TimeForNextEnergy.text = string.Empty + EnergyCalculatorNew.CountDownTimer;
		TimeForNextEnergy.fontSize = Screen.width / 34;
		// GetScreenRect is in screen pixels, the same space as Input.mousePosition, and
		// GetMouseButtonDown is true only on the press frame, so each click fires a button once.
		// The marker is written before the scene load so the next scene can read where the player
		// came from.
		if (SettingBtnTex.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && !energyObj.activeInHierarchy)
		{
			PlayerPrefs.SetString("FromBadgeStore", "MovedToSettingsFromBadge");
			Application.LoadLevel("SettingsScene");
		}
		// The cash button also needs EnergyBg to be active and enabled.
		if (Cashbg.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && EnergyBg.isActiveAndEnabled && !energyObj.activeInHierarchy)
		{
			PlayerPrefs.SetString("FromBadgeStore", "MovedToCashStoreBadgeStore");
			Application.LoadLevel("CashStore");
		}
		// Invoke finds PurchaseBtnAction by its name string, so renaming that method silently
		// stops this call.
		if (EnergyPurchase.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && EnergyPurchase.isActiveAndEnabled && !energyObj.activeInHierarchy)
		{
			Invoke("PurchaseBtnAction", 0.1f);
		}
		if (MoreGames.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && !energyObj.activeInHierarchy)
		{
			Debug.Log("Go to more games");
			AdsManager.Instance.ShowMoreGames();
		}
		// Opens the energy popup. There is no popup check here, so clicking while it is open just
		// keeps it open.
		if (EnergyBg.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && EnergyBg.isActiveAndEnabled)
		{
			energyObj.gameObject.SetActive(true);
		}
		// CashBuy1 to CashBuy6 map to purchase indices 0 to 5, in order.
		if (CashBuy1.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && !energyObj.activeInHierarchy)
		{
			Debug.Log("Silverbadgpack");
			Purchaser.Instance.BuyProductID(0);
		}
		if (CashBuy2.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && !energyObj.activeInHierarchy)
		{
			Debug.Log("Bronze badge");
			Purchaser.Instance.BuyProductID(1);
		}
		if (CashBuy3.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && !energyObj.activeInHierarchy)
		{
			Debug.Log("Gold badgepack");
			Purchaser.Instance.BuyProductID(2);
		}
		if (CashBuy4.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && !energyObj.activeInHierarchy)
		{
			Debug.Log("Honor badgepack");
			Purchaser.Instance.BuyProductID(3);
		}
		if (CashBuy5.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && !energyObj.activeInHierarchy)
		{
			Debug.Log("Southernbadge pack");
			Purchaser.Instance.BuyProductID(4);
		}
		if (CashBuy6.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && !energyObj.activeInHierarchy)
		{
			Debug.Log("Eastern badge pack");
			Purchaser.Instance.BuyProductID(5);
		}
		// Close works only while the popup is showing.
		if (EnergyClose.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && EnergyClose.isActiveAndEnabled && energyObj.activeInHierarchy)
		{
			energyObj.SetActive(false);
		}
		// Applies with or without the popup: the button gets a punch-scale animation, and the
		// scene load waits 0.5 s so it can play.
		if (EnergyPurchase.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && EnergyPurchase.isActiveAndEnabled)
		{
			Debug.Log("check");
			Debug.Log("Clicked The Region");
			iTween.PunchScale(EnergyPurchase.gameObject, iTween.Hash("x", 0.1, "y", 0.1, "time", 0.5));
			Invoke("PurchaseBtnAction", 0.5f);
		}
		// Requests a rewarded video with a coins reward and fades this object to 0.4 alpha over 1
		// s.
		if (EnergyVideo.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && EnergyVideo.isActiveAndEnabled)
		{
			Debug.Log("Store Badge vedio revard");
			AdsManager.Instance.ShowRewardedVideo(RewardType.Coins);
			iTween.FadeTo(base.gameObject, 0.4f, 1f);
		}
		// The popup is closed first and the state is read again afterwards, so one press both
		// closes it and goes on to the return-scene checks below.
		if (Input.GetKeyDown(KeyCode.E))
		{
			if (energyObj.activeInHierarchy)
			{
				energyObj.SetActive(false);
			}
			if (!energyObj.activeInHierarchy)
			{
				// Same marker chain as BackBtnAction: each matching "From…" key is reset to "None"
				// before its scene loads.
				if (PlayerPrefs.GetString("FromMode1LevelSel") == "MovedToBadgeStoreFrmMode1LevelSel")
				{
					PlayerPrefs.SetString("FromMode1LevelSel", "None");
					Application.LoadLevel("Mode1LevelSelection");
				}
				if (PlayerPrefs.GetString("FromGunSel") == "MovedToBadgeStoreFrmMode1LevelSel")
				{
					PlayerPrefs.SetString("FromGunSel", "None");
					Application.LoadLevel("GunSelection");
				}
				if (PlayerPrefs.GetString("FromGunUpg") == "MovedToBadgeStoreFrmMode1LevelSel")
				{
					PlayerPrefs.SetString("FromGunUpg", "None");
					Application.LoadLevel("GunUpgrade");
				}
				if (PlayerPrefs.GetString("FromGunChng") == "MovedToBadgeStoreFrmMode1LevelSel")
				{
					PlayerPrefs.SetString("FromGunChng", "None");
					Application.LoadLevel("GunChange");
				}
				if (PlayerPrefs.GetString("FromLevelSel") == "MovedToBadgeStoreFrmMode1LevelSel")
				{
					PlayerPrefs.SetString("FromLevelSel", "None");
					Application.LoadLevel("LevelSelection");
				}
				if (PlayerPrefs.GetString("FromSelRegion") == "MovedToBadgeStoreFrmMode1LevelSel")
				{
					PlayerPrefs.SetString("FromSelRegion", "None");
					Application.LoadLevel("SelectRegion");
				}
				if (PlayerPrefs.GetString("FromCashStore") == "MovedToBadgeStoreFromCash")
				{
					PlayerPrefs.SetString("FromCashStore", "None");
					Application.LoadLevel("CashStore");
				}
				if (PlayerPrefs.GetString("FromEnergyStore") == "MovedToBadgeStoreFromEnergy")
				{
					PlayerPrefs.SetString("FromEnergyStore", "None");
					Application.LoadLevel("EnergyStore");
				}
			}
		}
		// The back and settings buttons are 2D colliders found by a raycast from the main camera
		// through the cursor on button release, and they are matched by GameObject name. Renaming
		// either object stops its handler. DrawRay is visible only in the Scene view.
		if (Input.GetMouseButtonUp(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			Debug.DrawRay(ray.origin, ray.direction * 10f, Color.red);
			RaycastHit2D raycastHit2D = Physics2D.Raycast(ray.origin, ray.direction);
			if ((bool)raycastHit2D && raycastHit2D.collider.gameObject.name == "BackBtn" && raycastHit2D.collider.gameObject.activeInHierarchy && !energyObj.activeInHierarchy)
			{
				iTween.PunchScale(raycastHit2D.collider.gameObject, iTween.Hash("x", 0.1, "y", 0.1, "time", 0.5));
				// The 0.5 s delay lets the punch animation play before the scene changes.
				Invoke("BackBtnAction", 0.5f);
			}
			if ((bool)raycastHit2D && raycastHit2D.collider.gameObject.name == "SettingsBtn" && raycastHit2D.collider.gameObject.activeInHierarchy && !energyObj.activeInHierarchy)
			{
				PlayerPrefs.SetString("FromBadgeStore", "MovedToSettingsFromBadge");
				iTween.PunchScale(raycastHit2D.collider.gameObject, iTween.Hash("x", 0.1, "y", 0.1, "time", 0.5));
				// Unlike back, settings loads at once, without waiting for the animation.
				Application.LoadLevel("SettingsScene");
			}
		}
	}

	/// <summary>
	/// Called by name through Invoke. It marks the badge store as the origin before loading the
	/// energy store.
	/// </summary>
	private void PurchaseBtnAction()
	{
		PlayerPrefs.SetString("FromBadgeStore", "MovedToEnergyStoreFromBadge");
		Application.LoadLevel("EnergyStore");
	}

	/// <summary>
	/// Each check is independent and resets its key to "None", so a later visit does not return to
	/// a stale origin. If no marker matches, nothing loads and the store stays open.
	/// </summary>
	private void BackBtnAction()
	{
		if (PlayerPrefs.GetString("FromMode1LevelSel") == "MovedToBadgeStoreFrmMode1LevelSel")
		{
			PlayerPrefs.SetString("FromMode1LevelSel", "None");
			Application.LoadLevel("Mode1LevelSelection");
		}
		if (PlayerPrefs.GetString("FromGunSel") == "MovedToBadgeStoreFrmMode1LevelSel")
		{
			PlayerPrefs.SetString("FromGunSel", "None");
			Application.LoadLevel("GunSelection");
		}
		if (PlayerPrefs.GetString("FromGunUpg") == "MovedToBadgeStoreFrmMode1LevelSel")
		{
			PlayerPrefs.SetString("FromGunUpg", "None");
			Application.LoadLevel("GunUpgrade");
		}
		if (PlayerPrefs.GetString("FromGunChng") == "MovedToBadgeStoreFrmMode1LevelSel")
		{
			PlayerPrefs.SetString("FromGunChng", "None");
			Application.LoadLevel("GunChange");
		}
		if (PlayerPrefs.GetString("FromLevelSel") == "MovedToBadgeStoreFrmMode1LevelSel")
		{
			PlayerPrefs.SetString("FromLevelSel", "None");
			Application.LoadLevel("LevelSelection");
		}
		if (PlayerPrefs.GetString("FromSelRegion") == "MovedToBadgeStoreFrmMode1LevelSel")
		{
			PlayerPrefs.SetString("FromSelRegion", "None");
			Application.LoadLevel("SelectRegion");
		}
		if (PlayerPrefs.GetString("FromCashStore") == "MovedToBadgeStoreFromCash")
		{
			PlayerPrefs.SetString("FromCashStore", "None");
			Application.LoadLevel("CashStore");
		}
		if (PlayerPrefs.GetString("FromEnergyStore") == "MovedToBadgeStoreFromEnergy")
		{
			PlayerPrefs.SetString("FromEnergyStore", "None");
			Application.LoadLevel("EnergyStore");
		}
	}

	/// <summary>
	/// Sets the size only; pixelInset starts at 0,0, so the element's position comes from its
	/// transform. Each dimension is scaled on its own axis, so aspect ratio follows the screen, not
	/// the source art.
	/// </summary>
	private void GuiTextureSizer(GUITexture guitextureName, float textureWidth, float textureHeight)
	{
		guitextureName.pixelInset = new Rect(0f, 0f, (float)Screen.width * (textureWidth / buildTexPageWidth), (float)Screen.height * (textureHeight / buildTexPageHeight));
	}
}
