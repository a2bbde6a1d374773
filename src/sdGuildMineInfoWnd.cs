/*
 * Shows one guild mine's details: its owner, reward, countdown to harvest, defending pets with
 * their output bonus, and a log list. ActiveGuildMineInfoWnd looks up the child widgets once,
 * stores the mine type and index, and calls ReflashMineInfoUI. That method picks the mine record
 * from the sdGuildMineMgr list for that type, fills the labels, then refreshes the pet slots and
 * the log rows. While the harvest is still pending, Update redraws the countdown each frame. When
 * time is up and the viewer owns the mine, the harvest button is switched on.
 */
using UnityEngine;
using System;
using System.Collections;
using static HeaderProto;

public class sdGuildMineInfoWnd : MonoBehaviour
{
	private bool m_bInitGUI;
	/// <summary>
	/// Set by ReflashMineInfoUI only while an occupied mine's harvest is still pending. Update
	/// clears it once the deadline passes, so the countdown stops being redrawn.
	/// </summary>
	private bool m_bNeedUpdateTime;
	private int m_iDataIndex;
	private SGuildPirateMine mineData;
	private GameObject m_preWnd;
	private GameObject title;
	private GameObject txtWarnning;
	private GameObject RecordItem;
	private GameObject lbOwnerV;
	private GameObject picAward;
	private GameObject lbAwardV;
	private GameObject lbTimeV;
	private GameObject starPet0;
	private GameObject starPet1;
	private GameObject starPet2;
	private GameObject starPet3;
	private GameObject lbAwardAdd;
	private GameObject btnGetAward;
	private GameObject Background;
	private GameObject Word;
	private GameObject effect;
	/// <summary>
	/// Compared against EnGuildMineType values to choose which sdGuildMineMgr list and which title
	/// sprite are used.
	/// </summary>
	private int m_iMineType = 1;
	/// <summary>
	/// Maps creation order (0, 1, 2…) to the sdGuildMineInfoRecord on each cloned log row. It only
	/// grows and is reused across refreshes.
	/// </summary>
	private Hashtable petRecordList = new Hashtable();

 public sdGuildMineInfoWnd()
	{
	}
	// Use this for initialization
	void Awake()
	{
	}

	// Use this for initialization
	void Start()
	{
	}
	
	// Update is called once per frame
	void Update() 
	{
		if (gameObject.activeSelf && m_bNeedUpdateTime)
		{
			if(mineData == null)
			{
				return;
			}
		    
			// Server time is in milliseconds, while the mine's start and period are in seconds, so
			// the deadline is scaled by 1000. Example: start 1000 s and period 7200 s give a
			// deadline of 8,200,000 ms.
			ulong serverTime = Singleton<sdGlobalDatabase>.Instance.ServerBeginTime +
					   Singleton<sdGlobalDatabase>.Instance.TimeFromServerBeginTime;

			ulong remaintime = mineData.m_PickStartTime * 1000UL + mineData.m_PickLastPeriod * 1000UL;
			if (serverTime >= remaintime)
			{
				if(lbTimeV != null)
				{
					lbTimeV.GetComponent<UILabel>().text = "[00ff00]完成";
				}
				// Only the mine's owner gets the active button sprite and the effect. Other
				// viewers just see the finished label.
				ulong mainCharDBID = Singleton<sdGlobalDatabase>.Instance.mainChar.DBID;
				if(mineData.m_OwnerRoleDBID == mainCharDBID)
				{
					if(Background != null)
					{
						Background.GetComponent<UISprite>().spriteName = "btn_shop";
					}
					if(effect != null)
					{
						effect.SetActive(true);
					}
				}
				m_bNeedUpdateTime = false;
			}
			else
			{
				// The subtraction cannot underflow here, because this branch runs only while
				// serverTime is below the deadline.
				int msremaintime = (int)(remaintime - serverTime);
				if(lbTimeV != null)
				{
					//显示时分秒
					int tim = msremaintime / 1000;
					int hour = tim / 3600;
					int min = 0;
					// Seconds left after whole hours are split into minutes and seconds. Example:
					// 3725 s gives hour 1 and remainder 125, so min 2 and sec 5, shown as
					// "01:02:05". A remainder of 0 leaves min and sec at 0.
					int sec = tim % 3600;

					if(sec > 0)
					{
						min = sec / 60;
						sec = sec % 60;
					}

					string time = string.Format("{0:D2}:{1:D2}:{2:D2}", hour, min, sec);

					lbTimeV.GetComponent<UILabel>().text = "[ffffff]"+time;
				}
			}
		}
	}

