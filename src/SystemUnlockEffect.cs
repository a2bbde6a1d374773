/*
 * Records the object's world x position at Start and, through InitEffect, keeps a system string
 * and an effect object; Update does nothing.
 */
using UnityEngine;

public class SystemUnlockEffect : MonoBehaviour
{
    private bool bHaveShown = false;
    private float iStartPos;
    private string mSys;
    private GameObject mEffect;

    void Start()
    {
        iStartPos = gameObject.transform.position.x;
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void InitEffect(string strSys, GameObject effect)
    {
        mSys = strSys;
        mEffect = effect;
    }
}
