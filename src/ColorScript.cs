/*
 * A vertical GUITexture slider. Pressing on the thumb starts a drag that follows the pointer's
 * height until the button is released. Each move maps the thumb's height between minY and maxY
 * onto the range minLimit to maxLimit.
 */
using UnityEngine;

public class ColorScript : MonoBehaviour {

	
	public GUITexture SliderBG;
	public GUITexture SliderThumb;
	
	Rect BounderyRect = new Rect ();
	
	private Vector2 ThumbPos;
	private float  minY, maxY;
	private bool canMove ;
	
	
	public GUIText min, max;
	public GUIText output;
	public float minLimit,maxLimit,outputValue;
	private int touchid;
	
	public GUIText OutPutValueText;

	void Start () 
	{
		SliderBG.pixelInset=new Rect(0,0,Screen.width*366/1280,Screen.height*96/800);
		SliderThumb.pixelInset=new Rect(0,0,Screen.width*126/1280,Screen.height*34/800);
		BounderyRect = SliderBG.GetScreenRect();
		// Divided by the screen height to get viewport units, the space a GUITexture's transform
		// position uses.
		minY = SliderBG.GetScreenRect().yMin/Screen.height;
		// The thumb's height is taken off so its top stays inside the background.
		maxY = (SliderBG.GetScreenRect().yMax/Screen.height) - ((SliderThumb.GetScreenRect().yMax - SliderThumb.GetScreenRect().yMin)/Screen.height);

		outputValue = minLimit; 

	

	
	}
	
	void Update () {
	if(Input.GetMouseButton(0))
		{
			
			if(SliderThumb.GetScreenRect().Contains(Input.mousePosition))
			{   
				canMove = true;
				
				moveThumb(new Vector2(Input.mousePosition.x/Screen.width, Input.mousePosition.y/Screen.height));
			}
			
		}
		
		if(Input.GetMouseButtonUp(0))
		{
			canMove = false;
		}
		
		if(canMove) 
		{
			moveThumb(new Vector2(Input.mousePosition.x/Screen.width, Input.mousePosition.y/Screen.height));

		}
	}
	void moveThumb(Vector2 TouchPos)
	{
		// The thumb slides up and down; its x stays.
		SliderThumb.transform.position = new Vector3(SliderThumb.transform.position.x,Mathf.Clamp(TouchPos.y, minY, maxY),4);
		
		// With minY 0.1, maxY 0.3 and limits 0 and 60, a thumb at 0.2 gives 30, and the label
		// shows 60 minus the rounded value.
		outputValue = minLimit + ((SliderThumb.transform.position.y - minY)/ (maxY - minY)) * (maxLimit - minLimit);
		output.text = "OutPut : "+ (60-Mathf.RoundToInt(outputValue)).ToString();
	}

}
