/*
 * Runs a bonus round. Start pauses the game, shows one of four level-up messages with a continue
 * button, and picks one animal prefab and a spawn point at random. Update refreshes the kill count
 * and timer labels each frame. Clicking continue resumes time, hides the popup and sets the
 * CanStartBonusLevel preference to 1. The next frame with that flag spawns the first animal and
 * starts repeated spawning through InstantaiteAnimal, and TempBool keeps that to once. Each
 * spawned animal walks by its NavMeshAgent toward FinalPosToMove.
 */
using UnityEngine;
using System;

public class BonusLevelManager : MonoBehaviour {

	public GameObject FinalPosToMove;
	public GameObject[] AnimalInstPos;
	public int WhichAnimalToInst;
	public int WhichPosToInst;
	public GameObject[] Animals;
	public GUITexture InstructionPopup;
	public GUITexture ContinueBtn;
	public GUIText IntstructionText;
	public int RandomNumber;
	public bool TempBool;
	public GUIText MisssionObj,NoOfanimals,TimeText;
	public GUITexture TimeTex;
	public int temp;
    private float buildTexPageWidth = 1280;
    private float buildTexPageHeight = 800;
    void Start () 
	{
		MisssionObj.text="MISSION OBJECTIVE";
		MisssionObj.fontSize=Screen.width/40;

		NoOfanimals.text="No of animals killed:"+PlayerPrefs.GetInt("NoOfAnimalsKilledInBonusLevel");
		NoOfanimals.fontSize=Screen.width/50;

		// Cleared first because preferences persist, so the spawn check in Update waits for this
		// round's continue click.
		PlayerPrefs.SetInt("CanStartBonusLevel",0);
		Time.timeScale=0;
		TempBool=true;
		GuiTextureSizer(TimeTex, 216,68);
		// Integer Range excludes the upper bound, so the value is 0 to 3 and exactly one message
		// below is chosen.
		RandomNumber=UnityEngine.Random.Range(0,4);

		GuiTextureSizer(InstructionPopup, 1268,380);
		GuiTextureSizer(ContinueBtn, 280,84);
		if (RandomNumber==0) 
		{
			IntstructionText.text="Congratulations! Level up!\nIt’s time to earn some extra cash. Hit wild animals as many \nas you can!";
			IntstructionText.transform.position=new Vector3(0.29f,0.65f,4f);
		}
		if (RandomNumber==1) 
		{
			IntstructionText.text="Congratulations! Level up!\nGet your gun ready, it’s time for extra rounds,kill’em all.";
			IntstructionText.transform.position=new Vector3(0.29f,0.63f,4f);
		}
		if (RandomNumber==2) 
		{
			IntstructionText.text="Congratulations! Level up!\nIt’s time for Bonus! Kill more, Earn more!";
			IntstructionText.transform.position=new Vector3(0.29f,0.63f,4f);
		}
		if (RandomNumber==3) 
		{
			IntstructionText.text="Congratulations! Level up!\nExtra Cash! Aim & Shoot to earn some extra cash.";
			IntstructionText.transform.position=new Vector3(0.29f,0.63f,4f);
		}

		IntstructionText.fontSize=Screen.width/40;

		Debug.Log (Animals.Length);
		// Picked once; later spawns reuse this prefab and only change the spawn point.
		WhichAnimalToInst=UnityEngine.Random.Range(0,Animals.Length);
		WhichPosToInst=UnityEngine.Random.Range(0,AnimalInstPos.Length);
		Debug.Log ("Random Animal"+WhichAnimalToInst);


	}


	void Update () 
	{


		NoOfanimals.text="No of animals killed : "+PlayerPrefs.GetInt("NoOfAnimalsKilledInBonusLevel");
		NoOfanimals.fontSize=Screen.width/50;

		TimeText.text="00:"+MakeBonusLevelComplete.tempint;
		TimeText.fontSize=Screen.width/50;


		Debug.Log ("timr"+Time.timeScale);

	
		// After the button is disabled below, isActiveAndEnabled is false and more clicks in its
		// area are ignored.
		if( ContinueBtn.GetScreenRect().Contains( Input.mousePosition)&&Input.GetMouseButtonDown(0)&&ContinueBtn.isActiveAndEnabled)
		{
			
			Time.timeScale=1;
			PlayerPrefs.SetInt("CanStartBonusLevel",1);
			
			InstructionPopup.enabled=false;
			ContinueBtn.enabled=false;
			IntstructionText.enabled=false;
			ContinueBtn.enabled=false;


		}	

		if (TempBool==true && PlayerPrefs.GetInt("CanStartBonusLevel")==1) 
		{
			GameObject Newcreature=null;
			Newcreature=Instantiate(Animals[WhichAnimalToInst],AnimalInstPos[WhichPosToInst].transform.position,AnimalInstPos[WhichPosToInst].transform.rotation)as GameObject;
			Newcreature.gameObject.GetComponent<NavMeshAgent>().SetDestination(FinalPosToMove.transform.position);

			Newcreature.gameObject.GetComponent<NavMeshAgent>().speed=10;
			// The first repeat spawn comes 1 second after this animal, then one every 6 seconds.
			InvokeRepeating("InstantaiteAnimal",1,6);
			TempBool=false;
		}
	}

	void InstantaiteAnimal()
	{
		WhichPosToInst=UnityEngine.Random.Range(0,AnimalInstPos.Length);
		GameObject Newcreature=null;
		Newcreature=Instantiate(Animals[WhichAnimalToInst],AnimalInstPos[WhichPosToInst].transform.position,AnimalInstPos[WhichPosToInst].transform.rotation)as GameObject;
		Newcreature.gameObject.GetComponent<NavMeshAgent>().SetDestination(FinalPosToMove.transform.position);

		Newcreature.gameObject.GetComponent<NavMeshAgent>().speed=10;
	}
	 void GuiTextureSizer (GUITexture guitextureName, float textureWidth, float textureHeight)
    {
        // Converts a size from a 1280x800 design: 216x68 on a 1920x1080 screen becomes 324x91.8
        // pixels.
        guitextureName.pixelInset = new Rect(0f, 0f, Screen.width * (textureWidth / buildTexPageWidth), Screen.height * (textureHeight / buildTexPageHeight));
    }
}
