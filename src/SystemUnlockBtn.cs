/*
 * Registers itself with the sdSystemMgr singleton on Awake and unregisters through Romve on
 * destroy, doing nothing when no instance exists.
 */
using UnityEngine;

public class SystemUnlockBtn : MonoBehaviour
{
    // Use this for initialization
    void Awake()
    {
        if (Singleton<sdSystemMgr>.Instance != null)
        {
            Singleton<sdSystemMgr>.Instance.Register(this);
        }
    }

    void OnDestroy()
    {
        if (Singleton<sdSystemMgr>.Instance != null)
        {
            Singleton<sdSystemMgr>.Instance.Romve(this);
        }
    }
}
