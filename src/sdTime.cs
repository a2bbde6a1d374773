/*
 * Scales game time by a user factor on top of BundleGlobal's base scale; setting timeScale stores
 * the factor and applies their product to Unity's Time.timeScale.
 */
using UnityEngine;

public class sdTime 
{
    public static float UserScale = 1.0f;

    public static float timeScale
    {
        get 
        {
            return UserScale * Singleton<BundleGlobal>.Instance.OrginTimeScale;            
        }
        set 
        {
            UserScale = value;                           
            Time.timeScale =Singleton<BundleGlobal>.Instance.OrginTimeScale * UserScale;           
            Debug.Log("TS=" + Time.timeScale);
        }
    }
}
