/*
 * Counts TimeToCallTheFreeGift down once per second and then sets the CallFreeGift PlayerPrefs
 * flag to 1. Start clears the flag and sets TempBool, so Update starts the one-second countdown
 * only once. When the value reaches zero or below, Update cancels the countdown and raises the
 * flag. Awake keeps a single instance alive across scene loads.
 */
using UnityEngine;
using System;

public class FreeGiftScript : MonoBehaviour {

	public static FreeGiftScript Instance;//static object
	
	//Timer
	public bool TimerOn;
	private DateTime currentDate;
	private DateTime oldDate;
	
	int TotalSeconds;
	private int Timer = 60;
	public static string CountDownTimer;

	public int TimeToCallTheFreeGift;

	public GameObject FreeGiftObj;
	public  GameObject Test;
	public GameObject BG2;
	public GameObject BG3;

	//Animation objs
	public GameObject Freegiftbg1;
	public GameObject Freegift2;
	public GameObject ClaimBtn;
	public GameObject CloseBtn;
	
	public GameObject Header;
	public GameObject Footer;
	//Rotation Moter Objects
	public GameObject ButtonsObj;

	//For count down Timer
	public bool TempBool;

	void Awake () {//When PPrefab is loaded in the scene this function is called
		// A second copy, such as one from reloading the scene, is destroyed at once, so only the
		// first copy keeps counting.
		if(Instance){
			
			DestroyImmediate(transform.gameObject);
		}else{
			
			DontDestroyOnLoad(transform.gameObject);
			Instance = this;
		}
	}
	
	
	void Start () {
		TempBool = true;
		
	//For Test purpose
		PlayerPrefs.SetInt("CallFreeGift" , 0);
		
		
	}
	void CountDown()
	{	
		TimeToCallTheFreeGift--;
	}
	
	
	void Update () {
		
		
		if(PlayerPrefs.GetInt("CallFreeGift") == 0 && TempBool)
		{
			InvokeRepeating("CountDown", 1f, 1f);
			TempBool = false;
		}
		
		// A starting value of 0 or less raises the flag on the first frame.
		if (TimeToCallTheFreeGift <= 0)
		{
			CancelInvoke("CountDown");
			PlayerPrefs.SetInt("CallFreeGift" , 1);
		}
		
	
		
		if(Input.GetMouseButtonUp(0))
		{
			
		}
		
		
	}
}
