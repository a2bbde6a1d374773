/*
 * Drives one slot of the guild mine list. ReflashItemUI binds the slot to an entry of the mine
 * manager's list for a type, sets the state sprites and shows one of three states (free, being
 * mined, finished) with the owner name, a countdown or an own-mine marker. It sets
 * m_bNeedUpdateTime only while mining is under way. Update then rewrites the countdown each frame
 * until the end time passes, switches to finished and stops. OnClick, for a free mine only, checks
 * that the player holds no mine of that type and meets the configured level, then requests mine
 * details.
 */
using UnityEngine;

public class sdGuildMineItem : MonoBehaviour
{
	private bool          m_bInitGUI = false;
	/// <summary>
	/// True only while the bound mine is being mined. Update does work only when it is set, and
	/// clears it once the countdown ends or the mine turns out free or missing.
	/// </summary>
	private bool m_bNeedUpdateTime = false;
	private int m_iDataIndex = 0;
	/// <summary>
	/// Entry taken from the manager list by ReflashItemUI; stays null when the type matches none of
	/// the three lists.
	/// </summary>
	private HeaderProto.SGuildPirateMine mineData = null;
	private GameObject lbName = null;
	private GameObject lbTime = null;
	private GameObject mypic = null;

	private GameObject empty = null;
	private GameObject begin = null;
	private GameObject anm = null;
	private GameObject complete = null;

	/// <summary>
	/// Selects which manager list the index refers to and which "already holding one" check OnClick
	/// applies.
	/// </summary>
	private int m_iMineType = (int)EnGuildMineType.GuildMine_Cristal;

	// Update is called once per frame
	void Update()
	{
		// Hidden slots, and slots with no running countdown, skip the per-frame work entirely.
		if (this.gameObject.activeSelf == false)
			return;

		if (m_bNeedUpdateTime == false)
			return;

		if (mineData != null)
		{
			// An owner ID of 0 or ulong.MaxValue marks a free mine. Update only resets sprites and
			// texts here and leaves label visibility as ReflashItemUI set it.
			if (mineData.m_OwnerRoleDBID == 0 || mineData.m_OwnerRoleDBID == ulong.MaxValue)
			{
				if (empty != null)
					empty.SetActive(true);
				if (begin != null)
					begin.SetActive(false);
				if (complete != null)
					complete.SetActive(false);
				if (lbName != null)
				{
					lbName.GetComponent<UILabel>().text = "[ffffff]點擊開採";
				}
				if (lbTime != null)
				{
					lbTime.GetComponent<UILabel>().text = string.Empty;
				}
				m_bNeedUpdateTime = false;
			}
			else
			{
				// Current time is server start time plus elapsed time, in milliseconds. The mine's
				// start and duration are in seconds, hence the factor 1000. Example: start 1000 s
				// and duration 3600 s give an end of 4,600,000 ms; at 4,000,000 ms, 600,000 ms
				// remain, shown as 00:10:00.
				ulong uuCurTimeStamp = Singleton<sdGlobalDatabase>.Instance.ServerBeginTime + Singleton<sdGlobalDatabase>.Instance.TimeFromServerBeginTime;
				ulong uuMiningOverTimeStamp = mineData.m_PickStartTime * 1000 + mineData.m_PickLastPeriod * 1000;
				// Once the end time is reached the slot switches to the finished sprite and the
				// countdown stops; only a new ReflashItemUI can restart it.
				if (uuCurTimeStamp >= uuMiningOverTimeStamp)
				{
					//采集结束
					if (empty != null)
						empty.SetActive(false);
					if (begin != null)
						begin.SetActive(false);
					if (complete != null)
						complete.SetActive(true);
					if (lbName)
					{
						// The owner name is the raw UTF-8 byte array with trailing NUL padding
						// trimmed. It is prefixed by a colour tag chosen from the owner's military
						// level.
						string strMiliName = "[" + sdConfDataMgr.Instance().GetColorHex(sdConfDataMgr.Instance().GetMilitaryColor((int)mineData.m_OwnerMiliLv)) + "]";
						lbName.GetComponent<UILabel>().text = strMiliName + System.Text.Encoding.UTF8.GetString(mineData.m_OwnerRoleName).Trim('\0');
					}
					if (lbTime != null)
					{
						lbTime.GetComponent<UILabel>().text = "[00ff00]完成";
					}
					m_bNeedUpdateTime = false;
				}
				else
				{
					//采集中
					if (empty != null)
						empty.SetActive(false);
					if (begin != null)
						begin.SetActive(true);
					if (complete != null)
						complete.SetActive(false);
					if (lbName)
					{
						string strMiliName = "[" + sdConfDataMgr.Instance().GetColorHex(sdConfDataMgr.Instance().GetMilitaryColor((int)mineData.m_OwnerMiliLv)) + "]";
						lbName.GetComponent<UILabel>().text = strMiliName + System.Text.Encoding.UTF8.GetString(mineData.m_OwnerRoleName).Trim('\0');
					}
					uint uiRemain = (uint)(uuMiningOverTimeStamp - uuCurTimeStamp);//剩余毫秒数
					if (lbTime != null)
					{
						// Splits the remaining seconds into hours, then takes minutes and seconds
						// from the remainder. Example: 3725 s gives 1 h and a remainder of 125, so
						// 2 min 5 s, shown as 01:02:05. A zero remainder leaves minutes and
						// seconds at 0.
						int iTotalSec = (int)uiRemain / 1000;
						int iHour = (int)iTotalSec / 3600;
						int iMin = 0;
						int iSec = (int)iTotalSec % 3600;
						if (iSec > 0)
						{
							iMin = (int)iSec / 60;
							iSec = (int)iSec % 60;
						}
						string sTime = string.Format("{0:D2}:{1:D2}:{2:D2}", iHour, iMin, iSec);        
						lbTime.GetComponent<UILabel>().text = "[ffffff]" + sTime;
					}

				}
					
			}
		}
		else
		{
			// With no bound entry the slot falls back to the free sprite and stops updating.
			if (empty != null)
				empty.SetActive(true);
			if (begin != null)
				begin.SetActive(false);
			if (complete != null)
				complete.SetActive(false);
			m_bNeedUpdateTime = false;
		}
	}

