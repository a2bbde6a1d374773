/*
 * Shows the guild's researched techs as a horizontal row of cards, filtered by one of two
 * categories picked with radio buttons, with the guild activity total above. Opening the window
 * hides old cards and sends a tech request; the guild manager's RefreshTech event then rebuilds
 * the row from its tech list and two config tables, and its TechUp event rebuilds without moving
 * the scroll and flashes the upgraded card. Card order is the manager's list order filtered by
 * category. Tech_up and Learn_Click find a card's tech by repeating that same filtered walk, so
 * the three loops must stay in step.
 */
using UnityEngine;

using static CliProto;
using static HeaderProto;

public class sdGuildScienceTechWnd : MonoBehaviour 
{
	Transform scrollview;
	GameObject template;
	
	/// <summary>
	/// Category whose cards are shown, compared against each config row's Type; it starts as the
	/// ability category and is reset to it on every enable.
	/// </summary>
	int techType = (int)ETechnicType.ETechnicType_Ability;
	
	UILabel lb_activity;
	
	/// <summary>
	/// Horizontal spacing between cards in panel units; it is also used to decide whether the row
	/// is wide enough to need scrolling.
	/// </summary>
	float m_fChildWidth = 310;
	
	/// <summary>
	/// Local x of the template card, the left edge from which card n is placed at posxStart + 310 *
	/// n.
	/// </summary>
	float posxStart;
	
	/// <summary>
	/// Panel position and clip offset captured once in Awake and restored whenever the row is
	/// rebuilt with a position reset, so the first card is back in view.
	/// </summary>
	Vector3 panelpos;
	Vector2 paneloffset;

	GameObject root;

	void Awake()
	{
		#region ui
		// GameObject.Find returns the first active object with this instantiated clone name, and
		// every later lookup in this class goes through it.
		root = GameObject.Find("GuildScienceTechWnd(Clone)");
		GameObject _closeBtn = root.transform.FindChild("FullscreenFrame").FindChild("btn_close").gameObject;
		UIEventListener.Get(_closeBtn).onClick = CloseWnd;
		
		lb_activity = root.transform.FindChild("FullscreenFrame").FindChild("Sprite_activity").FindChild("Sprite").FindChild("Label_activity").GetComponent<UILabel>();
		
		GameObject btn_guildsciencetech_func = root.transform.FindChild("btn_guildsciencetech_func").gameObject;
		UIEventListener.Get(btn_guildsciencetech_func).onClick = Radio_Click;
		
		GameObject btn_guildsciencetech_skill = root.transform.FindChild("btn_guildsciencetech_skill").gameObject;
		UIEventListener.Get(btn_guildsciencetech_skill).onClick = Radio_Click;
		scrollview = root.transform.FindChild("Panel");
		// The template is the child named item0, so it doubles as the first card later: every
		// lookup by the name item0 finds it again.
		template = scrollview.FindChild("item0").gameObject;
		posxStart = template.transform.localPosition.x;
		template.SetActive(false);
		
		Singleton<sdGuildManager>.Instance.RefreshTech += RefreshTech;
		Singleton<sdGuildManager>.Instance.TechUp += Tech_up;
		UIPanel pan = scrollview.GetComponent<UIPanel>();
		panelpos = new Vector3(pan.transform.localPosition.x,pan.transform.localPosition.y,pan.transform.localPosition.z);
		paneloffset = new Vector2(pan.clipOffset.x,pan.clipOffset.y);
		#endregion
	}

	void CloseWnd(GameObject obj)
	{
		Singleton<sdUICharacter>.Instance.ShowGuildScienceTechWnd(false);
	}

