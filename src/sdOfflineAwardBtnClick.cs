/*
 * Handles clicks for the treasure-hunt windows' buttons with one component whose OnClick branches
 * on the GameObject's name, so every button in the prefab shares this script. Buttons on the main
 * window read the current hole from the sdOfflineAwardWnd component on the static window reference
 * in sdOfflineAwardControl. They then check the pet selection held in sdOfflineAwardMgr, the
 * hole's configured minimum level and, for the paid start, the player's diamonds, before sending a
 * start or result request through sdOfflineAwardMsg. Buttons on the selection window change its
 * bag filter or copy the chosen pets into the manager and close it.
 */
using UnityEngine;
using System.Xml.Serialization;

public class sdOfflineAwardBtnClick : MonoBehaviour
{
	/// <summary>
	/// Hole ID captured when a start button passes its checks; it is kept in a field so
	/// OnClickSuperAward, which runs later from the confirmation dialog, sends the request for the
	/// hole that was current at click time.
	/// </summary>
	private int m_iClickMapID = 0;
	
	void Awake()
	{
	
	}
	
	void Start()
	{
		
	}
	
	void Update()
	{
	}
	
    /// <summary>
    /// One branch runs per click, chosen by comparing this object's name with fixed strings;
    /// renaming a button in the prefab makes its click do nothing, with no error.
    /// </summary>
    void OnClick()
	{		
		if (this.gameObject.name == "offlinelineWndClose")
		{
            Singleton<sdOfflineAwardControl>.Instance.CloseOfflineAwardWnd();
        }
        else if (this.gameObject.name == "btnStart")
        {
            // Start is refused unless at least one of the three pet slots holds an ID other than
            // ulong.MaxValue.
            if (Singleton<sdOfflineAwardMgr>.Instance.IsSelectPetIDNull())
            {
                Singleton<sdUICharacter>.Instance.ShowMsgLine("請選擇需要探寶的戰魂！", MSGCOLOR.Yellow);
            }
            else if (sdOfflineAwardControl.m_UIOfflineAwardWnd != null && sdOfflineAwardControl.m_UIOfflineAwardWnd.activeSelf)
            {
                // The window must exist and be active, otherwise the click is ignored silently,
                // since the current hole index is read from this component.
                sdOfflineAwardWnd pOfflineAwardWnd = sdOfflineAwardControl.m_UIOfflineAwardWnd.GetComponent<sdOfflineAwardWnd>();
                if (pOfflineAwardWnd != null)
                {
                    m_iClickMapID = pOfflineAwardWnd.m_iCurHoleIndex;

                    PtTreasureHoleItem tPtTreasureHoleItem = sdConfDataMgr.Instance().GetPtTreasureHoleItem(m_iClickMapID);
                    int iRoleLvl = Singleton<sdGlobalDatabase>.Instance.mainChar.Level;
                    // A missing config row and a role level below iMinRoleLvl give the same
                    // message; e.g. iMinRoleLvl 30 fails at level 29 and passes at level 30.
                    if (tPtTreasureHoleItem != null && tPtTreasureHoleItem.iMinRoleLvl <= iRoleLvl)
                    {
                        // The last argument is 0 here and 1 in OnClickSuperAward, which is reached
                        // only after the diamond check and the player's confirmation.
                        sdOfflineAwardMsg.Send_CS_PT_TREASURE_START_REQ(m_iClickMapID, Singleton<sdOfflineAwardMgr>.Instance.m_uuSelectPetID, 0);
                    }
                    else
                    {
                        Singleton<sdUICharacter>.Instance.ShowMsgLine("等級不足,開啟探寶失敗！", MSGCOLOR.Yellow);
                    }
                }
            }
        }
        else if (this.gameObject.name == "btnHighStart")
        {
            if (Singleton<sdOfflineAwardMgr>.Instance.IsSelectPetIDNull())
            {
                Singleton<sdUICharacter>.Instance.ShowMsgLine("請選擇需要探寶的戰魂。", MSGCOLOR.Yellow);
            }
            else if (sdOfflineAwardControl.m_UIOfflineAwardWnd != null && sdOfflineAwardControl.m_UIOfflineAwardWnd.activeSelf)
            {
                sdOfflineAwardWnd pOfflineAwardWnd = sdOfflineAwardControl.m_UIOfflineAwardWnd.GetComponent<sdOfflineAwardWnd>();
                if (pOfflineAwardWnd != null)
                {
                    m_iClickMapID = pOfflineAwardWnd.m_iCurHoleIndex;

                    PtTreasureHoleItem tPtTreasureHoleItem = sdConfDataMgr.Instance().GetPtTreasureHoleItem(m_iClickMapID);
                    int iRoleLvl = Singleton<sdGlobalDatabase>.Instance.mainChar.Level;
                    if (tPtTreasureHoleItem != null && tPtTreasureHoleItem.iMinRoleLvl <= iRoleLvl)
                    {
                        // Diamonds are Cash plus NonCash; e.g. Cash 50 and NonCash 30 give 80, so
                        // an iSuperCash of 100 shows the shortage message and returns before any
                        // dialog, while 80 passes because the test is strictly less than.
                        uint iTotalCash = 0;
                        uint iNeedCash = 0;
                        sdPlayerProperty tProp = (sdPlayerProperty)Singleton<sdGlobalDatabase>.Instance.mainChar.Property;
                        iTotalCash = tProp.Cash + tProp.NonCash;
                        iNeedCash = (uint)tPtTreasureHoleItem.iSuperCash;
                        if (iTotalCash < iNeedCash)
                        {
                            Singleton<sdUICharacter>.Instance.ShowMsgLine("您的鑽石不足，開啟瘋狂探寶失敗！", MSGCOLOR.Yellow);
                            return;
                        }

                        string sContent = "確定要花費" + iNeedCash.ToString() + "鑽石開啟瘋狂探寶嗎？";
                        // Nothing is sent here; the request goes out only if the player confirms,
                        // through OnClickSuperAward, which reads the manager's pet selection at
                        // that later moment.
                        Singleton<sdUICharacter>.Instance.ShowOkCanelMsg(sContent, OnClickSuperAward, null, 0, -710f);
                    }
                    else
                    {
                        Singleton<sdUICharacter>.Instance.ShowMsgLine("等級不足,開啟探寶失敗！", MSGCOLOR.Yellow);
                    }
                }
            }
        }
        else if (this.gameObject.name == "btnGetAward")
        {
            if (sdOfflineAwardControl.m_UIOfflineAwardWnd != null && sdOfflineAwardControl.m_UIOfflineAwardWnd.activeSelf)
            {
                sdOfflineAwardWnd pOfflineAwardWnd = sdOfflineAwardControl.m_UIOfflineAwardWnd.GetComponent<sdOfflineAwardWnd>();
                if (pOfflineAwardWnd != null)
                {
                    // Claiming the result only sends the request for the current hole; no end-time
                    // check is made locally.
                    int iCurMapID = pOfflineAwardWnd.m_iCurHoleIndex;
                    sdOfflineAwardMsg.Send_CS_PT_TREASURE_RESULT_REQ(iCurMapID);
                }
            }
        }
        else if (this.gameObject.name == "offlinelineSltWndClose")
        {
            Singleton<sdOfflineAwardControl>.Instance.CloseOfflineAwardSltWnd();
        }
        else if (this.gameObject.name == "RbOAAll")
        {
            if (sdOfflineAwardControl.m_UIOfflineAwardSltWnd != null)
            {
                sdOfflineAwardSltWnd pOfflineAwardSltWnd = sdOfflineAwardControl.m_UIOfflineAwardSltWnd.GetComponent<sdOfflineAwardSltWnd>();
                // Each filter button sets a fixed m_iBagType (0 to 4 in this block's order) and
                // refreshes the pet list only when the type changes, so clicking the already
                // chosen filter does no work.
                if (pOfflineAwardSltWnd && pOfflineAwardSltWnd.m_iBagType != 0)
                {
                    pOfflineAwardSltWnd.m_iBagType = 0;
                    pOfflineAwardSltWnd.ReflashPetBag();
                }
            }
        }
        else if (this.gameObject.name == "RbOAZs")
        {
            if (sdOfflineAwardControl.m_UIOfflineAwardSltWnd != null)
            {
                sdOfflineAwardSltWnd pOfflineAwardSltWnd = sdOfflineAwardControl.m_UIOfflineAwardSltWnd.GetComponent<sdOfflineAwardSltWnd>();
                if (pOfflineAwardSltWnd && pOfflineAwardSltWnd.m_iBagType != 1)
                {
                    pOfflineAwardSltWnd.m_iBagType = 1;
                    pOfflineAwardSltWnd.ReflashPetBag();
                }
            }
        }
        else if (this.gameObject.name == "RbOAFs")
        {
            if (sdOfflineAwardControl.m_UIOfflineAwardSltWnd != null)
            {
                sdOfflineAwardSltWnd pOfflineAwardSltWnd = sdOfflineAwardControl.m_UIOfflineAwardSltWnd.GetComponent<sdOfflineAwardSltWnd>();
                if (pOfflineAwardSltWnd && pOfflineAwardSltWnd.m_iBagType != 2)
                {
                    pOfflineAwardSltWnd.m_iBagType = 2;
                    pOfflineAwardSltWnd.ReflashPetBag();
                }
            }
        }
        else if (this.gameObject.name == "RbOAYx")
        {
            if (sdOfflineAwardControl.m_UIOfflineAwardSltWnd != null)
            {
                sdOfflineAwardSltWnd pOfflineAwardSltWnd = sdOfflineAwardControl.m_UIOfflineAwardSltWnd.GetComponent<sdOfflineAwardSltWnd>();
                if (pOfflineAwardSltWnd && pOfflineAwardSltWnd.m_iBagType != 3)
                {
                    pOfflineAwardSltWnd.m_iBagType = 3;
                    pOfflineAwardSltWnd.ReflashPetBag();
                }
            }
        }
        else if (this.gameObject.name == "RbOAMs")
        {
            if (sdOfflineAwardControl.m_UIOfflineAwardSltWnd != null)
            {
                sdOfflineAwardSltWnd pOfflineAwardSltWnd = sdOfflineAwardControl.m_UIOfflineAwardSltWnd.GetComponent<sdOfflineAwardSltWnd>();
                if (pOfflineAwardSltWnd && pOfflineAwardSltWnd.m_iBagType != 4)
                {
                    pOfflineAwardSltWnd.m_iBagType = 4;
                    pOfflineAwardSltWnd.ReflashPetBag();
                }
            }
        }
        else if (this.gameObject.name == "btnSelectPet")
        {
            // All three slots are copied, empty ones included, so the manager's selection is
            // replaced rather than merged; the copy comes before the refresh below so the main
            // window redraws with the new selection stored.
            Singleton<sdOfflineAwardMgr>.Instance.m_uuSelectPetID[0] = sdOfflineAwardSltWnd.m_uuSelectedList[0];
            Singleton<sdOfflineAwardMgr>.Instance.m_uuSelectPetID[1] = sdOfflineAwardSltWnd.m_uuSelectedList[1];
            Singleton<sdOfflineAwardMgr>.Instance.m_uuSelectPetID[2] = sdOfflineAwardSltWnd.m_uuSelectedList[2];
            Singleton<sdOfflineAwardControl>.Instance.CloseOfflineAwardSltWnd();
            if (sdOfflineAwardControl.m_UIOfflineAwardWnd != null && sdOfflineAwardControl.m_UIOfflineAwardWnd.activeSelf)
            {
                sdOfflineAwardWnd pOfflineAwardWnd = sdOfflineAwardControl.m_UIOfflineAwardWnd.GetComponent<sdOfflineAwardWnd>();
                if (pOfflineAwardWnd != null)
                {
                    pOfflineAwardWnd.ReflashCurMapNoStartUI();
                }
            }
        }
	}

    /// <summary>
    /// Confirmation callback for the paid start; it relies on m_iClickMapID having been set in
    /// OnClick before the dialog was shown.
    /// </summary>
    private void OnClickSuperAward()
    {          
        sdOfflineAwardMsg.Send_CS_PT_TREASURE_START_REQ(m_iClickMapID, Singleton<sdOfflineAwardMgr>.Instance.m_uuSelectPetID, 1);
    }
}
