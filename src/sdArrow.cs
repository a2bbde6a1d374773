/*
 * Animates an arrow hint in steps about every 0.1 seconds of unscaled time, so it keeps moving
 * while the time scale is zero. It either slides along x between two marker objects or rocks its
 * rotation back and forth, until StopMove halts it.
 */
using UnityEngine;

public class sdArrow : MonoBehaviour {
    public bool isSlider = false;
    float time = 0;
    bool isAdd = true;
    bool isMove = true;
    //滂光箭头时，起始和结束位置
    public GameObject beginObj;

    public GameObject endObj;

    /// <summary>
    /// Nothing in this class sets isMove back to true, so the stop is final.
    /// </summary>
    public void StopMove()
    {
        isMove = false;
    }
    void Update()
    {
        if (!isMove)
            return;
       time += Time.unscaledDeltaTime;
       // The timer resets to 0 rather than subtracting 0.1, so any overshoot is dropped and steps
       // come slightly less often than ten per second.
       if (time > 0.1f)
        {
            time = 0;
            if(isSlider)
            {
                Vector3 vPos = transform.localPosition;
                vPos.x += 20;
                transform.localPosition = vPos;

                // The arrow moves 20 units per step. Once x reaches endObj's x plus 10, it jumps
                // back to beginObj's x, keeping y and z. Both objects must be assigned in slider
                // mode.
                if (vPos.x >= endObj.transform.localPosition.x + 10)
                {
                    Vector3 beginPos = beginObj.transform.localPosition;
                    vPos.x = beginPos.x;
                    transform.localPosition = vPos;
                }
            }
            else
            {
                
                Quaternion rotation = transform.localRotation;
                if (isAdd)
                {
                    rotation.z += 0.027777778f;
                }
                else
                {
                    rotation.z -= 0.027777778f;
                }

                // z climbs from 0 until it reaches the upper bound, then falls back to 0 and turns
                // again. isAdd flips only after the step that crosses a bound.
                if (rotation.z >= 0.08333334f)
                {
                    isAdd = false;
                }
                else if (rotation.z <= 0)
                {
                    isAdd = true;
                }

                transform.rotation = rotation;
            }
        }
    }
}
