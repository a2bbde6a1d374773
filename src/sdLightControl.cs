/*
 * While enabled, applies this component's color and intensity to the level's major light. It saves
 * the previous values on enable and restores them on disable.
 */
using UnityEngine;

public class sdLightControl : MonoBehaviour
{

    public float mLightIndensity = 1;
    public Color mLightColor = new Color(1, 1, 1, 1);

    float mLightIndensityS;
    Color mLightColorS;



    // Use this for initialization
    void Start ()
    {

	    
	}
	
	// Update is called once per frame
	void Update ()
    {

    }

    void OnEnable()
    {
        // With no level instance nothing is saved or changed.
        if (sdGameLevel.instance == null)
            return;

        mLightColorS = sdGameLevel.instance.MajorLight;
        mLightIndensityS = sdGameLevel.instance.MajorLightIntensity;

        if(mLightColorS != mLightColor || mLightIndensityS != mLightIndensity )
        {
            sdGameLevel.instance.MajorLight = mLightColor;
            sdGameLevel.instance.MajorLightIntensity = mLightIndensity;
        }

    }

    void OnDisable()
    {
        if (sdGameLevel.instance == null)
            return;

        // Restores the saved values only when the level's current ones differ from them.
        if (mLightColorS != sdGameLevel.instance.MajorLight || mLightIndensityS != sdGameLevel.instance.MajorLightIntensity)
        {
            sdGameLevel.instance.MajorLight = mLightColorS;
            sdGameLevel.instance.MajorLightIntensity = mLightIndensityS;
        }

    }
}
