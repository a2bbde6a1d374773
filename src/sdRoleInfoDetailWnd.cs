/*
 * Runs a character detail window with six tabs and fills it with the main character's stats. Start
 * refreshes the character, shows the Base tab, caches description labels and runs the first fill;
 * OnEnable then refills every time the window is re-enabled. Tab buttons call the OnShow methods,
 * which leave exactly one tab object active; the Def and Other tabs also rewrite their own labels
 * directly. Values reach the UI two ways: as named properties pushed through
 * sdUICharacter.SetProperty with a shared hashtable, and as text on child labels cached by
 * OnInitGUI.
 */
using System;
using System.Collections;
using UnityEngine;

public class sdRoleInfoDetailWnd : MonoBehaviour
{
	public void Hide()
	{
		WndAni.HideWndAni(base.gameObject, false, "bg_grey", 0.2f);
	}

	public void Start()
	{
		// Called before any stat is read below, so the first fill uses the refreshed character.
		Singleton<sdGlobalDatabase>.Instance.mainChar.RefreshProp();
		this.ShowTab(DetailType.Base);
		// Unity runs OnEnable before Start on first activation. hasInit is still false then, so
		// that call returns early, which is why Start sets the flag and calls OnEnable itself once
		// the labels are cached.
		this.hasInit = true;
		this.OnInitGUI();
		this.OnEnable();
	}

	public void OnShowBase()
	{
		this.ShowTab(DetailType.Base);
	}

	public void OnShowAtk()
	{
		this.ShowTab(DetailType.Atk);
	}

	public void OnShowDef()
	{
		this.ShowTab(DetailType.Def);
		this.ShowDefDesc();
	}

	public void OnShowOther()
	{
		this.ShowTab(DetailType.Other);
		this.ShowOtherDesc();
	}

	public void OnShowRank()
	{
		this.ShowTab(DetailType.Rank);
	}

	public void OnShowGuild()
	{
		this.ShowTab(DetailType.Guild);
	}

	private void ShowTab(DetailType index)
	{
		// Each tab is activated only when it matches index, so switching tabs also hides the
		// previous one.
		this.tab_Base.SetActive(index == DetailType.Base);
		this.tab_Atk.SetActive(index == DetailType.Atk);
		this.tab_Def.SetActive(index == DetailType.Def);
		this.tab_Other.SetActive(index == DetailType.Other);
		this.tab_Rank.SetActive(index == DetailType.Rank);
		this.tab_Guild.SetActive(index == DetailType.Guild);
	}

	/// <summary>
	/// Scales the stat against the character's level and returns a plain number with two decimals
	/// and no percent sign, e.g. value 300 at level 10 gives 30000 / (300 + 2700 + 2700) = 5.26.
	/// Zero short-circuits to "0".
	/// </summary>
	private string GetPropertyPercent(float value, float level)
	{
		if (value == 0f)
		{
			return "0";
		}
		return (value * 100f / (value + level * 270f + 2700f)).ToString("0.00");
	}

	/// <summary>
	/// Treats the stat as hundredths of a percent, e.g. 1550 gives "15.50%"; zero gives "0%".
	/// </summary>
	private string GetPropertyPercent(float value)
	{
		if (value == 0f)
		{
			return "0%";
		}
		return (value / 100f).ToString("0.00") + "%";
	}

	private void OnInitGUI()
	{
		// Lookups run once, or again if des_Def reads as null. Every path must exist under this
		// object, because .gameObject is read straight from the FindChild result.
		if (!this.m_bInitGUI || this.des_Def == null)
		{
			this.des_Def = base.gameObject.transform.FindChild("tab_def/des_Def").gameObject;
			this.des_Dodge = base.gameObject.transform.FindChild("tab_def/des_Dodge").gameObject;
			this.des_CriDmgDef = base.gameObject.transform.FindChild("tab_def/des_CriDmgDef").gameObject;
			this.des_Flex = base.gameObject.transform.FindChild("tab_def/des_Flex").gameObject;
			this.des_IceDef = base.gameObject.transform.FindChild("tab_def/des_IceDef").gameObject;
			this.des_FireDef = base.gameObject.transform.FindChild("tab_def/des_FireDef").gameObject;
			this.des_PoisonDef = base.gameObject.transform.FindChild("tab_def/des_PoisonDef").gameObject;
			this.des_ThunderDef = base.gameObject.transform.FindChild("tab_def/des_ThunderDef").gameObject;
			this.des_StunModify = base.gameObject.transform.FindChild("tab_def/des_StunModify").gameObject;
			this.des_pvpRole = base.gameObject.transform.FindChild("tab_other/des_pvprole").gameObject;
			this.des_pvpPet = base.gameObject.transform.FindChild("tab_other/des_pvppet").gameObject;
			this.m_bInitGUI = true;
		}
	}

