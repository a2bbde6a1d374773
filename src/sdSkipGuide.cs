/*
 * Button handler that skips the current guide class through sdGuideMgr's singleton.
 */
using UnityEngine;

public class sdSkipGuide : MonoBehaviour
{
    public void OnSkip()
    {
        sdGuideMgr.Instance.SkipCurClass();
    }
}
