/*
 * Result window for a match: Awake wires the damage panel buttons, stops background sound and
 * hides the fight UI, and Refresh fills the window from a result notice and restarts its timers.
 * Update then runs two phases: it waits m_fEndTime seconds of scaled time before showing the score
 * and main panels, then counts unscaled seconds up to m_Ticktime, showing the time left, and calls
 * Back_Click once they run out. Back_Click hides the window, returns to the world map from a 15v15
 * level and asks for fresh 15v15 info.
 */
using UnityEngine;
using static CliProto;

public class sdPVP15V15ResultWnd : MonoBehaviour 
{
    private GameObject m_template;
    private Transform m_trans_Panel;
	private GameObject m_dmgPanel;

	private float m_spaceY = 100.0f;

	private float m_fTime;
	private float m_fEndTime;
    private float m_fLastTime;
    private bool m_bEnd;

    private UILabel m_lbScore;
    private UILabel m_lbLastTime;
	private int m_Ticktime;

	private bool m_bCrossServer;

	void Awake  ()
	{
		// Child objects are looked up by path, so each named child must exist under this object.
		GameObject back = ((Transform)this.gameObject.transform.FindChild("btn_dmg")).gameObject;
		UIEventListener.Get(back).onClick = Dmg_Click;

		GameObject blackBg = ((Transform)this.gameObject.transform.FindChild("w_black")).gameObject;

		//伤害详细界面
		m_dmgPanel = ((Transform)this.gameObject.transform.FindChild("dmgPanel")).gameObject;
		
		GameObject b_back = ((Transform)m_dmgPanel.transform.FindChild("Sprite (bgt2)/closeDmg")).gameObject;
		UIEventListener.Get(b_back).onClick = DmgClose_Click;

		m_lbScore = ((Transform)this.gameObject.transform.FindChild("score/Label_addscore")).GetComponent<UILabel> (); 

		// 关闭音效.
		sdJiesuanWnd.StopBgSound ();

		// 隐藏战斗界面
		Singleton<sdUICharacter>.Instance.HideFightUi();

		m_lbLastTime = ((Transform)this.gameObject.transform.FindChild("lastTime")).GetComponent<UILabel>();
        m_lbLastTime.text = string.Empty;
	}

	public bool IsDmgPanelOpen()
	{
		return m_dmgPanel.activeSelf;
	}

	public void DmgClose_Click(GameObject obj)
	{
		m_dmgPanel.SetActive (false);
	}

	void Dmg_Click  (GameObject obj)
	{
		m_dmgPanel.SetActive (true);
	}

    private void JumpToMainCity()
    {
		sdUICharacter.JumpToWorldMap();
    }

	public void Back_Click(GameObject obj)
	{
		Singleton<sdUICharacter>.Instance.ShowPVP15V15ResultWnd(false, new SC_CROSS_PVPRESULT_NTF ());
		DmgClose_Click (null);

        //判断 返回 游戏回到哪里  还是回到 游戏 已经从通告里面判断了
        if (sdGameLevel.instance.levelType == sdGameLevel.LevelType.PVP_15V15)
        {
            JumpToMainCity();
        }

        sdPVP15V15Msg.Send_CS_15V15_INFO_REQ();

		Singleton<sdPVP15V15Mgr>.Instance.m_bReceiveResult = false;
   }
	
	// Update is called once per frame
	void Update ()
	{
        if (m_bEnd == false)
        {
            m_fTime += Time.deltaTime;
            if (m_fTime >= m_fEndTime)
            {
                GameObject scoreObj = ((Transform)this.gameObject.transform.FindChild("score")).gameObject;
                scoreObj.SetActive(true);
                GameObject main = ((Transform)this.gameObject.transform.FindChild("main")).gameObject;
                main.SetActive(true);
                m_bEnd = true;
            }
        }
        else
        {
            // Unscaled time keeps counting whatever Time.timeScale is; e.g. with m_Ticktime 10 and
            // 3.4 seconds elapsed the label shows 10 - 3 = 7, and past 10 seconds Back_Click runs.
            m_fLastTime += Time.unscaledDeltaTime;
            if (m_fLastTime > m_Ticktime)
            {
                Back_Click(null);
            }
			else
			{
				if(m_bCrossServer)
				{
					// Refresh always sets m_bCrossServer, so after it this branch is the one
					// taken.
					m_lbLastTime.text = string.Format(sdConfDataMgr.Instance().GetShowStr("LeaveTeamWindow"), m_Ticktime - (int)m_fLastTime);
				}	
				else
				{
					m_lbLastTime.text = string.Format(sdConfDataMgr.Instance().GetShowStr("LeaveTeamResult1"), m_Ticktime - (int)m_fLastTime);
				}
			}
        }

	}
	
