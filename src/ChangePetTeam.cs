/*
 * One script serves several UI objects and branches on the GameObject's name. Pet team buttons
 * show two pet heads each and, once sdLevelInfo.GetLevelValid(12011) is true, open the pet panels.
 * The arrow sprites and a horizontal drag on the campaign background page the campaign through
 * CampaignMgr. The reset button asks for confirmation, checks the player's combined currency,
 * sends a reset request and handles the server reply. Each branch expects wnd to carry the
 * component it uses, either CampaignMgr or ReadyButton.
 */
using static CliProto;
using UnityEngine;

public class ChangePetTeam : MonoBehaviour
{
    public GameObject wnd;
    /// <summary>
    /// Time the press began. A value of 0 means no drag gesture is active, so OnDrag ignores
    /// movement until OnPress sets it.
    /// </summary>
    private float mDragStart;
    private float mDragDelta;

    // Use this for initialization
    void Start ()
    {
        UpdatePet();
        // Only the reset button registers for the acknowledgement, so replies are handled by that
        // instance.
        if (gameObject.name == "bt_resettimes")
            SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_RESET_LEVEL_ACK, OnMessage_SC_RESET_LEVEL_ACK);
	}
    // Update is called once per frame
    private void Update () {
	}
	public void UpdatePet ()
	{
        if (gameObject.name == "bt_PetTeam1")
        {
            // Team 1 shows mPetAllTeam entries 0 and 1, and team 2 shows entries 2 and 3.
            gameObject.transform.FindChild("Sprite/$PetHead1").GetComponent <sdUIPetHead>().SetPetHead(Singleton<sdNewPetMgr>.Instance.mPetAllTeam[0]);
            gameObject.transform.FindChild("Sprite/$PetHead2").GetComponent <sdUIPetHead>().SetPetHead(Singleton<sdNewPetMgr>.Instance.mPetAllTeam[1]);
        }
        else if (gameObject.name == "bt_PetTeam2")
        {
            gameObject.transform.FindChild("Sprite/$PetHead1").GetComponent <sdUIPetHead>().SetPetHead(Singleton<sdNewPetMgr>.Instance.mPetAllTeam[2]);
            gameObject.transform.FindChild("Sprite/$PetHead2").GetComponent <sdUIPetHead>().SetPetHead(Singleton<sdNewPetMgr>.Instance.mPetAllTeam[3]);
        }
    }	
    private void OnClick()
    {
        if (gameObject.name == "bt_PetTeam1" || gameObject.name == "bt_PetTeam2")
        {
            if (!sdLevelInfo.GetLevelValid(12011))
            {
                Singleton<sdUICharacter>.Instance.ShowMsgLine("完成第一戰役就能解鎖戰魂系統。", MSGCOLOR.Yellow);
                return;
            }
		    Singleton<sdUIPetControl>.Instance.ActivePetByLevelPrepare(wnd);
		    Singleton<sdUIPetControl>.Instance.ActivePetWarPnl(null, -1);
        }
        else if (gameObject.name == "sp_arrow1")
        {
            wnd.GetComponent<CampaignMgr>().ShowCampaignNext(false);
        }
        else if (gameObject.name == "sp_arrow2")
        {
            wnd.GetComponent<CampaignMgr>().ShowCampaignNext(true);
        }
        else if (gameObject.name == "bt_resettimes")
        {
            ReadyButton kDialog = wnd.GetComponent<ReadyButton>();
            var text = "是否花費[FFEE00]" + kDialog.m_iResetTimesCost + "[-]      重置當前關卡？\n" +
                       "[sub](今日已重置[FFEE00]" + kDialog.m_iResetTimes + "/" + kDialog.m_iResetTimesMax + "[-]次)[/sub]";
            Singleton<sdUICharacter>.Instance.ShowOkCanelMsg(text, OnResetTimes);
            // The icon's x offset is -30 for costs below 100 and -20 otherwise, so a cost of 50
            // uses -30 and a cost of 150 uses -20.
            Singleton<sdUICharacter>.Instance.GetMsgBox().SetIcon(0, "icon_xz", (kDialog.m_iResetTimesCost < 100) ? -30 : -20, 48, 55, 55);
        };
    }
    private void OnResetTimes()
    {
        //送出資料
        var kDialog = wnd.GetComponent<ReadyButton>();
        var kProperty = (sdPlayerProperty)Singleton<sdGlobalDatabase>.Instance.mainChar.Property;
        // Both currency pools count together. With Cash 30 and NonCash 40 the total is 70, which
        // covers a cost of 50, while a cost of 80 opens the recharge prompt and sends nothing.
        uint netCash = kProperty.Cash + kProperty.NonCash;
        //钻石不足
        if (kDialog.m_iResetTimesCost > netCash)
        {
            Singleton<sdUICharacter>.Instance.ShowReChargeOkCanel();
            return;
        }
        CS_RESET_LEVEL_REQ kReq = new CS_RESET_LEVEL_REQ();
        kReq.m_LevelID = (uint)kDialog.m_iLevelID;
        SDNetGlobal.SendMessage(kReq);
    }
    private void OnMessage_SC_RESET_LEVEL_ACK(int iMsgID, ref CMessage msg)
    {
        var kMsg = (SC_RESET_LEVEL_ACK)msg;
        // A result of 0 forces a refresh of the level info so the new counts appear. Results 1 and
        // 2 show messages, and any other code shows nothing.
        if (kMsg.m_Result == 0)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("重置關卡次數成功。", MSGCOLOR.Yellow);
            ReadyButton kDialog = wnd.GetComponent<ReadyButton>();
            kDialog.ShowLevelInfo(kDialog.m_iLevelID, isForceRefresh: true);
            Singleton<sdUICharacter>.Instance.PlayAudio("$UI_sound_1/accept_prize.wav", 1);
        }
        else if (kMsg.m_Result == 1)
            Singleton<sdUICharacter>.Instance.ShowMsgLine("你沒有足夠的鑽石。", MSGCOLOR.Yellow);
        else if (kMsg.m_Result == 2)
            Singleton<sdUICharacter>.Instance.ShowMsgLine("你已用盡此關卡當日重置次數。", MSGCOLOR.Yellow);
    }
    private void OnDrag(Vector2 delta)
    {   
        if (gameObject.name == "sp_campaign_bg" && mDragStart > 0.0f)
        {
            mDragDelta += delta.x;
            // The threshold scales from a 1280 pixel reference width, so a 1920 pixel screen needs
            // 150 pixels of drag. A leftward total passes true to ShowCampaignNext.
            if (Mathf.Abs(mDragDelta) > 100.0f * Screen.width / 1280.0f)
            {
                wnd.GetComponent<CampaignMgr>().ShowCampaignNext(mDragDelta < 0.0f);
                // Clearing the start time ends the gesture, so one drag turns at most one page
                // until the next press.
                mDragStart = 0.0f;
                mDragDelta = 0.0f;
            }
            else if (Time.time - mDragStart > 0.8f)
            {
                // If 0.8 seconds pass without reaching the threshold, the gesture is dropped, so
                // slow drags page nothing.
                mDragStart = 0.0f;
                mDragDelta = 0.0f;
            }
        }
    }
    private void OnPress(bool isPressed)
    {
        if (gameObject.name == "sp_campaign_bg")
        {
            // Every press or release clears the accumulated distance, so each gesture starts from
            // zero.
            mDragDelta = 0.0f;
            if (isPressed)
                mDragStart = Time.time;
            else
                mDragStart = 0.0f;
        }
    }

}
