using UnityEngine;

/// <summary>
/// 技能效果的操作 (EOpreationType): 由 sdSkillEffect 等构造 OpParameter 后调用 Do.
/// </summary>
public class sdEffectOperation
{
	public class OpParameter
	{
		// 操作 id (HeaderProto.EOpreationType)
		public int id;
		public int data;
		public int data1;
		public int data2;
		public int data3;
		public int data4;
		public int data5;
		public int layer;
		public int doType;
		public sdActorInterface attackActor;
		public sdActorInterface targetActor;
		public Transform trans;
		public bool frombuff;
	}

	/// <summary>
	/// Runs the operation on actor. Add buff uses data as the buff template and data1 as its life;
	/// dispel removes buff data. Other operations are done by the server and report false here.
	/// </summary>
	public static bool Do(sdActorInterface actor, OpParameter param)
	{
		if (actor == null)
		{
			return false;
		}
		switch ((HeaderProto.EOpreationType)param.id)
		{
			case HeaderProto.EOpreationType.OPREATION_TYPE_ADD_BUFF:
				return actor.AddBuff(param.data, param.data1, param.attackActor);
			case HeaderProto.EOpreationType.OPREATION_TYPE_DISPEL:
				return actor.RemoveBuff(param.data);
			default:
				return false;
		}
	}
}
