/*
 * Controls the confirmation window shown after a fashion merge. Awake finds the window by its
 * clone name, wires the close button and grey backdrop to Close_wnd, and wires the take-on button
 * to TakeOn_Click. SetItem shows the resulting item and its name. Taking the item on sends an
 * equip request for the icon's item and then closes the window. Closing also calls SetLowerMerger
 * on the fashion window when that window exists.
 */
using UnityEngine;

public class FMergeOkWnd : MonoBehaviour {

    private sdItemIcon_1 itemIcon;
    private GameObject root;

    void Awake()
    {
        root = GameObject.Find("FashionMergeOKWnd(Clone)");

        GameObject btnClose = root.transform.FindChild("btn_close").gameObject;
        UIEventListener.Get(btnClose).onClick = Close_wnd;

        GameObject bg = root.transform.FindChild("FullscreenFrame/bg_grey").gameObject;
        UIEventListener.Get(bg).onClick = Close_wnd;

        GameObject btnTakeOn = root.transform.FindChild("btn_takeon").gameObject;
        UIEventListener.Get(btnTakeOn).onClick = TakeOn_Click;


        itemIcon = root.transform.FindChild("item").GetComponent<sdItemIcon_1>();
    }

    void TakeOn_Click(GameObject obj)
    {
        sdItemMsg.notifyEquipItem(itemIcon.itemId, 1);
        Close_wnd(null);
    }


    public void Close_wnd(GameObject obj)
    {
        Singleton<sdUICharacter>.Instance.ShowFMergeOkWnd(false, 0);
        if (Singleton<sdUICharacter>.Instance.fashionWnd != null)
        {
            Singleton<sdUICharacter>.Instance.fashionWnd.GetComponent<FashionWnd_2>().SetLowerMerger();
        }
    }


    /// <summary>
    /// The argument is used as an item id for both the icon and the item manager lookup. The name
    /// label stays unchanged when no item or template is found.
    /// </summary>
    public void SetItem(ulong templateID)
    {
        if (itemIcon != null)
        {
            itemIcon.SetInfo(templateID, 1);
            sdGameItem item = Singleton<sdGameItemMgr>.Instance.getItem(templateID);

            if (item == null)
            {
                return;
            }

            sdItemProperty prop = sdConfDataMgr.Instance().GetItemById(item.templateID);
            
            if (prop != null)
            {
                root.transform.FindChild("item/name").GetComponent<UILabel>().text = prop.ShowName;
            }
        }
    }
}
