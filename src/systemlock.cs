/*
 * Runs the system manager's lock check once, when this object starts.
 */
using UnityEngine;

public class systemlock : MonoBehaviour {
    void Start()
    {
        Singleton<sdSystemMgr>.Instance.CheckSystemLock();
    }
    void OnEnable()
    {
    }
}
