/*
 * Drives a window for opening a treasure item that costs another item to open. Init looks the
 * treasure up by UID, fills in its icon, name and description plus the cost item's icon and stock,
 * and works out how many opens the stock allows. The two buttons call OpenTreasure, which asks
 * sdGameItemMgr to use the treasure once or up to ten times and disables both buttons when the use
 * is accepted; the next Init enables them again.
 */
using UnityEngine;

public class sdOpenTreasureWnd : MonoBehaviour
{
    Transform root = null;
    public uint m_usecostitemID = default(uint);
    int m_usecostitemNum = default(int);
    int m_usecostitemTotal = default(int);
    public ulong m_treasureUID = default(ulong);
    int m_MaxUseCount = default(int);
    int m_count = default(int);
    GameObject m_keyobj = null;
    GameObject btn_openone = null;
    GameObject btn_openten = null;
    /// <summary>
    /// Finds the window root by its instantiated clone name, caches the key sprite and wires the
    /// one and ten open buttons to their click handlers.
    /// </summary>
    void Awake()
    {
        GameObject obj = GameObject.Find("OpenTreasureWnd(Clone)");
        if (obj != null)
        {
            root = obj.transform;
        }

        m_keyobj = root.FindChild("Sprite_top/Sprite_key").gameObject;

        btn_openone = root.FindChild("open_one").gameObject;
        UIEventListener.Get(btn_openone).onClick = OpenOne_Click;

        btn_openten = root.FindChild("open_ten").gameObject;
        UIEventListener.Get(btn_openten).onClick = OpenTen_Click;
    }

    private void OpenOne_Click(GameObject obj)
    {
        OpenTreasure(true);
    }

    private void OpenTen_Click(GameObject obj)
    {
        OpenTreasure(false);
    }

    /// <summary>
    /// Toggles only the BoxCollider on each button, so clicks stop while the buttons stay visible.
    /// </summary>
    public void SetBtnActive(bool bActive)
    {
        BoxCollider box = btn_openone.GetComponent<BoxCollider>();
        if (box != null)
        {
            box.enabled = bActive;
        }
        box = btn_openten.GetComponent<BoxCollider>();
        if (box != null)
        {
            box.enabled = bActive;
        }
    }

    public void Init(ulong treasureID)
    {
        SetBtnActive(true);
        sdGameItem tempItem = Singleton<sdGameItemMgr>.Instance.getItem(treasureID);
        // An unknown UID closes the window instead of showing stale data.
        if (tempItem == null)
        {
            Singleton<sdUICharacter>.Instance.ShowOpenTreasureWnd(false);
            return;
        }
        sdItemProperty tempProper = sdConfDataMgr.Instance().GetItemById(tempItem.templateID);
        // This reads the UID stored before, not the new one, so once m_treasureUID is
        // ulong.MaxValue the refresh is skipped for every later call.
        if (tempProper != null && this.m_treasureUID != ulong.MaxValue )
        {
            this.m_treasureUID = treasureID;
            this.m_count = Singleton<sdGameItemMgr>.Instance.GetItemCount(tempItem.templateID);

            sdItemIcon_1 itemIcon = root.FindChild("Sprite_top").FindChild("$item").GetComponent<sdItemIcon_1>();
            itemIcon.SetInfo(treasureID, m_count);

            UILabel nameLabel = root.FindChild("Sprite_top").FindChild("Label_name").GetComponent<UILabel>();
            nameLabel.text = tempProper.ShowName;
            nameLabel.color = sdConfDataMgr.Instance().GetItemQuilityColor(tempProper.Quility);

            m_usecostitemID = (uint)tempProper.UseCostItemID;
            m_usecostitemNum = tempProper.UseCostItemNum;            
            m_usecostitemTotal = Singleton<sdGameItemMgr>.Instance.GetItemCount((int)m_usecostitemID);

            sdItemProperty costitemproperty = sdConfDataMgr.Instance().GetItemById((int)m_usecostitemID);
            if (costitemproperty != null)
            {
                m_keyobj.GetComponent<UISprite>().spriteName = costitemproperty.IconPath;
            }

            UILabel keyLabel = root.FindChild("Sprite_top").FindChild("Label_num").GetComponent<UILabel>();            
            if (costitemproperty != null)
            {
                keyLabel.text = costitemproperty.ShowName + "x" + m_usecostitemTotal.ToString();
                keyLabel.color = sdConfDataMgr.Instance().GetItemQuilityColor(costitemproperty.Quility);
            }

            UILabel desLabel = root.FindChild("Sprite_top/Label_desc").GetComponent<UILabel>();
            desLabel.text = tempProper.Description;
            // The cap is the smaller of the whole uses the cost stock pays for and the treasures
            // held, e.g. 25 cost items at 2 per use give 12, and with 7 treasures held the cap is
            // 7.
            m_MaxUseCount = (m_usecostitemTotal / m_usecostitemNum) > m_count ? m_count : (m_usecostitemTotal / m_usecostitemNum);
        }
    }

    public void OpenTreasure(bool bOne)
    {
        // ulong.MaxValue marks no treasure, so nothing is used.
        if (m_treasureUID == ulong.MaxValue)
        {
            return;
        }
        sdGameItem tempItem = Singleton<sdGameItemMgr>.Instance.getItem(m_treasureUID);
        if( tempItem != null )
        {
            // Opening one uses 1; the other button uses m_MaxUseCount capped at 10, e.g. a cap of
            // 7 uses 7 and a cap of 15 uses 10.
            bool bUse = Singleton<sdGameItemMgr>.Instance.OnUseItem(tempItem, bOne ? 1 : (m_MaxUseCount >= 10 ? 10 : m_MaxUseCount));
            if (bUse)
            {
                SetBtnActive(false);
            }
        }
    }	
}
