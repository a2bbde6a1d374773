/*
 * Drives one treasure-map button on the offline award screen. ReflashMapBtnUI repaints it as
 * locked or unlocked by comparing the main character's level with a required level, and stores
 * that level for OnClick. When the map is unlocked, it shows either a countdown or a finished
 * label, taken from the manager's start hole entry for this map. OnClick repeats the level check
 * and refuses map IDs of 3 and above; otherwise it resets the open award window and refreshes it.
 */
using UnityEngine;
using static CliProto;

public class sdOfflineAwardPaper : MonoBehaviour {

	public GameObject icon;
	public GameObject select;

	public GameObject box;

	public GameObject picName;
	public GameObject lbName;
	public GameObject lbTime;

	/// <summary>
	/// Picks the box sprite variant, and is compared with the current map ID to toggle the select
	/// highlight.
	/// </summary>
	public int m_iMapID = 1;
	/// <summary>
	/// Stays 0 until ReflashMapBtnUI stores a value, so a click before the first refresh passes the
	/// level check at any non-negative level.
	/// </summary>
	public int m_iNeedLevel = 0;

	// Use this for initialization
	void Awake () {

	}
	
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnClick()
	{
		// Maps 3 and above are refused before the level check, whatever the character's level.
		if(m_iMapID >= 3)
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine("該藏寶圖暫未開放！", MSGCOLOR.Yellow);
			return;
		}

		int iMainLevel = (int)Singleton<sdGlobalDatabase>.Instance.mainChar.Level;