	void OnClick()
	{
	}
	
	public void InitGUI()
	{
		// Each lookup reads .gameObject straight from FindChild, so a missing child path throws
		// rather than leaving the field null.
		title = gameObject.transform.FindChild("PopwndFrame/frame1/title/title").gameObject;
		txtWarnning = gameObject.transform.FindChild("panTitle/txtWarnning").gameObject;
		RecordItem = gameObject.transform.FindChild("recordpanel/RecordItem").gameObject;
		
		lbOwnerV = gameObject.transform.FindChild("panRight/rightTop/lbOwnerV").gameObject;
		picAward = gameObject.transform.FindChild("panRight/rightTop/picAward").gameObject;
		lbAwardV = gameObject.transform.FindChild("panRight/rightTop/lbAwardV").gameObject;
		lbTimeV = gameObject.transform.FindChild("panRight/rightTop/lbTimeV").gameObject;
		
		starPet0 = gameObject.transform.FindChild("panRight/rightCenter/starPet0").gameObject;
		starPet1 = gameObject.transform.FindChild("panRight/rightCenter/starPet1").gameObject;
		starPet2 = gameObject.transform.FindChild("panRight/rightCenter/starPet2").gameObject;
		starPet3 = gameObject.transform.FindChild("panRight/rightCenter/starPet3").gameObject;
		
		lbAwardAdd = gameObject.transform.FindChild("panRight/rightCenter/lbAwardAdd").gameObject;
		
		btnGetAward = gameObject.transform.FindChild("panRight/rightDown/btnGetAward").gameObject;
		Background = gameObject.transform.FindChild("panRight/rightDown/btnGetAward/Background").gameObject;
		Word = gameObject.transform.FindChild("panRight/rightDown/btnGetAward/Word").gameObject;
		effect = gameObject.transform.FindChild("panRight/rightDown/btnGetAward/effect").gameObject;
		
		m_bInitGUI = true;
	}

	public void ActiveGuildMineInfoWnd(GameObject PreWnd, int iMineType,  int iMineIndex)
	{
		// Also re-runs the lookups when title compares equal to null, which happens with Unity
		// objects after they are destroyed.
		if(!m_bInitGUI || title == null)
		{
			InitGUI();
		}
		m_preWnd = PreWnd;
		m_iMineType = iMineType;
		m_iDataIndex = iMineIndex;
		ReflashMineInfoUI();
	}
	
