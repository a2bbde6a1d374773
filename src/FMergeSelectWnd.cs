/*
 * Runs a popup that lists owned merger items and lets one be picked for merge slot 2 of
 * FashionWnd_2. RefreshItems fills the grid and sets the current pick, Uid. SetInstanceID toggles
 * Uid as cells are clicked, and the merge button writes Uid into slot 2 and closes the popup
 * through sdUICharacter. Awake finds the popup by the scene name FMergeSelectWnd(Clone), so that
 * object must exist when this component wakes.
 */
using UnityEngine;
using System.Collections;

public class FMergeSelectWnd : MonoBehaviour {

    private Transform scrollViewPanel;

    private GameObject template;

    /// <summary>
    /// Instance ID of the single picked merger, 0 when nothing is picked; at most one flag is set
    /// on through SetInstanceID.
    /// </summary>
    private ulong Uid = 0;


    /// <summary>
    /// Hooks the merge button to Confirm_Click, and both the close button and the grey background
    /// to Close_wnd.
    /// </summary>
    void Awake()
    {
        GameObject mergeWnd = GameObject.Find("FMergeSelectWnd(Clone)");
        scrollViewPanel = mergeWnd.transform.FindChild("panel");

        template = scrollViewPanel.transform.FindChild("item0").gameObject;
        template.SetActive(false);

        GameObject btnok = mergeWnd.transform.FindChild("Sprite_bottom/Btn_merge").gameObject;
        UIEventListener.Get(btnok).onClick = Confirm_Click;

        GameObject close = mergeWnd.transform.FindChild("Sprite_title/btn_close").gameObject;
        UIEventListener.Get(close).onClick = Close_wnd;

        GameObject bk = mergeWnd.transform.FindChild("PopwndFrame/bg_grey").gameObject;
        UIEventListener.Get(bk).onClick = Close_wnd;

    }


    void Confirm_Click(GameObject obj)
    {
        GameObject goFashionWnd = Singleton<sdUICharacter>.Instance.fashionWnd;
        if (goFashionWnd != null)
        {
            FashionWnd_2 fashionWnd2 = goFashionWnd.GetComponent<FashionWnd_2>();
            if (fashionWnd2 != null)
            {
                // Uid is written to slot 2 even when it is 0, and the popup closes either way.
                fashionWnd2.SetMergeItem(2, Uid);
            }
        }

        Close_wnd(null);
    }

    public void Close_wnd(GameObject obj)
    {
        Singleton<sdUICharacter>.Instance.ShowFMergeSelectWnd(false, 0);
    }

    /// <summary>
    /// Keeps a single pick: clicking the picked cell clears Uid, and clicking another cell moves
    /// the flag and Uid to it. Cells whose itemId is 0 are ignored.
    /// </summary>
    public void SetInstanceID(int index)
    {
        Transform tnsf = scrollViewPanel.FindChild("item" + index.ToString());
        if (tnsf == null)
            return;
        //当点击了空的物品（id为0）则不显示“被选中”
        ulong instanceID = tnsf.GetComponent<sdItemIcon_1>().itemId;
        if (instanceID == 0)
            return;
        GameObject flag = tnsf.FindChild("flag").gameObject;
        //点击已经选中的物品则取消选中
        if (instanceID == Uid)
        {
            flag.SetActive(false);
            Uid = 0;
        }
        else
        {
            //取消先前选中物品的“选中”状态
            for(int i = 0 ; i< scrollViewPanel.childCount;++i)
            {
                Transform itemTr = scrollViewPanel.FindChild("item" + i.ToString());
                if (itemTr == null)
                    continue;
                if (itemTr.GetComponent<sdItemIcon_1>().itemId == Uid)
                {
                    itemTr.FindChild("flag").gameObject.SetActive(false);
                    break;
                }
            }
            flag.SetActive(true);
            Uid = instanceID;
        }
    }

    /// <summary>
    /// Sets Uid to the given ID before filling, so that merger's cell starts flagged. The grid is
    /// padded to 20 cells, which is four rows of five.
    /// </summary>
    public void RefreshItems(ulong instanceID)
    {
        
        Hashtable items = Singleton<sdGameItemMgr>.Instance.GetAllFashionMerger(1, -1);
        int iCount = 0;
        float fXPos = 110;//x方向偏移110
        float fYPos = -110;//y方向偏移-110
        Uid = instanceID;
        int hashCount = items.Count;
        // With more than 20 mergers, the arrow bar and scrolling are turned on; otherwise both are
        // off.
        GameObject.Find("FMergeSelectWnd(Clone)").transform.FindChild("ArrowBar").gameObject.SetActive((hashCount>20)?true:false);
        scrollViewPanel.GetComponent<UIScrollView>().enabled = (hashCount>20)?true:false;

        System.Collections.ArrayList AL = new System.Collections.ArrayList(items.Values);
        AL.Sort();
        foreach (sdGameItem item in AL)
        {
            if (item == null)//无效物品
                continue;
            sdItemProperty itemProperty = sdConfDataMgr.Instance().GetItemById(item.templateID);
            if (itemProperty == null)
                continue;
            GameObject cell = null;
            Transform tnsf = scrollViewPanel.FindChild("item" + iCount.ToString());
            if (tnsf != null)
                cell = tnsf.gameObject;
            else
            {
                cell = Instantiate(template) as GameObject;
                cell.transform.parent = scrollViewPanel;
                cell.transform.localRotation = Quaternion.identity;
                cell.transform.localScale = Vector3.one;
                cell.transform.localPosition = new Vector3(template.transform.localPosition.x + iCount % 5 * fXPos, template.transform.localPosition.y + iCount / 5 * fYPos, template.transform.localPosition.z);//每行5个
            }
            cell.name = "item" + iCount.ToString();
            //设置是否选中
            GameObject flag = cell.transform.FindChild("flag").gameObject;
            // Only the cell holding the current Uid shows its flag.
            flag.SetActive(Uid == item.instanceID);
            cell.SetActive(true);
            cell.GetComponent<sdItemIcon_1>().SetInfo(item.instanceID, item.count);
            iCount++;
        }
        for (; iCount < 20; ++iCount)
        {
            GameObject cell = null;
            Transform tnsf = scrollViewPanel.FindChild("item" + iCount.ToString());
            if (tnsf != null)
                cell = tnsf.gameObject;
            else
            {
                cell = Instantiate(template) as GameObject;
                cell.transform.parent = scrollViewPanel;
                cell.transform.localRotation = Quaternion.identity;
                cell.transform.localScale = Vector3.one;
                cell.transform.localPosition = new Vector3(template.transform.localPosition.x + iCount % 5 * fXPos, template.transform.localPosition.y + iCount / 5 * fYPos, template.transform.localPosition.z);//每行5个
            }
            cell.name = "item" + iCount.ToString();
            //设置是否选中
            GameObject flag = cell.transform.FindChild("flag").gameObject;
            flag.SetActive(false);
            cell.SetActive(true);
            cell.GetComponent<sdItemIcon_1>().SetInfo(0);
        }
        //之后的所有子item全部隐藏
        for (; iCount < scrollViewPanel.childCount; ++iCount)
        {
            // Cells beyond the filled count are hidden, not destroyed, so later refreshes can
            // reuse them.
            Transform tnsf = scrollViewPanel.FindChild("item" + iCount.ToString());
            if (tnsf != null)
                tnsf.gameObject.SetActive(false);
        }

    }
}
