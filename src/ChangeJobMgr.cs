/*
 * Coordinates the job change with the server. init registers handlers for message ids 6501, 6503
 * and 6504, and the Send_ methods issue the change request and the final report. The handlers
 * store per-job costs in ChangeJobUI, rebuild the main character once a change completes, and
 * reload job buffs. Send_CS_JOBCHANGE_RPT sets ChangeJobIng and turns off sdBuff.EnableSendDamage,
 * and msg_SC_JOBCHANGE_REFRESH_NTF restores both, so they stay changed between the report and the
 * refresh notice.
 */
using UnityEngine;
using System.Collections;
using System.Net.Sockets;
using System.Collections.Generic;

public class ChangeJobMgr : Singleton<ChangeJobMgr>
{
    /// <summary>
    /// True from the moment the change report is sent until the refresh notice has rebuilt the
    /// character.
    /// </summary>
    public static bool ChangeJobIng = false;
    /// <summary>
    /// Optional listener, called last in the refresh handler with the from and to job ids.
    /// </summary>
    public static NotifyChangeJobOKDelegate m_NotifyChangeJobOK = null;
    /// <summary>
    /// The handlers are static and only receive messages after this has run. It always returns
    /// true.
    /// </summary>
    public static bool init()
    {
        SDNetGlobal.setCallBackFunc(6501, new MessageCallback(msg_SC_JOBCHANGE_NTF));
        SDNetGlobal.setCallBackFunc(6503, new MessageCallback(msg_SC_JOBCHANGE_REFRESH_NTF));
        SDNetGlobal.setCallBackFunc(6504, new MessageCallback(msg_SC_JOBLIST));
        return true;
    }
    public static void Send_CS_JOBCHANGE_REQ(int fromID,int toID)
    {
        
        SDNetGlobal.SendMessage(new CliProto.CS_JOBCHANGE_REQ() { m_FromJob = fromID, m_ToJob = toID});
    }
    /// <summary>
    /// Before the report goes out, this resets the expert skill id and raises the in-progress
    /// flags. It then sends one CS_LOCK_RPT (type 1, lock 1) for each item returned by
    /// GetAllSpellItem(2, -1) and GetAllDivineEquipItem(2, -1), so every lock message is sent ahead
    /// of the report.
    /// </summary>
    public static void Send_CS_JOBCHANGE_RPT(int fromID, int toID)
    {
        Singleton<sdGameSkillMgr>.Instance.ResetExpertSkillID();
        ChangeJobIng = true;
        sdBuff.EnableSendDamage = false;
        Hashtable spellItems = Singleton<sdGameItemMgr>.Instance.GetAllSpellItem(2, -1);
        foreach (DictionaryEntry entry in spellItems)
        {
            sdGameItem item = entry.Value as sdGameItem;
            CliProto.CS_LOCK_RPT get = new CliProto.CS_LOCK_RPT();
            get.m_UUID = item.instanceID;
            get.m_LockType = 1;
            get.m_Lock = 1;
            SDNetGlobal.SendMessage(get);
        }
        Hashtable divineEquipItems = Singleton<sdGameItemMgr>.Instance.GetAllDivineEquipItem(2, -1);
        foreach (DictionaryEntry entry in divineEquipItems)
        {
            sdGameItem item = entry.Value as sdGameItem;
            CliProto.CS_LOCK_RPT get = new CliProto.CS_LOCK_RPT();
            get.m_UUID = item.instanceID;
            get.m_LockType = 1;
            get.m_Lock = 1;
            SDNetGlobal.SendMessage(get);
        }
        Debug.Log("Send_CS_JOBCHANGE_RPT" + fromID + "    " + toID);
        SDNetGlobal.SendMessage(new CliProto.CS_JOBCHANGE_RPT() { m_FromJob = fromID, m_ToJob = toID });
    }
    static void Send_CS_ROLE_REFRESH_RPT()
    {
        CliProto.CS_ROLE_REFRESH_RPT get = new CliProto.CS_ROLE_REFRESH_RPT();
        SDNetGlobal.SendMessage(get);
    }
    public static void msg_SC_JOBCHANGE_NTF(int iMsgID, ref CMessage msg)
    {
        CliProto.SC_JOBCHANGE_NTF get = (CliProto.SC_JOBCHANGE_NTF)msg;
        // Only Enable == 1 records a cost. The entry is keyed by target job, so a later notice for
        // the same job replaces the earlier one, and SetCost gets this notice's item count.
        if (get.m_Enable == 1)
        {
            JobCharge c = new JobCharge();
            c.itemCount = get.m_ItemCount;
            c.itemID = get.m_ItemID;
            c.toJobID = get.m_ToJob;
            ChangeJobUI.Instance.jobcost[get.m_ToJob] = c;
            ChangeJobUI.Instance.SetCost(get.m_ItemCount);
        }
    }
    public static void msg_SC_JOBCHANGE_REFRESH_NTF(int iMsgID, ref CMessage msg)
    {
        CliProto.SC_JOBCHANGE_REFRESH_NTF get = (CliProto.SC_JOBCHANGE_REFRESH_NTF)msg;
        // 切换职业
        Debug.Log("轉職完成重建角色");
        // The three cached atlases on sdConfDataMgr are dropped before the main character is
        // rebuilt for the new job.
        sdConfDataMgr.Instance().skilliconAtlas = null;
        sdConfDataMgr.Instance().skillpiconAtlas = null;
        sdConfDataMgr.Instance().jobAtlasList = null;
        sdGameLevel.instance.ReCreateMainCharByJob();
        ChangeJobUI.Instance.InitJobCost();
        Singleton<sdUICharacter>.Instance.DestroySkillWnd();
        Send_CS_ROLE_REFRESH_RPT();
        ChangeJobUI.Instance.ShowChangeEffect(true);
        Singleton<sdUICharacter>.Instance.GetTownUI().GetComponent<sdTown>().NeedUpdate();
        Singleton<sdUICharacter>.Instance.DestroyFightUi();
        // Undoes the two flags set by Send_CS_JOBCHANGE_RPT before the listener runs, so a
        // listener already sees ChangeJobIng as false.
        sdBuff.EnableSendDamage = true;
        ChangeJobIng = false;
        if (m_NotifyChangeJobOK != null)
            m_NotifyChangeJobOK(get.m_FromJob, get.m_ToJob);
    }
    public static void msg_SC_JOBLIST(int iMsgID, ref CMessage msg)
    {
        // 职业BUFF
        Debug.Log("職業buff增加！");
        CliProto.SC_JOBLIST get = (CliProto.SC_JOBLIST)msg;
        // Only counts above 1 are applied. With a count of 0 or 1, the stored jobBuff list and the
        // character's buffs stay as they were.
        if (get.m_Count > 1)
        {
            List<int> jobBuff = new List<int>();
            for (int i = 0; i < get.m_Count; i++)
            {
                int jobID = get.m_JobList[i];
                int buffid =sdConfDataMgr.Instance().m_jobbuffer[jobID];
                jobBuff.Add(buffid);
            }
            //首先清除职业buff
            if (Singleton<sdGlobalDatabase>.Instance.mainChar != null)
                Singleton<sdGlobalDatabase>.Instance.mainChar.ClearJobBuff();
            //增加数据库
            Singleton<sdGlobalDatabase>.Instance.jobBuff = jobBuff;
            //重新加载stateCollection
            if(Singleton<sdGlobalDatabase>.Instance.mainChar!=null)
                Singleton<sdGlobalDatabase>.Instance.mainChar.AddJobBuff();
        }
    }
    // 是否开启转职系统
    public bool EnableChangJob()
    {
        // Opens at level 50 or higher. For example, level 49 returns false and level 50 returns
        // true.
        int level = Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.Level;
        if (level >= 50)
        {
            return true;
        }
        return false;
    }
}

/// <summary>
/// Cost of changing to one target job, built from an enabled SC_JOBCHANGE_NTF and stored in
/// ChangeJobUI.jobcost under toJobID.
/// </summary>
public class JobCharge
{
    public int itemID;
    public int itemCount;
    public int toJobID;
}