	public void ReflashMineInfoUI()
	{
		// Clears the countdown flag and the current record first. If the lookup or config below
		// fails, Update then has nothing to tick.
		m_bNeedUpdateTime = false;
		mineData = null;
		if(m_iMineType == (int)EnGuildMineType.GuildMine_Cristal)
		{
			// Only the upper bound is checked. An index past the end of the list leaves mineData
			// null, and the method returns after setting the title.
			if(m_iDataIndex < Singleton<sdGuildMineMgr>.Instance.m_lstMineCristal.Count)
			{
				mineData = Singleton<sdGuildMineMgr>.Instance.m_lstMineCristal[m_iDataIndex];
			}			
			if(title != null)
			{
				title.GetComponent<UISprite>().spriteName ="zyd21";		//zyd21:水晶矿；
			}
		}
		else if(m_iMineType == (int)EnGuildMineType.GuildMine_Coin)
		{
			if(m_iDataIndex < Singleton<sdGuildMineMgr>.Instance.m_lstMineCoin.Count)
			{
				mineData = Singleton<sdGuildMineMgr>.Instance.m_lstMineCoin[m_iDataIndex];
			}
			if(title != null)
			{
				title.GetComponent<UISprite>().spriteName ="zyd20";		//zyd20：金币矿
			}
		}
		else if(m_iMineType == (int)EnGuildMineType.GuildMine_Equip)
		{
			if(m_iDataIndex < Singleton<sdGuildMineMgr>.Instance.m_lstMineEquip.Count)
			{
				mineData = Singleton<sdGuildMineMgr>.Instance.m_lstMineEquip[m_iDataIndex];
			}
			if(title != null)
			{
				title.GetComponent<UISprite>().spriteName ="zyd19";		//zyd19：技能矿
			}
		}
		
		if(title != null)
		{
			// Resizes the title widget to the new sprite's native size.
			title.GetComponent<UISprite>().MakePixelPerfect();
		}
		
		if(mineData == null)
		{
			return;
		}
		GuildMineCaveItem sConfig = sdConfDataMgr.Instance().GetGuildMineCaveItem(m_iMineType);
		if(sConfig == null)
		{
			return;
		}
		
		// Starts from the disabled button look with the effect hidden. Only the finished-and-owned
		// case below turns them back on.
		if(Background != null)
		{
			Background.GetComponent<UISprite>().spriteName = "btn_shop_dis";
		}
		if(effect != null)
		{
			effect.SetActive(false);
		}
		// An owner ID of 0 or ulong.MaxValue is treated as an unoccupied mine. The owner, reward
		// and time labels are left as they were, but the pets and records are still refreshed.
		if(mineData.m_OwnerRoleDBID == 0 || mineData.m_OwnerRoleDBID == ulong.MaxValue)
		{
			//未开采状态
			//附加的宠物信息无效
			//收获按钮不可点击
		}
		else
		{
			if(lbOwnerV != null)
			{
				// Prefixes the owner name with a colour code derived from the owner's military
				// level.
				string strColor = "["+ sdConfDataMgr.Instance().GetColorHex(sdConfDataMgr.Instance().GetMilitaryColor( (int)mineData.m_OwnerMiliLv)) +"]"; 		//军衔颜色
				// The name is a UTF-8 byte buffer padded with NUL bytes, which Trim('\0') strips.
				lbOwnerV.GetComponent<UILabel>().text = strColor+ System.Text.Encoding.UTF8.GetString(mineData.m_OwnerRoleName).Trim('\0');
			}
			if(picAward != null)
			{
				UISprite sp = picAward.GetComponent<UISprite>();
				if(m_iMineType == (int)EnGuildMineType.GuildMine_Cristal)		//水晶矿
				{
					Singleton<sdUICharacter>.Instance.LoadAtlas(
						"UI/$skill/skillimg.prefab", 
						sp, 
						"Tjnzj_x");
				}
				else if(m_iMineType == (int)EnGuildMineType.GuildMine_Coin)		//金币矿
				{
					Singleton<sdUICharacter>.Instance.LoadAtlas(
						"UI/$common/common.prefab", 
						sp, 
						"icon_jinb");
				}
				else if(m_iMineType == (int)EnGuildMineType.GuildMine_Equip)		//技能矿
				{
					Singleton<sdUICharacter>.Instance.LoadAtlas(
						"UI/$rune/runeAtlas.prefab", 
						sp, 
						"sq22");
				}
			}
			
			int awardCont = sConfig.iItemCount;
			// The reward counts only whole hours of the period. Example: iItemCount 5 with a
			// period of 9000 s gives 2 hours, shown as "x10".
			int hour = (int)mineData.m_PickLastPeriod / 3600;
			awardCont *= hour;
			if(lbAwardV != null)
			{
				lbAwardV.GetComponent<UILabel>().text = "x" + awardCont.ToString();
			}
			
			ulong serverTime = Singleton<sdGlobalDatabase>.Instance.ServerBeginTime +
			Singleton<sdGlobalDatabase>.Instance.TimeFromServerBeginTime;
			ulong remaintime = mineData.m_PickStartTime * 1000UL + mineData.m_PickLastPeriod * 1000UL;
			if(serverTime >= remaintime)
			{
				if(lbTimeV != null)
				{
					lbTimeV.GetComponent<UILabel>().text = "[00ff00]完成";
				}
				ulong mainCharDBID = Singleton<sdGlobalDatabase>.Instance.mainChar.DBID;
				if(mineData.m_OwnerRoleDBID == mainCharDBID)
				{
					if(Background != null)
					{
						Background.GetComponent<UISprite>().spriteName = "btn_shop";
					}
					if(effect != null)
					{
						effect.SetActive(true);
					}
				}
			}
			else
			{
				int msremaintime = (int)(remaintime - serverTime);
				if(lbTimeV != null)
				{
					//显示时分秒
					int tim = msremaintime / 1000;
					int leftHour = tim / 3600;
					int min = 0;
					int sec = tim % 3600;
					
					if(sec > 0)
					{
						min = sec / 60;
						sec = sec % 60;
					}
					
					string time = string.Format("{0:D2}:{1:D2}:{2:D2}", leftHour, min, sec);
					
					lbTimeV.GetComponent<UILabel>().text = "[ffffff]"+time;
				}
				// Hands the countdown over to Update for the following frames.
				m_bNeedUpdateTime = true;
			}
		}
		ReflashDefPet();
		ReflashRecordUI();
	}
	
