/*
 * Runs the short popup shown after a level is won, before the LevelComplete scene. Awake reports
 * the in-game state to AdsManager. Start scales and slides the popup art into place and fills two
 * text lines with a headline and a message, which stay hidden until MakePopUpTextTrue enables
 * them. Update then waits for a click on the continue button and loads LevelComplete.
 */
using UnityEngine;

public class LevelCompleteBefore : MonoBehaviour
{

	public GUITexture Popup;
	public GUITexture ContinueBtn;
	public GUIText PopupText;
	public GUIText PopUpText1;
	public int RandomNumberForText;
	public GUITexture BottomFrame;

	/// <summary>
	/// These are the reference dimensions the texture sizes are given in; GuiTextureSizer divides
	/// by them to scale to the current screen.
	/// </summary>
	private float buildTexPageWidth = 1280;
	private float buildTexPageHeight = 800;

	void Awake()
	{

		AdsManager.Instance.SetStatus(ReachedPage.InGame, PlayerPrefs.GetInt ("SelectedLevelNo"));
	}


	// Use this for initialization
	void Start ()
	{
		PopupText.enabled = false;
		PopUpText1.enabled = false;
	 
		GuiTextureSizer(Popup, 1280, 688);
		GuiTextureSizer(BottomFrame, 1280, 77);
		GuiTextureSizer(ContinueBtn, 280, 84);

				// GUITexture positions are in viewport units from 0 to 1, so the popup eases to
				// the bottom-left origin and the button to near the bottom-right.
				iTween.MoveTo (Popup.gameObject, iTween.Hash("x",0,
				                                               "y",0, 
				                                             "time", 1.25f,
				                                             "easeType", iTween.EaseType.easeInExpo));

				iTween.MoveTo(ContinueBtn.gameObject, iTween.Hash("x", 0.73,
				                                                  "y", 0.04, 
				                                                  "time", 1.25f,
				                                                  "easeType", iTween.EaseType.easeInExpo));

				Invoke ("MakePopUpTextTrue", 0);

		// GetInt returns 0 for a missing key, so until IntroLevelIsDone is set the fixed intro
		// message is shown instead of a random one.
		if(PlayerPrefs.GetInt ("IntroLevelIsDone") == 0)
		{
			PopupText.transform.position = new Vector3 (0.4f, 0.51f, 1);
			PopupText.text = "Keep up! Let us get back to hunting. ";
			// Integer division scales the font with screen width; for example, 1280 / 52 gives 24
			// here and 1280 / 44 gives 29 for the headline.
			PopupText.fontSize = Screen.width / 52;


			PopUpText1.transform.position = new Vector3 (0.4f, 0.6f, 1);
			PopUpText1.text = "Excellent Job!";
			PopUpText1.fontSize = Screen.width / 44;	
		}
		else
		{
			PlayerPrefs.SetInt ("FirstTimeCameToLevelSelection",1);
			// Random.Range with int bounds excludes the upper bound, so this picks 0 to 4; case 3
			// repeats case 1 and case 4 repeats case 0.
			RandomNumberForText = Random.Range (0, 5);

			if(RandomNumberForText == 0)
			{
				PopupText.transform.position = new Vector3 (0.4f, 0.51f, 1);
				PopupText.text = "It’s time to take down another target.";
				PopupText.fontSize = Screen.width / 52;

				PopUpText1.transform.position = new Vector3 (0.4f, 0.6f, 1);
				PopUpText1.text = "Great Job!";
				PopUpText1.fontSize = Screen.width / 44;	
			}
			if(RandomNumberForText == 1)
			{
				PopupText.transform.position = new Vector3 (0.4f, 0.51f, 1);
				PopupText.text = "Not bad at all. You'll find the next\ntarget ahead, keep a close eye.";
				PopupText.fontSize = Screen.width / 52;

				PopUpText1.transform.position = new Vector3 (0.4f, 0.6f, 1);
				PopUpText1.text = "Bravo!";
				PopUpText1.fontSize = Screen.width / 44;	
			}
			if(RandomNumberForText == 2)
			{
				PopupText.transform.position = new Vector3 (0.4f, 0.51f, 1);
				PopupText.text = "This is what we needed. We got some\nmore killer jobs, if you're up for it.";
				PopupText.fontSize = Screen.width / 52;

				PopUpText1.transform.position = new Vector3 (0.4f, 0.6f, 1);
				PopUpText1.text = "Great Kill!";
				PopUpText1.fontSize = Screen.width / 44;
			}
			if(RandomNumberForText == 3)
			{
				PopupText.transform.position = new Vector3 (0.4f, 0.51f, 1);
				PopupText.text = "Not bad at all. You'll find the next\ntarget ahead, keep a close eye.";
				PopupText.fontSize = Screen.width / 52;

				PopUpText1.transform.position = new Vector3 (0.4f, 0.6f, 1);
				PopUpText1.text = "Bravo!";
				PopUpText1.fontSize = Screen.width / 44;
			}
			if(RandomNumberForText == 4)
			{
				PopupText.transform.position = new Vector3 (0.4f, 0.51f, 1);
				PopupText.text = "It’s time to take down another target.";
				PopupText.fontSize = Screen.width / 52;

				PopUpText1.transform.position = new Vector3 (0.4f, 0.6f, 1);
				PopUpText1.text = "Great Job!";
				PopUpText1.fontSize = Screen.width / 44;					
			}
		}
	}

	void MakePopUpTextTrue()
	{
		PopupText.enabled = true;
		PopUpText1.enabled = true;
	}

	void ShowAd()
	{
	}

	// Update is called once per frame
	void Update ()
	{
		// All three must hold in the same frame: the cursor inside the button's screen rectangle,
		// a left press this frame, and the button active and enabled.
		if (ContinueBtn.GetScreenRect ().Contains (Input.mousePosition) && Input.GetMouseButtonDown (0) && ContinueBtn.isActiveAndEnabled == true) 
		{
			Application.LoadLevel("LevelComplete");
		}
	}

	private void GuiTextureSizer(GUITexture guitextureName, float textureWidth, float textureHeight)
	{
		// The size is a fraction of the 1280x800 reference, so on a 1920x1080 screen the 280x84
		// continue button becomes 420 by 113.4 pixels.
		guitextureName.pixelInset = new Rect(0f, 0f, Screen.width * (textureWidth / buildTexPageWidth), Screen.height * (textureHeight / buildTexPageHeight));
	}





}
