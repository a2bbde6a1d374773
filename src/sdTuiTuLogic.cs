using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 关卡(推图)逻辑, 挂在关卡对象上: 飘字窗口, 场景 Buff, 主角宠物的出战与召唤.
/// </summary>
public class sdTuiTuLogic : MonoBehaviour
{
	// 伤害/治疗飘字窗口
	public ImageFontWnd bubbleWindow;

	// 场景中的 Buff 拾取物 (死亡竞技)
	public List<sdLevelAddBuff_DeadOrAlive> AllSceneBuff = new List<sdLevelAddBuff_DeadOrAlive>();

	// 正在加载的场景 Buff 的 uid
	protected List<int> mAllSceneBuffUid = new List<int>();

	public List<int> GetallSceneBuffUid()
	{
		return mAllSceneBuffUid;
	}

	/// <summary>
	/// A random point on the ground circle of radius fDistance around kMaster.
	/// </summary>
	public static void BornPosition(Vector3 kMaster, float fDistance, ref Vector3 kBirth)
	{
		float angle = Random.Range(0f, 360f);
		kBirth = kMaster + Quaternion.AngleAxis(angle, Vector3.up) * Vector3.forward * fDistance;
	}

	/// <summary>
	/// A skill summon fights with its master's attack values.
	/// </summary>
	public static void ModifySkillSummonProperty(sdActorInterface kSummon, CliProto.SSummonAppear kInfo, sdActorProperty kMasterProperty)
	{
		if (kSummon == null || kSummon.Property == null || kMasterProperty == null)
		{
			return;
		}
		sdActorProperty p = kSummon.Property;
		p.AtkDmgMin = kMasterProperty.AtkDmgMin;
		p.AtkDmgMax = kMasterProperty.AtkDmgMax;
		p.IceAtt = kMasterProperty.IceAtt;
		p.FireAtt = kMasterProperty.FireAtt;
		p.PoisonAtt = kMasterProperty.PoisonAtt;
		p.ThunderAtt = kMasterProperty.ThunderAtt;
		p.Pierce = kMasterProperty.Pierce;
		p.Hit = kMasterProperty.Hit;
		p.Cri = kMasterProperty.Cri;
		p.CriDmg = kMasterProperty.CriDmg;
	}

	/// <summary>
	/// Brings the main character's pet petDBID into the level beside the main character.
	/// </summary>
	public void ActivePet(ulong petDBID)
	{
		sdPetProperty property = Singleton<sdNewPetMgr>.Instance.GetPetInfo(petDBID);
		if (property == null)
		{
			return;
		}
		ResLoadParams param = new ResLoadParams();
		param.info = "pet";
		param.userdata0 = property;
		Singleton<sdResourceMgr>.Instance.LoadResource(property.Res, OnLoadPet, param);
	}

	/// <summary>
	/// A summoned pet (SSummonAppear) of the main character, from the pet with that template.
	/// </summary>
	public void CreatePet(ulong objID, CliProto.SSummonAppear info)
	{
		sdPetProperty property = Singleton<sdNewPetMgr>.Instance.GetPetByTemplateID(info.m_Tid);
		if (property == null)
		{
			return;
		}
		property = property.Clone() as sdPetProperty;
		property.DBID = objID;
		ResLoadParams param = new ResLoadParams();
		param.info = "summon";
		param.userdata0 = property;
		Singleton<sdResourceMgr>.Instance.LoadResource(property.Res, OnLoadPet, param);
	}

	void OnLoadPet(ResLoadParams param, Object obj)
	{
		sdMainChar mainChar = Singleton<sdGlobalDatabase>.Instance.mainChar;
		if (obj == null || this == null || mainChar == null)
		{
			return;
		}
		sdPetProperty property = (sdPetProperty)param.userdata0;
		Vector3 birth = mainChar.transform.position;
		BornPosition(mainChar.transform.position, 1.5f, ref birth);
		GameObject petObj = Instantiate(obj, birth, Quaternion.identity) as GameObject;
		if (petObj == null)
		{
			return;
		}
		petObj.transform.parent = sdGameLevel.instance.GetOtherCharRoot().transform;
		sdGameMonster pet = petObj.GetComponent<sdGameMonster>();
		pet.templateId = (int)property.TemplateID;
		pet.bornLive = true;
		pet.PetBaseProperty = property;
		pet.Master = mainChar;
		pet.Init(1001);
		// 宠物的 AI: 找眼里最近的敌人, 追上去攻击
		PetAutoFight petAutoFight = new PetAutoFight();
		petAutoFight.SetActor(pet);
		petAutoFight.AutoCastSkill = true;
		pet.mAutoFight = petAutoFight;
		pet.ChangeGroupID(mainChar.GetGroupID());
		mainChar.Retainer.Add(pet);
		sdGameLevel.instance.actorMgr.AddActor(pet);
		if (param.info == "pet")
			sdLevelLoading.OnSelfPetLoadFinish();
	}

	/// <summary>
	/// Removes all the main character's pets from the level.
	/// </summary>
	public void DeactiveAllPet()
	{
		sdMainChar mainChar = Singleton<sdGlobalDatabase>.Instance.mainChar;
		if (mainChar == null)
		{
			return;
		}
		for (int i = mainChar.Retainer.Count - 1; i >= 0; --i)
		{
			sdGameActor actor = mainChar.Retainer[i];
			if (actor != null && actor.actorType == ActorType.AT_Pet)
			{
				mainChar.Retainer.RemoveAt(i);
				sdGameLevel.instance.actorMgr.RemoveActor(actor);
				Destroy(actor.gameObject);
			}
		}
	}

	/// <summary>
	/// The fight is over: the HP bars of the main character and its pets are hidden.
	/// </summary>
	public void ShowFightResult(object result)
	{
		sdMainChar mainChar = Singleton<sdGlobalDatabase>.Instance.mainChar;
		if (mainChar == null)
		{
			return;
		}
		if (mainChar.CommonHPBar != null)
		{
			mainChar.CommonHPBar.SetActive(false);
		}
		for (int i = 0; i < mainChar.Retainer.Count; ++i)
		{
			sdGameActor actor = mainChar.Retainer[i];
			if (actor != null && actor.CommonHPBar != null)
			{
				actor.CommonHPBar.SetActive(false);
			}
		}
	}
}
