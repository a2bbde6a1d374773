/*
 * Registers the client's handlers for the four lucky-wheel server messages and sends the three
 * wheel requests. Each request pairs with an acknowledgement: the open request with
 * SCID_LUCKY_WHEEL_ACK, which opens the panel through sdWheelofFortuneMgr; the roll request with
 * the roll ack, which stores the reward cell and starts the spin on the window; the refresh
 * request with the refresh ack. The notification only stores wheel data in
 * sdWheelofFortuneMgr.refMsg, which later redraws read.
 */
using UnityEngine;

using System;
using static CliProto;

public class sdWheelofFortuneMsg : Singleton<sdWheelofFortuneMsg>
{
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	}

	/// <summary>
	/// Must run before any wheel message arrives, because SDNetGlobal dispatches each incoming
	/// message ID to the callback set here; it returns true in every case.
	/// </summary>
	public static bool init()
	{
		SDGlobal.Log("sdWheelofFortune.init");

		SDNetGlobal.setCallBackFunc((UInt16)CliProto.EN_CliProto_MessageID.SCID_LUCKY_WHEEL_ROLL_ACK, msg_SC_LUCKY_WHEEL_ROLL_ACK);
		SDNetGlobal.setCallBackFunc((UInt16)CliProto.EN_CliProto_MessageID.SCID_LUCKY_WHEEL_NTF, msg_SC_LUCKY_WHEEL_NTF);
		SDNetGlobal.setCallBackFunc((UInt16)CliProto.EN_CliProto_MessageID.SCID_LUCKY_WHEEL_REFRESH_ACK, msg_SC_LUCKY_WHEEL_REFRESH_ACK);
		SDNetGlobal.setCallBackFunc((UInt16)CliProto.EN_CliProto_MessageID.SCID_LUCKY_WHEEL_ACK, msg_SC_LUCKY_WHEEL_ACK);

		return true;
	}
	
	public void Send_CS_LUCKY_WHEEL_REQ()//请求幸运转盘
	{
		CS_LUCKY_WHEEL_REQ msg = new CS_LUCKY_WHEEL_REQ();
        // The loading indicator stays up until msg_SC_LUCKY_WHEEL_ACK hides it.
        sdUILoading.ActiveSmallLoadingUI(true);
		SDNetGlobal.SendMessage(msg);
    }

    public void Send_CS_LUCKY_WHEEL_REFRESH_REQ()//请求幸运转盘刷新
    {
        CS_LUCKY_WHEEL_REFRESH_REQ msg = new CS_LUCKY_WHEEL_REFRESH_REQ();
        // Unlike the other two requests, no loading indicator is shown here, and the refresh ack
        // hides none.
        SDNetGlobal.SendMessage(msg);
    }

    public void Send_CS_LUCKY_WHEEL_ROLL_REQ()//请求转动幸运转盘
    {
        CS_LUCKY_WHEEL_ROLL_REQ msg = new CS_LUCKY_WHEEL_ROLL_REQ();
        sdUILoading.ActiveSmallLoadingUI(true);
        // The treasure list is cleared and m_bOpenTreaSure raised before sending; the roll ack
        // lowers the flag again on failure or when the window is gone, and after a finished spin
        // sdWheelofFortuneWnd.ShowRewardItem lowers it.
        Singleton<sdUICharacter>.Instance.m_lstopenTreasure.Clear();
        Singleton<sdUICharacter>.Instance.m_bOpenTreaSure = true;
        SDNetGlobal.SendMessage(msg);
    }

    static void msg_SC_LUCKY_WHEEL_NTF(int iMsgID, ref CMessage msg)
    {
        CliProto.SC_LUCKY_WHEEL_NTF refMsg = (CliProto.SC_LUCKY_WHEEL_NTF)msg;
        // Stores the message without redrawing; the window shows it on the next SetInfo call, such
        // as the five-second idle redraw or an ack.
        Singleton<sdWheelofFortuneMgr>.Instance.refMsg = refMsg;
    }
    //响应转动幸运转盘
    static void msg_SC_LUCKY_WHEEL_ROLL_ACK(int iMsgID, ref CMessage msg)
    {
        CliProto.SC_LUCKY_WHEEL_ROLL_ACK refMsg = (CliProto.SC_LUCKY_WHEEL_ROLL_ACK)msg;
        sdUILoading.ActiveSmallLoadingUI(false);
        // With the window missing or hidden no spin can be shown, so the roll result is dropped on
        // the client and the treasure flag lowered.
        if (Singleton<sdWheelofFortuneMgr>.Instance.wheelofFortuneWnd == null || !Singleton<sdWheelofFortuneMgr>.Instance.wheelofFortuneWnd.gameObject.activeSelf)
        {
            UnityEngine.Debug.Log("wheelofFortuneWnd == null or activeSelf false");
            Singleton<sdUICharacter>.Instance.m_bOpenTreaSure = false;
            return;
        }
        // A result of 0 is treated as failure and reported as too few spins.
        if (refMsg.m_Result == 0)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("轉動次數不足", MSGCOLOR.Yellow);
            Singleton<sdUICharacter>.Instance.m_bOpenTreaSure = false;
            return;
        }
        else
        {
            // rewardIndex must be set before InitGoBtn, which copies it into indexOfAward as the
            // cell where the spin stops.
            Singleton<sdWheelofFortuneMgr>.Instance.rewardIndex = refMsg.m_Index;
            Singleton<sdWheelofFortuneMgr>.Instance.SetInfo(Singleton<sdWheelofFortuneMgr>.Instance.refMsg);
            Singleton<sdWheelofFortuneMgr>.Instance.wheelofFortuneWnd.InitGoBtn();
        }
    }
    //响应请求幸运转盘刷新
    static void msg_SC_LUCKY_WHEEL_REFRESH_ACK(int iMsgID, ref CMessage msg)
    {
        CliProto.SC_LUCKY_WHEEL_REFRESH_ACK refMsg = (CliProto.SC_LUCKY_WHEEL_REFRESH_ACK)msg;
        if (Singleton<sdWheelofFortuneMgr>.Instance.wheelofFortuneWnd == null || !Singleton<sdWheelofFortuneMgr>.Instance.wheelofFortuneWnd.gameObject.activeSelf)
        {
            UnityEngine.Debug.Log("wheelofFortuneWnd == null or activeSelf false");
            return;
        }
        if (refMsg.m_Result == 0)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("刷新失敗", MSGCOLOR.Yellow);
            return;
        }
        else
        {
            // Only m_Result is read from this ack; the redraw uses whatever notification content
            // is currently stored in refMsg.
            Singleton<sdWheelofFortuneMgr>.Instance.SetInfo(Singleton<sdWheelofFortuneMgr>.Instance.refMsg);
            Singleton<sdUICharacter>.Instance.ShowMsgLine("刷新成功", MSGCOLOR.Yellow);
        }
    }
    //响应幸运转盘
    static void msg_SC_LUCKY_WHEEL_ACK(int iMsgID, ref CMessage msg)
    {
        CliProto.SC_LUCKY_WHEEL_ACK refMsg = (CliProto.SC_LUCKY_WHEEL_ACK)msg;
        sdUILoading.ActiveSmallLoadingUI(false);
        Singleton<sdWheelofFortuneMgr>.Instance.OpenPanel(true);
    }
}
