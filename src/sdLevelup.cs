/*
 * Plays a level-up popup. ShowLevelup makes the panel fully visible at unit scale, restarts every
 * child's tweens from their start values and sets the clip offset to 600. Update then keeps the
 * offset tied to the sprite's alpha.
 */
using UnityEngine;

public class sdLevelup : MonoBehaviour {
    public UIPanel mAniPanel;
    public UISprite mAniSprite;

    public GameObject[] mAniObjs;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (gameObject.name == "lvuppanel")
        {
            // Once the offset is exactly 0 it stops tracking; example: alpha 0.5 gives offset y
            // 300.
            if (mAniPanel.clipOffset.y != .0f)
            {
                mAniPanel.clipOffset = new Vector2(0, 600f * mAniSprite.alpha);
            }
        }
    }

    public void ShowLevelup()
    {
        gameObject.SetActive(true);

        UIPanel exPanel = gameObject.GetComponent<UIPanel>();
        exPanel.alpha = 1.0f;
        gameObject.transform.localScale = Vector3.one;

        TweenAlpha exTweenAlpha = gameObject.GetComponent<TweenAlpha>();
        // Stops leftover fade and scale tweens on the popup so they don't undo the alpha and scale
        // just set.
        if(exTweenAlpha != null)
            exTweenAlpha.enabled = false;
        TweenScale exTweenScale = gameObject.GetComponent<TweenScale>();
        if(exTweenScale != null)
            exTweenScale.enabled = false;

        //清空Ani播放的动作
        for (int i = 0; i < mAniObjs.Length; i++)
        {
            TweenScale[] ts = mAniObjs[i].GetComponents<TweenScale>();
            if (ts != null)
            {
                for (int si = 0; si < ts.Length; ++si)
                {
                    // Only group 0 scale tweens snap localScale to their from value before
                    // restarting.
                    if (ts[si].tweenGroup == 0)
                        mAniObjs[i].transform.localScale = ts[si].from;

                    ts[si].ResetToBeginning();
                    ts[si].PlayForward();
                }
            }

            TweenAlpha ta = mAniObjs[i].GetComponent<TweenAlpha>();
            if (ta != null) 
            {
                // The sprite's alpha is set to the tween's from value before the tween restarts.
                mAniObjs[i].GetComponent<UISprite>().alpha = ta.from;

                ta.ResetToBeginning();
                ta.PlayForward();
            }
            TweenRotation tr = mAniObjs[i].GetComponent<TweenRotation>();
            if(tr != null)
            {
                tr.ResetToBeginning();
                tr.PlayForward();
            }
        }

        // A nonzero offset lets Update start tracking the sprite alpha again.
        mAniPanel.clipOffset = new Vector2(0, 600);
    }

    void OnClick()
    {
        // Hides the animation panel, passing the overlay path under bgpanel.
        if(gameObject.name == "bg_grey")
        {
            // 隐藏升级界面
            WndAni.HideWndAni(mAniPanel.gameObject, false, "bgpanel/bg_grey");
        }
    }
}
