/*
 * A clickable row showing one concise random property. SetInfo fills the title, value and level
 * labels from an sdConciseIInfo in a colour chosen by level, and shows the lock state. A click on
 * a cloned row makes the concise window clear other selections, records the row index in the
 * manager's curId, and hands the window the opposite of the stored lock flag. PlayAnm shows the
 * concise effect over unlocked rows and instantiates the effect prefab on first use through a
 * resource-manager callback.
 */
using UnityEngine;

class sdUIConciseRdnPropIcon : MonoBehaviour
{
    public GameObject m_bg;
    public GameObject m_select;

    public GameObject m_level;
    public GameObject m_title;
    public GameObject m_num;

    public GameObject m_up;
    public GameObject m_new;
    public GameObject m_extnum;

    public GameObject m_btnLockState;
    public GameObject m_btnUnLockState;

    /// <summary>
    /// Index into oldConciseIInfoList; -1 until SetInfo runs.
    /// </summary>
    public int m_Id = -1;

    public bool m_IsLocked = false;

    public GameObject divineEquipConciseAnm;

    GameObject divineEquipConciseAnmCopy = null;

    public void SetInfo(sdConciseIInfo conciseRndPropInfo)
    {
        // A null entry hides the row.
        if (conciseRndPropInfo == null)
        {
            this.gameObject.SetActive(false);
            return;
        }
        this.gameObject.SetActive(true);
        SetSelected(false);
        if (m_title)
        {
            // The colour tier is (iLevel - 1) / 2 + 1 with integer division: levels 1 and 2 give
            // tier 1, levels 3 and 4 give tier 2, and level 5 gives tier 3.
            string colorstr = sdConfDataMgr.Instance().GetColorTxtByAbility((conciseRndPropInfo.iLevel - 1) / 2 + 1);
            m_title.GetComponent<UILabel>().text = colorstr + conciseRndPropInfo.strName;
        }

        if (m_num)
        {
            string colorstr = sdConfDataMgr.Instance().GetColorTxtByAbility((conciseRndPropInfo.iLevel - 1) / 2 + 1);
            m_num.GetComponent<UILabel>().text = colorstr + "+" + conciseRndPropInfo.iNum.ToString();
        }

        if (m_level)
        {
            string colorstr = sdConfDataMgr.Instance().GetColorTxtByAbility((conciseRndPropInfo.iLevel - 1) / 2 + 1);
            m_level.GetComponent<UILabel>().text = colorstr + "Lv" + conciseRndPropInfo.iLevel.ToString() + ".";
        }

        m_extnum.SetActive(false);
        m_Id = conciseRndPropInfo.iId;
        m_IsLocked = conciseRndPropInfo.bLock;
        SetLocked(m_IsLocked);
    }

    void OnClick()
    {
        // Only objects named exactly rdnInfoItem(Clone), the instantiated copies, react to clicks.
        if (this.gameObject.name == "rdnInfoItem(Clone)")
        {
            if (sdUIDivineEquipControl.m_UIDivineEquipConciseWnd != null)
            {
                sdUIDivineEquipConciseWnd wnd = sdUIDivineEquipControl.m_UIDivineEquipConciseWnd.GetComponent<sdUIDivineEquipConciseWnd>();
                if (wnd != null)
                {
                    wnd.SetAllIconUnSelected();
                    wnd.m_SelectID = m_Id;

                    Singleton<sdDivineEquipMgr>.Instance.curId = m_Id;   
                    // The stored bLock is not changed here; the window gets the flipped value,
                    // e.g. a locked row passes false.
                    m_IsLocked = !Singleton<sdDivineEquipMgr>.Instance.oldConciseIInfoList[m_Id].bLock;
                    wnd.UpdateConciseUiInfoByClick(m_IsLocked);
                }
            }
            // The highlight is set after the window cleared every icon, so only this row stays
            // selected.
            SetSelected(true);
        }
    }

    public void SetLocked(bool bLock)
    {
        if (m_btnLockState != null && m_btnUnLockState != null)
        {
            m_btnLockState.SetActive(bLock);
            m_btnUnLockState.SetActive(!bLock);
        }
    }

    public void SetSelected(bool bSelect)
    {
        if (m_select)
        {
            m_select.SetActive(bSelect);
        }
    }

    public void PlayAnmDestory()
    { 
        if (divineEquipConciseAnm)
        {
            divineEquipConciseAnm.SetActive(false);
        }
    }

    /// <summary>
    /// Hides any current effect first, so a locked row or play=false ends with the effect hidden.
    /// </summary>
    public void PlayAnm(bool play)
    {
        PlayAnmDestory();

        if (play && !m_IsLocked)
        {

            if (divineEquipConciseAnm == null)
            {
                LoadConciseAnm();
            }
            else
            {
                divineEquipConciseAnm.SetActive(true);
            }
        }
    }

    public void LoadConciseAnm()
    {
        if (divineEquipConciseAnm == null)
        {
            // The loading indicator stays up until the callback overload below turns it off.
            sdUILoading.ActiveSmallLoadingUI(true,60.0f);
            ResLoadParams para = new ResLoadParams();
            Singleton<sdResourceMgr>.Instance.LoadResourceImmediately("Effect/MainChar/FX_UI/$Fx_Divine/Fx_DivineEquipConcise.prefab", new ResLoadDelegate(LoadConciseAnm), para, typeof(GameObject));
        }
        else
        {
            divineEquipConciseAnm.SetActive(true);
        }
    }

    public void LoadConciseAnm(ResLoadParams param, UnityEngine.Object obj)
    {
        sdUILoading.ActiveSmallLoadingUI(false, 60.0f);

        // A result that arrives after the effect already exists is ignored.
        if (divineEquipConciseAnm != null)
        {
            return;
        }
        divineEquipConciseAnm = Object.Instantiate(obj) as GameObject;

        divineEquipConciseAnm.transform.parent = this.gameObject.transform;
        divineEquipConciseAnm.transform.localScale = Vector3.one;
        divineEquipConciseAnm.transform.localPosition = new Vector3(20, -18, 0);

        if (divineEquipConciseAnm)
        {
            // The field is now set, so this call takes the else branch and only activates the
            // effect.
            LoadConciseAnm();
        }
    }
}
