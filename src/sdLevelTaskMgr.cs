/*
 * Singleton that keeps the level's task outcomes and score and paints them onto the
 * sdLevelTaskPanel labels. The panel calls Init to register itself and reset the state. Task
 * triggers then report through AddResult, or through the AddNoDie/AddNoDieResult pair for the
 * no-death task. RefreshInfoByIndex shows progress text without settling anything. Every success
 * adds one to the score even when no panel is registered, but labels change only while a panel
 * exists.
 */
using UnityEngine;
using System.Collections.Generic;

public class sdLevelTaskMgr : Singleton<sdLevelTaskMgr>
{
    sdLevelTaskPanel uiPanel = null;
    int score = 0;
    Dictionary<int, bool> taskResult = new Dictionary<int, bool>();
    /// <summary>
    /// Index of the registered no-death task, or -1 when none is pending. It is kept apart from
    /// taskResult, so it is not cleared by Init.
    /// </summary>
    int noDieIndex = -1;
    public static int TaskNum()
    {
        return 3;
    }
    public void Init(sdLevelTaskPanel panel)
    {
        score = 0;
        uiPanel = panel;
        taskResult.Clear();
        // Resets every task icon to the unfinished sprite "tg5". Successful results later switch
        // it to "tg6".
        for (int i = 0; i < TaskNum(); i++)
        {
            uiPanel.taskLbl[i].transform.GetChild(0).GetComponent<UISprite>().spriteName = "tg5";
        }
    }
    public void AddNoDie(int index)
    {
        noDieIndex = index;
    }
    /// <summary>
    /// Reports the no-death task once: the index is reset to -1 afterwards. The early returns for a
    /// missing panel skip that reset, so the slot stays registered.
    /// </summary>
    public void AddNoDieResult(bool flag)
    {
        if (noDieIndex != -1)
        {
            if (flag)
            {
                score++;
                if (uiPanel == null)
                    return;
                uiPanel.taskLbl[noDieIndex].text = "[" + sdConfDataMgr.Instance().GetColorHex(Color.green) + "]" +
                    sdConfDataMgr.Instance().GetScoreResult(Singleton<sdUICharacter>.Instance.iCurrentLevelID, noDieIndex);
                uiPanel.taskLbl[noDieIndex].transform.GetChild(0).GetComponent<UISprite>().spriteName = "tg6";
                TweenScale[] ts = uiPanel.taskLbl[noDieIndex].GetComponents<TweenScale>();
                // Enables the first two TweenScale components to play the result pop. The label
                // must carry at least two.
                for (int i = 0; i < 2; i++)
                    ts[i].enabled = true;
            }
            else
            {
                if (uiPanel == null)
                    return;
                uiPanel.taskLbl[noDieIndex].text = "[" + sdConfDataMgr.Instance().GetColorHex(Color.red) + "]" +
                    sdConfDataMgr.Instance().GetScoreResult(Singleton<sdUICharacter>.Instance.iCurrentLevelID, noDieIndex) + "( X )";
                uiPanel.taskLbl[noDieIndex].transform.GetChild(0).GetComponent<UISprite>().spriteName = "tg5";
                TweenScale[] ts = uiPanel.taskLbl[noDieIndex].GetComponents<TweenScale>();
                for (int i = 0; i < 2; i++)
                    ts[i].enabled = true;
            }
        }
        noDieIndex = -1;
    }
    public int TaskScore
    {
        get
        {
            return score;
        }
        set
        {
            score = value;
        }
    }
    /// <summary>
    /// Only the first result for an index counts. Later calls with the same index change neither
    /// the score nor the label. Success shows green text with "tg6", and failure shows red text
    /// ending in "( X )" with "tg6" swapped back to "tg5".
    /// </summary>
    public void AddResult(int index, bool bSuc)
    {
        if (!taskResult.ContainsKey(index))
        {
            taskResult.Add(index, bSuc);
            if (bSuc)
            {
                score++;
                if (uiPanel == null)
                    return;
                uiPanel.taskLbl[index].text = "[" + sdConfDataMgr.Instance().GetColorHex(Color.green) + "]" +
                    sdConfDataMgr.Instance().GetScoreResult(Singleton<sdUICharacter>.Instance.iCurrentLevelID, index);
                uiPanel.taskLbl[index].transform.GetChild(0).GetComponent<UISprite>().spriteName = "tg6";
                TweenScale[] ts = uiPanel.taskLbl[index].GetComponents<TweenScale>();
                for (int i = 0; i < 2; i++)
                    ts[i].enabled = true;
            }
            else
            {
                if (uiPanel == null)
                    return;
                uiPanel.taskLbl[index].text = "[" + sdConfDataMgr.Instance().GetColorHex(Color.red) + "]" +
                    sdConfDataMgr.Instance().GetScoreResult(Singleton<sdUICharacter>.Instance.iCurrentLevelID, index) + "( X )";
                uiPanel.taskLbl[index].transform.GetChild(0).GetComponent<UISprite>().spriteName = "tg5";
                TweenScale[] ts = uiPanel.taskLbl[index].GetComponents<TweenScale>();
                for (int i = 0; i < 2; i++)
                    ts[i].enabled = true;
            }
        }
    }
    public void RefreshInfoByIndex(int index, string strEnd)
    {
        if (uiPanel == null)
            return;
        // Rebuilds the label as the task description plus strEnd in parentheses. For example,
        // "3/5" gives "...(3/5)". This overwrites any colour prefix set by an earlier result.
        uiPanel.taskLbl[index].text = sdConfDataMgr.Instance().GetScoreResult(Singleton<sdUICharacter>.Instance.iCurrentLevelID, index) + "(" + strEnd + ")";
    }
}
