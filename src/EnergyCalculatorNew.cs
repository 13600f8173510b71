/*
 * Restores energy earned while the game was closed and runs a two-minute refill countdown while
 * energy is low. Awake reads the saved energy and timestamp from PlayerPrefs, credits one point
 * per full Period of elapsed seconds up to 10, and saves a new timestamp. Update starts CountDown
 * once a second, and CountDown writes the static CountDownTimer text that EnergyStore displays.
 */
using UnityEngine;
using System;

public class EnergyCalculatorNew : MonoBehaviour {

	
	private DateTime currentDate;
	private DateTime oldDate;
	int TotalMinutes;

	public static EnergyCalculatorNew Instance;//static object
	public static EnergyCalculatorNew mee;
	private int Period = 120; //For every 2 min energy gets incremented by 1  

	public static string CountDownTimer;

	private int EnergyLevel = 20;
	
	public int Timer;
	public bool TimerOn;
	
	public GUIText TotalSecondsText;
	public GUIText test;
	
	//This function is called when the pprefab is loaded in the game.
	void Awake () {
		
		
		if(!PlayerPrefs.HasKey("Energy"))
		{
			PlayerPrefs.SetInt("Energy", 10);
		}
		
		if(PlayerPrefs.GetInt("Energy")>10){
			PlayerPrefs.SetInt("Energy", 10);
			}
		
		currentDate = System.DateTime.Now;
		
		//After the game is being loaded the PlayerPrefs string is being read from the device	
		
		string old = PlayerPrefs.GetString("sysString");		
		long temp;
		if(!long.TryParse(old, out temp))
		{
			// With no saved or parseable timestamp the current time is used, so the difference is
			// zero and no energy is credited.
			temp = currentDate.ToBinary();
		}
		oldDate  = DateTime.FromBinary(temp);					
		
		TimeSpan difference = currentDate.Subtract(oldDate);
		
		TotalMinutes = Mathf.RoundToInt((float)difference.TotalSeconds);
		
	   
	   // TotalMinutes holds seconds here, and integer division drops partial periods: 250 seconds
	   // over 120 gives 2, so 9 energy becomes 11 and is clamped to 10.
	   int TotalEnergy = Mathf.Clamp(PlayerPrefs.GetInt("Energy") + Mathf.RoundToInt(TotalMinutes/Period), 0, 10); 
	   
	   PlayerPrefs.SetInt("Energy",TotalEnergy);

	   Debug.Log("TotalSeconds"+TotalMinutes);
	  
	   TotalSecondsText.text = "Dif"+TotalMinutes.ToString()+"Cur"+DateTime.Now.ToString();
		TotalSecondsText.fontSize = 32;
		
		test.text ="soikjfisg";
		test.fontSize = 32;

	   // Saving now marks the point from which the next launch measures elapsed time.
	   PlayerPrefs.SetString("sysString", System.DateTime.Now.ToBinary().ToString());


	}

	
	//Game Runtime
	void Update () {
		
		test.text = "soikjfisg";
		test.fontSize = 32;
		
		// Below 2 energy one countdown starts; TimerOn keeps Update from starting another each
		// frame.
		if(PlayerPrefs.GetInt("Energy")<2 && !TimerOn)
		{
			
			Timer = 120;
			InvokeRepeating("CountDown", 1, 1);
			TimerOn = true;
		}
		
		if(Timer<=0 && TimerOn)
		{
			Timer = 120;
			CancelInvoke("CountDown");
			CountDownTimer = string.Empty;
			PlayerPrefs.SetInt("Energy", PlayerPrefs.GetInt("Energy")+1);
			TimerOn = false;
		}
	}

	void CountDown()
	{
		Timer--;
		// A Timer of 65 gives 1 minute and 5 seconds, shown as "1:05".
		int minutes = Mathf.FloorToInt(Timer/60f);
		int seconds = Mathf.FloorToInt(Timer-minutes * 60);
		
		CountDownTimer = string.Format("{0:0}:{1:00}", minutes, seconds);
		
		if(PlayerPrefs.GetInt("Energy")>=2)
		{
			CancelInvoke("CountDown");
			CountDownTimer = string.Empty;
			TimerOn = false;
		}
	}

	

	void OnApplicationQuit()
	{
	}
	
	void OnApplicationPause()
	{
			if(PlayerPrefs.GetInt("Energy") < 10)
			{
				
			}
	}

	void GotoLevel(){
		Application.LoadLevel("Menu");
		
	}
}
