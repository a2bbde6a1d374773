/*
 * Holds the lucky-wheel state shared by the message handlers and the window: the window component,
 * the last notification and the reward cell of the current roll. OpenPanel loads the window prefab
 * on first use and, through the LoadWnd callback, calls itself again once the instance exists.
 * SetInfo copies notification data into the window's labels and item cells, and GetItemColor
 * supplies the quality colours for that text.
 */
using System;
using System.Text;
using static CliProto;

public class sdWheelofFortuneMgr : Singleton<sdWheelofFortuneMgr>
{
    public sdWheelofFortuneWnd wheelofFortuneWnd;
    /// <summary>
    /// Starts as an empty message so SetInfo and the cost checks have something to read before any
    /// notification; sdWheelofFortuneMsg replaces it on each notification.
    /// </summary>
    public SC_LUCKY_WHEEL_NTF refMsg = new SC_LUCKY_WHEEL_NTF();
    public int rewardIndex = 0;
    public GetItemTips.ItemInfo[] tempArray;

    public void ClearData()
    {
        this.rewardIndex = 0;
    }
    public void OpenPanel(bool b_show)
    {
        if (b_show)
        {
            if (wheelofFortuneWnd != null)
            {
                sdUILoading.ActiveSmallLoadingUI(false);
                wheelofFortuneWnd.gameObject.SetActive(b_show);
                Singleton<sdWheelofFortuneMgr>.Instance.SetInfo(Singleton<sdWheelofFortuneMgr>.Instance.refMsg);
                WndAni.ShowWndAniImm(wheelofFortuneWnd.gameObject, "bg_grey");
            }
            else
            {
                // The loading indicator covers the prefab load; the first branch hides it again
                // when LoadWnd reopens the panel.
                sdUILoading.ActiveSmallLoadingUI(true);
                ResLoadParams param = new ResLoadParams();
                param.info = "wheelofFortuneWnd";
                Singleton<sdResourceMgr>.Instance.LoadResourceImmediately("UI/UIPrefab/$Home3/WheelofFortune.prefab", this.LoadWnd, param);
            }
        }
        else
        {
            if (this.wheelofFortuneWnd != null)
            {
                WndAni.HideWndAni3(this.wheelofFortuneWnd.gameObject);
            }
        }
    }

    public void LoadWnd(ResLoadParams param, UnityEngine.Object obj)
    {
        if (obj == null)
        {
            UnityEngine.Debug.Log("loadwnd null");
            return;
        }
        if (param.info == "wheelofFortuneWnd")
        {
            // A load result arriving once a window already exists is ignored, keeping a single
            // instance.
            if (wheelofFortuneWnd != null)
                return;
            UnityEngine.GameObject go = UnityEngine.GameObject.Instantiate(obj) as UnityEngine.GameObject;
            // Parented under the UI camera with unit scale and zero local position, so the
            // prefab's own layout applies.
            go.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
            go.transform.localScale = new UnityEngine.Vector3(1, 1, 1);
            go.transform.localPosition = new UnityEngine.Vector3(0, 0, 0);
            this.wheelofFortuneWnd = go.GetComponent<sdWheelofFortuneWnd>();
            OpenPanel(true);
        }
    }

    public void SetInfo(SC_LUCKY_WHEEL_NTF refMsg)
    {
        // Returns early while the window is missing or hidden, so data arriving then is only kept
        // in refMsg and shown when the panel next opens.
        if (Singleton<sdWheelofFortuneMgr>.Instance.wheelofFortuneWnd == null || !Singleton<sdWheelofFortuneMgr>.Instance.wheelofFortuneWnd.gameObject.activeSelf)
        {
            UnityEngine.Debug.Log("wheelofFortuneWnd == null or activeSelf false");
            return;
        }
        // With no roll records the five notice labels are hidden and the placeholder label shown;
        // otherwise the first m_RollInfoCount labels are filled, so that count is expected to be
        // five at most.
        if (refMsg.m_RollInfoCount == 0)
        {
            for (int i = 0; i < wheelofFortuneWnd.noticeNote.Length; i++)
            {
                wheelofFortuneWnd.noticeNote[i].gameObject.SetActive(false);
            }
            wheelofFortuneWnd.noticeNoteInit.gameObject.SetActive(true);
        }
        else
        {
            for (int i = 0; i < wheelofFortuneWnd.noticeNote.Length; i++)
            {
                wheelofFortuneWnd.noticeNote[i].gameObject.SetActive(true);
            }
            wheelofFortuneWnd.noticeNoteInit.gameObject.SetActive(false);
            for (int i = 0; i < refMsg.m_RollInfoCount; i++)
            {
                sdItemProperty item = sdConfDataMgr.Instance().GetItemById((int)refMsg.m_rollInfo[i].m_ItemID);
                // Role names arrive as UTF-8 bytes padded with NUL characters, which are trimmed;
                // the bracketed hex codes are label colour markup.
                Singleton<sdWheelofFortuneMgr>.Instance.wheelofFortuneWnd.noticeNote[i].text = "恭喜玩家[2DFF12]" + Encoding.UTF8.GetString(refMsg.m_rollInfo[i].m_RoleName).Trim('\0') + "[ffffff]獲得" + string.Format("[{0}]{1}", GetItemColor(item.ID), item.ShowName);
            }
        }

        //資料化道具格位資訊
        for (int i = 0; i < refMsg.m_GridInfoCount; i++)
        {
            // Cells past m_GridInfoCount keep whatever they showed before.
            Singleton<sdWheelofFortuneMgr>.Instance.wheelofFortuneWnd.itemList[i].SetInfo((ulong)refMsg.m_ItemInfo[i].m_ItemID, (int)refMsg.m_ItemInfo[i].m_ItemNum);
        }

        wheelofFortuneWnd.refreshCost.text = refMsg.m_RefreshCost + string.Empty;
        wheelofFortuneWnd.runCost.text = refMsg.m_RollCost + string.Empty;

    }

    public string GetItemColor(int itemId)
    {
        string retStr = string.Empty;
        sdItemProperty item = sdConfDataMgr.Instance().GetItemById(itemId);
        if (item != null)
        {
            retStr = sdConfDataMgr.Instance().GetColorHex(sdConfDataMgr.Instance().GetItemQuilityColor(item.Quility));
        }
        else
        {
            // Unknown item IDs fall back to white.
            retStr = "ffffff";
        }
        return retStr;
    }
}
