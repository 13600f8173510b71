/*
 * Runs the mission-complete screen. Start scales every GUITexture from a 1280x800 layout to the
 * real screen, adds the level's cash and badges to the PlayerPrefs totals, advances mode-unlock
 * and bonus-level flags, and submits the total score to the leaderboard. The reveal is a chain of
 * Invoke calls: Start, then MakeEffect2Active, MakeEffect3Active and MakeEffect4Active, each 0.5 s
 * apart, swapping effect objects, playing sounds and finally enabling the continue button. Update
 * polls keyboard and mouse, and NextBtnAction or Continuecon read the PlayerPrefs values written
 * in Start, above all BonusLevel, to choose the next scene.
 */
using UnityEngine;

public class LevelComplete : MonoBehaviour {

    public GUITexture NextBtn;
    public GUITexture ResetPlayerprefs;
    public GUITexture Popup;
    public GUITexture BG;
    public int ScoreAfterCompletingMission;
    public GUIText TotalScore;
    public GUIText PopupText;
    public GUIText CashText;
    public GUIText BadgesText;
    public UnityEngine.UI.Text TotalScoreUi;
    public UnityEngine.UI.Text CashTextui;
    public UnityEngine.UI.Text BadgesTextui;
    public UnityEngine.UI.Text TotalBadgesTexUi;
    public GameObject StripesObj;
    public GameObject Texts;
    public GameObject CashObj;
    public GameObject BadgeObj;
    public GameObject TotalScoreTextObj;
    public int RandomNumberForText;
    /// <summary>
    /// Three effect objects shown one at a time by the reveal chain; the last step hides all of
    /// them.
    /// </summary>
    public GameObject Effect1, Effect2, Effect3;
    public GameObject ContinueBtn;
    public int Levelbadges;
    public GUIText TotalBadges;
    public GUITexture LevelCashTex, LevelBadeTex,TotalCashTex,TotalBadgesTex;
    public GameObject  MaleCharacter, FemaleCharacter;
    public GUITexture MissionSuccess, MissionBg;
    public AudioClip Effect1Sound, Effect2Sound;
    public AudioSource maincamaudiosource;
    public AudioClip ButtonActionSound;

    public GUITexture SelMaleChar, SelFemaleChar,Footer, ContinueBtnTex, ShareBtn;
    public GameObject MaleChar, FeamleChar;
    public int randomnumber;
    public GUITexture Move1, Move2, Move3;
    /// <summary>
    /// PopupObj is the share popup; Start hides it and MakeEffect4Active may show it.
    /// </summary>
    public GameObject PopupObj, INObj;
    public GUITexture HelpImg, BlackBg, PopText;
    /// <summary>
    /// Reference page size that GuiTextureSizer scales against; every size passed to it is in
    /// pixels of this 1280x800 page.
    /// </summary>
    private float buildTexPageWidth = 1280.0f;
    private float buildTexPageHeight = 800.0f;
    public GUIText NewPopupText;

    public GUITexture InObjTex;

