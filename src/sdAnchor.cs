/*
 * Once at Start, rescales the vertical relative offset of a sibling UIAnchor by how the screen's
 * aspect ratio differs from the standard 1280x720.
 */
using UnityEngine;

public class sdAnchor : MonoBehaviour
{
    public float standard_width = 1280;
    public float standard_height = 720;

    // Use this for initialization
    void Start ()
    {
        float defaultRatio = standard_width / standard_height;
        float realRatio = (float)Screen.width / (float)Screen.height;
        // Worked example: on 1024x768, defaultRatio is about 1.778 and realRatio about 1.333, so
        // ratio is about 1.333 and an offset.y of 0.3 becomes 0.225.
        float ratio = defaultRatio / realRatio;

        UIAnchor comp = gameObject.GetComponent<UIAnchor>();
        if (comp != null)
        {
            comp.relativeOffset.y = comp.relativeOffset.y / ratio;
        }
    }
}
