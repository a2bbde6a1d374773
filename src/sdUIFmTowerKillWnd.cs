/*
 * Shows up to three opponent slots for the tower's fighter selection. ActiveFmTowerKillWnd stores
 * the window to return to and hides every slot and the reset button. ReflashKillersUI then fills
 * each slot from sdFmTowerManager's current battle roles and cached role data, builds an avatar,
 * and writes the name, combat power and reward labels. Each avatar sprite stays hidden until its
 * load callback, ShowAvatarVisible, turns it on. The refresh also shows the player's own team
 * power, and shows the reset button only once enemies have been generated.
 */
using System;
using UnityEngine;

public class sdUIFmTowerKillWnd : MonoBehaviour
{
	/// <summary>
	/// Set on each activation; sdUIFmTowerControl reactivates it when this window closes.
	/// </summary>
	public GameObject m_preWnd;
	public GameObject m_selectKill0;
	public GameObject m_selectKill1;
	public GameObject m_selectKill2;

	public GameObject m_myScore;
	public GameObject btnResetKiller;

	/// <summary>
	/// Number of slots; both the refresh loop and ShowAvatarVisible bound indices by it.
	/// </summary>
	public static int Max_Killer = 3;

	void Awake ()
	{
	}

	void Start ()
	{
	}

	void Update ()
	{
	}

	void OnClick()
	{
	}

	public void ActiveFmTowerKillWnd(GameObject PreWnd)
	{
		m_preWnd = PreWnd;
		if (m_selectKill0)m_selectKill0.SetActive(false);
		if (m_selectKill1)m_selectKill1.SetActive(false);
		if (m_selectKill2)m_selectKill2.SetActive(false);
		if (btnResetKiller)btnResetKiller.SetActive(false);
	}
	
