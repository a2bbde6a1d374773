/*
 * Runs once on Awake. It either shows the object only while the start level is valid and the end
 * level is not, or stores it by name in the guide manager's hide list and hides it.
 */
using UnityEngine;
using System;


/// <summary>
/// 显隐物体
/// </summary>
public class sdHideItem : MonoBehaviour
{
    public bool needLevel = false;
    public int  endId;
    public int  startId;


    void Awake()
    {
        if (needLevel)
        {
            if (sdLevelInfo.GetLevelValid(startId) && !sdLevelInfo.GetLevelValid(endId))
            {
                gameObject.SetActive (true);
            }
            else
            {
                gameObject.SetActive(false);
            }
        }
        else
        {
            // A later object with the same name replaces the earlier entry in the hide list.
            if (Singleton<sdGuideMgr>.Instance.hideList.Contains(name))
            {
                Singleton<sdGuideMgr>.Instance.hideList[name] = gameObject;
            }
            else
            {
                Singleton<sdGuideMgr>.Instance.hideList.Add(name, gameObject);
            }
            gameObject.SetActive(false);
        }
    }

    void Start()
    {

    }
}