	public void Refresh(SC_CROSS_PVPRESULT_NTF msg)
	{
		// 设置跨服状态.
		m_bCrossServer = true;
		// Ten seconds of countdown once the score appears.
		m_Ticktime = 10;
        m_lbLastTime.gameObject.SetActive(true);
        m_lbLastTime.text = string.Empty;

        GameObject scoreObj = ((Transform)this.gameObject.transform.FindChild("score")).gameObject;
        GameObject main = ((Transform)this.gameObject.transform.FindChild("main")).gameObject;
        scoreObj.SetActive(false);
        main.SetActive(false);
		GameObject dmgBack = ((Transform)this.gameObject.transform.FindChild("btn_dmg")).gameObject;
		dmgBack.SetActive (false);

		// 音效
		if (msg.m_Result == 0)
		{
			// Result 0 plays the win sound, 2 plays none, any other value the fail sound; each
			// shows its own effect and reveals the score after one second.
			Singleton<sdUICharacter>.Instance.PlayAudio("$win.wav");
            m_fEndTime = 1.0f;
            ((Transform)this.gameObject.transform.FindChild("top/Fx_ Chenggong")).gameObject.SetActive(true);
			m_lbScore.text = "公會積分 +" + msg.m_Point.ToString();
		}
        else if (msg.m_Result == 2)
        {
            m_fEndTime = 1.0f;
            ((Transform)this.gameObject.transform.FindChild("top/Fx_Zhandoujieshu_001")).gameObject.SetActive(true);
            m_lbScore.text = "公會積分 +" + msg.m_Point.ToString();
        }
		else
		{
			Singleton<sdUICharacter>.Instance.PlayAudio("$fail.wav");
            m_fEndTime = 1.0f;
            ((Transform)this.gameObject.transform.FindChild("top/Fx_Shibai")).gameObject.SetActive(true);
			m_lbScore.text = "公會積分 +" + msg.m_Point.ToString();
		}
		// Type 5 swaps the label's prefix set above, keeping the points.
		if (msg.m_Type == 5) 
		{
            m_lbScore.text = "評級積分 +" + msg.m_Point.ToString();

		}

        // Resetting these puts Update back in its first phase.
        m_bEnd = false;
        m_fTime = 0.0f;
        m_fLastTime = 0.0f;

        int index = 0;
		// 队伍信息
        int iTargetIndex = -1;
        // The loop runs once, so only player0 is filled, from the main character; if player0 is
        // missing, index stays 0 and the loop below hides every slot.
        for (int i = 0; i < 1; ++i)
		{
            GameObject item = null;
            Transform target = this.gameObject.transform.FindChild("main/player" + index.ToString());
            if (target != null)
            {
                item = target.gameObject;
            }
            else
            {
                continue;
            }
            item.SetActive(true);

			sdGameActor actor = Singleton<sdGlobalDatabase>.Instance.mainChar;
			sdConfDataMgr.Instance().SetHeadPic(actor.Property.Sex , actor.HairStyle , actor.SkinColor  ,
			                                    ((Transform)item.transform.FindChild("color/Sprite_head")).GetComponent<UISprite>());
			UILabel NameAndLv = ((Transform)item.transform.FindChild("Label_name")).GetComponent<UILabel>();
			NameAndLv.text =  actor.Name + " Lv." + actor.Level.ToString();
			NameAndLv.color = sdConfDataMgr.Instance().GetMilitaryColor(actor.MilitaryLevel);

			// 物品奖励
			int j = 0;
			// At most four reward icons: two items fill item0 and item1, and the next loop hides
			// item2 and item3.
			for (; j < 4 && j < msg.m_Items.m_ItemCount; ++j)
            {
				sdItemIcon_1 icon = ((Transform)item.transform.FindChild("item" + j.ToString())).GetComponent<sdItemIcon_1> ();
				if(icon != null)
                {
					icon.gameObject.SetActive(true);
					icon.SetInfo((ulong)msg.m_Items.m_Items[j].m_TID, msg.m_Items.m_Items[j].m_CT);
				}
            }
			for(; j < 4; ++j)
			{
				sdItemIcon_1 icon = ((Transform)item.transform.FindChild("item" + j.ToString())).GetComponent<sdItemIcon_1> ();
				if(icon != null)
				{
					icon.gameObject.SetActive(false);
				}
			}

            index++;
		}

        // Hides every player slot from index up to player4.
        for (; index < 5; ++index)
        {
            Transform target = this.gameObject.transform.FindChild("main/player" + index.ToString());
            if (target != null)
            {
                target.gameObject.SetActive(false);
            }
        }
	}
}
