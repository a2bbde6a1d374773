/*
 * Runs a small activity hint icon keyed by m_iActID: SetActIdAndReflashUI sets the ID and sprite,
 * Update refreshes a countdown for ID 1011, and OnClick either handles the ID itself or passes it
 * to sdUIActCard.OnClickActCard. For 1011 the click builds a confirm dialog whose two callbacks
 * send the reply with the stored inviter ID.
 */
using UnityEngine;

public class sdUIActHintIcon : MonoBehaviour
{
	public int m_iActID;
	public GameObject background;

	void Update()
	{
		if (m_iActID == 1011)
		{
			// Only ID 1011 shows the "time" child, so only it writes SOLO_TIME here, cut to whole
			// seconds; 12.7 gives "12s".
			transform.FindChild("time").GetComponent<UILabel>().text = ((int)Singleton<sdGlobalDatabase>.Instance.SOLO_TIME).ToString() + "s";
		}
	}

    //切磋确认
    void On_SOLO_APPLY_Confirm()
    {
        // Both callbacks read SOLO_DBID when the dialog button is pressed, not when the dialog was
        // built.
        sdActorMsg.send_SOLO_REPLY_REQ(true, Singleton<sdGlobalDatabase>.Instance.SOLO_DBID);
    }

    //切磋取消
    void On_SOLO_APPLY_Cancel()
    {
        sdActorMsg.send_SOLO_REPLY_REQ(false, Singleton<sdGlobalDatabase>.Instance.SOLO_DBID);
    }

	void OnClick()
	{
		// These IDs are handled here and return before the shared dispatcher.
		if (m_iActID == 1008)
		{
			Singleton<sdUICharacter>.Instance.ShowTeamInviteWnd();
			return;
		}

		if (m_iActID == 1026)///仲裁邀请
		{
			Singleton<sdRefereeMgr>.Instance.OpenPanel();
			return;
		}

		if (m_iActID == 1028)///幸运转盘
		{
			Singleton<sdWheelofFortuneMsg>.Instance.Send_CS_LUCKY_WHEEL_REQ();
			return;
		}

		if (m_iActID == 1012)///3v3匹配
		{
			Singleton<sdTeamMgr>.Instance.CreateTeam(0, HeaderProto.EDSTeamType.DSTEAM_TYPE_PVP3V3);
			return;
		}

		if (m_iActID == 1024)// 神兵战场
		{
			Singleton<sdUICharacter>.Instance.ShowBattleWnd();
			return;
		}

        if (m_iActID == 1011)// 切磋
        {
            // The inviter name is wrapped in colour markup chosen from SOLO_MiliLvl, then followed
            // by level and score.
            string name = string.Format("[{0}]{1}[-]", sdConfDataMgr.Instance().GetColorHex(sdConfDataMgr.Instance().GetMilitaryColor(Singleton<sdGlobalDatabase>.Instance.SOLO_MiliLvl)), Singleton<sdGlobalDatabase>.Instance.SOLO_NAME) + string.Format("Lv.{0}",Singleton<sdGlobalDatabase>.Instance.SOLO_LEVEL) + string.Format("({0}{1})",sdConfDataMgr.Instance().GetShowStr("Score"),Singleton<sdGlobalDatabase>.Instance.SOLO_ATK) + " 請求與你切磋";
            Singleton<sdUICharacter>.Instance.ShowOkCanelMsg(name, On_SOLO_APPLY_Confirm, On_SOLO_APPLY_Cancel, (int)Singleton<sdGlobalDatabase>.Instance.SOLO_TIME, -710.0f);
            Singleton<sdGlobalDatabase>.Instance.HasSoloInvite = false;
            // Hiding the icon makes the activeSelf check below fail, so 1011 never reaches
            // OnClickActCard.
            gameObject.SetActive(false);
        }

		if (gameObject)
		{
			if (gameObject.activeSelf)
			{
				sdUIActCard.OnClickActCard(m_iActID);
			}
		}

		// 1013 to 1015 reach here after OnClickActCard only cleared a flag, so their windows open
		// here.
		if (m_iActID == 1013)
		{
			Singleton<sdUICharacter>.Instance.ShowNewServerAward(true);
		}
		else if (m_iActID == 1014)
		{
			Singleton<sdUICharacter>.Instance.ShowFundWnd(true);
		}
		else if (m_iActID == 1015)
		{
			Singleton<sdUICharacter>.Instance.ShowFirstChargeWnd(true);
		}
	}

	// 根据value的值来显示图表
	public void SetActIdAndReflashUI(int iActID, string strIcon)
	{
		if (iActID != m_iActID)
		{
			m_iActID = iActID;
		}
		
		if (background != null)
		{
			// Only this icon name loads from the award-center atlas; any other name loads from the
			// town atlas.
			if (strIcon == "zhuanpanicon")
			{
			    UISprite sprite = background.GetComponent<UISprite>();
                string strAtlasIcon = "UI/AwardCenter/$Activity/AwardCenter4Atlas.prefab";
			    Singleton<sdUICharacter>.Instance.LoadAtlas(strAtlasIcon, sprite, "zhuanpanicon");
			}
			else
			{
			    UISprite sprite = background.GetComponent<UISprite>();
                string strAtlasIcon = "UI/$TownUI/town.prefab";
			    Singleton<sdUICharacter>.Instance.LoadAtlas(strAtlasIcon, sprite, strIcon);
			}
		}
		
		
		// Only 1011 shows the countdown child that Update writes to.
		if (m_iActID == 1011)
		{
			transform.FindChild("time").gameObject.SetActive(true);
		}
		else
		{
			transform.FindChild("time").gameObject.SetActive(false);
		}
	}
}
