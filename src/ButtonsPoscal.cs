/*
 * Every frame, stretches the sprite horizontally to span the main orthographic camera's visible
 * width, keeping its y scale.
 */
using UnityEngine;

public class ButtonsPoscal : MonoBehaviour {




	void Update () {

		Resize ();
	}
	void Resize()
	{
		var sr = GetComponent<SpriteRenderer> ();
		if (sr == null) 
		{
			return; 
		}

		transform.localScale = new Vector3 (1, transform.localScale.y, 1);

		float width = sr.sprite.bounds.size.x;
		float height = sr.sprite.bounds.size.y;

		float worldScreenHeight = Camera.main.orthographicSize * 2f;
		float worldScreenWidth = worldScreenHeight / Screen.height * Screen.width;

		Vector3 tempScale = transform.localScale;
		// Orthographic size 5 on 1280x800 gives 16 world units, so a 2-unit sprite gets an x scale
		// of 8.
		tempScale.x = worldScreenWidth / width; 
		transform.localScale = tempScale;
	}
}
