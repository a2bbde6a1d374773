/*
 * Sends a click on this button to the shared CreateChar instance, which steps hair style or hair
 * colour one way or the other depending on the button's configured type.
 */
using UnityEngine;

public class CreateCharButton : MonoBehaviour
{
    public enum ButtonType
    {
        None,
        LeftStyleArray,
        RightStyleArray,
        LeftColorArray,
        RightColorArray
    }

    /// <summary>
    /// With None, OnClick matches no branch and does nothing.
    /// </summary>
    public CreateCharButton.ButtonType myType;

    /// <summary>
    /// Left types pass false and Right types pass true to the matching CreateChar method.
    /// </summary>
    private void OnClick()
    {
        if (myType == CreateCharButton.ButtonType.LeftColorArray)
        {
            CreateChar.Instance.CliclHairColorNext(false);
        }
        else if (myType == CreateCharButton.ButtonType.RightColorArray)
        {
            CreateChar.Instance.CliclHairColorNext(true);
        }
        else if (myType == CreateCharButton.ButtonType.LeftStyleArray)
        {
            CreateChar.Instance.CliclHairStyleNext(false);
        }
        else if (myType == CreateCharButton.ButtonType.RightStyleArray)
        {
            CreateChar.Instance.CliclHairStyleNext(true);
        }
    }

    private void Update()
    {
    }
}
