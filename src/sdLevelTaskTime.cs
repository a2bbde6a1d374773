/*
 * Countdown task. A trigger hit with kParam[3] == 1 starts the timer, and a later hit with
 * kParam[3] == 0 succeeds if it arrives within limitTime seconds. Update advances the timer only
 * while the fight UI is active. It redraws the remaining time once per whole second and reports
 * failure when the limit is reached.
 */
using UnityEngine;

public class sdLevelTaskTime : sdBaseTrigger
{

    public int taskIndex = 0;
    bool start = false;
    float time = 0f;
    public int limitTime = 360;// 秒
    int lastShowTime = -1;
    public override void OnTriggerHitted(GameObject kObject, int[] kParam)
    {
        // Starting resets the elapsed time and forces the next Update to redraw the label.
        if (kParam[3] == 1)
        {
            start = true;
            time = 0f;
            lastShowTime = -1;
        }
        else if (kParam[3] == 0)
        {
            // No result is reported here once the limit has passed, because Update has already
            // reported the failure.
            if (time < limitTime)
            {
                WhenEnterTrigger(gameObject, kParam);
                //这里用的是tasklist中的序号，而不是taskMgr中的
                Singleton<sdLevelTaskMgr>.Instance.AddResult(taskIndex, true);
            }
            start = false;
            lastShowTime = -1;
        }
    }
    void Update()
    {
        if (!start)
            return;
        // The timer pauses while the fight UI is missing or hidden. Time.deltaTime is scaled, so a
        // timeScale of 0 also pauses it.
        if (Singleton<sdUICharacter>.Instance.GetFightUi() == null)
            return;
        if (!Singleton<sdUICharacter>.Instance.GetFightUi().activeSelf)
            return;
        time += Time.deltaTime;
        if (time >= limitTime)
        {
            start = false;
            time = 0;
            lastShowTime = -1;
            Singleton<sdLevelTaskMgr>.Instance.AddResult(taskIndex, false);
        }
        else
        {
            // Example: limitTime 360 and time 75.4 give nCurTime 285, which is 4 min 45 s, shown
            // as "04 : 45". The label is refreshed only when this whole-second value changes.
            int nCurTime = limitTime - (int)time;
            if (lastShowTime != nCurTime)
            {
                string strPre = string.Empty;
                lastShowTime = nCurTime;
                int nMinu = nCurTime / 60;
                int nSec = nCurTime % 60;
                if (nMinu == 0)
                    strPre += "00";
                else if (nMinu < 10)
                    strPre += "0" + nMinu;
                else
                    strPre += nMinu;
                strPre += " : ";
                if (nSec == 0)
                    strPre += "00";
                else if (nSec < 10)
                    strPre += "0" + nSec;
                else
                    strPre += nSec;
                Singleton<sdLevelTaskMgr>.Instance.RefreshInfoByIndex(taskIndex, strPre);
            }
        }
    }
    /// <summary>
    /// Disables the trigger when OnceLife is set, then forwards to each non-null receiver with its
    /// matching iEnterParams entry.
    /// </summary>
    protected override void WhenEnterTrigger(GameObject kObject, int[] kParam)
    {
        base.WhenEnterTrigger(kObject, kParam);
        if (OnceLife)
            live = false;
        if (enterReceivers != null)
        {
            for (int i = 0; i < enterReceivers.Length; i++)
            {
                if (enterReceivers[i] != null)
                {
                    enterReceivers[i].OnTriggerHitted(gameObject, iEnterParams[i].v);
                }
            }
        }
    }
}
