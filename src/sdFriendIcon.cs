/*
 * Fills one friend row in an invite list and drives its invite button. SetInfo shows the friend's
 * name coloured by military level, plus head, job, level and score. It enables the button only for
 * online friends at or above the team manager's level limit. OnSendInvite sends the invite and
 * starts a 30-second lockout, which Update counts down before re-enabling the button.
 */
using UnityEngine;

public class sdFriendIcon : MonoBehaviour 
{
    public UISprite   icon;
    public UILabel    name;
    public UISprite   job;
    public UILabel    lv;
    public UILabel    score;
    public UIButton   btn;
    public UISprite   btnBg;
    public GameObject btnWord;
    public UILabel    btnLbl;

    /// <summary>
    /// True while an invite lockout is running; Update only counts down while this is set.
    /// </summary>
    private bool hasSend = false;
    /// <summary>
    /// Seconds left in the lockout, counted with unscaled time so the countdown still runs when the
    /// time scale is 0.
    /// </summary>
    private float time = 0;
    //friendName
    private string strName = string.Empty;

    public void SetInfo(sdFriend fri)
    {
        // Clears any running lockout, so a row reused for another friend stops counting down; the
        // branch below then sets the button state.
        hasSend = false;

        strName = fri.name;

        string militaryColor = sdConfDataMgr.Instance().GetMilitartyColorStr(fri.militaryLevel);

        int gen = fri.gender;
        int hairStyle = fri.hairStyle;
        int iColor = fri.color;

        name.text = string.Format("[{0}]{1}", sdConfDataMgr.Instance().GetColorHex(militaryColor), fri.name);

        sdConfDataMgr.Instance().SetHeadPic(gen, hairStyle, iColor, icon);


        lv.text = "Lv." + fri.level;

        sdConfDataMgr.Instance().LoadJobAtlas(fri.job, job);
        job.spriteName = sdConfDataMgr.Instance().GetJobIcon(fri.job);

        score.text = sdConfDataMgr.Instance().GetShowStr("Score") + " " + fri.power;

        btnLbl.text = string.Empty;

        // int.Parse throws if level is not a whole number; for example, level 9 with a limit of 10
        // disables the button.
        if (!fri.isOnline || int.Parse(fri.level) < Singleton<sdTeamMgr>.Instance.CurLimitLv)//不在线和未达到限定等级
        {
            btn.enabled = false;
            btnWord.gameObject.SetActive(false);
            btnBg.spriteName = "btn_2d";

            // Online friends here are below the level limit, so the label shows the level text;
            // otherwise it shows the offline text.
            btnLbl.text = fri.isOnline ? "等級不足" : "離線";
        }
        else
        {
            btn.enabled = true;
            btnBg.spriteName = "btn_3";
            btnWord.gameObject.SetActive(true);
        }
    }

    public void OnSendInvite()//发送邀请
    {
        sdTeamMsg.notifySendInvite(Singleton<sdTeamMgr>.Instance.CurSenceId, Singleton<sdTeamMgr>.Instance.CurTeamId, strName, Singleton<sdTeamMgr>.Instance.m_eTeamType);

        hasSend = true;

        btn.enabled = false;
        btnBg.spriteName = "btn_2d";

        time = 30;
        btnWord.gameObject.SetActive(false);
        btnLbl.text = time.ToString();
    }

    void Update()
    {
        //查看是否被邀请过
        if (hasSend)
        {
            time -= Time.unscaledDeltaTime;
            // The cast truncates toward zero, so 29.7 seconds left shows "29".
            btnLbl.text = ((int)time).ToString();
            if (time <= 0)
            {
                hasSend = false;
                btnLbl.text = string.Empty;
                btn.enabled = true;
                btnBg.spriteName = "btn_3";
                btnWord.gameObject.SetActive(true);
            }
        }
    }
}
