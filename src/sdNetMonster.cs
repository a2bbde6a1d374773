/*
 * Monster whose movement and animation come from network messages instead of local control. Start
 * installs a NetMonsterAutoFight and a MoveSyncController whose idle and run callbacks route to
 * PlayIdle and PlayRun. It then applies any queued record in sdTeamMgr.m_lstnetMonster that
 * matches this uniqueId. DoAction pushes position messages into the controller's buffer, and
 * Update ticks the controller after the base update. _PlayAnim remembers the last clip name so a
 * looping clip is not restarted on every tick, and StopAnim clears it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class sdNetMonster : sdGameMonster
{
    private MoveSyncController _moveSyncController;
    private string lastAnimName = string.Empty;

    public sdNetMonster()
    {
    }

    private void Start()
    {
		base.Start();
        this.mAutoFight = new NetMonsterAutoFight();
        if (this._moveSyncController == null)
        {
            this._moveSyncController = new MoveSyncController();
            this._moveSyncController.m_Owner = base.gameObject;
            // Movement sync decides when to switch between idle and walk, through these callbacks.
            this._moveSyncController.playidle += new PlayAnimCB(this.PlayIdle);
            this._moveSyncController.playrun += new PlayAnimCB(this.PlayRun);
        }
        this.mMotionController.enabled = false;
        this.mAnimController.enabled = false;
        this.mAnimController.enabled = true;
        int index = 0;
        // Scans for the queued record whose m_ObjID, cast to int, equals uniqueId. Only the first
        // match is applied, and the break keeps RemoveAt from shifting the indices under the loop.
        while (index < Singleton<sdTeamMgr>.Instance.m_lstnetMonster.Count)
        {
            if (this.uniqueId == (int)Singleton<sdTeamMgr>.Instance.m_lstnetMonster[index].m_ObjID)
            {
                sdNetMonster netMonster = sdGameLevel.instance.actorMgr.FindMonsterById(this.uniqueId);
                if (netMonster != null)
                {
                    sdActorMsg.InitNetMonster(netMonster, Singleton<sdTeamMgr>.Instance.m_lstnetMonster[index]);
                }
                // The record is removed even if FindMonsterById returned null, so it is not
                // applied a second time.
                Singleton<sdTeamMgr>.Instance.m_lstnetMonster.RemoveAt(index);
                break;
            }
            index = index + 1;
        }
    }

    public override void DoAction(ActionType type, object[] userdata)
    {
        switch (type)
        {
            case ActionType.Property:
                break;
            case ActionType.Position:
                // The Position payload must be boxed as Vector3, Vector3, byte, ulong in that
                // order. Unboxing any other type, such as an int for the byte, throws
                // InvalidCastException. Property messages are ignored.
                this.OnNetSyncPosition((Vector3)userdata[0], (Vector3)userdata[1], (byte)userdata[2],(ulong)userdata[3]);
                break;
            default:
                break;
        }
    }

    public void PlayIdle()
    {
        // The animation is left alone while a skill runs or a state change is pending, so movement
        // sync does not override skill animation.
        if (this.logicTSM._currentSkill != null || this.logicTSM.nextState != null)
        {
            return;
        }
        if (this.mAnimController != null)
        {
            this._PlayAnim("idle01");
        }
    }

    public void PlayRun()
    {
        if (this.logicTSM._currentSkill != null || this.logicTSM.nextState != null)
        {
            return;
        }
        if (this.mAnimController != null)
        {
            this._PlayAnim("walk01");
        }
    }

    private void _PlayAnim(string anim)
    {
        // A monster at zero or negative HP never starts idle or walk.
        if (this.GetCurrentHP() <= 0)
        {
            return;
        }
        if (!this.mAnimController.playAutomatically)
        {
            this.mAnimController.playAutomatically = true;
        }
        // The same clip is not replayed. If the clip is missing, lastAnimName stays unchanged and
        // the clip is tried again on the next call.
        if (this.lastAnimName != anim)
        {
            AnimationState state = this.mAnimController[anim];
            if (state != null)
            {
                state.layer = 0;
                state.wrapMode = WrapMode.Loop;
                this.mAnimController.Play(anim);
                this.lastAnimName = anim;
            }
        }
    }

    private void OnNetSyncPosition(Vector3 pos, Vector3 dir, byte type,ulong t)
    {
        this._moveSyncController.m_moveSyncBuffer.Add(new MoveSyncInfo(pos,dir,type,t));
    }

    protected override void Update()
    {
        base.Update();
        this._moveSyncController.Tick(this);
    }

    public void AddBuffList(List<int> list)
    {
        // Replaces the whole buff set. An empty list just clears all buffs.
        this.ClearBuff(true);
        int count = list.Count;
        for (int index = 0; index < count; index++)
        {
            this.AddBuff(list[index], 0, null);
        }
    }

    public void StopAnim()
    {
        // Clearing the name lets the next PlayIdle or PlayRun start a clip again, even the same
        // one.
        if (this.lastAnimName.Length > 0)
        {
            this.mAnimController.Stop(this.lastAnimName);
            this.lastAnimName = string.Empty;
        }
    }
}
