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
		// Sizes from a 1280x800 layout, e.g. 366x96 there becomes 549x129.6 on 1920x1080.
		SliderBG.pixelInset=new Rect(0,0,Screen.width*366/1280,Screen.height*96/800);
		SliderThumb.pixelInset=new Rect(0,0,Screen.width*126/1280,Screen.height*34/800);
		BounderyRect = SliderBG.GetScreenRect();
		minY = SliderBG.GetScreenRect().xMin/Screen.height;
		// The subtracted term is zero, so maxY is the background's right edge divided by screen
		// height.
		maxY = (SliderBG.GetScreenRect().xMax/Screen.height) - ((SliderThumb.GetScreenRect().xMax - SliderThumb.GetScreenRect().xMax)/Screen.height);

		outputValue = minLimit; 

	

	
	}
	
	void Update () {
	if(Input.GetMouseButton(0))
		{
			
			// Dragging starts only when the press lands on the thumb; after that it follows the
			// pointer until release.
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
		// The clamped value goes into X and the old X into Y, so the thumb's axes swap each call.
		SliderThumb.transform.position = new Vector3(Mathf.Clamp(TouchPos.y, minY, maxY),SliderThumb.transform.position.x,4);
		
		// Maps the thumb between minY and maxY onto minLimit to maxLimit; equal minY and maxY
		// divides by zero.
		outputValue = minLimit + ((SliderThumb.transform.position.y - minY)/ (maxY - minY)) * (maxLimit - minLimit);
		// Shows 60 minus the rounded value, so the number counts down as the value rises.
		output.text = "OutPut : "+ (60-Mathf.RoundToInt(outputValue)).ToString();
	}

}
