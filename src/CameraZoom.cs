/*
 * Two-finger pinch zoom for an orthographic camera: it compares the fingers' distance this frame
 * with last frame and changes the size by the difference.
 */
using UnityEngine;
using UnityEngine.UI;

public class CameraZoom : MonoBehaviour {

	public float perspectiveZoomSpeed = 0.5f;
	public float orthoZoomSpeed = 0.5f;
	void Update () {
		if (Input.touchCount == 2)
		{
			
			Touch touchZero = Input.GetTouch(0);
			Touch touchOne = Input.GetTouch(1);
			
			
			
			Vector2 touchZeroPrevPos = touchZero.position - touchZero.deltaPosition;
			Vector2 touchOnePrevPos = touchOne.position - touchOne.deltaPosition;
			
			
			float prevTouchDeltaMag = (touchZeroPrevPos - touchOnePrevPos).magnitude;
			float touchDeltaMag = (touchZero.position - touchOne.position).magnitude;
			
			
			// Positive when the fingers close in: a pinch from 300 to 280 pixels gives 20, adding
			// 10 to the size, which is then held between 0.1 and 6.4.
			float deltaMagnitudeDiff = prevTouchDeltaMag - touchDeltaMag;
			
			
			
			if (GetComponent<Camera>().orthographic)
			{
				GetComponent<Camera>().orthographicSize += deltaMagnitudeDiff * orthoZoomSpeed;
				GetComponent<Camera>().orthographicSize = Mathf.Max(GetComponent<Camera>().orthographicSize, 0.1f);
				GetComponent<Camera>().orthographicSize = Mathf.Min(GetComponent<Camera>().orthographicSize,6.4f);
				
			}
			
		}
	
	}
}
