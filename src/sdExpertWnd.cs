/*
 * Runs a window with three tabs, keyed 101, 102 and 103. Each tab shows one expert skill from
 * sdGameSkillMgr with its two passive skills and buttons to learn, upgrade, activate or forget.
 * Start paints the tab headers once. Every tab click and every Refesh() call rebuilds the whole
 * panel through Refesh(byte), which also records curIndex, curskill1 and curskill2 for the button
 * handlers to use later. The handlers check expert stars and arcane crystal counts locally and
 * then send requests through sdSkillMsg, but they update no display themselves. The price for
 * forgetting comes from getForgetDiamond, which reads the reset table and the last reset time.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

internal class sdExpertWnd : MonoBehaviour
{
	public UISprite skillBg;

	public UILabel skillName;

	public UILabel skillDes;

	public UILabel passive1Name;

	public UILabel passive2Name;

	public UILabel passive1Des;

	public UILabel passive2Des;

	public UILabel passive1Level;

	public UILabel passive2Level;

	public GameObject passive1Btn;

	public GameObject passive2Btn;

	public UILabel passive1Price;

	public UILabel passive2Price;

	public GameObject tab1;

	public GameObject tab2;

	public GameObject tab3;

	public UISprite curTab;

	public GameObject skillMax1;

	public GameObject skillMax2;

	/// <summary>
	/// Key of the tab being shown (101 to 103). It is written only near the end of a Refesh(byte)
	/// call that finds the skill and exactly two passives, so it stays zero until then.
	/// </summary>
	private byte curIndex;

	/// <summary>
	/// Passive entry that LearnSkill1 acts on. It is the list's first entry when none is owned, the
	/// next level when the owned one is below its max, and the owned max-level skill otherwise.
	/// </summary>
	private sdSkillProperty curskill1;

	private sdSkillProperty curskill2;

	public GameObject learnBtn;

	/// <summary>
	/// Found lazily by Refesh(byte) under "skill_panel/forget", together with forgetLabel from that
	/// button's "zslabel" child.
	/// </summary>
	private GameObject forgetBtn;

	private UILabel forgetLabel;

	public UILabel allStar;

	public UILabel maxLevel;

	public UILabel acNum;

	public UILabel expertSkillPrice;

	public TweenColor effect;

	/// <summary>
	/// Template id held between SetExpertID opening the confirm box and LearnExpert sending it on
	/// confirm.
	/// </summary>
	private int learnId;

	public void Start()
	{
		// Each tab header takes a background and a word sprite from its expert skill. An unlearned
		// skill gets the "2"-suffixed word sprite and a red NoLearn label. A null skill leaves
		// that tab as it is. Refesh(byte) repeats this same pass at its end.
		sdSkillProperty expertSkill = Singleton<sdGameSkillMgr>.Instance.GetExpertSkill(101);
		if (expertSkill != null)
		{
			string wordSprite = expertSkill.ExpertClass;
			if (expertSkill.IsLearn == 0)
			{
				this.tab1.transform.FindChild("bg").GetComponent<UISprite>().spriteName = "jnzj3";
				wordSprite += "2";
				this.tab1.transform.FindChild("active").GetComponent<UILabel>().text = string.Format("[{0}]{1}", sdConfDataMgr.Instance().GetColorHex(Color.red), sdConfDataMgr.Instance().GetShowStr("NoLearn"));
			}
			else
			{
				this.tab1.transform.FindChild("bg").GetComponent<UISprite>().spriteName = "jnzj2";
			}
			this.tab1.transform.FindChild("word").GetComponent<UISprite>().spriteName = wordSprite;
		}
		expertSkill = Singleton<sdGameSkillMgr>.Instance.GetExpertSkill(102);
		if (expertSkill != null)
		{
			string wordSprite = expertSkill.ExpertClass;
			if (expertSkill.IsLearn == 0)
			{
				wordSprite += "2";
				this.tab2.transform.FindChild("bg").GetComponent<UISprite>().spriteName = "jnzj3";
				this.tab2.transform.FindChild("active").GetComponent<UILabel>().text = string.Format("[{0}]{1}", sdConfDataMgr.Instance().GetColorHex(Color.red), sdConfDataMgr.Instance().GetShowStr("NoLearn"));
			}
			else
			{
				this.tab2.transform.FindChild("bg").GetComponent<UISprite>().spriteName = "jnzj2";
			}
			this.tab2.transform.FindChild("word").GetComponent<UISprite>().spriteName = wordSprite;
		}
		expertSkill = Singleton<sdGameSkillMgr>.Instance.GetExpertSkill(103);
		if (expertSkill != null)
		{
			string wordSprite = expertSkill.ExpertClass;
			if (expertSkill.IsLearn == 0)
			{
				wordSprite += "2";
				this.tab3.transform.FindChild("bg").GetComponent<UISprite>().spriteName = "jnzj3";
				this.tab3.transform.FindChild("active").GetComponent<UILabel>().text = string.Format("[{0}]{1}", sdConfDataMgr.Instance().GetColorHex(Color.red), sdConfDataMgr.Instance().GetShowStr("NoLearn"));
			}
			else
			{
				this.tab3.transform.FindChild("bg").GetComponent<UISprite>().spriteName = "jnzj2";
			}
			this.tab3.transform.FindChild("word").GetComponent<UISprite>().spriteName = wordSprite;
		}
		this.SetAcNum(Singleton<sdGameSkillMgr>.Instance.ACCount);
		// Clears the button's normal-state sprite, so the button has no sprite of its own
		// competing with the icon that Refesh(byte) writes into skillBg.
		this.skillBg.GetComponent<UIButton>().normalSprite = string.Empty;
		Singleton<sdGameSkillMgr>.Instance.CheckExpert();
	}

	public void ShowDesc()
	{
		Singleton<sdExpertDesc>.Instance.OpenPanel();
	}

	public void ShowTip()
	{
		sdSkillProperty expertSkill = Singleton<sdGameSkillMgr>.Instance.GetExpertSkill(this.curIndex);
		if (expertSkill != null)
		{
			Singleton<sdUICharacter>.Instance.ShowTip(TipType.Skill, (ulong)expertSkill.dwTemplateID);
		}
	}

	/// <summary>
	/// Redraws the current tab. If that tab holds the active expert skill, the highlight effect is
	/// also moved onto its header.
	/// </summary>
	public void Refesh()
	{
		this.Refesh(this.curIndex);
		if (Singleton<sdGameSkillMgr>.Instance.ActiveIndex == this.curIndex)
		{
			this.RefeshLight(Singleton<sdGameSkillMgr>.Instance.ActiveIndex);
		}
	}

	/// <summary>
	/// Reparents the effect under the header for 101, 102 or 103; any other index keeps the current
	/// parent. The effect is restarted only when that header's background is jnzj2, the sprite
	/// given to a learned skill. Otherwise nothing is restarted or hidden.
	/// </summary>
	private void RefeshLight(int index)
	{
		if (index == 101)
		{
			this.effect.transform.parent = this.tab1.transform;
		}
		else if (index == 102)
		{
			this.effect.transform.parent = this.tab2.transform;
		}
		else if (index == 103)
		{
			this.effect.transform.parent = this.tab3.transform;
		}
		if (this.effect.transform.parent.FindChild("bg").GetComponent<UISprite>().spriteName == "jnzj2")
		{
			// Setting transform.parent keeps the world position, so the local position is zeroed
			// to centre the effect on its new header.
			this.effect.transform.localPosition = Vector3.zero;
			this.effect.ResetToBeginning();
			this.effect.enabled = true;
			this.effect.gameObject.SetActive(true);
		}
	}

	public void SetAcNum(int num)
	{
		this.acNum.text = num.ToString();
	}

	/// <summary>
	/// Takes 1 to 3, not the 101 to 103 keys. Any other value is ignored.
	/// </summary>
	public void SetRedPoint(int index, bool flag)
	{
		if (index == 1)
		{
			this.tab1.transform.FindChild("Sprite").gameObject.SetActive(flag);
		}
		else if (index == 2)
		{
			this.tab2.transform.FindChild("Sprite").gameObject.SetActive(flag);
		}
		else if (index == 3)
		{
			this.tab3.transform.FindChild("Sprite").gameObject.SetActive(flag);
		}
	}

	public void Refesh(byte index)
	{
		// The max level shown is 30 at exactly 288 stars, and stars / 10 + 1 otherwise. For
		// example, 0 stars gives 1, 57 gives 6 and 287 gives 29.
		this.allStar.text = sdLevelInfo.expertStar.ToString();
		int num = 0;
		if (sdLevelInfo.expertStar == 288)
		{
			num = 30;
		}
		else
		{
			num = sdLevelInfo.expertStar / 10 + 1;
		}
		if (this.forgetBtn == null)
		{
			this.forgetBtn = this.transform.FindChild("skill_panel/forget").gameObject;
		}
		if (this.forgetLabel == null)
		{
			this.forgetLabel = this.forgetBtn.transform.FindChild("zslabel").GetComponent<UILabel>();
		}
		this.maxLevel.text = num.ToString();
		// If no skill exists for this index, the method returns here. curIndex and the passive
		// entries keep their old values, and only the stars and max level have been updated.
		sdSkillProperty expertSkill = Singleton<sdGameSkillMgr>.Instance.GetExpertSkill(index);
		if (expertSkill == null)
		{
			return;
		}
		this.skillBg.spriteName = expertSkill.icon;
		this.skillBg.atlas = sdConfDataMgr.Instance().expertSkillAtlas;
		this.skillName.text = expertSkill.strName;
		// Splitting on '[' and ']' gives bracketed text odd positions, which are coloured ffb30f;
		// the rest is white and the brackets are dropped. For example, "Deal [50%] damage" becomes
		// white "Deal ", coloured "50%" and white " damage".
		string text = expertSkill.Description;
		string[] array = text.Split(new char[]
		{
			'[',
			']'
		});
		text = string.Empty;
		int pieceCount = array.Length;
		for (int i = 0; i < pieceCount; i++)
		{
			if (i % 2 == 1)
			{
				text += string.Format("[{0}]{1}", "ffb30f", array[i]);
			}
			else
			{
				text += string.Format("[{0}]{1}", sdConfDataMgr.Instance().GetColorHex(Color.white), array[i]);
			}
		}
		this.skillDes.text = text;
		List<sdSkillProperty> expertPassiveSkill = Singleton<sdGameSkillMgr>.Instance.GetExpertPassiveSkill(expertSkill.Index);
		// Any count other than two returns before curskill1, curskill2 and curIndex change, so the
		// learn buttons keep acting on the previously shown tab.
		if (expertPassiveSkill.Count != 2)
		{
			return;
		}
		// flag marks a slot that can still be bought. In that case the price and button are shown,
		// the max marker is hidden, and the level shown is the entry's byLevel minus one.
		sdSkillProperty passive1 = Singleton<sdGameSkillMgr>.Instance.GetMaxLvSkillByClassId(expertPassiveSkill[0].dwClassID);
		bool flag = false;
		if (passive1 == null)
		{
			passive1 = expertPassiveSkill[0];
			this.passive1Des.text = passive1.Description;
			flag = true;
		}
		else if (passive1.byLevel != passive1.MaxLevel)
		{
			this.passive1Des.text = passive1.Description;
			passive1 = sdConfDataMgr.Instance().GetSelfSkill(passive1.NextLevel / 100);
			flag = true;
		}
		else
		{
			this.passive1Des.text = passive1.Description;
		}
		this.passive1Name.text = passive1.strName;
		this.passive1Price.gameObject.SetActive(flag);
		this.passive1Btn.gameObject.SetActive(flag);
		this.skillMax1.SetActive(!flag);
		this.passive1Price.text = passive1.dwCostArcaneCrystal.ToString();
		int ownedLevel1 = (!flag) ? passive1.byLevel : (passive1.byLevel - 1);
		this.passive1Level.text = string.Format("{0} / {1}", ownedLevel1, passive1.MaxLevel);
		this.curskill1 = passive1;
		// The second passive goes through the same three cases as the first, using the second list
		// entry.
		sdSkillProperty passive2 = Singleton<sdGameSkillMgr>.Instance.GetMaxLvSkillByClassId(expertPassiveSkill[1].dwClassID);
		flag = false;
		if (passive2 == null)
		{
			passive2 = expertPassiveSkill[1];
			this.passive2Des.text = passive2.Description;
			flag = true;
		}
		else if (passive2.byLevel != passive2.MaxLevel)
		{
			this.passive2Des.text = passive2.Description;
			passive2 = sdConfDataMgr.Instance().GetSelfSkill(passive2.NextLevel / 100);
			flag = true;
		}
		else
		{
			this.passive2Des.text = passive2.Description;
		}
		this.passive2Name.text = passive2.strName;
		this.passive2Price.gameObject.SetActive(flag);
		this.passive2Price.text = passive2.dwCostArcaneCrystal.ToString();
		this.passive2Btn.gameObject.SetActive(flag);
		this.skillMax2.SetActive(!flag);
		int ownedLevel2 = (!flag) ? passive2.byLevel : (passive2.byLevel - 1);
		this.passive2Level.text = string.Format("{0} / {1}", ownedLevel2, passive2.MaxLevel);
		this.curskill2 = passive2;
		this.curIndex = index;
		// When the expert is unlearned, both passive buttons are greyed, the learn button sits at
		// x 170 with the expert's price, and the forget button is hidden.
		if (expertSkill.IsLearn == 0)
		{
			this.passive1Btn.transform.GetChild(0).GetComponent<UISprite>().spriteName = "btn_2d";
			this.passive2Btn.transform.GetChild(0).GetComponent<UISprite>().spriteName = "btn_2d";
			this.learnBtn.SetActive(true);
			this.learnBtn.transform.GetChild(1).GetComponent<UISprite>().spriteName = "Txx";
			this.learnBtn.transform.localPosition = new Vector3(170f, -244f, 0f);
			this.expertSkillPrice.gameObject.SetActive(true);
			this.expertSkillPrice.text = expertSkill.dwCostArcaneCrystal.ToString();
			this.curTab.spriteName = expertSkill.ExpertClass + "2";
			// Unity's object-to-bool conversion is false for both null and destroyed objects.
			if (this.forgetBtn)
			{
				this.forgetBtn.SetActive(false);
			}
		}
		else
		{
			this.passive1Btn.transform.GetChild(0).GetComponent<UISprite>().spriteName = "btn";
			this.passive2Btn.transform.GetChild(0).GetComponent<UISprite>().spriteName = "btn";
			this.expertSkillPrice.gameObject.SetActive(false);
			// When the expert is learned, the learn button is hidden if this tab is already the
			// active expert. Otherwise it shows the Tjh sprite.
			if (Singleton<sdGameSkillMgr>.Instance.ActiveIndex == this.curIndex)
			{
				this.learnBtn.SetActive(false);
			}
			else
			{
				this.learnBtn.SetActive(true);
				this.learnBtn.transform.GetChild(1).GetComponent<UISprite>().spriteName = "Tjh";
			}
			if (this.forgetLabel)
			{
				// The forget price is recomputed on every redraw, because getForgetDiamond depends
				// on the reset count and on elapsed time.
				this.forgetLabel.text = this.getForgetDiamond().ToString();
			}
			if (this.forgetBtn)
			{
				// Forgetting is offered only when at least one passive has an owned level above
				// zero. The learn button moves to x -50 beside the forget button, or to x 100 when
				// the forget button is hidden.
				if (ownedLevel1 > 0 || ownedLevel2 > 0)
				{
					this.forgetBtn.SetActive(true);
				}
				else
				{
					this.forgetBtn.SetActive(false);
				}
				if (this.forgetBtn.activeSelf)
				{
					this.learnBtn.transform.localPosition = new Vector3(-50f, -244f, 0f);
				}
				else
				{
					this.learnBtn.transform.localPosition = new Vector3(100f, -244f, 0f);
				}
			}
			this.curTab.spriteName = expertSkill.ExpertClass;
		}
		// Only the active tab gets the green CurrentActive label, and the other labels are
		// cleared. The header pass that follows runs afterwards, so an unlearned tab's red NoLearn
		// label overwrites the cleared text.
		if (Singleton<sdGameSkillMgr>.Instance.ActiveIndex == 101)
		{
			this.tab1.transform.FindChild("active").GetComponent<UILabel>().text = string.Format("[{0}]{1}", sdConfDataMgr.Instance().GetColorHex(Color.green), sdConfDataMgr.Instance().GetShowStr("CurrentActive"));
		}
		else
		{
			this.tab1.transform.FindChild("active").GetComponent<UILabel>().text = string.Empty;
		}
		if (Singleton<sdGameSkillMgr>.Instance.ActiveIndex == 102)
		{
			this.tab2.transform.FindChild("active").GetComponent<UILabel>().text = string.Format("[{0}]{1}", sdConfDataMgr.Instance().GetColorHex(Color.green), sdConfDataMgr.Instance().GetShowStr("CurrentActive"));
		}
		else
		{
			this.tab2.transform.FindChild("active").GetComponent<UILabel>().text = string.Empty;
		}
		if (Singleton<sdGameSkillMgr>.Instance.ActiveIndex == 103)
		{
			this.tab3.transform.FindChild("active").GetComponent<UILabel>().text = string.Format("[{0}]{1}", sdConfDataMgr.Instance().GetColorHex(Color.green), sdConfDataMgr.Instance().GetShowStr("CurrentActive"));
		}
		else
		{
			this.tab3.transform.FindChild("active").GetComponent<UILabel>().text = string.Empty;
		}
		// Learned state may have changed since Start, so each header's background and word sprite
		// are rebuilt here.
		expertSkill = Singleton<sdGameSkillMgr>.Instance.GetExpertSkill(101);
		if (expertSkill != null)
		{
			string wordSprite = expertSkill.ExpertClass;
			if (expertSkill.IsLearn == 0)
			{
				this.tab1.transform.FindChild("bg").GetComponent<UISprite>().spriteName = "jnzj3";
				wordSprite += "2";
				this.tab1.transform.FindChild("active").GetComponent<UILabel>().text = string.Format("[{0}]{1}", sdConfDataMgr.Instance().GetColorHex(Color.red), sdConfDataMgr.Instance().GetShowStr("NoLearn"));
			}
			else
			{
				this.tab1.transform.FindChild("bg").GetComponent<UISprite>().spriteName = "jnzj2";
			}
			this.tab1.transform.FindChild("word").GetComponent<UISprite>().spriteName = wordSprite;
		}
		expertSkill = Singleton<sdGameSkillMgr>.Instance.GetExpertSkill(102);
		if (expertSkill != null)
		{
			string wordSprite = expertSkill.ExpertClass;
			if (expertSkill.IsLearn == 0)
			{
				wordSprite += "2";
				this.tab2.transform.FindChild("bg").GetComponent<UISprite>().spriteName = "jnzj3";
				this.tab2.transform.FindChild("active").GetComponent<UILabel>().text = string.Format("[{0}]{1}", sdConfDataMgr.Instance().GetColorHex(Color.red), sdConfDataMgr.Instance().GetShowStr("NoLearn"));
			}
			else
			{
				this.tab2.transform.FindChild("bg").GetComponent<UISprite>().spriteName = "jnzj2";
			}
			this.tab2.transform.FindChild("word").GetComponent<UISprite>().spriteName = wordSprite;
		}
		expertSkill = Singleton<sdGameSkillMgr>.Instance.GetExpertSkill(103);
		if (expertSkill != null)
		{
			string wordSprite = expertSkill.ExpertClass;
			if (expertSkill.IsLearn == 0)
			{
				wordSprite += "2";
				this.tab3.transform.FindChild("bg").GetComponent<UISprite>().spriteName = "jnzj3";
				this.tab3.transform.FindChild("active").GetComponent<UILabel>().text = string.Format("[{0}]{1}", sdConfDataMgr.Instance().GetColorHex(Color.red), sdConfDataMgr.Instance().GetShowStr("NoLearn"));
			}
			else
			{
				this.tab3.transform.FindChild("bg").GetComponent<UISprite>().spriteName = "jnzj2";
			}
			this.tab3.transform.FindChild("word").GetComponent<UISprite>().spriteName = wordSprite;
		}
		this.SetAcNum(Singleton<sdGameSkillMgr>.Instance.ACCount);
	}

	/// <summary>
	/// Each tab handler turns on only its own "select" child and then redraws. It does not move the
	/// highlight effect; only Refesh() does that.
	/// </summary>
	public void OnTab1()
	{
		this.tab1.transform.FindChild("select").gameObject.SetActive(true);
		this.tab2.transform.FindChild("select").gameObject.SetActive(false);
		this.tab3.transform.FindChild("select").gameObject.SetActive(false);
		this.OnTab(101);
	}

	public void OnTab2()
	{
		this.tab1.transform.FindChild("select").gameObject.SetActive(false);
		this.tab2.transform.FindChild("select").gameObject.SetActive(true);
		this.tab3.transform.FindChild("select").gameObject.SetActive(false);
		this.OnTab(102);
	}

	public void OnTab3()
	{
		this.tab1.transform.FindChild("select").gameObject.SetActive(false);
		this.tab2.transform.FindChild("select").gameObject.SetActive(false);
		this.tab3.transform.FindChild("select").gameObject.SetActive(true);
		this.OnTab(103);
	}

	public void OnTab(byte index)
	{
		this.Refesh(index);
	}

	/// <summary>
	/// The shown expert must be learned. A star shortfall is reported before a crystal shortfall,
	/// and a learn request is sent only when both checks pass.
	/// </summary>
	public void LearnSkill1()
	{
		sdSkillProperty expertSkill = Singleton<sdGameSkillMgr>.Instance.GetExpertSkill(this.curIndex);
		if (expertSkill.IsLearn == 0)
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("LearnExpertFirst"), Color.yellow, 0, false);
			return;
		}
		if (this.curskill1 != null)
		{
			// An entry with IsLearn zero is bought as it stands. For any other entry, NextLevel
			// zero means the skill is maxed; otherwise the next level's entry is looked up and
			// checked instead.
			if (this.curskill1.IsLearn == 0)
			{
				if (this.curskill1.dwNeedExpertStar > sdLevelInfo.expertStar)
				{
					Singleton<sdUICharacter>.Instance.ShowMsgLine(string.Format(sdConfDataMgr.Instance().GetShowStr("NoExpertStar1"), this.curskill1.dwNeedExpertStar), Color.yellow, 0, false);
				}
				else if (this.curskill1.dwCostArcaneCrystal > Singleton<sdGameSkillMgr>.Instance.ACCount)
				{
					Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("NoArcaneCrystal"), Color.yellow, 0, false);
				}
				else
				{
					sdSkillMsg.notifyLearnSkill(this.curskill1.dwTemplateID, 0);
				}
			}
			else
			{
				if (this.curskill1.NextLevel == 0)
				{
					Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("ExpertPassiveMax"), Color.yellow, 0, false);
					return;
				}
				sdSkillProperty selfSkill = sdConfDataMgr.Instance().GetSelfSkill(this.curskill1.NextLevel / 100);
				if (selfSkill.dwNeedExpertStar > sdLevelInfo.expertStar)
				{
					Singleton<sdUICharacter>.Instance.ShowMsgLine(string.Format(sdConfDataMgr.Instance().GetShowStr("NoExpertStar1"), selfSkill.dwNeedExpertStar), Color.yellow, 0, false);
				}
				else if (selfSkill.dwCostArcaneCrystal > Singleton<sdGameSkillMgr>.Instance.ACCount)
				{
					Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("NoArcaneCrystal"), Color.yellow, 0, false);
				}
				else
				{
					sdSkillMsg.notifyLearnSkill(selfSkill.dwTemplateID, 0);
				}
			}
		}
	}

	/// <summary>
	/// Same checks and requests as LearnSkill1, applied to curskill2.
	/// </summary>
	public void LearnSkill2()
	{
		sdSkillProperty expertSkill = Singleton<sdGameSkillMgr>.Instance.GetExpertSkill(this.curIndex);
		if (expertSkill.IsLearn == 0)
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("LearnExpertFirst"), Color.yellow, 0, false);
			return;
		}
		if (this.curskill2 != null)
		{
			if (this.curskill2.IsLearn == 0)
			{
				if (this.curskill2.dwNeedExpertStar > sdLevelInfo.expertStar)
				{
					Singleton<sdUICharacter>.Instance.ShowMsgLine(string.Format(sdConfDataMgr.Instance().GetShowStr("NoExpertStar1"), this.curskill2.dwNeedExpertStar), Color.yellow, 0, false);
				}
				else if (this.curskill2.dwCostArcaneCrystal > Singleton<sdGameSkillMgr>.Instance.ACCount)
				{
					Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("NoArcaneCrystal"), Color.yellow, 0, false);
				}
				else
				{
					sdSkillMsg.notifyLearnSkill(this.curskill2.dwTemplateID, 0);
				}
			}
			else
			{
				if (this.curskill2.NextLevel == 0)
				{
					Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("ExpertPassiveMax"), Color.yellow, 0, false);
					return;
				}
				sdSkillProperty selfSkill = sdConfDataMgr.Instance().GetSelfSkill(this.curskill2.NextLevel / 100);
				if (selfSkill.dwNeedExpertStar > sdLevelInfo.expertStar)
				{
					Singleton<sdUICharacter>.Instance.ShowMsgLine(string.Format(sdConfDataMgr.Instance().GetShowStr("NoExpertStar1"), selfSkill.dwNeedExpertStar), Color.yellow, 0, false);
				}
				else if (selfSkill.dwCostArcaneCrystal > Singleton<sdGameSkillMgr>.Instance.ACCount)
				{
					Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("NoArcaneCrystal"), Color.yellow, 0, false);
				}
				else
				{
					sdSkillMsg.notifyLearnSkill(selfSkill.dwTemplateID, 0);
				}
			}
		}
	}

	/// <summary>
	/// Confirm callback from SetExpertID. It sends the template id stored in learnId.
	/// </summary>
	private void LearnExpert()
	{
		sdSkillMsg.notifyLearnSkill(this.learnId, 0);
	}

	/// <summary>
	/// A learned expert that is not active is made active, and an already active one gets no
	/// request. For any IsLearn other than 1, the crystal cost is checked and a confirm box is
	/// opened, which sends LearnExpert on OK.
	/// </summary>
	public void SetExpertID()
	{
		sdSkillProperty expertSkill = Singleton<sdGameSkillMgr>.Instance.GetExpertSkill(this.curIndex);
		if (expertSkill != null)
		{
			if (expertSkill.IsLearn == 1)
			{
				if (expertSkill.IsActive == 0)
				{
					sdSkillMsg.notifySetExpertSkill(expertSkill.uid);
				}
			}
			else if (expertSkill.dwCostArcaneCrystal > Singleton<sdGameSkillMgr>.Instance.ACCount)
			{
				Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("NoArcaneCrystal"), Color.yellow, 0, false);
			}
			else
			{
				this.learnId = expertSkill.dwTemplateID;
				Singleton<sdUICharacter>.Instance.ShowOkCanelMsg(string.Format(sdConfDataMgr.Instance().GetShowStr("NeedArcaneCrystal1"), expertSkill.dwCostArcaneCrystal), new sdMsgBox.OnConfirm(this.LearnExpert), null, 0, -710f);
			}
		}
	}

	public void OnClose()
	{
		Singleton<sdUICharacter>.Instance.HideExpertSkillWnd();
	}

	/// <summary>
	/// Shows the forget price in a confirm box that calls ForgetNow on OK. The icon's width offset
	/// grows with the number of digits: 5 up to 99, 36 for 100 to 999, and 60 from 1000. For
	/// example, the default 100 gives 36.
	/// </summary>
	public void OnForget()
	{
		int num = this.getForgetDiamond();
		Singleton<sdUICharacter>.Instance.ShowOkCanelMsg(string.Format("遺忘需要花費[FFEE00]{0}[-]      ,並將重置該專精所有加點並完全返回所消耗的靈魂水晶", num), new sdMsgBox.OnConfirm(this.ForgetNow), null, 0, -710f);
		int width = 5;
		if (num > 999)
		{
			width = 60;
		}
		else if (num > 99)
		{
			width = 36;
		}
		// The icon is set on the message box after it has been shown.
		Singleton<sdUICharacter>.Instance.GetMsgBox().SetIcon(0, "icon_xz", width, 60, 55, 55);
	}

	/// <summary>
	/// The price is computed again at confirm time and compared with Cash plus NonCash. A shortfall
	/// opens the recharge prompt. Otherwise a reset request is sent, but only for a learned expert.
	/// </summary>
	private void ForgetNow()
	{
		sdPlayerProperty sdPlayerProperty = (sdPlayerProperty)Singleton<sdGlobalDatabase>.Instance.mainChar.Property;
		uint num = sdPlayerProperty.Cash + sdPlayerProperty.NonCash;
		if (this.getForgetDiamond() > (long)((ulong)num))
		{
			Singleton<sdUICharacter>.Instance.ShowReChargeOkCanel();
		}
		else
		{
			sdSkillProperty expertSkill = Singleton<sdGameSkillMgr>.Instance.GetExpertSkill(this.curIndex);
			if (expertSkill != null && expertSkill.IsLearn == 1)
			{
				sdSkillMsg.notifySkillRestExpert(expertSkill.uid);
			}
		}
	}

	/// <summary>
	/// The price starts at 100. It is replaced by CostCash from the m_expertReset row at
	/// ExpertResetCT when that row exists, so once the reset count passes the end of the table the
	/// price stays at 100.
	/// </summary>
	private int getForgetDiamond()
	{
		int price = 100;
		int expertResetCT = sdGameSkillMgr.ExpertResetCT;
		Debug.Log("getForgetDiamond ExpertResetCT " + expertResetCT);
		if (sdConfDataMgr.Instance().m_expertReset.Count > expertResetCT)
		{
			SkillResetExpert skillResetExpert = sdConfDataMgr.Instance().m_expertReset[expertResetCT];
			if (skillResetExpert != null)
			{
				price = skillResetExpert.CostCash;
				// A positive BackTime lets the price fall back BackCount rows once more than
				// BackTime hours have passed since ExpertResetTM. For example, with count 3,
				// BackTime 24, BackCount 2 and 30 hours elapsed, row 1's CostCash is used.
				if (skillResetExpert.BackTime > 0)
				{
					ulong serverNow = Singleton<sdGlobalDatabase>.Instance.ServerBeginTime + Singleton<sdGlobalDatabase>.Instance.TimeFromServerBeginTime;
					// This check keeps the unsigned subtraction below from wrapping when the
					// server time is not later than the last reset.
					if (serverNow > sdGameSkillMgr.ExpertResetTM)
					{
						ulong elapsed = serverNow - sdGameSkillMgr.ExpertResetTM;
						// Converts hours to milliseconds, so the times are treated as
						// milliseconds. For example, 24 becomes 86,400,000.
						ulong backTimeMs = (ulong)((long)skillResetExpert.BackTime * 60L * 60L * 1000L);
						// The non-negative check keeps the fallback row index at zero or above.
						if (elapsed > backTimeMs && sdGameSkillMgr.ExpertResetCT - skillResetExpert.BackCount >= 0)
						{
							SkillResetExpert fallbackRow = sdConfDataMgr.Instance().m_expertReset[sdGameSkillMgr.ExpertResetCT - skillResetExpert.BackCount];
							if (fallbackRow != null)
							{
								Debug.Log(string.Concat(new object[]
								{
									"its ResetTime: sdGameSkillMgr.ExpertResetCT=",
									sdGameSkillMgr.ExpertResetCT,
									"reset to= ",
									fallbackRow.Index,
									" disTime=",
									elapsed,
									"t=",
									backTimeMs,
									"uuSeverTime=",
									serverNow,
									"disTime=",
									elapsed,
									"sdGameSkillMgr.ExpertResetTM=",
									sdGameSkillMgr.ExpertResetTM
								}));
								price = fallbackRow.CostCash;
							}
						}
					}
				}
			}
		}
		Debug.Log("refresh expert diamond:  + getForgetDiamond()" + price);
		return price;
	}
}
