/*
 * Steers an aim object (mainAim) by dragging a touch and, while FpsCamera is enabled, turns the
 * main camera toward it. Each Update limits left and right motion by this object's yaw measured
 * from its starting rotation. It then sets the drag sensitivity from Gun.TempboolMove and the zoom
 * slider, applies the drag through directionController, and adds a small random drift. Start needs
 * a scene object named "SliderObj" that carries a ColorScript.
 */
using UnityEngine;

public class TouchController : MonoBehaviour
{
	public bool scroller;

	public GameObject mainAim;

	private Vector3 finalpos;

	public Transform LookAts;

	public float valSign;

	private Vector3 pos;

	public bool CanMove;

	public bool Moving;

	public float RandomxValue;

	public float RandomYValue;

	private Vector2 init = new Vector2(0f, 0f);

	private Vector2 diff = new Vector2(0f, 0f);

	public Vector3 IniialValue = new Vector3(0f, 0f, 0f);

	public Vector3 DiffValue = new Vector3(0f, 0f, 0f);

	public float SmoothValToMov = 0.1f;

	public bool clicking;

	public int ActiveTouch;

	public Camera FpsCamera;

	public Vector3 NewPos;

	public float TouchSensitivityX;

	public float TouchSensitivityY;

	public float ZoomValue;

	public int Min;

	public int Max;

	public bool ZoomSlidebgClicking;

	public int Id1;

	public int Id2;

	public int fingerId;

	public int[] touchids;

	public GUIText Temptext;

	public Vector3 TempPos;

	public Vector2 firstPressPos;

	public Vector2 secondPressPos;

	public Vector2 currentSwipe;

	public float MaxRight;

	public float MaxLeft;

	public bool CanMoveLeft;

	public bool CanMoveRight;

	public bool TempCanMoveRight;

	public float MaxRightValue;

	public float MaxLeftValue;

	public float MaxRightExtravalue;

	public float MaxLeftExtravalue;

	public float LeftMostValue;

	private float initialRot;

	private ColorScript OutpuutValue;

	private GameObject nextBtn;

	public float MaxY;

	private float buildTexPageWidth = 1280f;

	private float buildTexPageHeight = 800f;

	public bool tempBool = true;

	private bool left = true;

	private bool right = true;

	private void Start()
	{
		// Yaw bound above which leftward dragging is allowed again; the bound is larger in the
		// SafariMode scene.
		if (Application.loadedLevelName == "SafariMode")
		{
			LeftMostValue = 320f;
		}
		else
		{
			LeftMostValue = 270f;
		}
		initialRot = base.transform.localRotation.eulerAngles.y;
		CanMoveLeft = true;
		CanMoveRight = true;
		TempCanMoveRight = true;
		TouchSensitivityX = 5f;
		TouchSensitivityY = 2f;
		clicking = false;
		Moving = false;
		Input.multiTouchEnabled = true;
		finalpos = mainAim.transform.position;
		CanMove = false;
		NewPos = mainAim.transform.position;
		OutpuutValue = GameObject.Find("SliderObj").GetComponent<ColorScript>();
	}

	/// <summary>
	/// Subtracts 360 once at most. Update adds 360 before calling, so its input lies between 0 and
	/// 720. Example: yaw 10 with initialRot 350 gives 10 − 350 + 360 = 20.
	/// </summary>
	private float Clamp(float value)
	{
		if (value > 360f)
		{
			float num = value - 360f;
			return num;
		}
		return value;
	}

