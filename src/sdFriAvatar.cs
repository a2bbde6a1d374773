/*
 * Shows another player's model in a UI slot. Clear resets the inherited load state before a new
 * model loads. When the base class reports that all loads are finished, the idle clip starts and
 * the owner is told which slot index is ready.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 界面上显示的其他玩家模型 (队友/对手/排行), 加载完成后通知 NotifyOnAllLoadFinished(m_Index)
/// </summary>
public class sdFriAvatar : sdGameActor_Impl
{
	public int m_Index = 0;
	public OnAllLoadFinishedEvent NotifyOnAllLoadFinished;

	/// <summary>
	/// 清掉上一个模型, 准备重新加载
	/// </summary>
	public void Clear()
	{
		ClearAvatar();
		m_AnimationFiles.Clear();
		// Zeroes the inherited pending-load count and finished flags, so the next load sequence
		// starts fresh.
		m_PendingLoad = 0;
		m_bRequestEnd = false;
		m_bAllLoadFinished = false;
		mAnimController = null;
	}

	/// <summary>
	/// 卸下所有部件
	/// </summary>
	public void ClearAvatar()
	{
		foreach (KeyValuePair<string, GameObject> kv in m_AvatarObjects)
		{
			if (kv.Value != null)
				GameObject.Destroy(kv.Value);
		}
		m_AvatarObjects.Clear();
		m_AvatarParts.Clear();
	}

	public string GetIdleAnimName()
	{
		sdHashtable table = sdConfDataMgr.Instance().GetTable("passiveaction");
		if (table == null)
			return null;
		// The idle clip name is read from row 101 of the passiveaction table, in the column keyed
		// by the job number as text; a missing table or row gives null.
		sdHashtable row = table[101] as sdHashtable;
		return row != null ? row[mJob.ToString()] as string : null;
	}

	public void PlayIdle()
	{
		string idle = GetIdleAnimName();
		// Nothing plays if the controller, the name or the clip is missing; otherwise the clip is
		// set to loop.
		if (mAnimController == null || idle == null || mAnimController[idle] == null)
			return;
		mAnimController[idle].wrapMode = WrapMode.Loop;
		mAnimController.Play(idle);
	}

	protected override void OnAllLoadFinished()
	{
		PlayIdle();
		if (NotifyOnAllLoadFinished != null)
			NotifyOnAllLoadFinished(m_Index);
	}
}
