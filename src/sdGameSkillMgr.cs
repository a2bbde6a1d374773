/*
 * Keeps a per-job copy of the skill configuration, built lazily by GetSkillList, on which server
 * messages mark skills learned or unlearned. The specialization queries scan that copy by Index,
 * passive flag, class and level. CheckExpert combines them with the arcane crystal count to set or
 * clear the skill red dot. Clearing the copy, as SetLearnedSkills and ResetExpertSkillID do, makes
 * the next access rebuild it from the main character's current job.
 */
using System.Collections.Generic;

// 主角技能管理: 本职业的技能表(sdSkillProperty), 已学标记, 专精(101~103)与奥术水晶, 由 sdSkillMsg 填充
public class sdGameSkillMgr : Singleton<sdGameSkillMgr>
{
	public static int ExpertResetCT = 0;		// 专精重置次数
	public static ulong ExpertResetTM = 0;		// 上次重置时间

	public int ACCount = 0;						// 奥术水晶数量
	public int ActiveIndex = 0;					// 当前专精(101~103), 0 为未选
	public uint CurExpertSkillID = 0;

	sdHashtable m_SkillList = null;				// dwTemplateID -> sdSkillProperty (副本)

	// 本职业的技能表, 第一次用到时从配置复制
	public sdHashtable GetSkillList()
	{
		if (m_SkillList == null)
		{
			m_SkillList = new sdHashtable();
			int job = Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.Job;
			List<sdHashtable> jobSkills = sdConfDataMgr.Instance().m_vecJobSkillInfo;
			// A job outside the configured range leaves the table empty, so every lookup returns
			// null.
			if (job >= 0 && job < jobSkills.Count)
			{
				sdHashtable src = jobSkills[job];
				for (int i = 0; i < src.Count; i++)
				{
					sdSkillProperty skill = src.ValueByIndex(i) as sdSkillProperty;
					if (skill != null)
						m_SkillList[skill.dwTemplateID] = skill.Clone();
				}
			}
		}
		return m_SkillList;
	}

	sdSkillProperty GetSkill(int templateID)
	{
		return GetSkillList()[templateID] as sdSkillProperty;
	}

	// 消息处理: 已学技能
	public void SetLearnedSkills(uint curExpertSkillID, int count, HeaderProto.SSkillInfo[] skills)
	{
		// Dropping the cache first applies the learned flags to a freshly built table; only the
		// first count entries of skills are read.
		m_SkillList = null;
		for (int i = 0; i < count; i++)
			LearnSkill((int)skills[i].m_SkillID);
		SetCurExpertSkill(curExpertSkillID);
	}

	public void LearnSkill(int templateID)
	{
		sdSkillProperty skill = GetSkill(templateID);
		if (skill != null)
			skill.IsLearn = 1;
	}

	public void RemoveSkill(int templateID)
	{
		sdSkillProperty skill = GetSkill(templateID);
		if (skill != null)
			skill.IsLearn = 0;
	}

	public void SetCurExpertSkill(uint expertSkillID)
	{
		CurExpertSkillID = expertSkillID;
		ActiveIndex = 0;
		sdHashtable list = GetSkillList();
		for (int i = 0; i < list.Count; i++)
		{
			sdSkillProperty skill = list.ValueByIndex(i) as sdSkillProperty;
			// The ID may match either uid or template ID; with no match, ActiveIndex stays 0.
			if (skill != null && (skill.uid == (int)expertSkillID || skill.dwTemplateID == (int)expertSkillID))
			{
				ActiveIndex = skill.Index;
				break;
			}
		}
	}

	// 专精技能(主动, 非被动), 已学的优先
	public sdSkillProperty GetExpertSkill(int index)
	{
		sdSkillProperty found = null;
		sdHashtable list = GetSkillList();
		for (int i = 0; i < list.Count; i++)
		{
			sdSkillProperty skill = list.ValueByIndex(i) as sdSkillProperty;
			if (skill == null || skill.Index != index || skill.byIsPassive == 1)
				continue;
			// A learned skill replaces an unlearned find. The result is the first learned match in
			// table order, or the first match when none is learned, or null.
			if (found == null || (skill.IsLearn == 1 && found.IsLearn == 0))
				found = skill;
		}
		return found;
	}

	// 专精的被动技能: 每类一个 1 级的, 按类别排序
	public List<sdSkillProperty> GetExpertPassiveSkill(int index)
	{
		List<sdSkillProperty> result = new List<sdSkillProperty>();
		sdHashtable list = GetSkillList();
		for (int i = 0; i < list.Count; i++)
		{
			sdSkillProperty skill = list.ValueByIndex(i) as sdSkillProperty;
			if (skill != null && skill.Index == index && skill.byIsPassive == 1 && skill.byLevel == 1)
				result.Add(skill);
		}
		result.Sort((a, b) => a.dwClassID.CompareTo(b.dwClassID));
		return result;
	}

	// 某类已学的最高等级技能, 没学过返回 null
	public sdSkillProperty GetMaxLvSkillByClassId(int classID)
	{
		sdSkillProperty found = null;
		sdHashtable list = GetSkillList();
		for (int i = 0; i < list.Count; i++)
		{
			sdSkillProperty skill = list.ValueByIndex(i) as sdSkillProperty;
			// Among equal levels the first one found is kept.
			if (skill != null && skill.dwClassID == classID && skill.IsLearn == 1 && (found == null || skill.byLevel > found.byLevel))
				found = skill;
		}
		return found;
	}

	// 奥术水晶够升级某个专精被动时显示技能红点
	public void CheckExpert()
	{
		bool bCanUp = false;
		// Checks specializations 101 to 103, skips unlearned ones and stops at the first passive
		// that can be upgraded.
		for (int index = 101; index <= 103 && !bCanUp; index++)
		{
			sdSkillProperty expert = GetExpertSkill(index);
			if (expert == null || expert.IsLearn == 0)
				continue;
			foreach (sdSkillProperty passive in GetExpertPassiveSkill(index))
			{
				sdSkillProperty cur = GetMaxLvSkillByClassId(passive.dwClassID);
				// With no level learned, the level-1 passive is the candidate; below MaxLevel it
				// is the configuration's next-level skill; at MaxLevel there is none.
				sdSkillProperty next = cur == null ? passive : (cur.byLevel < cur.MaxLevel ? sdConfDataMgr.Instance().GetSelfSkill(cur.NextLevel / 100) : null);
				// With 10 crystals, a candidate costing 10 sets the red dot and one costing 11
				// does not.
				if (next != null && next.dwCostArcaneCrystal <= ACCount)
				{
					bCanUp = true;
					break;
				}
			}
		}
		if (bCanUp)
			Singleton<sdNewInfoMgr>.Instance.CreateNewInfo(NewInfoType.Type_Skill);
		else
			Singleton<sdNewInfoMgr>.Instance.ClearNewInfo(NewInfoType.Type_Skill);
	}

	// 转职后技能表换成新职业的
	public void ResetExpertSkillID()
	{
		CurExpertSkillID = 0;
		ActiveIndex = 0;
		m_SkillList = null;
	}
}
