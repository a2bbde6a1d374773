/*
 * Shows a tooltip with the server experience-bonus level and the player's own bonus while this
 * widget is held down. OnPress records press and release. Update counts unscaled time and calls
 * ShowTip(true) once the hold reaches 0.1 seconds. While the widget is not pressed, Update hides
 * the tip every frame. ShowTip averages the high-level entries of the first ranking list,
 * subtracts the main character's level, and looks the difference up in a config table to get the
 * bonus rate.
 */
using UnityEngine;

using System;

using System.Xml.Serialization;

public class sdexpTip : MonoBehaviour {

    public UILabel m_expTip;
    public UISprite m_background;
    private bool isPressDown;
    private bool bShowTip;
    /// <summary>
    /// Seconds the current press has lasted, in unscaled time; reset to 0 on press, on release and
    /// when the tip appears.
    /// </summary>
    private float m_fPressTime;
	// Use this for initialization
	void Start () {
	
	}

    void OnPress(bool isDown)
    {
        // The guards keep repeated down or up events that don't change state from resetting the
        // timer.
        if (isDown)
        {
            if (!isPressDown)
            {
                m_fPressTime = 0;
                isPressDown = true;
                bShowTip = false;
            }
        }
        else
        {
            if (isPressDown)
            {
                m_fPressTime = 0;
                isPressDown = false;
                bShowTip = false;
            }
        }
    }

	// Update is called once per frame
	void Update () {
        if (isPressDown)
        {
            if (!bShowTip)
            {
                // The check comes before the increment, so the tip opens on the first frame whose
                // accumulated time already reaches 0.1 s; unscaled time keeps the delay working
                // when Time.timeScale is 0.
                if (m_fPressTime >= 0.1f)
                {
                    ShowTip(true);
                    bShowTip = true;
                    m_fPressTime = 0;
                }
                m_fPressTime += Time.unscaledDeltaTime;
            }

        }
        else
        {
            // Runs every frame while not pressed, which keeps the label hidden after release.
            ShowTip(false);
        }
	}

    void ShowTip(bool flag)
    {
        if (flag)
        {
            int autoLevel = 0;
            sdHashtable data = sdConfDataMgr.Instance().GetTable("dmdsnewbeeexpbonusconfig.newbee_expbonus");

            // Without a first ranking list there is no level to average, so the tip stays hidden.
            if (Singleton<sdRankListMgr>.Instance.m_Avatar[0] == null)
            {
                m_expTip.gameObject.SetActive(false);
                return;
            }
            stRankItem ritem = (stRankItem)Singleton<sdRankListMgr>.Instance.m_Avatar[0];
            int levelSum = 0;
            int Index = 0;
            // Only the first ten entries count, and only those at level 50 or above; e.g. levels
            // 62, 55, 40 give 117 over 2 entries, so autoLevel is 58 by integer division, and with
            // no qualifying entry it is 0.
            for (int i = 0; i < (ritem.lst.Count > 10 ? 10 : ritem.lst.Count); ++i)
            {
                int level = Convert.ToInt32(ritem.lst[i].level.ToString());
                if (level >= 50)
                {
                    levelSum += level;
                    Index++;
                }
            }
            if (Index > 0)
                autoLevel = (int)(levelSum / Index);
            else
                autoLevel = 0;
            m_expTip.text = string.Empty;
            m_expTip.text += "當前服務器經驗加成等級為[ffd700]" + autoLevel.ToString() + "[ffffff]級\n";
            // Positive when the server level is above the player's level.
            int dif = autoLevel - Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.Level;
            bool bHave = false;
            // Rows are checked in index order, and the first row whose DifMin..DifMax range
            // contains dif gives the bonus.
            for (int i = 0; i < data.Count; ++i)
            {
                sdHashtable tableRow = (sdHashtable)data.ValueByIndex(i);

                int DifMin = Convert.ToInt32(tableRow["DifMin"]);
                int DifMax = Convert.ToInt32(tableRow["DifMax"]);
                // Integer division drops the remainder, so a rate of 2550 shows as 25%.
                int Bonus = Convert.ToInt32(tableRow["ExpBonusRate"]) / 100;
                if (dif >= DifMin && dif <= DifMax)
                {
                    m_expTip.text += "您的經驗加成為" + Bonus.ToString() + "%";
                    bHave = true;
                    break;
                }

            }
            if (!bHave)
                m_expTip.text += "您的經驗加成為0%";

            m_expTip.gameObject.SetActive(true);
            // The label text is set before this point, so the background is sized to the final
            // label plus 20 units in each dimension.
            m_background.width = m_expTip.width + 20;
            m_background.height = m_expTip.height + 20;
        }
        else
        {
            m_expTip.gameObject.SetActive(false);
        }
    }
}