	private void Update()
	{
		// Right movement is blocked only while yaw is between initialRot+90 and initialRot+180; yaw
		// is measured from initialRot, wrapped into 0 to 360, so the bounds never wrap.
		float yaw = Clamp(base.transform.localRotation.eulerAngles.y - initialRot + 360f);
		// At exactly 90 or 180 neither test passes, so the flag keeps its value from the previous
		// frame.
		if (yaw < 90f || yaw > 180f)
		{
			right = true;
		}
		if (yaw > 90f && yaw < 180f)
		{
			right = false;
		}
		// Example with LeftMostValue 270: yaw 200 blocks left; yaw 300 or 100 allows it.
		if (yaw > LeftMostValue || yaw < 180f)
		{
			left = true;
		}
		if (yaw < LeftMostValue && yaw > 180f)
		{
			left = false;
		}
		TempPos = mainAim.transform.position;
		if (Gun.TempboolMove)
		{
			SmoothValToMov = 0.01f;
			TouchSensitivityY = 0.2f;
			// Zoom-dependent sensitivity; the 0.2 set just above is always replaced. Example:
			// slider output 20 gives ZoomValue 40, so X = 4 × 1 + 0.4 = 4.4 and Y = 40 × 0.05 +
			// 0.2 = 2.2.
			ZoomValue = 60f - OutpuutValue.outputValue;
			TouchSensitivityX = (float)Mathf.RoundToInt(ZoomValue) * 0.1f + 0.4f;
			TouchSensitivityY = (float)Mathf.RoundToInt(ZoomValue) * 0.05f + 0.2f;
		}
		if (!Gun.TempboolMove)
		{
			SmoothValToMov = 0.1f;
			TouchSensitivityX = 8f;
			TouchSensitivityY = 3f;
		}
		directionController();
		if (Gun.TempboolMove)
		{
			CanMove = true;
		}
		if (!Gun.TempboolMove)
		{
			CanMove = false;
		}
		// tempBool lets InvokeRepeating start only once. Nothing here stops it, so Moving and the
		// 2 s drift updates stay on after that.
		if (CanMove && tempBool)
		{
			InvokeRepeating("MoveTheObj", 0.1f, 2f);
			tempBool = false;
		}
		if (Moving)
		{
			// Each frame moves toward the drifted point by 0.35 × deltaTime of the gap, about 0.6%
			// at 60 fps, which gives a slow wobble.
			mainAim.transform.localPosition = Vector3.Lerp(mainAim.transform.localPosition, new Vector3(mainAim.transform.localPosition.x + RandomxValue, mainAim.transform.localPosition.y + RandomYValue, mainAim.transform.localPosition.z), 0.35f * Time.deltaTime);
		}
	}

	private void MoveTheObj()
	{
		Moving = true;
		RandomxValue = Random.Range(-0.04f, 0.04f);
		RandomYValue = Random.Range(-0.04f, 0.04f);
	}

	private void directionController()
	{
		// Uses the raw local yaw, not the yaw measured from initialRot.
		if (base.transform.localRotation.eulerAngles.y < 60f)
		{
			TempCanMoveRight = true;
		}
		if (base.transform.localRotation.eulerAngles.y >= 60f)
		{
			TempCanMoveRight = false;
		}
		if (Input.touchCount > 0)
		{
			for (int i = 0; i < Input.touchCount; i++)
			{
				// Every pass reads touch 0, so only the first finger steers.
				Touch touch = Input.GetTouch(0);
				if (touch.phase == TouchPhase.Began)
				{
					scroller = true;
					init = ConvertToViewportVector2(touch.position);
					clicking = true;
					mainAim.transform.position = TempPos;
				}
				if (touch.phase == TouchPhase.Moved)
				{
					clicking = true;
					if (scroller && !ZoomSlidebgClicking)
					{
						// init is reset to the current point every frame, so diff smooths the
						// movement of one frame, not the whole drag. Example: a 64 px move on a
						// 1280 px-wide screen is 0.05; with deltaTime 0.016 the lerp factor is
						// 0.08, so diff.x goes from 0 to 0.004.
						diff = Vector3.Lerp(diff, ConvertToViewportVector2(touch.position) - init, Time.deltaTime * 5f);
						init = ConvertToViewportVector2(touch.position);
						if (diff.x > 0f && right)
						{
							Debug.Log("RightMoving");
							// Vertical motion is applied only together with horizontal motion in
							// an allowed direction.
							mainAim.transform.Translate(base.transform.right * diff.x * TouchSensitivityX);
							mainAim.transform.Translate(base.transform.up * diff.y * TouchSensitivityY);
						}
						if (diff.x < 0f && left)
						{
							Debug.Log("LeftMoving");
							mainAim.transform.Translate(base.transform.right * diff.x * TouchSensitivityX);
							mainAim.transform.Translate(base.transform.up * diff.y * TouchSensitivityY);
						}
					}
				}
				if (touch.phase == TouchPhase.Ended)
				{
					scroller = false;
				}
			}
		}
		if (FpsCamera.enabled)
		{
			Camera.main.transform.LookAt(mainAim.transform);
		}
	}

	private Vector3 ConvertToViewport(Vector3 MousePos)
	{
		// Divides by the screen size, so on-screen points map to 0–1 on each axis.
		return new Vector3(MousePos.x / (float)Screen.width, MousePos.y / (float)Screen.height, 0f);
	}

	private Vector2 ConvertToViewportVector2(Vector2 MousePos)
	{
		return new Vector2(MousePos.x / (float)Screen.width, MousePos.y / (float)Screen.height);
	}

	private void GuiTextureSizer(GUITexture guitextureName, float textureWidth, float textureHeight)
	{
		guitextureName.pixelInset = new Rect(0f, 0f, (float)Screen.width * (textureWidth / buildTexPageWidth), (float)Screen.height * (textureHeight / buildTexPageHeight));
	}
}
