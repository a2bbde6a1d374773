/*
 * Loads the next page of friend search results when a drag on this panel ends with the vertical
 * scroll bar at 1 and the friend manager's isReceive flag set.
 */
using UnityEngine;

public class sdFriDragPanel : MonoBehaviour
{
    private void OnFinish()
    {
        if (GetComponent<UIDraggablePanel>().verticalScrollBar.value == 1 && Singleton<sdFriendMgr>.Instance.isReceive)
        {
            Singleton<sdFriendMgr>.Instance.curPage++;
            // Sends the page number that was just incremented, so each qualifying drag asks for
            // exactly one more page.
            sdFriendMsg.notifyQueryRole(Singleton<sdUICharacter>.Instance.GetSearchFriName(), Singleton<sdFriendMgr>.Instance.curPage);
        }
    }
    void Start()
    {
        GetComponent<UIDraggablePanel>().onDragFinished += OnFinish;
    }
}
