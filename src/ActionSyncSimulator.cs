/*
 * Replays queued actions on one networked character, at most one per frame. Update does nothing
 * until the queue holds items and m_netChar is set. In a Fight level it shows the character and
 * hands the oldest action to DoAction; in any other level it hides the character and keeps the
 * queue, so actions wait for a fight.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ActionSync
{
    public sdGameActor m_actor;
    public ActionType m_type;
    public object[] m_userData;

    public ActionSync(sdGameActor actor, ActionType type,object[] userdata)
    {
        m_actor = actor;
        m_type = type;
        m_userData = userdata;
    }
}


public class ActionSyncSimulator : Singleton<ActionSyncSimulator>
{
    public Queue<ActionSync> m_actionSyncQueue = new Queue<ActionSync>();

    public sdNetChar m_netChar;

    float m_lastTime = 0f;

    void Start()
    {
    }

    void Update()
    {
        m_lastTime = Time.time;


        if (m_actionSyncQueue.Count <= 0)
            return;

        if (m_netChar == null)
            return;

        if (sdGameLevel.instance.levelType == sdGameLevel.LevelType.Fight)
        {
            // The parent is activated before the character itself, because a child stays inactive
            // in the scene while its parent is inactive.
            m_netChar.gameObject.transform.parent.gameObject.SetActive(true);
            m_netChar.gameObject.SetActive(true);
            ActionSync temp = m_actionSyncQueue.Dequeue();
            m_netChar.DoAction(temp.m_type, temp.m_userData);
        }
        else
        {
            m_netChar.gameObject.transform.parent.gameObject.SetActive(false);
            m_netChar.gameObject.SetActive(false);
        
        }
	}

    void OnDestory()
    {
    }

    public void Init()
    { 
        
    }
}