	/// <summary>
	/// Each time the window opens it resets to the ability category, hides all cards and asks for the
	/// guild's techs; the answer's refresh fills them.
	/// </summary>
	void OnEnable()
	{
		{
			techType = (int)ETechnicType.ETechnicType_Ability;
			Transform btn_guildsciencetech_func = root.transform.FindChild("btn_guildsciencetech_func");
			sdRadioButton abilityBtn = btn_guildsciencetech_func.GetComponent<sdRadioButton>();
			
			UISprite abilityBg = abilityBtn.bg.GetComponent<UISprite>();
			abilityBg.spriteName = (techType == (int)ETechnicType.ETechnicType_Ability ? abilityBtn.activeBg : abilityBtn.normalBg);
			
			UISprite abilityWordBg = abilityBtn.word.GetComponent<UISprite>();
			abilityWordBg.spriteName = (techType == (int)ETechnicType.ETechnicType_Ability ? abilityBtn.activeWordBg : abilityBtn.normalWordBg);
			
			abilityBtn.isActive = techType == (int)ETechnicType.ETechnicType_Ability;

			Transform btn_guildsciencetech_skill = root.transform.FindChild("btn_guildsciencetech_skill");
			sdRadioButton skillBtn = btn_guildsciencetech_skill.GetComponent<sdRadioButton>();

			UISprite skillBg = skillBtn.bg.GetComponent<UISprite>();
			skillBg.spriteName = (techType == (int)ETechnicType.ETechnicType_Skill ? skillBtn.activeBg : skillBtn.normalBg);

			UISprite skillWordBg = skillBtn.word.GetComponent<UISprite>();
			skillWordBg.spriteName = (techType == (int)ETechnicType.ETechnicType_Skill ? skillBtn.activeWordBg : skillBtn.normalWordBg);

			skillBtn.isActive = techType == (int)ETechnicType.ETechnicType_Skill;

			// Hides cards item0 through item(childCount-1) by name, the template included, so
			// nothing from a previous open stays visible until the refresh fills the row.
			for (int i = 0; i < scrollview.childCount; ++i)
			{
				Transform obj = scrollview.FindChild("item" + i);
				if (obj != null)
				{
					obj.gameObject.SetActive(false);
				}
			}
		}
		sdGuildMsg.Send_CS_GUILD_TECH_REQ();
	}

	void Radio_Click(GameObject obj)
	{
		// Any other sender leaves techType unchanged but still rebuilds the row.
		if(obj.name == "btn_guildsciencetech_func")
		{
			techType = (int)ETechnicType.ETechnicType_Ability;
		}
		else if(obj.name == "btn_guildsciencetech_skill")
		{
			techType = (int)ETechnicType.ETechnicType_Skill;
		}		
		_RefreshTech(true);
	}
	
	void RefreshTech()
	{
		// Unity reports a destroyed component as equal to null, so an event that arrives after the
		// window is gone returns here instead of touching destroyed objects.
		if (this == null)
		{
			return;
		}
		
		_RefreshTech(true);
	}
		
