/// <summary>
/// Declares named delegate signatures used as callback and event types; they hold no logic, and
/// their parameters reference actors, skills, triggers, states, network data, configs and loaded
/// resources. Each returns void except NotifyHurtDelegate, which returns int; if a multicast
/// instance of it has several handlers, invoking it yields only the last handler's return value.
/// MsgCallback takes CNetData by ref, so a handler's changes to that argument are seen by the
/// caller. DamageResult is a struct, so NotifyAttackOk, NotifyHurtDelegate and NotifyKillRole
/// handlers each get their own copy, and changes they make don't reach the caller.
/// </summary>
public delegate void CSVLoadCallBack(string key, sdCSVFile csv);
public delegate void CompressCSV2LoadCallBack(string key, object context);
public delegate void CompressCSVLoadCallBack(string key, sdCompressCSV csv);
public delegate void ConfigLoadDelegate(string name, object obj);
public delegate void DelayCallback(object[] userdata);
public delegate void GuildListSortEvent();
public delegate void MovePointNotify(int ActionID);
public delegate void MsgCallback(ushort id, ref CNetData data);
public delegate void NotifyAddDebuffStateDelegate(sdActorInterface kActor, HeaderProto.ECreatureActionState eState);
public delegate void NotifyAddHPDelegate(sdActorInterface kActor, int iHP);
public delegate void NotifyAttackOk(sdActorInterface target, DamageResult dr);
public delegate void NotifyBlockedDelegate(sdActorInterface kActor);
public delegate void NotifyCastSkill(int skillID);
public delegate void NotifyChangeJobOKDelegate(int oldjob, int newjob);
public delegate void NotifyChangeTargetDelegate(sdActorInterface kActor, sdActorInterface kPreciousTarget, sdActorInterface kTarget);
public delegate void NotifyCureHPDelegate(sdActorInterface kCaster, int iHP);
public delegate void NotifyDisappear();
public delegate void NotifyEnterTriggerDelegate(sdBehaviourTrigger kBehaviourTrigger);
public delegate void NotifyFree(object obj);
public delegate int NotifyHurtDelegate(sdActorInterface kActor, DamageResult dr);
public delegate void NotifyImmunity(HeaderProto.ECreatureActionState state);
public delegate void NotifyKillRole(sdActorInterface target, DamageResult dr);
public delegate void NotifyKilledDelegate(sdActorInterface kActor);
public delegate void NotifyLeaveTriggerDelegate(sdBehaviourTrigger kBehaviourTrigger);
public delegate void NotifyNextState(sdBaseState last, sdBaseState next);
public delegate void NotifyPathFindDelegate(AutoFight kAutoFight, EPathFindType result);
public delegate void NotifyRemoveDebuffStateDelegate(sdActorInterface kActor, HeaderProto.ECreatureActionState eState);
public delegate void NotifySkillCooldownEndDelegate(sdSkill kSkill);
public delegate void NotifySkillCooldownStartDelegate(sdSkill kSkill);
public delegate void NotifySkillSPChangeDelegate(int skillID, int value);
public delegate void NotifySummonedDelegate(sdActorInterface kActor);
public delegate void OnAllLoadFinishedEvent(int index);
public delegate void OnChangedDelegate(int property, object value);
public delegate void OnLoadDialogueEvent();
public delegate void OnSkillPropertyChangedDelegate(int skillID, int property, object value);
public delegate void PetChangedNotify(sdGameMonster pet, bool bActive);
public delegate void PlayAnimCB();
public delegate void RankChangeEvent();
public delegate void RefreshBuyTimeEvent();
public delegate void RefreshDayActivityGiftEvent();
public delegate void RefreshFDEvent();
public delegate void RefreshGuildBaseInfoEvent();
public delegate void RefreshGuildLogEvent();
public delegate void RefreshListEvent(bool bResetPos);
public delegate void RefreshMDEvent();
public delegate void RefreshMemberApplyEvent();
public delegate void RefreshMemberEvent();
public delegate void RefreshPTEvent();
public delegate void RefreshPartyEvent();
public delegate void RefreshPkRecordEvent();
public delegate void RefreshRankEvent();
public delegate void RefreshRivalEvent();
public delegate void RefreshShopEvent(HeaderProto.ENotifyState state);
public delegate void RefreshSkillEvent();
public delegate void RefreshTechEvent();
public delegate void RefreshWorshipEvent();
public delegate void ResLoadDelegate(ResLoadParams param, UnityEngine.Object obj);