	public void ReflashDefPet()
	{
		if(mineData == null)
		{
			return;
		}
		// Each of the four slots shows the pet at the same position, or an empty icon when fewer
		// pets are listed.
		if(starPet0)
		{
			sdGuildMineInfoPet starPetScript = starPet0.GetComponent<sdGuildMineInfoPet>();
			if(starPetScript != null)
			{
				if(mineData.m_PickPetsCount > 0)
				{
					starPetScript.ReflashPetIconUI(mineData.m_PickPets[0]);
				}
				else
				{
					starPetScript.ReflashPetIconUI(null);
				}
			}
		}
		if(starPet1)
		{
			sdGuildMineInfoPet starPetScript = starPet1.GetComponent<sdGuildMineInfoPet>();
			if(starPetScript != null)
			{
				if(mineData.m_PickPetsCount > 1)
				{
					starPetScript.ReflashPetIconUI(mineData.m_PickPets[1]);
				}
				else
				{
					starPetScript.ReflashPetIconUI(null);
				}
			}
		}
		if(starPet2)
		{
			sdGuildMineInfoPet starPetScript = starPet2.GetComponent<sdGuildMineInfoPet>();
			if(starPetScript != null)
			{
				if(mineData.m_PickPetsCount > 2)
				{
					starPetScript.ReflashPetIconUI(mineData.m_PickPets[2]);
				}
				else
				{
					starPetScript.ReflashPetIconUI(null);
				}
			}
		}
		if(starPet3)
		{
			sdGuildMineInfoPet starPetScript = starPet3.GetComponent<sdGuildMineInfoPet>();
			if(starPetScript != null)
			{
				if(mineData.m_PickPetsCount > 3)
				{
					starPetScript.ReflashPetIconUI(mineData.m_PickPets[3]);
				}
				else
				{
					starPetScript.ReflashPetIconUI(null);
				}
			}
		}
		
		GuildMineCaveItem sConfig = sdConfDataMgr.Instance().GetGuildMineCaveItem(m_iMineType);
		if(sConfig == null)
		{
			return;
		}

		int add = 0;
		// The bonus sums each pet's level, up value and Br value times the per-type config
		// weights, then divides by 100 to get a percent. Example: one pet at LV 10 with iPetLvPara
		// 20 and the other weights 0 gives 200, shown as 2%.
		for(int i= 0;i<mineData.m_PickPetsCount;i++)
		{
			add += mineData.m_PickPets[i].m_LV*sConfig.iPetLvPara 
				+ mineData.m_PickPets[i].m_UP*sConfig.iPetUpPara 
				+ mineData.m_PickPets[i].m_Br*sConfig.iPetBrPara;
		}
		
		// When the sum is zero or less, the label is not rewritten and keeps whatever text it
		// showed before.
		if(add > 0)
		{
			add /= 100;
			if(lbAwardAdd != null)
			{
				lbAwardAdd.GetComponent<UILabel>().text = "[ffb30f]可獲得[2dd212]"+ add.ToString() + "%[ffb30f]產量加成";
			}
		}	
	}
	