	/// <summary>
	/// Click handler; inactive or unbound slots ignore it.
	/// </summary>
	void OnClick()
	{
		if (this.gameObject.activeSelf == false)
			return;

		if (mineData == null)
			return;

		// A free mine may be claimed only if the manager records no mine of this type held by the
		// player and the player reaches the cave's minimum level. Each failed check shows a yellow
		// message and returns without sending a request.
		if (mineData.m_OwnerRoleDBID == 0 || mineData.m_OwnerRoleDBID == ulong.MaxValue)
		{
			if (m_iMineType == (int)EnGuildMineType.GuildMine_Cristal && Singleton<sdGuildMineMgr>.Instance.m_myMineCristal != null)
			{
				Singleton<sdUICharacter>.Instance.ShowMsgLine("同種資源不能多次開採", MSGCOLOR.Yellow);
				return;
			}

			if (m_iMineType == (int)EnGuildMineType.GuildMine_Coin && Singleton<sdGuildMineMgr>.Instance.m_myMineCoin != null)
			{
				Singleton<sdUICharacter>.Instance.ShowMsgLine("同種資源不能多次開採", MSGCOLOR.Yellow);
				return;
			}

			if (m_iMineType == (int)EnGuildMineType.GuildMine_Equip && Singleton<sdGuildMineMgr>.Instance.m_myMineEquip != null)
			{
				Singleton<sdUICharacter>.Instance.ShowMsgLine("同種資源不能多次開採", MSGCOLOR.Yellow);
				return;
			}

			// Without a config entry for this type the click is dropped silently.
			GuildMineCaveItem caveItem = sdConfDataMgr.Instance().GetGuildMineCaveItem(m_iMineType);
			if (caveItem != null)
			{
				int iRoleLv = Singleton<sdGlobalDatabase>.Instance.mainChar.Level;
				if (iRoleLv < caveItem.iMinRoleLv)
				{
					string strErrMsg = "玩家達到" + caveItem.iMinRoleLv.ToString() + "級才能開採該種資源";
					Singleton<sdUICharacter>.Instance.ShowMsgLine(strErrMsg, MSGCOLOR.Yellow);
					return;
				}
			}
            else
            {
                return;
            }

			sdGuildMineMsg.Send_CS_GUILD_MINE_Detail_REQ(mineData.m_MineID);
		}
		else//已經有人開採，查看被開採信息
		{
			// Occupied mines send the same detail request with the mine ID, skipping the claim
			// checks.
			sdGuildMineMsg.Send_CS_GUILD_MINE_Detail_REQ(mineData.m_MineID);
		}
	}

	/// <summary>
	/// Looks up child objects by fixed paths, including begin/anm. A missing child makes the
	/// .gameObject access throw, so the prefab must contain every one.
	/// </summary>
	public void InitGUI()
	{
		lbName = this.gameObject.transform.FindChild("lbName").gameObject;
		lbTime = this.gameObject.transform.FindChild("lbTime").gameObject;
		mypic = this.gameObject.transform.FindChild("mypic").gameObject;

		empty = this.gameObject.transform.FindChild("empty").gameObject;
		begin = this.gameObject.transform.FindChild("begin").gameObject;
		anm = this.gameObject.transform.FindChild("begin/anm").gameObject;
		complete = this.gameObject.transform.FindChild("complete").gameObject;

		m_bInitGUI = true;
	}