    void Start()
    {
        AdsManager.Instance.SetStatusWithDelay(ReachedPage.LevelComplete, AdsManager.Instance.levelCompleteAdDelay, PlayerPrefs.GetInt("SelectedLevelNo"));
        GuiTextureSizer(InObjTex, 684.0f, 436.0f);

       
        // Move2 and Move3 get their Animators enabled later by the reveal chain; here only their
        // size is set.
        GuiTextureSizer(this.Move1, 512.0f, 31.0f);
        GuiTextureSizer(this.Move2, 512.0f, 31.0f);
        GuiTextureSizer(this.Move3, 512.0f, 164.0f);
        GuiTextureSizer(this.BlackBg, 1280f, 800.0f);
        GuiTextureSizer(this.HelpImg, 1268.0f, 380.0f);
        GuiTextureSizer(this.PopText, 116f, 152f);
        PopupObj.gameObject.SetActive(false);
        NewPopupText.text = "Share your hunt story with all your\nfriends with your own customized pic.";
        // Font size follows screen width with integer division, e.g. 1280 px wide gives 1280/45 =
        // 28.
        NewPopupText.fontSize = Screen.width / 45;

        PlayerPrefs.SetInt("CanShowTheHuntFactor", 1);
        PlayerPrefs.SetInt("ForTheFinalLungShot",0);
        Debug.Log(PlayerPrefs.GetInt("NoOfLevelsFinishedInWaterZone"));

        // The integer overload of Random.Range excludes its upper bound, so ImageNumber is stored
        // as 0 to 3.
        this.randomnumber = Random.Range(0, 4);
        PlayerPrefs.SetInt("ImageNumber",randomnumber);
        Debug.Log("Numaber" + PlayerPrefs.GetInt("ImageNumber"));
        Debug.Log(PlayerPrefs.GetInt("CanAddTheScore"));

        //=========MissionSucess=========

        PlayerPrefs.SetInt("BonusLevel", 0);




        // Sizes are in reference-page pixels; GuiTextureSizer converts each to screen pixels.
        GuiTextureSizer(MissionBg,676f,472f);
        GuiTextureSizer(LevelCashTex,85f,70f);
        GuiTextureSizer(LevelBadeTex,44f,45f);
        GuiTextureSizer(TotalCashTex,143f,144f);
        GuiTextureSizer(TotalBadgesTex,143f,143f);
        GuiTextureSizer(SelMaleChar,965f,455f);
        GuiTextureSizer(SelFemaleChar,965f,450f);
        GuiTextureSizer(Footer,1280f,100f);
        GuiTextureSizer(ContinueBtnTex,274.0f,86.0f);
        GuiTextureSizer(ShareBtn,274.0f,86.0f);

        GuiTextureSizer(BG, 1280f,800f);

        // Cash, badge, total and button visuals start hidden and are switched on step by step by
        // the Invoke chain, so the continue button cannot be clicked until MakeEffect4Active
        // enables it.
        CashText.enabled = false;
        BadgesText.enabled = false;
        CashObj.gameObject.SetActive(false);
        BadgeObj.gameObject.SetActive(false);
        TotalScoreTextObj.gameObject.SetActive(false);
        ContinueBtnTex.enabled = false;
        ShareBtn.enabled = false;

        Effect1.gameObject.SetActive(true);
        Effect2.gameObject.SetActive(false);
        Effect3.gameObject.SetActive(false);

        // Sounds play only when SoundOn is 0; any other value mutes them here and in every later
        // step and button.
        if (PlayerPrefs.GetInt("SoundOn") == 0)
        {
            maincamaudiosource.PlayOneShot(Effect1Sound);
        }
        
        // Starts the reveal chain; each step schedules the next 0.5 s later, so the button appears
        // about 1.5 s after Start.
        Invoke("MakeEffect2Active", 0.5f);

        
        PlayerPrefs.SetInt("CanlevelFail", 0);

        // Fires when Mode1 has exactly five finished levels, unlocking the first achievement ID.
        if(PlayerPrefs.GetInt("NoOfLevelsFinishedInMode1") == 5)
        {
            PlayGameServicesHandler.Instance.UnlockAchievement(AdsManager.Instance.achievementIDs[0]);
        }

        //mode 

        if (PlayerPrefs.GetInt("NoOfLevelsFinishedInMode2") == 1)
        {
            // TempPlayerPrefs = 1 marks a milestone (these exact finish counts, or no character
            // chosen) at which MakeEffect4Active shows the share popup, then sets the flag to 2.
            PlayerPrefs.SetInt("TempPlayerPrefs", 1);
        }

        if (PlayerPrefs.GetInt("NoOfLevelsFinishedInMode2") == 5)
        {
            PlayerPrefs.SetInt("TempPlayerPrefs", 1);
        }



        //Jeep

        if (PlayerPrefs.GetInt("NoOfLevelsFinishedInJeepMode") == 3)
        {
            PlayerPrefs.SetInt("TempPlayerPrefs", 1);
        }

        if (PlayerPrefs.GetInt("NoOfLevelsFinishedInJeepMode") == 8)
        {
            PlayerPrefs.SetInt("TempPlayerPrefs", 1);
        }

        //Watwe
        if (PlayerPrefs.GetInt("NoOfLevelsFinishedInWaterZone") == 3)
        {
            PlayerPrefs.SetInt("TempPlayerPrefs", 1);
        }

        if (PlayerPrefs.GetInt("NoOfLevelsFinishedInWaterZone") == 8)
        {
            PlayerPrefs.SetInt("TempPlayerPrefs", 1);
        }

        //Frozen
        if (PlayerPrefs.GetInt("NoOfLevelsFinishedInFrozenZone") == 3)
        {
            PlayerPrefs.SetInt("TempPlayerPrefs", 1);
        }

        if (PlayerPrefs.GetInt("NoOfLevelsFinishedInFrozenZone") == 8)
        {
            PlayerPrefs.SetInt("TempPlayerPrefs", 1);
        }



        // With SelectedCharacter 0 both portraits are hidden and the popup flag is raised.
        // MakeEffect4Active only shows the popup for character 1 or 2, so on this screen the popup
        // stays hidden and the flag is left at 1.
        if (PlayerPrefs.GetInt("SelectedCharacter") == 0)
        {
            SelMaleChar.enabled = false;
            SelFemaleChar.enabled = false;
            PlayerPrefs.SetInt("TempPlayerPrefs", 1);
        }

        // Character 1 keeps only the male portrait, character 2 only the female one.
        if (PlayerPrefs.GetInt("SelectedCharacter") == 1)
        {
            SelFemaleChar.enabled = false;
        }

        if (PlayerPrefs.GetInt("SelectedCharacter") == 2)
        {
            SelMaleChar.enabled = false;
        }


        // SelectedImage 1 replaces the portrait textures with the matching character object; other
        // SelectedCharacter values leave both objects as they are.
        if (PlayerPrefs.GetInt("SelectedImage") == 1)
        {
            if(PlayerPrefs.GetInt("SelectedCharacter") == 1)
            {
                 MaleChar.gameObject.SetActive(true);
                FeamleChar.gameObject.SetActive(false);
            }
            if (PlayerPrefs.GetInt("SelectedCharacter") == 2)
            {
               MaleChar.gameObject.SetActive(false);
                FeamleChar.gameObject.SetActive(true);
            }
            SelMaleChar.enabled = false;
            SelFemaleChar.enabled = false;
        }

        // SelectedImage 0 hides both character objects, leaving whichever portrait texture
        // survived the checks above.
        if (PlayerPrefs.GetInt("SelectedImage") == 0)
        {
            MaleChar.gameObject.SetActive(false);
            FeamleChar.gameObject.SetActive(false);
        }


        Texts.gameObject.SetActive(true);
        // Outside free mode, the reward is ScoreForTheLevel when CanAddTheScore is 0, or a flat 50
        // when it is 1; any other value adds nothing and leaves the cash text unchanged.
        if (PlayerPrefs.GetInt("SelectedFreeMode") == 0)
        {
            if (PlayerPrefs.GetInt("CanAddTheScore") == 0)
            {
                Debug.Log("AddTheScoreNormally");
                // ScoreForTheLevel grows by 40 per completion rather than being reset, e.g. 120
                // becomes 160 and then 160 is added to TotalScore. At exactly five Mode1 levels
                // and one Mode2 level it is set to 560 instead. With more than five Mode1 levels
                // and no Mode2 level it is left unchanged.
                if (PlayerPrefs.GetInt("NoOfLevelsFinishedInMode1") <= 5 && PlayerPrefs.GetInt("NoOfLevelsFinishedInMode2") < 1)
                {
                    PlayerPrefs.SetInt("ScoreForTheLevel", PlayerPrefs.GetInt("ScoreForTheLevel") + 40);
                }
                if (PlayerPrefs.GetInt("NoOfLevelsFinishedInMode1") == 5 && PlayerPrefs.GetInt("NoOfLevelsFinishedInMode2") == 1)
                {
                    PlayerPrefs.SetInt("ScoreForTheLevel", 560);
                }
                if (PlayerPrefs.GetInt("NoOfLevelsFinishedInMode2") > 1)
                {
                    PlayerPrefs.SetInt("ScoreForTheLevel", PlayerPrefs.GetInt("ScoreForTheLevel") + 40);
                }



                // TotalScore gains the updated per-level value, which is also the number shown as
                // cash.
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + PlayerPrefs.GetInt("ScoreForTheLevel"));
                // The legacy GUIText and the UI Text copy get the same value; badges and totals
                // use the same pairing.
                CashText.text = "" + PlayerPrefs.GetInt("ScoreForTheLevel");
                CashTextui.text = "" + PlayerPrefs.GetInt("ScoreForTheLevel");
                // At 1280 px wide this gives size 32.
                CashText.fontSize = Screen.width / 40;

            }
            if (PlayerPrefs.GetInt("SelectedFreeMode") == 0)
            {
                if (PlayerPrefs.GetInt("CanAddTheScore") == 1)
                {
                    Debug.Log("AddLowScore");
                    PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 50);
                    CashText.text = "" + 50;
                    CashTextui.text = "" + 50;
                    CashText.fontSize = Screen.width / 40;
                }
            }
        }

        // Free mode always awards a flat 200, independent of ScoreForTheLevel.
        if (PlayerPrefs.GetInt("SelectedFreeMode") == 1)
        {
            CashText.text = "" + 200;
            CashTextui.text = "" + 200;
            CashText.fontSize = Screen.width / 40;
            PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 200);
        }

        // Every completion adds two badges, whatever the mode.
        PlayerPrefs.SetInt("TotalBadges", PlayerPrefs.GetInt("TotalBadges") + 2);
        BadgesText.text = "2";
        BadgesTextui.text = "2";
        BadgesText.fontSize = Screen.width / 40;

        Debug.Log("LevelScore is" + PlayerPrefs.GetInt("ScoreForTheLevel"));
        Debug.Log("TotalScore is" + PlayerPrefs.GetInt("TotalScore"));
        TotalScore.fontSize = Screen.width / 45;
        TotalScore.text = PlayerPrefs.GetInt("TotalScore").ToString();
        TotalScoreUi.text = PlayerPrefs.GetInt("TotalScore").ToString();

        TotalBadges.fontSize = Screen.width / 45;
        TotalBadges.text = PlayerPrefs.GetInt("TotalBadges").ToString();
        TotalBadgesTexUi.text = PlayerPrefs.GetInt("TotalBadges").ToString();


        GuiTextureSizer(this.NextBtn,244f, 72f);
        GuiTextureSizer(this.ResetPlayerprefs,244f, 72f);


        //===For Completing 
        if (PlayerPrefs.GetInt("NoOfLevelsFinishedInMode1") == 5)
        {
            // Each mode's finish threshold (5 for Mode1, 7 for Mode2, 10 for the rest) writes
            // CurrentlyPlaying values: 1 for the mode being unlocked, 2 for the one just finished
            // and 3 for the one before it. The checks use equality, so a count past the threshold
            // stops rewriting them.
            Debug.Log("Mode 1 is Completed");
            PlayerPrefs.SetInt("CurrentlyPlayingMode2", 1);
            PlayerPrefs.SetInt("CurrentlyPlayingMode1", 2);
        }

        if (PlayerPrefs.GetInt("NoOfLevelsFinishedInMode2") == 7)
        {
            Debug.Log("Mode2 Completed");
            PlayerPrefs.SetInt("CurrentlyPlayingJeepMode", 1);
            PlayerPrefs.SetInt("CurrentlyPlayingMode2", 2);
            PlayerPrefs.SetInt("CurrentlyPlayingMode1", 3);
        }

        if (PlayerPrefs.GetInt("NoOfLevelsFinishedInJeepMode") == 10)
        {
            Debug.Log("AAAAAAAAAA");
            PlayerPrefs.SetInt("CurrentlyPlayingWaterZone", 1);
            PlayerPrefs.SetInt("CurrentlyPlayingJeepMode", 2);
            PlayerPrefs.SetInt("CurrentlyPlayingMode2", 3);
        }

        if (PlayerPrefs.GetInt("NoOfLevelsFinishedInWaterZone") == 10)
        {
            Debug.Log("BBBBBBBBBB");
            PlayerPrefs.SetInt("CurrentlyPlayingFrozenZone", 1);
            PlayerPrefs.SetInt("CurrentlyPlayingWaterZone", 2);
            PlayerPrefs.SetInt("CurrentlyPlayingJeepMode", 3);
        }

        if (PlayerPrefs.GetInt("NoOfLevelsFinishedInFrozenZone") == 10)
        {
            PlayerPrefs.SetInt("CurrentlyPlayingHelicopterMode", 1);
            PlayerPrefs.SetInt("CurrentlyPlayingFrozenZone", 2);
            PlayerPrefs.SetInt("CurrentlyPlayingWaterZone", 3);
        }

        if (PlayerPrefs.GetInt("NoOfLevelsFinishedInHelicopterMode") == 10)
        {
            PlayerPrefs.SetInt("CurrentlyPlayingKillorGetKilled", 1);
            PlayerPrefs.SetInt("CurrentlyPlayingHelicopterMode", 2);
            PlayerPrefs.SetInt("CurrentlyPlayingFrozenZone", 3);
        }

        if (PlayerPrefs.GetInt("NoOfLevelsFinishedInKillorGetKilled") == 10)
        {
            PlayerPrefs.SetInt("CurrentlyPlayingLifeSaver", 1);
            PlayerPrefs.SetInt("CurrentlyPlayingKillorGetKilled", 2);
            PlayerPrefs.SetInt("CurrentlyPlayingHelicopterMode", 3);
        }

        if (PlayerPrefs.GetInt("NoOfLevelsFinishedInLifeSaver") == 10)
        {
            PlayerPrefs.SetInt("CurrentlyPlayingAngryWolfs", 1);
            PlayerPrefs.SetInt("CurrentlyPlayingLifeSaver", 2);
            PlayerPrefs.SetInt("CurrentlyPlayingKillorGetKilled", 3);
        }

        if (PlayerPrefs.GetInt("NoOfLevelsFinishedInAngryWolfs") == 10)
        {
            PlayerPrefs.SetInt("CurrentlyPlayingFrozenMode2", 1);
            PlayerPrefs.SetInt("CurrentlyPlayingAngryWolfs", 2);
            PlayerPrefs.SetInt("CurrentlyPlayingLifeSaver", 3);
        }

        if (PlayerPrefs.GetInt("NoOfLevelsFinishedInFrozenMode2") == 10)
        {
            PlayerPrefs.SetInt("CurrentlyPlayingTigerZone", 1);
            PlayerPrefs.SetInt("CurrentlyPlayingFrozenMode2", 2);
            PlayerPrefs.SetInt("CurrentlyPlayingAngryWolfs", 3);
        }



        // Bonus grants are ordered by NoOfTimesBonusLevelPlayed. A milestone fires only when the
        // counter equals its slot (Mode1 0, Mode2 1, Jeep 2, Water 3, Frozen 4, Helicopter 5,
        // KillorGetKilled 6, LifeSaver 7, AngryWolfs 8, FrozenMode2 9), then bumps it, so while
        // the counter only rises, no slot grants twice. BonusLevel was reset to 0 earlier in
        // Start.
        if (PlayerPrefs.GetInt("NoOfLevelsFinishedInMode1") == 5 && PlayerPrefs.GetInt("NoOfTimesBonusLevelPlayed") == 0)
        {
            PlayerPrefs.SetInt("BonusLevel", 1);
            PlayerPrefs.SetInt("NoOfTimesBonusLevelPlayed", PlayerPrefs.GetInt("NoOfTimesBonusLevelPlayed") + 1);
        }

        if (PlayerPrefs.GetInt("NoOfLevelsFinishedInMode2") == 7 && PlayerPrefs.GetInt("NoOfTimesBonusLevelPlayed") == 1)
        {
            PlayerPrefs.SetInt("BonusLevel", 1);
            PlayerPrefs.SetInt("NoOfTimesBonusLevelPlayed", PlayerPrefs.GetInt("NoOfTimesBonusLevelPlayed") + 1);
        }
        // Water is checked before Jeep. When Jeep's grant moves the counter from 2 to 3 in this
        // pass, the Water check has already run, so its grant waits for a later Start.
        if(PlayerPrefs.GetInt("NoOfLevelsFinishedInWaterZone")==10 && PlayerPrefs.GetInt("NoOfTimesBonusLevelPlayed")==3)
        {
            PlayerPrefs.SetInt("BonusLevel", 1);
            PlayerPrefs.SetInt("NoOfTimesBonusLevelPlayed", PlayerPrefs.GetInt("NoOfTimesBonusLevelPlayed") + 1);
        }

        if (PlayerPrefs.GetInt("NoOfLevelsFinishedInJeepMode") == 10 && PlayerPrefs.GetInt("NoOfTimesBonusLevelPlayed") == 2)
        {
            PlayerPrefs.SetInt("BonusLevel", 1);
            PlayerPrefs.SetInt("NoOfTimesBonusLevelPlayed", PlayerPrefs.GetInt("NoOfTimesBonusLevelPlayed") + 1);
        }

        if (PlayerPrefs.GetInt("NoOfLevelsFinishedInFrozenZone") == 10 && PlayerPrefs.GetInt("NoOfTimesBonusLevelPlayed") == 4)
        {
            PlayerPrefs.SetInt("BonusLevel", 1);
            PlayerPrefs.SetInt("NoOfTimesBonusLevelPlayed", PlayerPrefs.GetInt("NoOfTimesBonusLevelPlayed") + 1);
        }
        if (PlayerPrefs.GetInt("NoOfLevelsFinishedInLifeSaver") == 10 && PlayerPrefs.GetInt("NoOfTimesBonusLevelPlayed") == 7)
        {
            PlayerPrefs.SetInt("BonusLevel", 1);
            PlayerPrefs.SetInt("NoOfTimesBonusLevelPlayed", PlayerPrefs.GetInt("NoOfTimesBonusLevelPlayed") + 1);
        }
        if (PlayerPrefs.GetInt("NoOfLevelsFinishedInKillorGetKilled") == 10 && PlayerPrefs.GetInt("NoOfTimesBonusLevelPlayed") == 6)
        {
            PlayerPrefs.SetInt("BonusLevel", 1);
            PlayerPrefs.SetInt("NoOfTimesBonusLevelPlayed", PlayerPrefs.GetInt("NoOfTimesBonusLevelPlayed") + 1);
        }
        if (PlayerPrefs.GetInt("NoOfLevelsFinishedInHelicopterMode") == 10 && PlayerPrefs.GetInt("NoOfTimesBonusLevelPlayed") == 5)
        {
            PlayerPrefs.SetInt("BonusLevel", 1);
            PlayerPrefs.SetInt("NoOfTimesBonusLevelPlayed", PlayerPrefs.GetInt("NoOfTimesBonusLevelPlayed") + 1);
        }

        if (PlayerPrefs.GetInt("NoOfLevelsFinishedInAngryWolfs") == 10 && PlayerPrefs.GetInt("NoOfTimesBonusLevelPlayed") == 8)
        {
            PlayerPrefs.SetInt("BonusLevel", 1);
            PlayerPrefs.SetInt("NoOfTimesBonusLevelPlayed", PlayerPrefs.GetInt("NoOfTimesBonusLevelPlayed") + 1);
        }

        if (PlayerPrefs.GetInt("NoOfLevelsFinishedInFrozenMode2") == 10 && PlayerPrefs.GetInt("NoOfTimesBonusLevelPlayed") == 9)
        {
            PlayerPrefs.SetInt("BonusLevel", 1);
            PlayerPrefs.SetInt("NoOfTimesBonusLevelPlayed", PlayerPrefs.GetInt("NoOfTimesBonusLevelPlayed") + 1);
        }


        // Submits the running TotalScore, not the level's reward, with no callback.
        PlayGameServicesHandler.Instance.PushScoreToLeaderBoard(PlayerPrefs.GetInt("TotalScore"), null);
        Debug.LogError("here to submit the total score.");
    }

    //Make effect2 Active
    void MakeEffect2Active()
    {
        // Second reveal step, 0.5 s after Start: shows the level cash, starts Move2's Animator and
        // schedules the badge step.
        Effect1.gameObject.SetActive(false);
        Effect2.gameObject.SetActive(true);
        Effect3.gameObject.SetActive(false);
        Move2.gameObject.GetComponent<Animator>().enabled = true;
        if (PlayerPrefs.GetInt("SoundOn") == 0)
        {
            maincamaudiosource.PlayOneShot(Effect1Sound);
        }
        CashText.enabled = true;
        BadgesText.enabled = false;
        CashObj.gameObject.SetActive(true);
        BadgeObj.gameObject.SetActive(false);

        Invoke("MakeEffect3Active", 0.5f);
    }
    void MakeEffect3Active()
    {
        // Third step: shows cash and badges together, starts Move3's Animator, plays the second
        // sound and schedules the final step.
        Effect1.gameObject.SetActive(false);
        Effect2.gameObject.SetActive(false);
        Effect3.gameObject.SetActive(true);
        Move3.gameObject.GetComponent<Animator>().enabled = true;
        if (PlayerPrefs.GetInt("SoundOn") == 0)
        {
            maincamaudiosource.PlayOneShot(Effect2Sound);
        }
        CashText.enabled = true;
        BadgesText.enabled = true;
        CashObj.gameObject.SetActive(true);
        BadgeObj.gameObject.SetActive(true);

        Invoke("MakeEffect4Active", 0.5f);


    }
    void MakeEffect4Active()
    {
        // Final step: hides all effects, reveals the total and enables the continue texture that
        // Update's click check requires.
        TotalScoreTextObj.gameObject.SetActive(true);
        Effect1.gameObject.SetActive(false);
        Effect2.gameObject.SetActive(false);
        Effect3.gameObject.SetActive(false);

        // Shows the share popup only for character 1 or 2 when a milestone left TempPlayerPrefs at
        // 1. Setting it to 2 keeps the popup from reappearing until Start raises the flag again.
        if (PlayerPrefs.GetInt("SelectedCharacter") == 1 || PlayerPrefs.GetInt("SelectedCharacter") == 2)
        {
            if (PlayerPrefs.GetInt("TempPlayerPrefs") == 1)
            {
                PopupObj.gameObject.SetActive(true);
                PlayerPrefs.SetInt("TempPlayerPrefs", 2);
            }
        }

        ContinueBtnTex.enabled = true;

        // CheckAch only logs; it runs one second after the button appears.
        Invoke("CheckAch", 1f);
        

    }
    void CheckAch()
    {
        Debug.LogError("check Achivments");
    }

    void MakeTextsTrue()
    {
        Texts.gameObject.SetActive(true);
    }


    void Update () 
	{
        // Pressing E moves to the next scene after the same 0.5 s delay the buttons use.
        if (Input.GetKeyDown(KeyCode.E))
        {
            Invoke("NextBtnAction", 0.5f);
        }

        if (Input.GetMouseButtonUp(0))
        {
            // Clicks on world objects use a 2D raycast from the camera ray; only a hit collider
            // named NextBtn reacts.
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            Debug.DrawRay(ray.origin, ray.direction * 10, Color.red);

            RaycastHit2D hit = Physics2D.Raycast(ray.origin, ray.direction);
            if (hit)
            {
                if (hit.collider.gameObject.name == "NextBtn")
                {
                    if (hit.collider.gameObject.activeInHierarchy == true)
                    {
                        // Punch scale gives click feedback; the 0.5 s Invoke lets it and the sound
                        // play before the scene changes.
                        iTween.PunchScale(hit.collider.gameObject, iTween.Hash("x", 0.1, "y", 0.1, "time", 0.5));
                        if (PlayerPrefs.GetInt("SoundOn") == 0)
                        {
                            gameObject.GetComponent<AudioSource>().PlayOneShot(ButtonActionSound);
                        }
                        Invoke("NextBtnAction", 0.5f);
                        

                    }

                }
            }
        }

        // GUITexture buttons are hit-tested against their screen rect on mouse down. This one sets
        // NoOfLevelsFinishedInMode1 back to 0, which NextBtnAction then treats as Mode1 still in
        // progress.
        if (ResetPlayerprefs.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
        {

            Debug.Log("The ResetPlayerprefs Button Is clicked");

            PlayerPrefs.SetInt("NoOfLevelsFinishedInMode1", 0);
        }

        // isActiveAndEnabled keeps this click inert until MakeEffect4Active enables the texture.
        // Each mouse down on it schedules another NextBtnAction.
        if (ContinueBtnTex.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && ContinueBtnTex.isActiveAndEnabled)
        {
            if (PlayerPrefs.GetInt("SoundOn") == 0)
            {
                gameObject.GetComponent<AudioSource>().PlayOneShot(ButtonActionSound);
            }
            Invoke("NextBtnAction", 0.5f);
                

        }


    }









    /// <summary>
    /// Chooses the next scene from PlayerPrefs written in Start. With Mode1 under 5 and no bonus it
    /// goes to SelectRegion on the first pass, or to Mode1LevelSelection. Mode1 at 5 with no Mode2
    /// progress goes to the snow bonus through the loading scene. Later play goes to
    /// LevelSelection, SelectRegion in free mode, or the bonus level. The blocks are separate ifs,
    /// not else-ifs.
    /// </summary>
    void  NextBtnAction(){
        //======For normal modes to select next mode 
        if (PlayerPrefs.GetInt("NoOfLevelsFinishedInMode1") < 5 && PlayerPrefs.GetInt("BonusLevel") != 1)
        {
            //For opening level in mission svucces.

            if(PlayerPrefs.GetInt("IntroLevelIsDone") == 0)
            {
                Debug.Log("IntroLeevelis Done");

                    // "IntroLevelIsDone" is set to 2 here; the else below keeps this call on
                    // SelectRegion.
                    PlayerPrefs.SetInt("IntroLevelIsDone", 2);
                        Debug.Log("One");
                        Application.LoadLevel("SelectRegion");
            }
            else if(PlayerPrefs.GetInt("IntroLevelIsDone") >= 1 )
            {
                Debug.Log("IntroLevel Is not Done");
                        Application.LoadLevel("Mode1LevelSelection");
            }


        }
        if(PlayerPrefs.GetInt("NoOfLevelsFinishedInMode1") == 5 && PlayerPrefs.GetInt("NoOfLevelsFinishedInMode2") < 1)
        {
			// LevelToLoad is accessed through the class name, so it is static and keeps this value
			// across the scene change.
			LoadingNew1.LevelToLoad = "BonusLevelSnowMode";
			Application.LoadLevel("Loading 1");
        }


        // Once Mode2 has progress, the BonusLevel flag from Start decides between the bonus level
        // and the normal selection screens.
        if (PlayerPrefs.GetInt("NoOfLevelsFinishedInMode2") >= 1)
        {
            //=== For opening level in mission success.
            if (PlayerPrefs.GetInt("BonusLevel") != 1)
            {
                if (PlayerPrefs.GetInt("SelectedFreeMode") == 0)
                {
                    Application.LoadLevel("LevelSelection");
                }
                if (PlayerPrefs.GetInt("SelectedFreeMode") == 1)
                {
                        Debug.Log("One");
                        Debug.Log("IntroLevel Is not Done");
                        Application.LoadLevel("SelectRegion");
                    // Free mode is switched off once the region screen is requested, so the next
                    // completion scores as a normal level.
                    PlayerPrefs.SetInt("SelectedFreeMode", 0);
                }
            }

            if (PlayerPrefs.GetInt("BonusLevel") == 1)
            {
				LoadingNew1.LevelToLoad = "BonusLevel";
				Application.LoadLevel("Loading 1");
            }
        }
        // timeScale persists across scene loads, so it is set back to 1 for whatever scene loads
        // next.
        Time.timeScale = 1; 

         
        }

    public void Continuecon()
    {
        // Same routing as NextBtnAction, except that in the Mode1 branch the bonus flag is checked
        // first. There, the level-selection path needs IntroLevelIsDone above 1, and
        // IntroLevelIsDone is written after the SelectRegion load call.
        if (PlayerPrefs.GetInt("NoOfLevelsFinishedInMode1") < 5)
        {
            Debug.Log("go1");
            if (PlayerPrefs.GetInt("BonusLevel") != 1)
            {
                Debug.Log(PlayerPrefs.GetInt("IntroLevelIsDone"));
                if (PlayerPrefs.GetInt("IntroLevelIsDone") == 0)
                {
                    Debug.Log("IntroLeevelis Done");

                    Debug.Log("go3");
                    Application.LoadLevel("SelectRegion");
                    PlayerPrefs.SetInt("IntroLevelIsDone", 2);
                }
                else if (PlayerPrefs.GetInt("IntroLevelIsDone") > 1)
                {
                    Debug.Log("go4");
                    Debug.Log("IntroLevel Is not Done");
                    Application.LoadLevel("Mode1LevelSelection");
                }
            }
        }


        if (PlayerPrefs.GetInt("NoOfLevelsFinishedInMode1") == 5 && PlayerPrefs.GetInt("NoOfLevelsFinishedInMode2") < 1)
        {
			LoadingNew1.LevelToLoad = "BonusLevelSnowMode";
			Application.LoadLevel("Loading 1");
        }


        if (PlayerPrefs.GetInt("NoOfLevelsFinishedInMode2") >= 1)
        {
            //=== For opening level in mission success.
            Debug.Log("One");
            if (PlayerPrefs.GetInt("BonusLevel") != 1)
            {

                if (PlayerPrefs.GetInt("SelectedFreeMode") == 0)
                {
                    Application.LoadLevel("LevelSelection");
                }
                if (PlayerPrefs.GetInt("SelectedFreeMode") == 1)
                {
                        Debug.Log("IntroLevel Is not Done");
                        Application.LoadLevel("SelectRegion");
                    PlayerPrefs.SetInt("SelectedFreeMode", 0);
                }
            }

            if (PlayerPrefs.GetInt("BonusLevel") == 1)
            {
				LoadingNew1.LevelToLoad = "BonusLevel";
				Application.LoadLevel("Loading 1");
            }
        }
        Time.timeScale = 1;


    }//=====================Continue Btn 





    /// <summary>
    /// Sets the pixel inset so a texture keeps its share of the 1280x800 page, starting at its
    /// transform position. For example, a 274x86 button on a 1920x1080 screen becomes 1920*274/1280
    /// = 411 by 1080*86/800 ≈ 116 pixels.
    /// </summary>
    void GuiTextureSizer(GUITexture guitextureName, float textureWidth, float textureHeight)
    {
        guitextureName.pixelInset = new Rect(0f, 0f, Screen.width * (textureWidth / buildTexPageWidth), Screen.height * (textureHeight / buildTexPageHeight));
    }




}
