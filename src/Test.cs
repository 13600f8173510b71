/*
 * On each left mouse release, this casts a 2D ray from the main camera through the cursor. If the
 * ray hits an object named "PLAY", it logs the hit and plays a punch-scale animation on that
 * object.
 */
using UnityEngine;

public class Test : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
		if (Input.GetMouseButtonUp(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			Debug.DrawRay(ray.origin, ray.direction * 10f, Color.red);
			RaycastHit2D raycastHit2D = Physics2D.Raycast(ray.origin, ray.direction);
			if ((bool)raycastHit2D && raycastHit2D.collider.gameObject.name == "PLAY")
			{
				Debug.Log("Clicked The PlayBtn");
				iTween.PunchScale(raycastHit2D.collider.gameObject, iTween.Hash("x", 0.1, "y", 0.1, "time", 0.5));
			}
		}
	}
}