	/// <summary>
	/// Binds the slot to index iIndex of the list for iMineType and redraws it. A negative index
	/// hides the slot and resets index and type. An index past the list end also hides it. Example:
	/// with 23 crystal mines, index 25 hides the slot and index 22 shows the last one.
	/// </summary>
	public void ReflashItemUI(int iIndex, int iMineType)
	{
		// Initialises lazily; a missing lbName also forces a new lookup.
		if (m_bInitGUI == false || lbName == null)
		{
			InitGUI();
		}

		if (iIndex < 0)
		{
			m_bNeedUpdateTime = false;
			m_iDataIndex = 0;
			m_iMineType = (int)EnGuildMineType.GuildMine_Cristal;
			this.gameObject.SetActive(false);
			return;
		}

		if ((iMineType == (int)EnGuildMineType.GuildMine_Cristal && iIndex >= Singleton<sdGuildMineMgr>.Instance.m_lstMineCristal.Count) ||
			(iMineType == (int)EnGuildMineType.GuildMine_Coin && iIndex >= Singleton<sdGuildMineMgr>.Instance.m_lstMineCoin.Count) ||
			(iMineType == (int)EnGuildMineType.GuildMine_Equip && iIndex >= Singleton<sdGuildMineMgr>.Instance.m_lstMineEquip.Count))
		{
			m_bNeedUpdateTime = false;
			this.gameObject.SetActive(false);
			return;
		}

		this.gameObject.SetActive(true);
		// Clears the countdown flag and the old entry first, so a type that matches no list ends
		// in the empty state below with nothing ticking.
		m_bNeedUpdateTime = false;
		mineData = null;
		m_iDataIndex = iIndex;

		m_iMineType = iMineType;
		if (iMineType == (int)EnGuildMineType.GuildMine_Cristal)
		{
			mineData = Singleton<sdGuildMineMgr>.Instance.m_lstMineCristal[m_iDataIndex];

			// Each type uses its own sprite names for the empty, mining, animation and finished
			// images.
			if (empty != null) empty.GetComponent<UISprite>().spriteName = "zyd33";
			if (begin != null) begin.GetComponent<UISprite>().spriteName = "zyd32";
			if (anm != null) anm.GetComponent<UISprite>().spriteName = "zyd30";
			if (complete != null) complete.GetComponent<UISprite>().spriteName = "zyd34";
		}
		else if (iMineType == (int)EnGuildMineType.GuildMine_Coin)
		{
			mineData = Singleton<sdGuildMineMgr>.Instance.m_lstMineCoin[m_iDataIndex];

			if (empty != null) empty.GetComponent<UISprite>().spriteName = "zyd33";
			if (begin != null) begin.GetComponent<UISprite>().spriteName = "zyd40";
			if (anm != null) anm.GetComponent<UISprite>().spriteName = "zyd30";
			if (complete != null) complete.GetComponent<UISprite>().spriteName = "zyd39";
		}
		else if (iMineType == (int)EnGuildMineType.GuildMine_Equip)
		{
			mineData = Singleton<sdGuildMineMgr>.Instance.m_lstMineEquip[m_iDataIndex];

			if (empty != null) empty.GetComponent<UISprite>().spriteName = "zyd38";
			if (begin != null) begin.GetComponent<UISprite>().spriteName = "zyd36";
			if (anm != null) anm.GetComponent<UISprite>().spriteName = "zyd35";
			if (complete != null) complete.GetComponent<UISprite>().spriteName = "zyd37";
		}

		if (mineData != null)
		{
			if (mineData.m_OwnerRoleDBID == 0 || mineData.m_OwnerRoleDBID == ulong.MaxValue)
			{
				if (empty != null)
					empty.SetActive(true);
				if (begin != null)
					begin.SetActive(false);
				if (complete != null)
					complete.SetActive(false);
				if (lbName != null)
				{
					// Unlike Update, the refresh also sets which labels are visible. A free mine
					// shows only the prompt, with the time label and own-mine marker hidden.
					lbName.GetComponent<UILabel>().text = "[ffffff]點擊開採";
					lbName.SetActive(true);
				}
				if (lbTime != null)
				{
					lbTime.GetComponent<UILabel>().text = string.Empty;
					lbTime.SetActive(false);
				}
				if (mypic != null)
				{
					mypic.SetActive(false);
				}
			}
			else
			{
				ulong uuCurTimeStamp = Singleton<sdGlobalDatabase>.Instance.ServerBeginTime + Singleton<sdGlobalDatabase>.Instance.TimeFromServerBeginTime;
				ulong uuMiningOverTimeStamp = mineData.m_PickStartTime * 1000 + mineData.m_PickLastPeriod * 1000;
				if (uuCurTimeStamp >= uuMiningOverTimeStamp)
				{
					//采集结束
					if (empty != null)
						empty.SetActive(false);
					if (begin != null)
						begin.SetActive(false);
					if (complete != null)
						complete.SetActive(true);
					if (lbName != null)
					{
						string strMiliName = "[" + sdConfDataMgr.Instance().GetColorHex(sdConfDataMgr.Instance().GetMilitaryColor((int)mineData.m_OwnerMiliLv)) + "]";
						lbName.GetComponent<UILabel>().text = strMiliName + System.Text.Encoding.UTF8.GetString(mineData.m_OwnerRoleName).Trim('\0');
					}
					if (lbTime != null)
					{
						lbTime.GetComponent<UILabel>().text = "[00ff00]完成";
					}

					// If the player owns the mine, the name and time labels are hidden and the
					// mypic marker is shown instead; for any other owner, name and time stay
					// visible.
					ulong uuMyDBID = Singleton<sdGlobalDatabase>.Instance.mainChar.DBID;
					if (uuMyDBID == mineData.m_OwnerRoleDBID)
					{
						//自己占用的
						if (lbName != null)
						{
							lbName.SetActive(false);
						}
						if (mypic != null)
						{
							mypic.SetActive(true);
						}
						if (lbTime != null)
						{
							lbTime.SetActive(false);
						}
					}
					else
					{
						if (lbName != null)
						{
							lbName.SetActive(true);
						}
						if (mypic != null)
						{
							mypic.SetActive(false);
						}
						if (lbTime != null)
						{
							lbTime.SetActive(true);
						}
					}

					m_bNeedUpdateTime = false;
				}
				else
				{
					//采集中
					if (empty != null)
						empty.SetActive(false);
					if (begin != null)
						begin.SetActive(true);
					if (complete != null)
						complete.SetActive(false);
					if (lbName)
					{
						string strMiliName = "[" + sdConfDataMgr.Instance().GetColorHex(sdConfDataMgr.Instance().GetMilitaryColor((int)mineData.m_OwnerMiliLv)) + "]";
						lbName.GetComponent<UILabel>().text = strMiliName + System.Text.Encoding.UTF8.GetString(mineData.m_OwnerRoleName).Trim('\0');
					}
					// The difference is positive here because this branch runs only while the end
					// time lies ahead of the current time.
					uint uiRemain = (uint)(uuMiningOverTimeStamp - uuCurTimeStamp);//剩余毫秒数
					if (lbTime != null)
					{
						int iTotalSec = (int)uiRemain / 1000;
						int iHour = (int)iTotalSec / 3600;
						int iMin = 0;
						int iSec = (int)iTotalSec % 3600;
						if (iSec > 0)
						{
							iMin = (int)iSec / 60;
							iSec = (int)iSec % 60;
						}
						string sTime = string.Format("{0:D2}:{1:D2}:{2:D2}", iHour, iMin, iSec);
						lbTime.GetComponent<UILabel>().text = "[ffffff]" + sTime;
					}

					ulong uuMyDBID = Singleton<sdGlobalDatabase>.Instance.mainChar.DBID;
					if (uuMyDBID == mineData.m_OwnerRoleDBID)
					{
						//自己占用的
						if (lbName != null)
						{
							lbName.SetActive(false);
						}
						if (mypic != null)
						{
							mypic.SetActive(true);
						}
						if (lbTime != null)
						{
							lbTime.SetActive(false);
						}
					}
					else
					{
						if (mypic != null)
						{
							mypic.SetActive(false);
						}
						if (lbTime != null)
						{
							lbTime.SetActive(true);
						}
						if (lbName != null)
						{
							lbName.SetActive(true);
						}
					}

					// Only this branch arms the countdown, so Update keeps running only for mines
					// still being mined.
					m_bNeedUpdateTime = true;
				}
			}
		}
		else
		{
			// No entry: empty sprite, with all labels and the marker hidden.
			if (empty != null)
				empty.SetActive(true);
			if (begin != null)
				begin.SetActive(false);
			if (complete != null)
				complete.SetActive(false);
			if (lbName != null)
			{
				lbName.SetActive(false);
			}
			if (mypic != null)
			{
				mypic.SetActive(false);
			}
			if (lbTime != null)
			{
				lbTime.SetActive(false);
			}
		}
	}
}
