/*
 * Shows a guild ranking list read from sdRankListMgr under key 108, one row per guild, with the
 * player's own rank and yield bonus at the bottom. Rows are looked up by the name item<i> under
 * the list panel, or cloned from the template and stacked 80 units apart, so reopening the window
 * reuses them. The close button and the grey background both hide the window through WndAni, but
 * only once ActiveGuildMineGuildRankTotalListWnd has stored a root.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class sdGuildMineGuildRankTotalListWnd : MonoBehaviour {	
	/// <summary>
	/// Set on activation; while it is null, close clicks do nothing.
	/// </summary>
	private GameObject m_root                               = null;
	public GameObject m_GuildRobGuildItemPnl	   = null;
	public GameObject m_GuildRobGuildItem	   = null;
	
	public GameObject m_GuildRobGuildItemArrow	   = null;

	void Awake () 
	{
		GameObject btnClose = gameObject.transform.FindChild("btn_close").gameObject;
		UIEventListener.Get(btnClose).onClick = CloseOnClick;
		
		GameObject greybg = gameObject.transform.FindChild("bg_grey").gameObject;
		UIEventListener.Get(greybg).onClick = CloseOnClick;
	}
	
	void CloseOnClick(GameObject obj)
	{
		if(m_root != null)
		{
			WndAni.HideWndAniImm(sdGuildMineControl.m_GuildMineGuildRankTotalListWnd, false);
		}
	}
	
	public void ActiveGuildMineGuildRankTotalListWnd(GameObject obj)
	{
		m_root = obj;
		// A null root hides this object and skips the refresh.
		if(m_root == null)
		{
			gameObject.SetActive(false);
			return;
		}
		m_root.SetActive(true);
		RefreshUIPanel();
	}
	
	public void RefreshUIPanel()
	{	
		List<HeaderProto.SGuildListInfoPkg> guildList = null;
		int selfRank = 0;
		// A missing list entry returns before anything is drawn. A missing self rank defaults to
		// 0, which displays as first place.
		if(Singleton<sdRankListMgr>.Instance.m_Avatar.ContainsKey(108))
		{
			guildList = ((stRankItem)Singleton<sdRankListMgr>.Instance.m_Avatar[108]).guildlst;
		}
		if(Singleton<sdRankListMgr>.Instance.m_selfRank.ContainsKey(108))
		{
			selfRank = (int)Singleton<sdRankListMgr>.Instance.m_selfRank[108];
		}
		if(null == guildList)
		{
			return;
		}
		int i = 0;
		float itemHeight = 80f;
		for (i = 0; i < guildList.Count; i++)
		{
			HeaderProto.SGuildListInfoPkg _g = guildList[i];
			GameObject item = null;
			Transform itemTransform = m_GuildRobGuildItemPnl.transform.FindChild("item" + i.ToString());
			if(itemTransform != null)
			{
				item = itemTransform.gameObject;
			}
			else
			{//cloned a item
				item = UnityEngine.Object.Instantiate(m_GuildRobGuildItem) as GameObject;
				item.name = "item" + i.ToString();
				item.transform.parent = m_GuildRobGuildItemPnl.transform;
				item.transform.localScale = Vector3.one;
				item.transform.localPosition = new Vector3(m_GuildRobGuildItem.transform.localPosition.x,
															m_GuildRobGuildItem.transform.localPosition.y - i*itemHeight,
															m_GuildRobGuildItem.transform.localPosition.z);
				item.transform.localRotation = Quaternion.identity;
			}
			
			if(item != null)
			{
				item.SetActive(true);
				GameObject goRank = item.transform.FindChild("Sprite_rank").gameObject;
				GameObject goRankText = item.transform.FindChild("ranking").gameObject;
				goRank.SetActive(true);
				UISprite sp = goRank.GetComponent<UISprite>();
				
				// The top three rows get a rank sprite; lower rows hide it and show only the
				// numeric text, which is index + 1.
				if(i == 0)
				{
					sp.spriteName = "h";
				}
				else if(i == 1)
				{
					sp.spriteName = "hu";
				}
				else if(i == 2)
				{
					sp.spriteName = "l";
				}
				else
				{
					goRank.SetActive(false);
				}
				goRankText.SetActive(true);
				UILabel labelRank = goRankText.GetComponent<UILabel>();
				labelRank.text = ((i+1)).ToString();
				
				UILabel labelGuildName = item.transform.FindChild("guildname").GetComponent<UILabel>();
				// Names arrive as UTF-8 byte arrays, and trailing NUL padding is trimmed before
				// display.
				string szGuildName = System.Text.Encoding.UTF8.GetString(_g.m_Info.m_GuildName).Trim('\0');
				labelGuildName.text =  szGuildName;
				
				UILabel labelPresidentName = item.transform.FindChild("presidentname").GetComponent<UILabel>();
				string szPresidentName = System.Text.Encoding.UTF8.GetString(_g.m_Info.m_PresidentName).Trim('\0');
				labelPresidentName.text = szPresidentName;
				
				UILabel labelGoal = item.transform.FindChild("goal").GetComponent<UILabel>();
				string value = string.Empty + _g.m_PirateInfo.m_Point;
				labelGoal.text = value;
				
				// The bonus percentage comes from config by zero-based rank; a value of 0 is shown
				// in red as the text for none.
				int score = sdConfDataMgr.Instance().GetGainPercentByRank(i);
				UILabel labelGain = item.transform.FindChild("gain").GetComponent<UILabel>();
				if(score != 0)
				{
					string str = "+" + score + "%";
					labelGain.text = str;
					labelGain.color = Color.green;
				}
				else
				{
					labelGain.text = "無";
					labelGain.color = Color.red;
				}
			}
		}
		
		m_GuildRobGuildItemPnl.GetComponent<UIScrollView>().ResetPosition();

		// Hides rows left over from a longer earlier list, starting at the first index not filled
		// this time; the loop stops one below the panel's child count.
		for (; i < m_GuildRobGuildItemPnl.transform.childCount - 1; i++)
		{
			m_GuildRobGuildItemPnl.transform.FindChild("item" + i.ToString()).gameObject.SetActive(false);
		}
		
		
		UILabel labelrank = gameObject.transform.FindChild("panel_botton/Label_selfRank").GetComponent<UILabel>();
		
		// -1 marks an unranked player and shows fixed text. Otherwise the zero-based rank is shown
		// one higher, so 4 reads as 5.
		if(selfRank == -1)
		{
			labelrank.text = "第10000名之後";
		}else
		{
			labelrank.text = "第" + (selfRank+1) + "名";
		}

		UILabel labelSelfGain = gameObject.transform.FindChild("panel_botton/Label_gain").GetComponent<UILabel>();
		int percent = sdConfDataMgr.Instance().GetGainPercentByRank(selfRank);
		// An unranked player and a zero percentage both show no bonus.
		if(selfRank == -1 || percent == 0)
		{
			labelSelfGain.text = "產量加成:[FF0000]無";
		}else
		{
			labelSelfGain.text = "產量加成:[00FF00]+" + percent + "%";
		}
	}
	
}
