/*
 * Shows the world, guild and team voice buttons and lays them out in a row. The row starts at the
 * world button's original local position, and each button sits xSpace (95) units after the one
 * before it. The button references and the start position are static and are filled in Start, so
 * each setter does nothing until an instance has started. The three setters return early while
 * sdGlobalDatabase.m_open_voice is false. Hiding the guild or team button also clears that
 * channel's voice queue in sdVoiceMgr.
 */
using UnityEngine;

public class sdVoiceBtnControl : MonoBehaviour
{
    public static GameObject m_btnWorld = null;
    public static GameObject m_btnGuild = null;
    public static GameObject m_btnTeam = null;

    private static Vector3 startpos = Vector3.zero;
    private static int xSpace = 95;

    void Start()
    {
        GameObject self = this.gameObject;
        m_btnTeam = self.transform.FindChild("btn_voice_team").gameObject;
        m_btnGuild = self.transform.FindChild("btn_voice_guild").gameObject;
        m_btnWorld = self.transform.FindChild("btn_voice_world").gameObject;
        // The world button's scene position is the slot-0 origin for every layout below.
        startpos = m_btnWorld.transform.localPosition;
        RefreshMiddleVoiceBtn();
    }
    void Update()
    {
    }

    public static void SetGuildActive(bool flag)
    {
        // While voice is disabled, the buttons are left exactly as they are.
        if (!sdGlobalDatabase.m_open_voice) return;
        if (m_btnGuild == null) return;
        if (flag)
        {
            m_btnGuild.SetActive(true);
            // With the guild button shown, the team button moves to slot 2 (startpos.x + 190),
            // after world and guild. The activeInHierarchy check leaves a hidden team button where
            // it is.
            if (m_btnTeam != null && m_btnTeam.activeInHierarchy)
                m_btnTeam.transform.localPosition = new Vector3(startpos.x + 2 * xSpace, startpos.y, startpos.z);
        }
        else
        {
            m_btnGuild.SetActive(false);
            if (m_btnTeam != null && m_btnTeam.activeInHierarchy)
                m_btnTeam.transform.localPosition = new Vector3(startpos.x + xSpace, startpos.y, startpos.z);
            //清空公会语音队列
            Singleton<sdVoiceMgr>.Instance.Queue_Guild_Clear_Stop_Immediately();
        }
    }

    public static void SetTeamActive(bool flag)
    {
        if (!sdGlobalDatabase.m_open_voice) return;
        if (m_btnTeam == null) return;
        if (flag)
        {
            if (m_btnTeam != null)
            {
                m_btnTeam.SetActive(true);
                // A guild m_ID of zero puts the team button in slot 1 (x + 95), otherwise in slot
                // 2 (x + 190). These slots are fixed and do not depend on whether the world button
                // is visible.
                if (Singleton<sdGuildManager>.Instance.m_ID == 0)
                    m_btnTeam.transform.localPosition = new Vector3(startpos.x + xSpace, startpos.y, startpos.z);
                else
                    m_btnTeam.transform.localPosition = new Vector3(startpos.x + 2 * xSpace, startpos.y, startpos.z);
            }
        }
        else
        {
            if (m_btnTeam != null)
            {
                m_btnTeam.SetActive(false);
            }
            //清空组队语音队列
            Singleton<sdVoiceMgr>.Instance.Queue_Team_Clear_Stop_Immediately();
        }
    }

    public static void SetWorldActive(bool flag)
    {
        if (!sdGlobalDatabase.m_open_voice) return;
        if (m_btnWorld == null) return;
        if (flag)
        {
            m_btnWorld.SetActive(true);
        }
        else
        {
            m_btnWorld.SetActive(false);
        }
    }
    public static void RefreshMiddleVoiceBtn()
    {
        if (!sdGlobalDatabase.m_open_voice)
        {
            if (m_btnTeam != null)
            {
                m_btnTeam.SetActive(false);
            }
            if (m_btnGuild != null)
            {
                m_btnGuild.SetActive(false);
            }
            if (m_btnWorld != null)
            {
                m_btnWorld.SetActive(false);
            }
        }
        else
        {
            // _num counts the buttons placed so far and is the slot for the next one. At level 10
            // or above, with a guild and a team, world, guild and team land at x + 0, 95 and 190.
            // Without the world button, guild moves to x + 0.
            int _num = 0;
            if (m_btnWorld != null)
            {
                // Below level 10 the world button is hidden and takes no slot.
                if (Singleton<sdGlobalDatabase>.Instance.mainChar.Level < 10)
                {
                    m_btnWorld.SetActive(false);
                }
                else
                {
                    m_btnWorld.SetActive(true);
                    m_btnWorld.transform.localPosition = new Vector3(startpos.x + (_num * xSpace), startpos.y, startpos.z);
                    _num++;
                }
            }
            if (m_btnGuild != null)
            {
                if (Singleton<sdGuildManager>.Instance.m_DBID == 0)
                {
                    m_btnGuild.SetActive(false);
                }
                else
                {
                    m_btnGuild.SetActive(true);
                    m_btnGuild.transform.localPosition = new Vector3(startpos.x + (_num * xSpace), startpos.y, startpos.z);
                    _num++;
                }
            }
            if (m_btnTeam != null)
            {
                if (Singleton<sdTeamMgr>.Instance.CurTeamId == 0)
                {
                    m_btnTeam.SetActive(false);
                }
                else
                {
                    m_btnTeam.SetActive(true);
                    m_btnTeam.transform.localPosition = new Vector3(startpos.x + (_num * xSpace), startpos.y, startpos.z);
                    _num++;
                }
            }
        }
    }
}
