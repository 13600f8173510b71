/*
 * Scrolls the renderer's main texture sideways in an endless loop.
 */
using UnityEngine;
public class BgMove : MonoBehaviour {
	public Vector2 uvAnimationRate = new Vector2( 0.0f, 0.0f );
	public string textureName = "_MainTex";
	public int materialIndex;
	private Vector2 uvOffset = Vector2.zero;
	Color colr;
	public float Offset;
	
	void Update() {
		// Offset climbs from -1 to 0 at 0.6 per second, which is about 1.67 s per loop.
		Offset = Offset+ 0.6f  * Time.deltaTime;
				if (Offset >=0 ) {
				Offset=-1f;		
				}
		GetComponent<Renderer>().material.mainTextureOffset = new Vector2 (-Offset,  0);


	}
}
