/*
 * Loops a blink on whichever UISprite and UILabel sit on this object. Alpha holds at 1 from 0 to
 * 0.8 s, fades linearly to 0 by 1.4 s, rises back to 1 by 2.0 s, then the timer resets and
 * repeats.
 */
using UnityEngine;

public class sdUIPetAlphaAnm : MonoBehaviour
{
    public float fTime;

    private void Awake()
    {
    }

    // Use this for initialization
    private void Start()
    {
    }

    // Update is called once per frame
    private void Update()
    {
        if (this.gameObject.activeSelf == false)
        {
            return;
        }

        // Uses scaled time, so a zero timeScale freezes the cycle. Because fTime is public, its
        // starting value sets the phase.
        this.fTime += Time.deltaTime;

        UISprite sp = this.gameObject.GetComponent<UISprite>();
        UILabel lb = this.gameObject.GetComponent<UILabel>();

        if (this.fTime >= 0 && this.fTime <= 0.8f)
        {
            if (sp != null)
            {
                sp.alpha = 1;
            }
            if (lb != null)
            {
                lb.alpha = 1;
            }
        }
        else if (this.fTime > 0.8f && this.fTime <= 1.4f)
        {
            // For example, at fTime 1.1 the fade gives 1 - 0.3/0.6 = 0.5 alpha.
            float fHalfTime = this.fTime - 0.8f;
            float falpha = fHalfTime / 0.6f; 
            falpha = 1 - falpha;
            if (falpha < 0)
            {
                falpha = 0;
            }
            if (sp != null)
            {
                sp.alpha = falpha;
            }
            if (lb != null)
            {
                lb.alpha = falpha;
            }
        }
        else if (this.fTime > 1.4f && this.fTime <= 2.0f)
        {
            float fHalfTime = this.fTime - 1.4f;
            float falpha = fHalfTime / 0.6f;
            if (falpha > 1.0f)
            {
                falpha = 1.0f;
            }
            if (sp != null)
            {
                sp.alpha = falpha;
            }
            if (lb != null)
            {
                lb.alpha = falpha;
            }
        }
        else
        {
            // Past 2.0 s, or with a negative start, the timer resets to 0 and alpha is left as it
            // is for that frame.
            this.fTime = 0;
        }
    }

    private void OnClick()
    {
    }
}
