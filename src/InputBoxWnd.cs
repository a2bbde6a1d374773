/*
 * Shows a rename input box. Awake wires it to the cloned prefab's widgets, and Init resets the
 * text and shows how many rename items the player holds. Confirm_Click checks the name and then
 * opens an OK/Cancel prompt. Only confirming that prompt sends the rename for the main character's
 * DBID. Closing goes through sdUICharacter rather than hiding the box directly.
 */
using UnityEngine;

public class InputBoxWnd : MonoBehaviour 
{
    private UIInput     m_input;
    //1、角色改名
    private int         m_nType; 
    private sdItemIcon_1 m_itemicon;                                            //改名道具icon
    private UILabel m_itemCount;              

    public static int ms_renameItemID = 111;                                    //改名道具ID  

    void Awake()
    {
        // Finds the prefab clone by its exact name, so that instance must already exist when Awake
        // runs.
        GameObject root = GameObject.Find("InputBox_prefab(Clone)");
        m_input = root.transform.FindChild("Panel_Create/Input").GetComponent<UIInput>();
        GameObject obj = root.transform.FindChild("Panel_Create/btn_confirm").gameObject;
        UIEventListener.Get(obj).onClick = Confirm_Click;
        UIEventListener.Get(root.transform.FindChild("PopwndFrame/titlebar/btn_close").gameObject).onClick = Close_Click;
        UIEventListener.Get(root.transform.FindChild("bg_grey").gameObject).onClick = Close_Click;
        m_itemicon = root.transform.FindChild("Panel_Create/item").GetComponent<sdItemIcon_1>();
        m_itemCount = root.transform.FindChild("Panel_Create/Label_count").GetComponent<UILabel>();

    }

    void Close_Click(GameObject obj)
    {
        Singleton<sdUICharacter>.Instance.ShowInputBoxWnd(false, 0);
    }


    //填充角色名
    public void Init(int nType)
    {
        m_nType = nType;

        m_input.value = string.Empty;

        GameObject label = m_input.gameObject.transform.FindChild("Label").gameObject;
        label.GetComponent<UILabel>().text = "請輸入您要修改的名字";

        m_itemicon.SetInfo((ulong)ms_renameItemID, 1);

        sdItemProperty item = sdConfDataMgr.Instance().GetItemById(ms_renameItemID);
        int nCount = Singleton<sdGameItemMgr>.Instance.GetItemCount(ms_renameItemID);
        // The count is red at zero and green otherwise, measured against one item needed; holding
        // 3 shows 3/1 in green.
        if (nCount == 0)
            m_itemCount.text = "[ffffff]需要" + item.ShowName + "：[ff0000]" + nCount.ToString() + "/1 ";
        else
            m_itemCount.text = "[ffffff]需要" + item.ShowName + "：[00ff00]" + nCount.ToString() + "/1 ";
    }


    void Confirm_Click(GameObject obj)
    {
        switch (m_nType)
        {
            case 1://角色改名
                {
                    // Decoding the UTF-8 bytes as ASCII gives one character per byte, so this
                    // length is the UTF-8 byte count. Six three-byte CJK characters give 18 and
                    // pass, while seven give 21 and are rejected.
                    string convert = System.Text.Encoding.ASCII.GetString(System.Text.Encoding.UTF8.GetBytes(m_input.value));
                    if (convert.Length > 18)
                    {
                        Singleton<sdUICharacter>.Instance.ShowOkMsg("角色名太長！", null, false, 0, true);
                        return;
                    }
                    // Empty input passes the length check above, so it is caught here instead.
                    if (m_input.value.Length == 0)
                    {
                        Singleton<sdUICharacter>.Instance.ShowOkMsg("新名字不能為空！", null, false, 0, true);
                    }
                    else
                    {
                        string strMsg = "勇士！您確認要改名為[00ff00]【" + m_input.value + "】[ffffff]嗎？";
                        Singleton<sdUICharacter>.Instance.ShowOkCanelMsg(strMsg, Rename_Confirm_Click, null, 0, -710);
                    }
                    break;
                }
        }
    }

    void Rename_Confirm_Click()
    {
        // Sends whatever the input holds at the moment the prompt is confirmed.
        sdActorMsg.ReName(Singleton<sdGlobalDatabase>.Instance.mainChar.DBID, m_input.value);  //修改角色名字
    }

}
