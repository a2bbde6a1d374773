/*
 * Displays one pet skill slot. Given a skill ID and a slot index, it shows that skill's icon from
 * the monster skill table, or clears the slot when either value is missing. Clicking the slot
 * writes its index into the shared big tip panel's m_iCurSelectSkillIndex and asks that panel to
 * redraw, which refreshes every slot and highlights the selected one.
 */
using UnityEngine;

public class sdUIPetBaseSkillIcon : MonoBehaviour {

    public int m_iSkillID;
    public int m_iSkillIndex = -1;
    public GameObject select;
    public GameObject icon;
    public GameObject bg;
    public GameObject star;
    public GameObject level;
    private bool bSelect;

    void Awake()
    {

    }

    void Start()
    {

    }

    void Update()
    {

    }

    void OnClick()
    {
        // The click does nothing unless sdUIPetControl currently holds the panel.
        if (sdUIPetControl.m_UIPetBigTipPnl != null)
        {
            sdUIPetBigTipPnl panel = sdUIPetControl.m_UIPetBigTipPnl.GetComponent<sdUIPetBigTipPnl>();
            if (panel)
            {
                panel.m_iCurSelectSkillIndex = m_iSkillIndex;
                panel.ReflashSkillUI();

            }
        }
    }

    /// <summary>
    /// A non-positive ID or a negative index clears the slot, so index -1 marks an empty slot. The
    /// highlight is always switched off at the end, and the caller switches it back on for the
    /// selected slot.
    /// </summary>
    public void ReflashPetSkillIconUI(int iSkillID,int iIndex)
    {
        if (iSkillID <= 0 || iIndex < 0)
        {
            ResetSkillIcon();
            return ;
        }

        m_iSkillID = iSkillID;
        m_iSkillIndex = iIndex;
        sdSkillProperty skillInfo = sdConfDataMgr.Instance().m_MonsterSkillInfo[m_iSkillID] as sdSkillProperty;
        if (skillInfo == null)
        {
            ResetSkillIcon();
            return ;

        }

        if (icon)
        {
            icon.GetComponent<UISprite>().spriteName = skillInfo.icon;
            icon.SetActive(true);
        }

        if (bg)
        {
            bg.SetActive(true);
        }

        if (star)
        {
            star.SetActive(false);
        }

        if (level)
        {
            level.SetActive(false);
        }

        SetSkillSelect(false);
    }

    /// <summary>
    /// Resets the ID to 0 and the index to -1, and hides the highlight, icon, star and level. The
    /// background keeps its current state.
    /// </summary>
    public void ResetSkillIcon()
    {
        m_iSkillID = 0;
        m_iSkillIndex = -1;
        if(select)
        {
            select.SetActive(false);
        }

        if (icon)
        {
            icon.SetActive(false);
        }

        if (star)
        {
            star.SetActive(false);
        }

        if (level)
        {
           

            level.SetActive(false);
        }
    }

    public void SetSkillSelect(bool bSlt)
    {
        bSelect = bSlt;
        if (select)
        {
            select.SetActive(bSelect);
        }
    }
}