	private void OnEnable()
	{
		if (!this.hasInit)
		{
			return;
		}
		// One hashtable is reused throughout: its "value" entry is overwritten before each
		// SetProperty call.
		Hashtable hashtable = new Hashtable();
		sdMainChar mainChar = Singleton<sdGlobalDatabase>.Instance.mainChar;
		if (mainChar == null)
		{
			return;
		}
		sdPlayerProperty sdPlayerProperty = (sdPlayerProperty)Singleton<sdGlobalDatabase>.Instance.mainChar.Property;
		float def = sdPlayerProperty.Def;
		int level = mainChar.Property.Level;
		string propertyPercent = this.GetPropertyPercent(def, (float)level);
		// The show string acts as a format template whose {0} receives the level-scaled figure,
		// e.g. "5.26".
		string value = string.Format(sdConfDataMgr.Instance().GetShowStr("DefDesc"), propertyPercent);
		hashtable["value"] = value;
		Singleton<sdUICharacter>.Instance.SetProperty("DefDes", hashtable);
		float pierce = sdPlayerProperty.Pierce;
		propertyPercent = this.GetPropertyPercent(pierce, (float)level);
		value = string.Format(sdConfDataMgr.Instance().GetShowStr("PierceDesc"), propertyPercent);
		hashtable["value"] = value;
		Singleton<sdUICharacter>.Instance.SetProperty("PierceDesc", hashtable);
		float iceDef = sdPlayerProperty.IceDef;
		propertyPercent = this.GetPropertyPercent(iceDef, (float)level);
		value = string.Format(sdConfDataMgr.Instance().GetShowStr("IceDefDesc"), propertyPercent);
		hashtable["value"] = value;
		Singleton<sdUICharacter>.Instance.SetProperty("IceDefDesc", hashtable);
		float fireDef = sdPlayerProperty.FireDef;
		propertyPercent = this.GetPropertyPercent(fireDef, (float)level);
		value = string.Format(sdConfDataMgr.Instance().GetShowStr("FireDefDesc"), propertyPercent);
		hashtable["value"] = value;
		Singleton<sdUICharacter>.Instance.SetProperty("FireDefDesc", hashtable);
		float poisonDef = sdPlayerProperty.PoisonDef;
		propertyPercent = this.GetPropertyPercent(poisonDef, (float)level);
		value = string.Format(sdConfDataMgr.Instance().GetShowStr("PoisonDefDesc"), propertyPercent);
		hashtable["value"] = value;
		Singleton<sdUICharacter>.Instance.SetProperty("PoisonDefDesc", hashtable);
		float thunderDef = sdPlayerProperty.ThunderDef;
		propertyPercent = this.GetPropertyPercent(thunderDef, (float)level);
		value = string.Format(sdConfDataMgr.Instance().GetShowStr("ThunderDefDesc"), propertyPercent);
		hashtable["value"] = value;
		Singleton<sdUICharacter>.Instance.SetProperty("ThunderDefDesc", hashtable);
		int militaryLevel = Singleton<sdGlobalDatabase>.Instance.mainChar.MilitaryLevel;
		// Rank properties are pushed only when the militarylevel table has a row for the current
		// level; otherwise they keep whatever they showed before.
		sdHashtable table = sdConfDataMgr.Instance().GetTable("militarylevel");
		if (table.ContainsKey(militaryLevel))
		{
			sdHashtable sdHashtable = table[militaryLevel] as sdHashtable;
			hashtable["value"] = sdHashtable["name"];
			Singleton<sdUICharacter>.Instance.SetProperty("MilitaryRank", hashtable);
			hashtable["value"] = sdHashtable["phypower"];
			Singleton<sdUICharacter>.Instance.SetProperty("RankEP", hashtable);
			hashtable["value"] = sdHashtable["experience"];
			Singleton<sdUICharacter>.Instance.SetProperty("RankExp", hashtable);
			hashtable["value"] = sdHashtable["money"];
			Singleton<sdUICharacter>.Instance.SetProperty("RankMoney", hashtable);
			hashtable["value"] = sdHashtable["hp"];
			Singleton<sdUICharacter>.Instance.SetProperty("RankHP", hashtable);
			hashtable["value"] = sdHashtable["attack"];
			Singleton<sdUICharacter>.Instance.SetProperty("RankAtk", hashtable);
		}
		// A zero guild ID sets all eight guild properties to 0, passing the same hashtable to each
		// call.
		if (Singleton<sdGuildManager>.Instance.m_DBID == 0UL)
		{
			hashtable["value"] = 0;
			Singleton<sdUICharacter>.Instance.SetProperty("GuildMaxHP", hashtable);
			Singleton<sdUICharacter>.Instance.SetProperty("GuildAtk", hashtable);
			Singleton<sdUICharacter>.Instance.SetProperty("GuildCriDmg", hashtable);
			Singleton<sdUICharacter>.Instance.SetProperty("GuildCriDmgDef", hashtable);
			Singleton<sdUICharacter>.Instance.SetProperty("GuildCriPer", hashtable);
			Singleton<sdUICharacter>.Instance.SetProperty("GuildFlex", hashtable);
			Singleton<sdUICharacter>.Instance.SetProperty("GuildHit", hashtable);
			Singleton<sdUICharacter>.Instance.SetProperty("GuildDodge", hashtable);
		}
		else
		{
			sdHashtable table2 = sdConfDataMgr.Instance().GetTable("dmdsroleconfig.guildtechlevelconfig");
			for (int i = 0; i < Singleton<sdGuildManager>.Instance.m_lstTech.Count; i++)
			{
				HeaderProto.SGuildTech sguildTech = Singleton<sdGuildManager>.Instance.m_lstTech[i];
				// The composite key packs tech and level, e.g. tech 3 at level 5 gives 30005.
				int key = sguildTech.m_TechID * 10000 + sguildTech.m_Level;
				if (table2.ContainsKey(key))
				{
					sdHashtable sdHashtable2 = table2[key] as sdHashtable;
					string text = sdHashtable2["Type"].ToString();
					// Rows of type "0" are skipped; any other type is prefixed with "Guild", so a
					// type of Atk targets the same GuildAtk property reset above.
					if (!(text == "0"))
					{
						text = "Guild" + text;
						// Per goes through integer division, so 250 shows as 2.
						hashtable["value"] = (int)sdHashtable2["Per"] / 100;
						Singleton<sdUICharacter>.Instance.SetProperty(text, hashtable);
					}
				}
			}
		}
	}

