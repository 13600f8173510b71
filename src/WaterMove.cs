/*
 * Scrolls this renderer's main texture sideways. Offset climbs toward 0 at 0.02 per second and
 * wraps to −1 when it gets there, so one cycle takes 50 s.
 */
using UnityEngine;

public class WaterMove : MonoBehaviour
{
	public Vector2 uvAnimationRate = new Vector2(0f, 0f);

	public string textureName = "_MainTex";

	private Vector2 uvOffset = Vector2.zero;

	public int materialIndex;

	private Color colr;

	public float Offset;

	private void Update()
	{
		Offset += 0.02f * Time.deltaTime;
		if (Offset >= 0f)
		{
			Offset = -1f;
		}
		GetComponent<Renderer>().material.mainTextureOffset = new Vector2(0f - Offset, 0f);
	}
}
