/*
 * Rewinds each listed NGUI tweener by setting its tweenFactor to 0 and enabling it again; tweeners
 * already at factor 0 are skipped.
 */
using UnityEngine;

public class sdRevertPrefab : MonoBehaviour
{
    public UITweener[] mTweener;


    // Use this for initialization
    void Start ()
    {

    }
	
	// Update is called once per frame
	void Update ()
    {

    }

    public void Revert()
    {
        if (mTweener == null)
            return;

        for (int i = 0; i < mTweener.Length; i++) 
        {
            UITweener tmp = mTweener[i]  ;
            if (tmp.tweenFactor == .0f)
                continue;

            //-----------------置0---------------------
            tmp.tweenFactor = .0f;


            //-----------------对于端点初值为0的Tweener，需要额外处理---------------------
            tmp.enabled = true;
            // Only group 11 tweeners are sampled at factor 0 right away; the others are just reset
            // and re-enabled.
            if (tmp.tweenGroup == 11)
            {
                tmp.SimpleSample(.0f);
            }
        }
    }
}