	public void ReflashRecordUI()
	{
		if(RecordItem == null)
		{
			return;
		}
		if(mineData == null)
		{
			return;
		}
		
		int count = (int)mineData.m_LogCount;
		int recordCount = petRecordList.Count;
		// Clones the template row until there is one row per log entry. Rows are never removed, so
		// the pool only grows.
		if(count > recordCount)
		{
			count -= recordCount;										//对齐数量
			for(int i = 0; i < count; i++)
			{
				GameObject tempObj = (GameObject)GameObject.Instantiate(RecordItem);
				// The new row's index is its creation position, which also sets its offset of 102
				// units per row below the template.
				tempObj.GetComponent<sdGuildMineInfoRecord>().index = recordCount;
				tempObj.transform.parent = RecordItem.transform.parent;
				tempObj.transform.localPosition = RecordItem.transform.localPosition;
				tempObj.transform.localScale = RecordItem.transform.localScale;
				Vector3 pos = tempObj.transform.localPosition;
				pos.y = pos.y - 102* recordCount;
				tempObj.transform.localPosition = pos;
				// The key equals the running count, so keys stay 0, 1, 2… in creation order.
				petRecordList.Add(petRecordList.Count,tempObj.GetComponent<sdGuildMineInfoRecord>());
				recordCount++;
			}
		}
		
		int index = 0;
		// The Hashtable has no enumeration order, so it is copied into a SortedList. That way row
		// k, counted by key, receives log entry k.
		IDictionaryEnumerator enumerator = new SortedList(petRecordList).GetEnumerator();
		for(int i = 0; i < (int)mineData.m_LogCount; i ++)
		{
			SGuildMineLog sLog = mineData.m_MineLogList[i];
			if(enumerator.MoveNext())
			{
				sdGuildMineInfoRecord record = enumerator.Value as sdGuildMineInfoRecord;
				record.ReflashPetIconUI(sLog);
				index++;
			}
		}
		// Rows beyond the current log count are blanked with null instead of being removed.
		while(enumerator.MoveNext())
		{
			sdGuildMineInfoRecord record = enumerator.Value as sdGuildMineInfoRecord;
			record.ReflashPetIconUI(null);
		}
		
		if(RecordItem != null)
		{
			// Scrolls the list back to its start after its contents change.
			RecordItem.transform.parent.GetComponent<UIScrollView>().ResetPosition();
		}
		
		// The "no records" warning is shown only when no row received a log entry.
		if(index > 0)
		{
			if(txtWarnning != null)
			{
				txtWarnning.SetActive(false);
			}
		}
		else
		{
		    if(txtWarnning != null)
			{
				txtWarnning.SetActive(true);
			}
		}
	}
	
	public void OnClickGetAwardBtn()
	{
		if(mineData == null)
		{
			return;
		}
		ulong mainCharDBID = Singleton<sdGlobalDatabase>.Instance.mainChar.DBID;
		// Only the owner may harvest. Everyone else gets a message and no request is sent.
		if(mineData.m_OwnerRoleDBID != mainCharDBID)
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine("該資源不屬於你，不能收穫",MSGCOLOR.Yellow);
			return;
		}
		
		ulong serverTime = Singleton<sdGlobalDatabase>.Instance.ServerBeginTime +
		Singleton<sdGlobalDatabase>.Instance.TimeFromServerBeginTime;
		ulong remaintime = mineData.m_PickStartTime * 1000UL + mineData.m_PickLastPeriod * 1000UL;
		// Uses the same millisecond deadline as the countdown. The gain request is sent only once
		// it has passed, and the window is then closed.
		if (serverTime >= remaintime)
		{
			sdGuildMineMsg.Send_CS_GUILD_GAIN_MINE_REQ((int)mineData.m_MineID);
			Singleton<sdGuildMineControl>.Instance.CloseGuildMineInfoWnd();
		}
		else
		{
			string msginfo = "還未到收穫資源的時間，請稍後再試";	
			Singleton<sdUICharacter>.Instance.ShowMsgLine(msginfo, MSGCOLOR.Yellow);
		}
	}
}