	public void ReflashKillersUI()
	{

		int iCountNumber = Singleton<sdFmTowerManager>.Instance.m_CurBattleRoles.Count;
		// Slots beyond the number of battle roles are not touched here.
		for (int i = 0; i < Max_Killer && i< iCountNumber; ++i)
		{
			GameObject killobj = GetKillerObjByIndex(i);
			
			if (killobj != null)
			{
				GameObject obj = killobj.transform.FindChild("avatar").FindChild("Sprite_avatar").gameObject;
				obj.SetActive(false);
				ulong roleDBID = Singleton<sdFmTowerManager>.Instance.m_CurBattleRoles[i].m_RoleDBID;
				// Slots whose role ID is 0 or ulong.MaxValue, or whose data is not cached, are
				// skipped and never activated.
				if ( roleDBID != ulong.MaxValue && roleDBID != 0)
				{	
					//数据有缓存这里不必在发送请求
					HeaderProto.SRoleRsServerInfo info = Singleton<sdFmTowerManager>.Instance.GetFmTowerKillerData(roleDBID);
					if (info != null)
					{
						obj.transform.localRotation = UnityEngine.Quaternion.Euler(0,180,0);
						sdFriAvatar CSplayer = obj.GetComponent<sdFriAvatar>();
						if (CSplayer == null)
						{
							CSplayer = obj.AddComponent<sdFriAvatar>();
						}
						
						CSplayer.Clear();
						CSplayer.ClearAvatar();
						CSplayer.m_Index = i;
						// The slot index set above lets ShowAvatarVisible find which slot finished
						// loading, and that method unsubscribes itself.
						CSplayer.NotifyOnAllLoadFinished += ShowAvatarVisible;
						sdGameActorCreateInfo createinfo = new sdGameActorCreateInfo();
						
						createinfo.mDBID = info.m_BaseInfo.m_DBID;
						createinfo.mGender = info.m_BaseInfo.m_Sex;
						createinfo.mHairStyle = info.m_BaseInfo.m_HairStyle;
						createinfo.mSkinColor = info.m_BaseInfo.m_SkinColor;
						createinfo.mBaseJob = info.m_BaseInfo.m_BaseJob;
						createinfo.mJob = info.m_BaseInfo.m_Job;
						createinfo.mLevel = info.m_BaseInfo.m_Level;
						createinfo.militaryLevel = info.m_BaseInfo.m_MilitaryLevel;
						createinfo.mbWithHat = info.m_BaseInfo.m_WithHat == 1 ? true : false;
						createinfo.mbHideAvatar = info.m_BaseInfo.m_WithAvatar == 1 ? true : false;

						CSplayer.init(createinfo);

						uint[] ids = new uint[info.m_Equip.m_Count];
						for (int j = 0; j < info.m_Equip.m_Count; j++)
						{
							//伪时装ID 或真实ID
							ids[j] = (uint)(info.m_Equip.m_EquipInfo[j].m_TRANTID > 0 ? info.m_Equip.m_EquipInfo[j].m_TRANTID : info.m_Equip.m_EquipInfo[j].m_TID);
						}

						CSplayer.updateAvatar(ids, (uint)ids.Length);

						CSplayer.RequestEnd();
						
						killobj.transform.FindChild("btnKill").gameObject.GetComponent<sdUIFmTowerBtnClick>().m_CurBattleType = i;
						killobj.transform.FindChild("btnKill").FindChild("Background").gameObject.GetComponent<UISprite>().spriteName = "btn_2";
						killobj.transform.FindChild("card").gameObject.SetActive(false);
						
						//已经有产生敌人
						if (Singleton<sdFmTowerManager>.Instance.m_LK > 0 && Singleton<sdFmTowerManager>.Instance.m_CurBattleType != i)
						{
							// Once enemies exist (m_LK above 0), every slot other than the chosen
							// battle type loses its avatar, shows the card cover and gets the
							// "btn_2d" button sprite.
							CSplayer.Clear();
							killobj.transform.FindChild("card").gameObject.SetActive(true);
							killobj.transform.FindChild("btnKill").FindChild("Background").gameObject.GetComponent<UISprite>().spriteName = "btn_2d";
						}
						
						// The player's own slot takes its name from the battle role entry. Other
						// slots decode the UTF-8 name bytes and trim NUL characters.
						if (createinfo.mDBID == Singleton<sdGlobalDatabase>.Instance.mainChar.GetProperty().DBID)
						{
							string colorTag = "["+sdConfDataMgr.Instance().GetColorHex( sdConfDataMgr.Instance().GetMilitaryColor(info.m_BaseInfo.m_MilitaryLevel) )+"]";
							killobj.transform.FindChild("label_name").gameObject.GetComponent<UILabel>().text = colorTag+Singleton<sdFmTowerManager>.Instance.m_CurBattleRoles[i].m_RoleName + " Lv." + info.m_BaseInfo.m_Level;
						}
						else
						{
							string colorTag = "["+sdConfDataMgr.Instance().GetColorHex( sdConfDataMgr.Instance().GetMilitaryColor(info.m_BaseInfo.m_MilitaryLevel) )+"]";
							killobj.transform.FindChild("label_name").gameObject.GetComponent<UILabel>().text = colorTag+System.Text.Encoding.UTF8.GetString(info.m_BaseInfo.m_Name).Trim('\0') + " Lv." + info.m_BaseInfo.m_Level;
						}
						
						//计算所有角色新的战力
						int iAttack = (int)info.m_BaseInfo.m_Attack;
						
						// Power is the role's attack plus at most the first two battle pets, so
						// 5000 plus pets of 800 and 700 gives 6500.
						for( int n = 0; n < info.m_BattlePets.m_Count && n<2; n++ )
						{
							iAttack += info.m_BattlePets.m_Pets[n].m_TotalAttack;
						}
						
						ulong uSelfDBID = Singleton<sdGlobalDatabase>.Instance.mainChar.GetBaseProperty().DBID;
						
						string BattleTag = string.Empty;
						if (i == 0)
							BattleTag = "TowerBattle1";
						else if (i == 1)
							BattleTag = "TowerBattle2";
						else if (i == 2)
							BattleTag = "TowerBattle3";
						
						//如果是自己,加上自己buff的战斗力
						if (roleDBID == uSelfDBID)
						{
							//战斗力系数
							string value = sdConfDataMgr.Instance().GetFmTowerValueByStringKey(Singleton<sdFmTowerManager>.Instance.m_CurTowerID,BattleTag+".AtkMax");
							// For the player's own slot the power is scaled by the configured
							// AtkMax over 10000: 12000 gives a factor of 1.2, turning 6500 into
							// 7800. A value that is not an integer makes int.Parse throw.
							if (value!=string.Empty)
							{
								int kValue = int.Parse(value);
								float innerValue = kValue /10000.0f; 
								float fAtk = iAttack;
								fAtk = innerValue * fAtk;
								iAttack = (int)fAtk;
							}
						}
						
						killobj.transform.FindChild("zl").gameObject.GetComponent<sdUISpellZlPnl>().SetNumber(iAttack);
						// The reward counts are parsed as integers, so a non-numeric config value
						// throws before the slot is activated.
						killobj.transform.FindChild("label_Hint").FindChild("label_point").gameObject.GetComponent<UILabel>().text = "x"+int.Parse(sdConfDataMgr.Instance().GetFmTowerValueByStringKey(Singleton<sdFmTowerManager>.Instance.m_CurTowerID,BattleTag+".MFMoney"));
						killobj.transform.FindChild("label_Hint").FindChild("label_star").gameObject.GetComponent<UILabel>().text = "x"+int.Parse(sdConfDataMgr.Instance().GetFmTowerValueByStringKey(Singleton<sdFmTowerManager>.Instance.m_CurTowerID,BattleTag+".Stars"));
						
						killobj.SetActive(true);
					}
				}
			}
		}

		if (m_myScore)
		{
			// Own team power is the player score plus the total attack of the first two team pets.
			// Pet slots holding ulong.MaxValue and pets without info are skipped.
			int iAllAtk = (int)sdConfDataMgr.Instance().PlayerScore();
			
			ulong petId = Singleton<sdNewPetMgr>.Instance.mPetAllTeam[0];
			if (petId != ulong.MaxValue)
			{
				sdPetProperty petproperty_1 = Singleton<sdNewPetMgr>.Instance.GetPetInfo(petId);
				if (petproperty_1 != null)
				{
					iAllAtk += petproperty_1.TotalAttack;
				}
			}
			
			petId = Singleton<sdNewPetMgr>.Instance.mPetAllTeam[1];
			if (petId != ulong.MaxValue)
			{
				sdPetProperty petproperty_2 = Singleton<sdNewPetMgr>.Instance.GetPetInfo(petId);
				if (petproperty_2 != null)
				{
					iAllAtk += petproperty_2.TotalAttack;
				}
			}
			m_myScore.GetComponent<UILabel>().text = "我的隊伍戰力："+iAllAtk.ToString();
		}


		//已经有产生敌人，显示重置敌人按钮
		if ( Singleton<sdFmTowerManager>.Instance.m_LK > 0)
		{
			if (btnResetKiller != null)btnResetKiller.SetActive(true);
		}
		else
		{
			if (btnResetKiller != null)btnResetKiller.SetActive(false);
		}
	}
	
	private void ShowAvatarVisible(int index)
	{
		// Unity's overloaded equality makes a destroyed component compare equal to null, so a load
		// that finishes after this window is destroyed is ignored.
		if (this == null)
		{
			return;
		}
		
		if (index >= 0 && index < Max_Killer)
		{
			GameObject killobj = GetKillerObjByIndex(index);
			if (killobj != null)
			{
				GameObject obj = killobj.transform.FindChild("avatar").FindChild("Sprite_avatar").gameObject;
				obj.SetActive(true);
				sdFriAvatar CSplayer = obj.GetComponent<sdFriAvatar>();
				if (CSplayer != null)
				{
					CSplayer.NotifyOnAllLoadFinished -= ShowAvatarVisible;
				}
			}
		}
	}
	
	/// <summary>
	/// Any index other than 0 or 1, including a negative one, returns the third slot.
	/// </summary>
	public GameObject GetKillerObjByIndex(int iIndex)
	{
		if (iIndex == 0)
			return m_selectKill0;
		else if (iIndex == 1)
			return m_selectKill1;
		
		return m_selectKill2;
	}
}
