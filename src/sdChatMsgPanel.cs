/*
 * Renders the current chat channel into a scroll view using two pools of cloned rows. Clones of
 * msgItemL hold channel-0 messages and other speakers' messages; clones of msgItemR hold the main
 * character's own messages. ReflashChatMsgPanel picks sdChatMgr's list for curChatType and grows
 * each pool to the count it needs. It then fills rows from the list's last entry to its first,
 * stacking each below the last by the height the row reports, hides leftover rows and resets the
 * scroll view. Pools only grow. DestoryMsgObj destroys every clone and empties both pools.
 * IsNeedLockChatPanel reports whether the view is scrolled off its origin.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 聊天文本ItemPanel
/// 1.ReflashChatMsgPanel,刷新聊天文本。
/// 2.IsNeedLockChatPanel,判断是否需要关闭UI
/// 3.DestoryMsgObj，退出时处理资源
/// </summary>
public class sdChatMsgPanel : MonoBehaviour
{
    //左右显示所需的单个文本对象
    public GameObject msgItemL = null;
    public GameObject msgItemR = null;

    //左右显示Ui
    private List<GameObject> msgItemLList = new List<GameObject>();
    private List<GameObject> msgItemRList = new List<GameObject>();
	
	void Start()
    {
	
	}

    /// <summary>
    /// 刷新聊天文本
    /// </summary>
    public void ReflashChatMsgPanel()
    {
        if (msgItemL == null)
            return;
        if (msgItemR == null)
            return;

        List<sdChatInfo> infoList = null;
        // An unlisted chat type leaves infoList null, and the method returns without touching any
        // row.
        switch (Singleton<sdChatMgr>.Instance.curChatType)
        {
            case HeaderProto.EChatType.CHAT_TYPE_SYSTEM:
                infoList = Singleton<sdChatMgr>.Instance.chatListSys;
                break;
            case HeaderProto.EChatType.CHAT_TYPE_WORLD:
                infoList = Singleton<sdChatMgr>.Instance.chatListWorld;
                break;
            case HeaderProto.EChatType.CHAT_TYPE_SCENE:
                infoList = Singleton<sdChatMgr>.Instance.chatListScene;
                break;
            case HeaderProto.EChatType.CHAT_TYPE_GUILD:
                infoList = Singleton<sdChatMgr>.Instance.chatListGuild;
                break;
            case HeaderProto.EChatType.CHAT_TYPE_GROUP:
                infoList = Singleton<sdChatMgr>.Instance.chatListGroup;
                break;
            case HeaderProto.EChatType.CHAT_TYPE_PRIVATE: 
                infoList = Singleton<sdChatMgr>.Instance.chatListPrivate;
                break;
            case HeaderProto.EChatType.CHAT_TYPE_APPLYTEAM:
                infoList = Singleton<sdChatMgr>.Instance.chatListApplyTeam;
                break;
            case HeaderProto.EChatType.CHAT_TYPE_KEFU:
                infoList = Singleton<sdChatMgr>.Instance.chatListKeFu;
                break;
            default:
                break;
        }

        if (infoList == null)
            return;

        //动态调整panel中的User数量 
        int nLeft = 0;
        int nRight = 0;
        // Counting pass: channelType 0 always goes to the left pool. Any other channel is placed
        // by comparing the sender name with the main character's name. The fill loop below must
        // use the same rule, or the pool indexes would run past what was created.
        for (int i = 0; i < infoList.Count; i++)
        {
            sdChatInfo info = infoList[i];
            if (info.channelType == 0)
            {
                nLeft++;
            }
            else
            {
                if (info.from == Singleton<sdGlobalDatabase>.Instance.mainChar.Name)
                {
                    nRight++;
                }
                else
                {
                    nLeft++;
                }
            }
        }

        int nCurLeft = msgItemLList.Count;
        int nCurRight = msgItemRList.Count;
        // Only the shortfall is cloned; for example, 7 left rows needed with 4 pooled creates 3.
        // Clones copy the template's parent, position and scale and start inactive; SetChatMsgInfo
        // activates them.
        if (nLeft > nCurLeft)
        {
            nLeft -= nCurLeft;
            for (int i = 0; i < nLeft; i++)
            {
                GameObject msgObj = GameObject.Instantiate(msgItemL) as GameObject;
                msgObj.name = "msgItem";
                msgObj.transform.parent = this.msgItemL.transform.parent;
                msgObj.transform.localPosition = msgItemL.transform.localPosition;
                msgObj.transform.localScale = msgItemL.transform.localScale;
                msgObj.SetActive(false);
                msgItemLList.Add(msgObj);
            }
        }
        if (nRight > nCurRight)
        {
            nRight -= nCurRight;
            for (int i = 0; i < nRight; i++)
            {
                GameObject msgObj = GameObject.Instantiate(msgItemR) as GameObject;
                msgObj.name = "msgItem";
                msgObj.transform.parent = this.msgItemR.transform.parent;
                msgObj.transform.localPosition = msgItemR.transform.localPosition;
                msgObj.transform.localScale = msgItemR.transform.localScale;
                msgObj.SetActive(false);
                msgItemRList.Add(msgObj);
            }
        }

		//赋值
        nLeft = 0;
        nRight = 0;
        int iHeight = 0;
        // iHeight starts at 0 and falls by each row's height. For example, rows of 105 and 132 sit
        // at 0 and -105, and the next at -237. The height is read only after SetChatMsgInfo has
        // computed it.
        for (int i = infoList.Count - 1; i >= 0; i--)
        {
            sdChatInfo info = infoList[i];
            if (info.channelType == 0)
            {
                GameObject obj = msgItemLList[nLeft];
                if (obj != null)
                {
                    obj.transform.localPosition = new Vector3(0, iHeight, 0);
                    obj.GetComponent<sdChatMsgItem_1>().SetChatMsgInfo(info);
                    iHeight = iHeight - obj.GetComponent<sdChatMsgItem_1>().m_iItemHeight;
                }
                
                nLeft++;
            }
            else
            {
                if (info.from == Singleton<sdGlobalDatabase>.Instance.mainChar.Name)
                {
                    GameObject obj = msgItemRList[nRight];
                    if (obj != null)
                    {
                        obj.transform.localPosition = new Vector3(0, iHeight, 0);
                        obj.GetComponent<sdChatMsgItem_1>().SetChatMsgInfo(info);
                        iHeight = iHeight - obj.GetComponent<sdChatMsgItem_1>().m_iItemHeight;
                    }
                    nRight++;
                }
                else
                {
                    GameObject obj = msgItemLList[nLeft];
                    if (obj != null)
                    {
                        obj.transform.localPosition = new Vector3(0, iHeight, 0);
                        obj.GetComponent<sdChatMsgItem_1>().SetChatMsgInfo(info);
                        iHeight = iHeight - obj.GetComponent<sdChatMsgItem_1>().m_iItemHeight;
                    }
                    nLeft++;
                }
            }
        }

        //清空其他
        for (int i = nLeft; i < msgItemLList.Count; i++)
        {
            msgItemLList[i].GetComponent<sdChatMsgItem_1>().SetChatMsgInfo(null);
        }
        for (int i = nRight; i < msgItemRList.Count; i++)
        {
            msgItemRList[i].GetComponent<sdChatMsgItem_1>().SetChatMsgInfo(null);
        }

        // Run after layout so the scroll view starts from its reset position over the new rows.
        gameObject.GetComponent<UIScrollView>().ResetPosition();
    }

    /// <summary>
    /// 判断是否需要关闭UI
    /// 一种是通过界面判断，一种是追加聊天判断
    /// </summary>
    /// <returns></returns>
    public bool IsNeedLockChatPanel()
    {
        bool bLock = false;
        // The position is compared exactly to 0, so any vertical offset, however small, counts as
        // scrolled and returns true.
        float fCur = gameObject.GetComponent<UIScrollView>().panel.transform.localPosition.y;
        if (fCur != 0.0f)
        {
            bLock = true;
        }
        else
        {
            bLock = false;
        }

        return bLock;
    }

    /// <summary>
    /// 退出的时候释放物体。
    /// </summary>
    public void DestoryMsgObj()
    {
        // Only the clones are destroyed; the two templates remain, so a later refresh can rebuild
        // the pools.
        for (int i = 0; i < msgItemLList.Count; i++)
        {
            GameObject.Destroy(msgItemLList[i]);
            msgItemLList[i] = null;
        }
        msgItemLList.Clear();

        for (int i = 0; i < msgItemRList.Count; i++)
        {
            GameObject.Destroy(msgItemRList[i]);
            msgItemRList[i] = null;
        }
        msgItemRList.Clear();
    }
}
