/*
 * Marks a task as "finish without dying": Start registers taskIndex with the manager as the
 * pending no-death task.
 */
using UnityEngine;

public class sdLevelTaskPlayer : sdBaseTrigger
{
    public int taskIndex = 0;

	// Use this for initialization
	void Start () {
        Singleton<sdLevelTaskMgr>.Instance.AddNoDie(taskIndex);
	}
	
    public override void OnTriggerHitted(GameObject kObject, int[] kParam)
    {
        if (kObject != null)
        {
            // A hit with a non-null object reports success only when the relive count is 0.
            // Otherwise nothing is reported here.
            if (Singleton<sdUICharacter>.Instance.ReliveNum() == 0)
            {
                Singleton<sdLevelTaskMgr>.Instance.AddNoDieResult(true);
            }
        }
    }
}
