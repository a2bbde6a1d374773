/*
 * Handles a pet skill level-up button. m_strSkillType is not set in this class and picks which
 * warning OnClick shows. Only the "normal" state opens a confirm dialog, whose OK runs
 * PetSkillLevelUpReq. That method sends the learn-skill request for pet m_uuDBID and the base
 * skill, then stores the grow panel's selected skill index in sdPetMsg.
 */
using UnityEngine;

public class sdUIPetSkillEvent : MonoBehaviour
{
	public int     m_iBaseSkillID	 = 0;
	public int     m_iCurSkillID	 = 0;
	
	public int	   m_iNeedMatID		 = 0; 
	public int 	   m_iNeedMatNum	 = 0;
	public int 	   m_iNeedPetLevel	 = 0;
	public ulong   m_uuDBID			 = ulong.MaxValue;
	
	public int     m_iSkillLevel	 = 1;
	
	public string  m_strSkillType	 = "error";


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

	}

	void OnClick()
	{
		// Only an object named btnPetSkillLv reacts; any other name falls to default and does
		// nothing.
		switch(gameObject.name)
		{
		case "btnPetSkillLv":
			{
				if(m_strSkillType == "error")
				{
					Singleton<sdUICharacter>.Instance.ShowMsgLine("戰魂技能升級失敗！", MSGCOLOR.Yellow);
					return;
				}
				else if(m_strSkillType == "notenable")
				{
					Singleton<sdUICharacter>.Instance.ShowMsgLine("不能升級未開啟的戰魂技能！", MSGCOLOR.Yellow);
					return;
				}
				else if(m_strSkillType == "smalllevel")
				{
					string str = "戰魂需要達到" + m_iNeedPetLevel.ToString() + "級才能升級該技能！";
					Singleton<sdUICharacter>.Instance.ShowMsgLine(str, MSGCOLOR.Yellow);
					return;
				}
				else if(m_strSkillType == "booknotenough")
				{
					Singleton<sdUICharacter>.Instance.ShowMsgLine("戰魂技能書數量不足！", MSGCOLOR.Yellow);
					return;
				}
				else if(m_strSkillType == "maxlevel")
				{
					Singleton<sdUICharacter>.Instance.ShowMsgLine("該技能已升級到最高級！", MSGCOLOR.Yellow);
					return;
				}
				else if(m_strSkillType == "normal")
				{
					// If the material ID has no item config, no dialog is shown and no request is
					// sent.
					sdItemProperty itemCfg = sdConfDataMgr.Instance().GetItemById(m_iNeedMatID);
					if(itemCfg != null)
					{
						string msgStr = "[e1c8af]確定要消耗" + m_iNeedMatNum.ToString() + "個[ffff00]" + itemCfg.ShowName + "[e1c8af]升級該戰魂技能嗎?";
						Singleton<sdUICharacter>.Instance.ShowOkCanelMsg(msgStr, PetSkillLevelUpReq, null, 0, -710f);
					}
				}
				break;
			}

		default:
			{
				break;
			}
		}
	}
	
	public void PetSkillLevelUpReq()
	{
		// Sends the base skill ID, not m_iCurSkillID.
		sdPetMsg.Send_CS_PET_LEARN_SKILL_REQ(m_uuDBID, m_iBaseSkillID);
		
		// 记录当前要升级的技能
		if(sdUIPetControl.m_UIPetGrowPnl != null)
		{
			sdUIPetGrowPnl script = sdUIPetControl.m_UIPetGrowPnl.GetComponent<sdUIPetGrowPnl>();
			if(script)
			{
				// The index is stored only when the grow panel object and its script exist.
				// Otherwise sdPetMsg.iPetSkillIndex keeps its previous value.
				sdPetMsg.iPetSkillIndex = script.m_iCurSelectSkillIndex;
			}
		}
	}
}
