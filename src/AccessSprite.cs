using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Mirrors the sprite of SpriteObj's SpriteRenderer into this object's UI Image, so sprite swaps
/// made by an animator show up in the UI.
/// </summary>
public class AccessSprite : MonoBehaviour
{
	public GameObject SpriteObj;
	// Use this for initialization
	void Start () {
		gameObject.GetComponent <Image>().sprite = SpriteObj.gameObject.GetComponent <SpriteRenderer>().sprite;
	}
	
	// Update is called once per frame
	void Update () {
		// Copied again every frame so later sprite changes on SpriteObj are picked up.
		gameObject.GetComponent <Image>().sprite = SpriteObj.gameObject.GetComponent <SpriteRenderer>().sprite;
	}
}
