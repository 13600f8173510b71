/*
 * Scales a claim button's GUITexture to the current screen and logs when a test texture is
 * clicked. Sizes are given in pixels of a 1280x800 layout and scaled per axis.
 */
using UnityEngine;

public class ClaimBtnAction : MonoBehaviour
{

    public GUITexture ClaimBtn;
    public GUITexture Test;

    /// <summary>
    /// The reference resolution that texture pixel sizes are measured against.
    /// </summary>
    float buildTexPageWidth = 1280.0f;
    float buildTexPageHeight = 800.0f;

    // Use this for initialization
    void Start()
    {


        GuiTextureSizer(ClaimBtn, 194.0f, 68.0f);

    }

    // Update is called once per frame
    void Update()
    {
        // The mouse must be inside Test's screen rectangle before a click counts.
        if (Test.GetScreenRect().Contains(Input.mousePosition))
        {
            if (Input.GetMouseButtonDown(0))
            {
                if (Test.isActiveAndEnabled)
                {
                    Debug.Log("Testing");

                }

            }
        }

        if (Input.GetMouseButtonDown(0))
        {
            if (Input.mousePosition.y < Screen.height / 3f)
            {

            }
        }

    }


    void GuiTextureSizer(GUITexture guitextureName, float textureWidth, float textureHeight)
    {
        // On a 1920x1200 screen, a 194x68 texture becomes 1920*194/1280 = 291 wide and 1200*68/800
        // = 102 high, with the inset origin at 0,0.
        guitextureName.pixelInset = new Rect(0f, 0f, Screen.width * (textureWidth / buildTexPageWidth), Screen.height * (textureHeight / buildTexPageHeight));
    }

}
