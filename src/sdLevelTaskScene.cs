/*
 * Scene trigger for a level task. Each hit with a non-null object increments a private counter.
 * Its enter handler disables the trigger when OnceLife is set and forwards to the configured
 * receivers.
 */
using UnityEngine;

public class sdLevelTaskScene : sdBaseTrigger
{
    public int taskIndex = 0;
    public int needCount = 0;
    int count = 0;
    public bool needTrigger = true;

    public override void OnTriggerHitted(GameObject kObject, int[] kParam)
    {
        if (kObject != null)
        {
            count++;
        }
    }

    void Update()
    {
        
    }
    /// <summary>
    /// Each non-null receiver gets the parameter set at the same position in iEnterParams, so that
    /// array must match enterReceivers in length.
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
