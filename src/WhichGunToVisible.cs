/*
 * At start, shows one gun model chosen by the stored "SelectedGunNumeberIs" value. Values 1 to 8
 * hide every other gun and the intro gun and show Guns[value − 1]. Any other value leaves only the
 * intro gun showing.
 */
using UnityEngine;

public class WhichGunToVisible : MonoBehaviour
{
	public GameObject Introgun;

	public GameObject[] Guns;

	private void Start()
	{
		Introgun.gameObject.SetActive(value: true);
		MakeGunsfalse();
		// Turning the flag from 1 to 2 makes this branch run only once. The intro gun is already
		// active, so the extra SetActive call changes nothing.
		if (PlayerPrefs.GetInt("IntroLevelIsDone") == 1)
		{
			Debug.Log("Intro Level is Not Done");
			Introgun.gameObject.SetActive(value: true);
			PlayerPrefs.SetInt("IntroLevelIsDone", 2);
		}
		// Value n shows Guns[n − 1], so Guns needs at least as many entries as the highest stored
		// value.
		if (PlayerPrefs.GetInt("SelectedGunNumeberIs") == 1)
		{
			MakeGunsfalse();
			Guns[0].gameObject.SetActive(value: true);
			Introgun.gameObject.SetActive(value: false);
		}
		if (PlayerPrefs.GetInt("SelectedGunNumeberIs") == 2)
		{
			MakeGunsfalse();
			Guns[1].gameObject.SetActive(value: true);
			Introgun.gameObject.SetActive(value: false);
		}
		if (PlayerPrefs.GetInt("SelectedGunNumeberIs") == 3)
		{
			MakeGunsfalse();
			Guns[2].gameObject.SetActive(value: true);
			Introgun.gameObject.SetActive(value: false);
		}
		if (PlayerPrefs.GetInt("SelectedGunNumeberIs") == 4)
		{
			MakeGunsfalse();
			Guns[3].gameObject.SetActive(value: true);
			Introgun.gameObject.SetActive(value: false);
		}
		if (PlayerPrefs.GetInt("SelectedGunNumeberIs") == 5)
		{
			MakeGunsfalse();
			Guns[4].gameObject.SetActive(value: true);
			Introgun.gameObject.SetActive(value: false);
		}
		if (PlayerPrefs.GetInt("SelectedGunNumeberIs") == 6)
		{
			MakeGunsfalse();
			Guns[5].gameObject.SetActive(value: true);
			Introgun.gameObject.SetActive(value: false);
		}
		if (PlayerPrefs.GetInt("SelectedGunNumeberIs") == 7)
		{
			MakeGunsfalse();
			Guns[6].gameObject.SetActive(value: true);
			Introgun.gameObject.SetActive(value: false);
		}
		if (PlayerPrefs.GetInt("SelectedGunNumeberIs") == 8)
		{
			MakeGunsfalse();
			Guns[7].gameObject.SetActive(value: true);
			Introgun.gameObject.SetActive(value: false);
		}
	}

	/// <summary>
	/// Hides every entry in Guns; a null entry would throw.
	/// </summary>
	private void MakeGunsfalse()
	{
		for (int i = 0; i < Guns.Length; i++)
		{
			Guns[i].gameObject.SetActive(value: false);
		}
	}
}
