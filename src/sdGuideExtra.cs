/*
 * Sets sdTime.timeScale to 0 on Start and waits for a press and release. A rightward drag casts a
 * skill, hides the guide, restores time scale and runs the finish callbacks once.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 新手引导的滚轮引导
/// </summary>
class sdGuideExtra : MonoBehaviour
{
    public GameObject arrow;
    public GameObject parentPanel;

    private Vector3 lastPos = Vector3.zero;

    public List<EventDelegate> onFinish = new List<EventDelegate> ();

    void Start()
    {
        sdTime.timeScale = 0f;
    }


    void OnPress(bool flag)
    {
        if (flag)
        {
            lastPos = Input.mousePosition;
        }
        else
        {
            // Only a release more than 50 pixels right of the press counts: a press at x=100 and a
            // release at x=160 passes, but a release at x=140 does not.
            if ((Input.mousePosition.x - lastPos.x) > 50f)
            {
                Singleton<sdGlobalDatabase>.Instance.mainChar.CastSkill(1002);
                Singleton<sdUICharacter>.Instance.HideGuidRoll();
                sdTime.timeScale = 1f;
                EventDelegate.Execute(onFinish);
                onFinish.Clear();
            }
        }
    }
}