		if(iMainLevel < m_iNeedLevel)
		{
			string strMsg = "該藏寶圖需要" + m_iNeedLevel.ToString() + "級才能開啟";
			Singleton<sdUICharacter>.Instance.ShowMsgLine(strMsg, MSGCOLOR.Yellow);
		}
		else
		{
			// Nothing happens unless the award window exists and is active. The selected pets are
			// cleared and the hole index and state are set before both refresh calls run.
			if(sdOfflineAwardControl.m_UIOfflineAwardWnd != null && sdOfflineAwardControl.m_UIOfflineAwardWnd.activeSelf)
			{
				sdOfflineAwardWnd AwardWnd = sdOfflineAwardControl.m_UIOfflineAwardWnd.GetComponent<sdOfflineAwardWnd>();
				if(AwardWnd != null)
				{
					Singleton<sdOfflineAwardMgr>.Instance.ClearSelectPetID();
					AwardWnd.m_iCurHoleIndex = 2001;
					AwardWnd.m_iCurMapState = 0;
					AwardWnd.ReflashCurMapState();
					
					AwardWnd.ReflashCaveButtonUI();
				}
			}
		}
	}

	public void ReflashMapBtnUI(int iCurMapID, int iNeedLevel)
	{
		m_iNeedLevel = iNeedLevel;

		int iMainLevel = (int)Singleton<sdGlobalDatabase>.Instance.mainChar.Level;
		// Locked branch: picks the locked icon and box sprites and always hides the time label.
		if(iMainLevel < iNeedLevel)
		{
			if(icon != null)
			{
				UISprite sprIcon = icon.GetComponent<UISprite>();
				sprIcon.spriteName = "zhxb1";
			}
			

			if(box != null)
			{
				// Box sprite differs for map IDs 1 to 4; any other ID leaves the box sprite
				// unchanged.
				if(m_iMapID == 1)
				{
					UISprite sprBox = box.GetComponent<UISprite>();
					sprBox.spriteName = "zhxb4";
				}
				else if(m_iMapID == 2)
				{
					UISprite sprBox = box.GetComponent<UISprite>();
					sprBox.spriteName = "zhxb4a";
				}
				else if(m_iMapID == 3)
				{
					UISprite sprBox = box.GetComponent<UISprite>();
					sprBox.spriteName = "zhxb4b";
				}
				else if(m_iMapID == 4)
				{
					UISprite sprBox = box.GetComponent<UISprite>();
					sprBox.spriteName = "zhxb4c";
				}
			}
			
			if(picName != null)
			{
				picName.SetActive(false);
			}
			if(lbName != null)
			{
				UILabel lbMapName = lbName.GetComponent<UILabel>();
				// The required-level text is written in both branches, but only the locked branch
				// shows it, and only for maps below 3.
				lbMapName.text = iNeedLevel.ToString() + "級開啟";

				if(m_iMapID >= 3)
				{
					lbName.SetActive(false);
				}
				else
				{
					lbName.SetActive(true);
				}
			}
			if(lbTime != null)
			{
				lbTime.SetActive(false);
			}

		}
		else
		{
			if(icon != null)
			{
				UISprite sprIcon = icon.GetComponent<UISprite>();
				sprIcon.spriteName = "zhxb2";
			}

			if(box != null)
			{
				if(m_iMapID == 1)
				{
					UISprite sprBox = box.GetComponent<UISprite>();
					sprBox.spriteName = "zhxb3";
				}
				else if(m_iMapID == 2)
				{
					UISprite sprBox = box.GetComponent<UISprite>();
					sprBox.spriteName = "zhxb3a";
				}
				else if(m_iMapID == 3)
				{
					UISprite sprBox = box.GetComponent<UISprite>();
					sprBox.spriteName = "zhxb3b";
				}
				else if(m_iMapID == 4)
				{
					UISprite sprBox = box.GetComponent<UISprite>();
					sprBox.spriteName = "zhxb3c";
				}
			}

			if(picName != null)
			{
				if(m_iMapID >= 3)
				{
					picName.SetActive(false);
				}
				else
				{
					picName.SetActive(true);
				}
			}
			if(lbName != null)
			{
				UILabel lbMapName = lbName.GetComponent<UILabel>();
				lbMapName.text = iNeedLevel.ToString() + "級開啟";
				lbName.SetActive(false);
			}

			// Unlocked branch: with no start hole entry for this map, the time label is hidden.
			SPTHoleInfo sptHoleTmp = Singleton<sdOfflineAwardMgr>.Instance.GetStartHoleInfo(m_iMapID);
			if(sptHoleTmp != null)
			{
				// Server start time plus the elapsed offset is compared directly with m_End.
				ulong ulCurServerTime = Singleton<sdGlobalDatabase>.Instance.ServerBeginTime +
					Singleton<sdGlobalDatabase>.Instance.TimeFromServerBeginTime;

				ulong ulNeedTime = sptHoleTmp.m_End;
				if(ulCurServerTime >= ulNeedTime)
				{
					if(lbTime != null)
					{
						UILabel lbTimeLabel = lbTime.GetComponent<UILabel>();
						lbTimeLabel.text = "已完成";
						lbTime.SetActive(true);
					}
				}
				else
				{
					// The remaining value is divided by 1000 and split into hours, minutes and
					// seconds. For example, 3,725,000 gives 3725 seconds: 1 hour with 125 left,
					// which becomes 2 minutes 5 seconds, shown as 01:02:05.
					int lastTime = (int)(ulNeedTime - ulCurServerTime);
					if(lbTime != null)
					{
						int iAllSecond = lastTime / 1000;
						int iHour = (int)(iAllSecond / (60 * 60));
						int iMin = 0;
						int iSecond = iAllSecond % (60 * 60);
						if(iSecond > 0)
						{
							iMin = (int)(iSecond / 60);
							iSecond = iSecond % 60;
						}

						string strTime = string.Format("{0:D2}:{1:D2}:{2:D2}", iHour, iMin, iSecond);
						
						UILabel lbTimeLabel = lbTime.GetComponent<UILabel>();
						lbTimeLabel.text = strTime;
						lbTime.SetActive(true);
					}
				}
			}
			else
			{
				if(lbTime != null)
				{
					lbTime.SetActive(false);
				}
			}
		}

		// The highlight follows the passed current map ID in both branches.
		if(iCurMapID == m_iMapID)
		{
			if(select != null)
			{
				select.SetActive(true);
			}
		}
		else
		{
			if(select != null)
			{
				select.SetActive(false);
			}
		}
	}

}
