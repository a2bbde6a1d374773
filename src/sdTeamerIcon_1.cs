/*
 * Fills one team-member slot: a name and level label coloured by military level, a job icon, a
 * kick button, a score and a 3D avatar built from the member's appearance and equipment. A null
 * info clears the slot instead. The avatar, background and score stay hidden until the avatar
 * reports that all parts are loaded, when ShowAvatarVisible reveals them and unsubscribes itself.
 * Clicking a filled slot that belongs to another player requests that player's role info by the
 * stored DBID.
 */
using UnityEngine;

public class sdTeamerIcon_1 : MonoBehaviour {
    public sdFriAvatar avatar;
    public UILabel roleInfo;
    public UISprite job;
    public UISprite bg;
    public GameObject btn;
    public sdScoreShow score;
    public GameObject title;
    /// <summary>
    /// DBID of the member shown; 0 marks an empty slot.
    /// </summary>
    ulong DBID = 0;

	public void SetInfo(HeaderProto.SRoleRsServerInfo info)
	{
        if (info == null)
        {
            btn.SetActive(false);
			roleInfo.text = string.Empty;
			job.spriteName = string.Empty;
			score.gameObject.SetActive(false);
            title.SetActive(false);
			
			avatar.Clear();
			// Any previously loaded avatar model is destroyed and CommonMemmory.ClearResource is
			// called before the slot is reused.
			if (avatar.transform.childCount > 0)
			{
				Destroy(avatar.transform.GetChild(0).gameObject);
				CommonMemmory.ClearResource();
			}
			DBID = 0;
			return;
		}
        else
            title.SetActive(true);
        roleInfo.color = sdConfDataMgr.Instance().GetMilitaryColor(info.m_BaseInfo.m_MilitaryLevel);
		roleInfo.text = System.Text.Encoding.UTF8.GetString(info.m_BaseInfo.m_Name).Trim('\0') + " Lv." + info.m_BaseInfo.m_Level;
		int jobTmp = info.m_BaseInfo.m_Job;
		sdConfDataMgr.Instance().LoadJobAtlas(jobTmp, job);
		job.spriteName = sdConfDataMgr.Instance().GetJobIcon(jobTmp, false);
		bg.gameObject.SetActive(false);
		// If the main character is the first team entry, the button is shown on every slot and
		// wired to KickOut_Click. Otherwise it is shown only on the slot displaying that first
		// entry, and no handler is set here.
		if (Singleton<sdTeamMgr>.Instance.teamerInfo[0].m_BaseInfo.m_DBID == sdGlobalDatabase.Instance.MainCharBaseProp.DBID)
		{
            btn.SetActive(true);
			UIEventListener.Get(btn).onClick = KickOut_Click;
		}
        else
        {
            if (Singleton<sdTeamMgr>.Instance.teamerInfo[0].m_BaseInfo.m_DBID == info.m_BaseInfo.m_DBID)
            {
                btn.SetActive(true);
            }
            else
                btn.SetActive(false);
        }
        score.ShowScore((int)info.m_BaseInfo.m_Attack);
		score.gameObject.SetActive(false);
		
		avatar.Clear();
		if (avatar.transform.childCount > 0)
		{
			Destroy(avatar.transform.GetChild(0).gameObject);
			CommonMemmory.ClearResource();
		}
		avatar.m_Index = 0;
		avatar.gameObject.SetActive(false);
        // Subscribed on every fill; ShowAvatarVisible removes it after the first load completes.
        avatar.NotifyOnAllLoadFinished += ShowAvatarVisible;

		sdGameActorCreateInfo ai = new sdGameActorCreateInfo();
		ai.mDBID = info.m_BaseInfo.m_DBID;
		ai.mGender = info.m_BaseInfo.m_Sex;
		ai.mHairStyle = info.m_BaseInfo.m_HairStyle;
		ai.mSkinColor = info.m_BaseInfo.m_SkinColor;
		ai.mBaseJob = info.m_BaseInfo.m_BaseJob;
		ai.mJob = info.m_BaseInfo.m_Job;
		ai.mLevel = info.m_BaseInfo.m_Level;
        ai.militaryLevel = info.m_BaseInfo.m_MilitaryLevel;
		ai.mbWithHat = info.m_BaseInfo.m_WithHat == 1 ? true : false;
		ai.mbHideAvatar = info.m_BaseInfo.m_WithAvatar == 1 ? true : false;
		avatar.init(ai);
		uint[] equipLists = new uint[info.m_Equip.m_Count];
		for (int i = 0; i < info.m_Equip.m_Count; i++)
		{
			// Each equipment piece uses its TRANTID when that is positive, and its TID otherwise.
			equipLists[i] = (uint)(info.m_Equip.m_EquipInfo[i].m_TRANTID > 0 ? info.m_Equip.m_EquipInfo[i].m_TRANTID : info.m_Equip.m_EquipInfo[i].m_TID);
		}
		avatar.updateAvatar(equipLists, (uint)equipLists.Length);

		avatar.RequestEnd();

		DBID = info.m_BaseInfo.m_DBID;
	}

	void KickOut_Click(GameObject obj)
	{
        Transform trans = obj.transform.parent;
        if (trans == null)
            return;
        // The slot index is the part of the parent's name after its first six characters. The kick
        // is sent only when that index falls inside teamerInfo.
        int index = int.Parse(trans.name.Substring(6));
        if (index >= 0 && index < Singleton<sdTeamMgr>.Instance.teamerInfo.Length)
            sdTeamMsg.Send_CS_TEAM_KICK_RPT(HeaderProto.EDSTeamType.DSTEAM_TYPE_PVE, Singleton<sdTeamMgr>.Instance.CurSenceId, Singleton<sdTeamMgr>.Instance.CurTeamId, Singleton<sdTeamMgr>.Instance.teamerInfo[index].m_BaseInfo.m_DBID);
	}

    void ShowAvatarVisible(int index)
    {
        // Unity's overloaded null check catches a component destroyed before the load callback
        // arrives.
        if (this == null)
            return;
        avatar.gameObject.SetActive(true);
        bg.gameObject.SetActive(true);
        score.gameObject.SetActive(true);
        avatar.NotifyOnAllLoadFinished -= ShowAvatarVisible;
    }

    void OnClick()
    {
        // Clicking your own slot or an empty slot does nothing.
        if (DBID == sdGlobalDatabase.Instance.mainChar.DBID || DBID == 0)	
			return;
        sdGuildMsg.Send_CS_ROLE_INF_REQ(DBID, 104, -400);
    }
}
