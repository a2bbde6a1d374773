/*
 * Tracks kills of the monsters assigned in the inspector toward one level task and reports the
 * outcome to the sdLevelTaskMgr singleton. Start subscribes to each monster's NotifyKilled event
 * and OnDestroy unsubscribes. Each kill advances a counter and refreshes the task label, and
 * reaching killCount reports a result. An external trigger hit can also ask to redraw the label or
 * to settle the task early. A settled task forwards the hit to its enter receivers.
 */
using UnityEngine;

public class sdLevelTaskKill_1 : sdBaseTrigger
{
    public int taskIndex = 0;
    public int killCount = 0;
    public sdGameMonster[] monster;
    int curCount = 0;
    public bool needKill = true;
    /// <summary>
    /// kParam[3] picks the action: 1 redraws the progress label and 0 settles the task. With
    /// killCount 5 and 3 kills, the label ends in "(3/5)". When killCount is 1 it ends in "()".
    /// </summary>
    public override void OnTriggerHitted( GameObject kObject, int[] kParam )
    {
        if (kParam[3] == 1)
        {
            if (killCount == 1)
                Singleton<sdLevelTaskMgr>.Instance.RefreshInfoByIndex(taskIndex, string.Empty);
            else
                Singleton<sdLevelTaskMgr>.Instance.RefreshInfoByIndex(taskIndex, string.Format("{0}/{1}", curCount, killCount));
        }
        else if (kParam[3] == 0)
        {
            // Settling before enough kills reports !needKill. Because AddResult keeps only the
            // first result per index, this is ignored once the kill goal has already been
            // reported.
            if (curCount < killCount)
            {
                WhenEnterTrigger(gameObject, null);
                Singleton<sdLevelTaskMgr>.Instance.AddResult(taskIndex, !needKill);
            }
        }
    }

    void OnMonsterKilled(sdActorInterface kActor)
    {	
         if(kActor != null)
         {
            curCount++;
            // Kills past the goal keep incrementing curCount and reach this branch again. The
            // manager ignores the repeated AddResult.
            if (curCount >= killCount)
            {
                WhenEnterTrigger(gameObject, null);
                Singleton<sdLevelTaskMgr>.Instance.AddResult(taskIndex, needKill);
            }
            else
            {
                Singleton<sdLevelTaskMgr>.Instance.RefreshInfoByIndex(taskIndex, string.Format("{0}/{1}", curCount, killCount));
            }
         }
    }
    
	/// <summary>
	/// Monsters must be assigned before Start runs. A null slot is logged and skipped, so it never
	/// counts toward killCount.
	/// </summary>
	void Start () {
        if (monster != null)
        {
            int count = monster.Length;
            for (int i = 0;i<count; i++)
            {
                if (monster[i] != null)
                {
                    monster[i].NotifyKilled += OnMonsterKilled;
                }
                else
                {
                    Debug.LogError("sdlevelTaskKill.Start monster or NotifyKilled is null");
                    Debug.LogError(monster[i]);
                    Debug.LogError(i);
                }
            }
        }
	}
	
    void OnDestroy()
    {
        if (monster != null)
        {
            int count = monster.Length;
            for (int i = 0; i < count; i++)
            {
                if (monster[i] != null)
                {
                    monster[i].NotifyKilled -= OnMonsterKilled;
                }
            }
        }
    }
	// Update is called once per frame
	void Update () {
	
	}
    /// <summary>
    /// Disables the trigger when OnceLife is set, then passes each non-null receiver the parameter
    /// set at the same position in iEnterParams. iEnterParams must therefore be at least as long as
    /// enterReceivers.
    /// </summary>
    protected override void WhenEnterTrigger(GameObject kObject, int[] kParam)
    {
        base.WhenEnterTrigger(kObject, kParam);
        if (OnceLife)
            live = false;
        if (enterReceivers != null)
        {
            for (int i = 0; i < enterReceivers.Length; i++)
            {
                if (enterReceivers[i] != null)
                {
                    enterReceivers[i].OnTriggerHitted(gameObject, iEnterParams[i].v);
                }
            }
        }
    }
}
