using UnityEngine;

/// <summary>
/// Draws one button sized from the screen; sizes are refreshed each frame so rotation or resize is
/// followed.
/// </summary>
public class UII : MonoBehaviour
{
    public float height;
    public float width;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        width = Screen.width;
        height = Screen.height;
    }
    void OnGUI()
    {
        // At 1920x1080 the rect is x=960, y=135, 640x108: a third of the width, right of centre.
        if(GUI.Button(new Rect(2 * width / 3 - width / 6, height / 8, width / 3, height / 10), "VCL"))
        {
            
        }
    }

}