	public void ShowOtherDesc()
	{
		sdMainChar mainChar = Singleton<sdGlobalDatabase>.Instance.mainChar;
		if (mainChar == null)
		{
			return;
		}
		sdPlayerProperty sdPlayerProperty = (sdPlayerProperty)Singleton<sdGlobalDatabase>.Instance.mainChar.Property;
		if (sdPlayerProperty == null)
		{
			return;
		}
		float num = 0f;
		string text = string.Empty;
		// Each label is written only if OnInitGUI found it; both PvP stats use the
		// hundredths-of-a-percent overload.
		if (this.des_pvpRole != null)
		{
			num = sdPlayerProperty.PVPROLE;
			text = this.GetPropertyPercent(num);
			this.des_pvpRole.GetComponent<UILabel>().text = "減少" + text + "來自玩家的傷害";
		}
		if (this.des_pvpPet != null)
		{
			num = sdPlayerProperty.PVPPET;
			text = this.GetPropertyPercent(num);
			this.des_pvpPet.GetComponent<UILabel>().text = "減少" + text + "來自戰魂的傷害";
		}
	}

	public void ShowDefDesc()
	{
		sdMainChar mainChar = Singleton<sdGlobalDatabase>.Instance.mainChar;
		if (mainChar == null)
		{
			return;
		}
		sdPlayerProperty sdPlayerProperty = (sdPlayerProperty)Singleton<sdGlobalDatabase>.Instance.mainChar.Property;
		if (sdPlayerProperty == null)
		{
			return;
		}
		// Only the Def line uses the level-scaled overload, whose result has no percent sign, so
		// this label text adds its own. Every other line uses the one-argument overload, which
		// already ends in "%".
		float value = 0f;
		int level = mainChar.Property.Level;
		string text = string.Empty;
		if (this.des_Def != null)
		{
			value = sdPlayerProperty.Def;
			text = this.GetPropertyPercent(value, (float)level);
			this.des_Def.GetComponent<UILabel>().text = "減少" + text + "%受到的傷害";
		}
		if (this.des_Dodge != null)
		{
			value = sdPlayerProperty.Dodge;
			text = this.GetPropertyPercent(value);
			this.des_Dodge.GetComponent<UILabel>().text = "閃避攻擊的幾率提高" + text;
		}
		if (this.des_CriDmgDef != null)
		{
			value = sdPlayerProperty.CriDmgDef;
			text = this.GetPropertyPercent(value);
			this.des_CriDmgDef.GetComponent<UILabel>().text = "減少" + text + "受到的暴擊傷害";
		}
		if (this.des_Flex != null)
		{
			value = sdPlayerProperty.Flex;
			text = this.GetPropertyPercent(value);
			this.des_Flex.GetComponent<UILabel>().text = "減少" + text + "被暴擊幾率";
		}
		if (this.des_IceDef != null)
		{
			value = sdPlayerProperty.IceDef;
			text = this.GetPropertyPercent(value);
			this.des_IceDef.GetComponent<UILabel>().text = "減少" + text + "受到的冰屬性傷害";
		}
		if (this.des_FireDef != null)
		{
			value = sdPlayerProperty.FireDef;
			text = this.GetPropertyPercent(value);
			this.des_FireDef.GetComponent<UILabel>().text = "減少" + text + "受到的火屬性傷害";
		}
		if (this.des_PoisonDef != null)
		{
			value = sdPlayerProperty.PoisonDef;
			text = this.GetPropertyPercent(value);
			this.des_PoisonDef.GetComponent<UILabel>().text = "減少" + text + "受到的毒屬性傷害";
		}
		if (this.des_ThunderDef != null)
		{
			value = sdPlayerProperty.ThunderDef;
			text = this.GetPropertyPercent(value);
			this.des_ThunderDef.GetComponent<UILabel>().text = "減少" + text + "受到的雷屬性傷害";
		}
		if (this.des_StunModify != null)
		{
			value = sdPlayerProperty.StunModify;
			text = this.GetPropertyPercent(value);
			this.des_StunModify.GetComponent<UILabel>().text = "減少" + text + "受到的控制效果的持續時間";
		}
	}

	/// <summary>
	/// Set once the description labels have been looked up.
	/// </summary>
	private bool m_bInitGUI;

	/// <summary>
	/// Six tab roots; ShowTab keeps exactly one of them active.
	/// </summary>
	public GameObject tab_Base;

	public GameObject tab_Atk;

	public GameObject tab_Def;

	public GameObject tab_Other;

	public GameObject tab_Rank;

	public GameObject tab_Guild;

	/// <summary>
	/// Description labels cached by OnInitGUI; each is filled only when it was found.
	/// </summary>
	private GameObject des_Def;

	private GameObject des_Dodge;

	private GameObject des_CriDmgDef;

	private GameObject des_Flex;

	private GameObject des_IceDef;

	private GameObject des_FireDef;

	private GameObject des_PoisonDef;

	private GameObject des_ThunderDef;

	private GameObject des_StunModify;

	private GameObject des_pvpRole;

	private GameObject des_pvpPet;

	/// <summary>
	/// Blocks OnEnable's fill until Start has cached labels and refreshed the character.
	/// </summary>
	private bool hasInit;
}