	void _RefreshTech(bool bResetPos)
	{
		if(this == null)
		{
			return;
		}
		
		// A hidden window skips the rebuild; OnEnable hides the cards and requests fresh data when
		// it is shown again.
		if(gameObject.activeSelf == false)
		{
			return;
		}
		
		Debug.Log("guild science tech _RefreshTech");
		
		lb_activity.text = Singleton<sdGuildManager>.Instance.m_activity.ToString();
		
		// guildtechconfig rows give each tech's Type, Name and Icon; guildtechlevelconfig rows are
		// keyed by techID * 10000 + level and give desc and CostGuildActivity.
		sdHashtable table = sdConfDataMgr.Instance().GetTable("dmdsroleconfig.guildtechconfig");	
		sdHashtable levelconfig = sdConfDataMgr.Instance().GetTable("dmdsroleconfig.guildtechlevelconfig");	

		// Child count taken before any cards are cloned, used as the upper bound when hiding
		// leftover cards below.
		int itemChildCount = scrollview.childCount;
		int count = 0;

		for(int i = 0; i < Singleton<sdGuildManager>.Instance.m_lstTech.Count; ++i)
		{
			SGuildTech tech = Singleton<sdGuildManager>.Instance.m_lstTech[i];

			// Techs without a config row are skipped and take no card slot.
			if(!table.ContainsKey(tech.m_TechID))
			{
				continue;
			}
			
			sdHashtable item = table[tech.m_TechID] as sdHashtable;
			
			int type = (int)item["Type"];
			
			if(type == techType)
			{
				GameObject go = null;

				// Reuses the card already named item{count}, item0 being the template, and clones
				// the template only when the row needs more cards than exist.
				Transform itemTransform = scrollview.FindChild("item" + count);
				if(itemTransform != null)
				{
					go = itemTransform.gameObject;
				}
				else
				{
					go = Instantiate(template) as GameObject;
				}


				go.transform.parent = scrollview;
				// Example: the third card (count 2) sits at posxStart + 620 with the template's y
				// and z.
				go.transform.localPosition = new Vector3(posxStart + m_fChildWidth * count, template.transform.localPosition.y, template.transform.localPosition.z);
				go.transform.localScale = Vector3.one;
				go.transform.localRotation = Quaternion.identity;

				// Only cards item0 to item3 are given the entrance animation at the end, so cards
				// from index 4 on lose their TweenPosition and stay at the position set above.
				if(count > 3)
				{
					TweenPosition tp = go.GetComponent<TweenPosition>();
					if(tp != null)
					{
						Destroy(tp);
					}
				}

				GameObject sprite_effect = go.transform.FindChild("Sprite_effect").gameObject;
				UISprite effectSprite = sprite_effect.GetComponent<UISprite>();
				sprite_effect.SetActive(false);
				go.SetActive(true);
				go.name = "item" + count;
				
				UILabel lb_name = go.transform.FindChild("Label_name").GetComponent<UILabel>();
				lb_name.text = item["Name"].ToString();
				
				UILabel lb_level = go.transform.FindChild("Label_level").GetComponent<UILabel>();
				lb_level.text = "等級：" + tech.m_Level;
				
				UILabel lb_effect = go.transform.FindChild("Label_effect").GetComponent<UILabel>();
				UILabel lb_nexteffect = go.transform.FindChild("Label_nexteffect").GetComponent<UILabel>();
							
				// Level key example: tech 12 at level 3 reads row 120003 for the current effect
				// and row 120004 for the next one; keys stay distinct only while levels stay below
				// 10000.
				if(levelconfig.ContainsKey(tech.m_TechID * 10000 + tech.m_Level))	
				{
					sdHashtable levelItem = levelconfig[tech.m_TechID * 10000 + tech.m_Level] as sdHashtable;
					
					lb_effect.text = levelItem["desc"].ToString();
				}
				else
				{
					lb_effect.text = string.Empty;
				}
				
				// Set true when a row for the next level exists, meaning the tech can still be
				// upgraded.
				bool levelfull = false;
				if(levelconfig.ContainsKey(tech.m_TechID * 10000 + tech.m_Level + 1))
				{
					sdHashtable nextLevelItem = levelconfig[tech.m_TechID * 10000 + tech.m_Level + 1] as sdHashtable;
							
					lb_nexteffect.text = "下一級：\n" + nextLevelItem["desc"].ToString();
					
					levelfull = true;
					
				}
				else
				{
					lb_nexteffect.text = string.Empty;
				}
				
				GameObject btn_learn = go.transform.FindChild("btn_learn").gameObject;
				UIEventListener.Get(btn_learn).onClick = Learn_Click;
				
				UILabel lb_costNum = go.transform.FindChild("Sprite_cost").FindChild("Sprite_bg").FindChild("Label_cost").GetComponent<UILabel>();
				
				// Without a next-level row the cost label shows fixed text; otherwise it shows the
				// current level row's CostGuildActivity, and keeps its old text if that row is
				// missing.
				if(!levelfull)
				{
					lb_costNum.text = "滿級";
				}
				else if(levelconfig.ContainsKey(tech.m_TechID * 10000 + tech.m_Level))	
				{
					sdHashtable levelItem = levelconfig[tech.m_TechID * 10000 + tech.m_Level] as sdHashtable;
					lb_costNum.text = levelItem["CostGuildActivity"].ToString();
				}
				
				UISprite sp_fore = go.transform.FindChild("Sprite").FindChild("Sprite_fore").GetComponent<UISprite>();
				sp_fore.spriteName = item["Icon"].ToString();
				
				++count;

				// Only the guild president and vice president see the learn button; its click
				// handler is rebound on every rebuild either way.
				bool bManager = (Singleton<sdGuildManager>.Instance.m_position == EGuildPosition.EGuildPosition_President
				                 || Singleton<sdGuildManager>.Instance.m_position == EGuildPosition.EGuildPosition_VicePresident);
				
				btn_learn.SetActive(bManager);
			}
		}
		
		
		// Example: 4 cards make 1240 units; if the clip region is no wider than that, scrolling
		// and its bar are enabled, otherwise both are turned off.
		float itemWitdth = m_fChildWidth * count;
		float panelWidth = scrollview.gameObject.GetComponent<UIPanel>().baseClipRegion.z;
		
		bool scrollEnable = itemWitdth >= panelWidth;
		scrollview.gameObject.GetComponent<UIScrollView>().enabled = scrollEnable;
		scrollview.gameObject.GetComponent<UIScrollView>().horizontalScrollBar.gameObject.SetActive(scrollEnable);

		// At most four cards get the entrance animation.
		int centerIndex = count;
		if(centerIndex > 4)
		{
			centerIndex = 4;
		}

		// Hides cards left over from a longer earlier list, starting at the first unused index.
		for(;count<itemChildCount;++count)
		{
			Transform bg = scrollview.FindChild("item" + count);
			if(bg != null)
			{
				bg.gameObject.SetActive(false);
			}
		}

		if(bResetPos)
		{
			scrollview.GetComponent<UIScrollView>().ResetPosition();

			// The spring is stopped so it cannot pull the panel away from the position restored
			// just below.
			SpringPanel springPanel = scrollview.GetComponent<SpringPanel>();
			if(springPanel != null)
			{
				springPanel.enabled = false;
			}

			UIPanel bankpan = scrollview.GetComponent<UIPanel>();
			bankpan.transform.localPosition = panelpos;
			bankpan.clipOffset = paneloffset;

			// Paths are relative to this window, e.g. Panel/item0 to Panel/item3 when there are
			// four or more cards.
			string[] strs = new string[centerIndex];
			for(int i=0; i<centerIndex; ++i)
			{
				strs[i] = "Panel/item" + i;
			}

			WndAni.ShowWndAni2b(this.gameObject, strs, 0.00001f);
		}
	}
	
