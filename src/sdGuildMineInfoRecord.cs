/*
 * Fills one row of a guild mine attack log from a server SGuildMineLog. ReflashPetIconUI looks up
 * the children as needed, hides the whole row for a null log, and otherwise sets an alternating
 * background, a result sprite, a formatted time, and a description with NGUI colour tags built
 * from the log's UTF-8 name bytes. The owner sets index before refreshing, since the background
 * depends on it.
 */
using UnityEngine;

public class sdGuildMineInfoRecord : MonoBehaviour
{
	bool m_bInitGUI = false;
	public int index = -1;
	public HeaderProto.SGuildMineLog m_mineLog = null;

	GameObject bg = null;
	GameObject result = null;
	GameObject txtTime = null;
	GameObject txtDesc = null;

	
	void Awake()
	{
		
	}
	
	void Start()
	{
		
	}
	
	void Update()
	{
		
	}
	
	void OnClick()
	{
		
	}
	
	public void InitGUI()
	{
		bg = transform.FindChild("bg").gameObject;
		result = transform.FindChild("result").gameObject;
		txtTime = transform.FindChild("txtTime").gameObject;
		txtDesc = transform.FindChild("txtDesc").gameObject;
		m_bInitGUI = true;
	}
	
	//刷新
	public void ReflashPetIconUI(HeaderProto.SGuildMineLog mineLog)
	{
		if (!m_bInitGUI || null == bg)
		{
			InitGUI();
		}
		
		if (null == mineLog)
		{
			m_mineLog = null;
			gameObject.SetActive(false);
			return;
		}
		m_mineLog = mineLog;
		gameObject.SetActive(true);

		// An even index shows bg and an odd one hides it. C# keeps the sign with %, so the default
		// index -1 gives -1 and bg is hidden.
		int iBg = index % 2;
		if (iBg == 0)
		{
			if (null != bg)
			{
				bg.SetActive(true);
			}
		}
		else
		{
			if (null != bg)
			{
				bg.SetActive(false);
			}
		}

		if (null != result)
		{
			// m_Result 0 selects "fl"; every other value selects "sl".
			if (m_mineLog.m_Result == 0)//失败
			{
				result.GetComponent<UISprite>().spriteName = "fl";
			}
			else
			{
				result.GetComponent<UISprite>().spriteName = "sl";
			}
		}

		if (null != txtTime)
		{
			// The stored timestamp is multiplied by 1000 before the conversion.
			string strTime = sdConfDataMgr.Instance().ConvertServerTimeToStrClientTime(m_mineLog.m_Timestamp * 1000);
			txtTime.GetComponent<UILabel>().text = strTime;
		}

		if (null != txtDesc)
		{
			string strDesc = string.Empty;
			if (m_mineLog.m_Result == 0)//失败
			{
				// Names arrive as UTF-8 bytes, and NUL characters are trimmed from both ends. The
				// bracketed hex codes are NGUI label colour tags, and the enemy role name is
				// tinted with the colour for m_EnemyMiliLv.
				strDesc = "[ffffff]遭到了[ffff00]" + System.Text.Encoding.UTF8.GetString(m_mineLog.m_EnemyGuildName).Trim('\0');
				strDesc += "[ffffff]公會的";
				strDesc += "[" + sdConfDataMgr.Instance().GetColorHex(sdConfDataMgr.Instance().GetMilitaryColor((int)m_mineLog.m_EnemyMiliLv)) + "]";
				strDesc += System.Text.Encoding.UTF8.GetString(m_mineLog.m_EnemyRoleName).Trim('\0');
				strDesc += "[ffffff]偷襲,戰鬥失敗，被掠奪礦洞資源[00ff00]";
				sdItemProperty itemProp = sdConfDataMgr.Instance().GetItemById((int)m_mineLog.m_ItemID);
				// For an unknown item id the name is left out, and only "x" and the count follow;
				// for example, a count of 20 gives "x20".
				if (null != itemProp)
				{
					strDesc += itemProp.ShowName;
				}
				strDesc += "x";
				strDesc += m_mineLog.m_ItemCount.ToString();
				txtDesc.GetComponent<UILabel>().text = strDesc;
			}
			else
			{
				strDesc = "[ffffff]遭到了[ffff00]" + System.Text.Encoding.UTF8.GetString(m_mineLog.m_EnemyGuildName).Trim('\0');
				strDesc += "[ffffff]公會的";
				strDesc += "[" + sdConfDataMgr.Instance().GetColorHex(sdConfDataMgr.Instance().GetMilitaryColor((int)m_mineLog.m_EnemyMiliLv)) + "]";
				strDesc += System.Text.Encoding.UTF8.GetString(m_mineLog.m_EnemyRoleName).Trim('\0');
				strDesc += "[ffffff]偷襲,開採小隊守護成功，未損失任何資源";
				txtDesc.GetComponent<UILabel>().text = strDesc;
			}
		}
	}
}
