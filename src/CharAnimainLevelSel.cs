/*
 * Steps an animator's PresentAnim parameter from 0 to 1 after two seconds and to 2 four seconds
 * later, skipping a step while the animator is disabled.
 */
using UnityEngine;

public class CharAnimainLevelSel : MonoBehaviour {

	public Animator AnimalAnimator;

	void Start () 
	{
		AnimalAnimator.SetInteger("PresentAnim",0);
		Invoke ("MakeSeconAnim",2f);
	}
	
	void Update () {
	
	}


	void MakeSeconAnim()
	{
		if (AnimalAnimator.isActiveAndEnabled) 
		{
			AnimalAnimator.SetInteger("PresentAnim",1);
		}
		Invoke ("MakeThirdAnim",4f);
	}

	void MakeThirdAnim()
	{
		if (AnimalAnimator.isActiveAndEnabled) 
		{
			AnimalAnimator.SetInteger("PresentAnim",2);
		}


	}
}