	void Tech_up(int id, int level)
	{
		if (this == null)
		{
			return;
		}
		
		// Rebuilds labels without resetting the scroll or replaying the entrance animation.
		_RefreshTech(false);
		
		sdHashtable table = sdConfDataMgr.Instance().GetTable("dmdsroleconfig.guildtechconfig");
		
		if(table.ContainsKey(id))
		{
			sdHashtable item = table[id] as sdHashtable;
			
			int type = (int)item["Type"];
			
			if(type == techType)
			{
				int count = 0;

				bool bFound = false;
				// Counts cards of the current category up to and including the upgraded tech; e.g.
				// categories [A, S, A] with the third one upgraded give count 2, so card item1
				// plays the effect.
				for(int i = 0; i < Singleton<sdGuildManager>.Instance.m_lstTech.Count; ++i)
				{
					SGuildTech tech = Singleton<sdGuildManager>.Instance.m_lstTech[i];
					
					sdHashtable temp = table[tech.m_TechID] as sdHashtable;
					
					int temptype = (int)temp["Type"];
					
					if(temptype == techType)
					{
						++count;
					}

					if(id == (int)temp["TechID"])
					{
						bFound = true;
						break;
					}
				}

				if(bFound)
				{
					Transform itemTransform = scrollview.FindChild("item" + (count - 1).ToString());

					if(itemTransform != null)
					{
						GameObject sprite_effect = itemTransform.FindChild("Sprite_effect").gameObject;
						UISprite effectSprite = sprite_effect.GetComponent<UISprite>();
						// The effect starts fully transparent before the tween animation is played
						// on it.
						effectSprite.color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
						sprite_effect.SetActive(true);
						Singleton<sdUICharacter>.Instance.OnPlayTweenAnimation(sprite_effect);
					
						Debug.Log("guild science tech OnPlayTweenAnimation");
					}
				}
			}
		}
	}
	
	void Learn_Click(GameObject obj)
	{
		// The learn button is a direct child of its card, whose name is item{n}.
		GameObject go = obj.transform.parent.gameObject;

		string index = go.name;
		// Drops the four-character item prefix, so item7 gives index 7.
		index = index.Substring(4);
		int itemIndex = int.Parse(index);
		
		int count = 0;
		
		sdHashtable table = sdConfDataMgr.Instance().GetTable("dmdsroleconfig.guildtechconfig");
		
		// Repeats the category filter of _RefreshTech to find the tech shown at that card index.
		for(int i = 0; i < Singleton<sdGuildManager>.Instance.m_lstTech.Count; ++i)
		{
			SGuildTech tech = Singleton<sdGuildManager>.Instance.m_lstTech[i];
			
			sdHashtable item = table[tech.m_TechID] as sdHashtable;
			
			int type = (int)item["Type"];
			
			if(type == techType)
			{
				if(itemIndex == count)
				{
					sdHashtable levelconfig = sdConfDataMgr.Instance().GetTable("dmdsroleconfig.guildtechlevelconfig");	
					
					// An upgrade is requested only when a row for the next level exists; otherwise
					// a message is shown locally.
					if(levelconfig.ContainsKey(tech.m_TechID * 10000 + tech.m_Level + 1))
					{
						sdGuildMsg.Send_CS_GUILD_TECH_UP_REQ(tech.m_TechID);
					}
					else
					{
						Singleton<sdUICharacter>.Instance.ShowMsgLine("該科技已滿級！", MSGCOLOR.Yellow);
					}

					break;
				}
				++count;
			}
		}
	}
}
