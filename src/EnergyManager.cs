/*
 * Holds fields for an energy display, including labels, a background texture, timer and period
 * values and static instance references, and runs no code of its own.
 */
using UnityEngine;
using System;

public class EnergyManager : MonoBehaviour {

	public static EnergyManager Instance;//static object
	public static EnergyManager mee;
	
	private DateTime CurrentDate;
	private DateTime OldDate;
	public int TotalSeconds;
	
	public int Period;
		
	public string CountDownTimer;

	public GUIText TimeForNextEnergy;

		
	public GUIText presentEnergy;
	public GUIText GetMoreEnergy; 

	public int diffrencebetweenlogoutandinsec;

	public int EnergyLevel = 20;
	
	public int Timer;
	public bool TimerOn;
	
	public GUITexture EnergyBg;
	 
}
