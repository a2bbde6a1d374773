/*
 * Fills a pet-equipment property card from either a raw item record or a pet item object, writing
 * into the name label and seven line labels set in the inspector. Both refresh methods look up the
 * item template through the config manager and fill the same rows in the same order: pet
 * restriction, two base stats, a random buff description, slot type, required level and sell
 * price. The restriction and level rows are colored green/white or red by comparing the item
 * against a current pet, taken from the grow panel when that panel is active. Passing null to
 * either method clears both stored sources and hides every label except the title.
 */
using UnityEngine;

/// <summary>
/// 寵物裝備屬性對照界面控制
/// </summary>
public class sdUIPetEquipProp : MonoBehaviour
{
    /// <summary>
    /// Source record from the last ReflashPetEquipProp1 call. ReflashPetEquipProp2 sets it to null,
    /// so after any refresh at most one of this and m_GamePetItem is non-null.
    /// </summary>
    public HeaderProto.SXITEM   m_equipData;
    /// <summary>
    /// Set only by ReflashPetEquipProp2; ReflashPetEquipProp1 and the clearing paths set it to
    /// null.
    /// </summary>
    public sdGamePetItem m_GamePetItem;     //如果是空，使用Item裡面的數據

    /// <summary>
    /// The refresh methods never show or hide this object, so it stays visible when the card is
    /// cleared.
    /// </summary>
    public GameObject title;
    /// <summary>
    /// Each label object is optional: every write is guarded by a null check, so an unassigned slot
    /// is simply skipped.
    /// </summary>
    public GameObject lbName;  
    public GameObject lbLine0;
    public GameObject lbLine1;
    public GameObject lbLine2;
    public GameObject lbLine3;
    public GameObject lbLine4;
    public GameObject lbLine5;
    public GameObject lbLine6;

    void Awake()
    {
        
    }

    // Use this for initialization
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// 按鈕點擊
    /// </summary>
    void OnClick()
    {
        
    }

    /// <summary>
    /// 刷新物品屬性
    /// </summary>
    /// <param name="equipData"></param>
    public void ReflashPetEquipProp1(HeaderProto.SXITEM equipData)
    {
        //注銷這個界面
        if (equipData == null)
        {
            // Clearing resets both sources, whichever method filled the card before.
            m_equipData = null;
            m_GamePetItem = null;

            if (lbName != null)
            {
                lbName.SetActive(false);
            }
            if (lbLine0 != null)
            {
                lbLine0.SetActive(false);
            }
            if (lbLine1 != null)
            {
                lbLine1.SetActive(false);
            }
            if (lbLine2 != null)
            {
                lbLine2.SetActive(false);
            }
            if (lbLine3 != null)
            {
                lbLine3.SetActive(false);
            }
            if (lbLine4 != null)
            {
                lbLine4.SetActive(false);
            }
            if (lbLine5 != null)
            {
                lbLine5.SetActive(false);
            }
            if (lbLine6 != null)
            {
                lbLine6.SetActive(false);
            }

            return;
        }

        // The record is stored before the template lookup, so m_equipData stays set even if the
        // lookup below fails.
        m_equipData = equipData;
        m_GamePetItem = null;

        sdItemProperty ItemPro = sdConfDataMgr.Instance().GetItemById(m_equipData.m_TID);
        // When the template id is unknown, the method returns and every label keeps its current
        // state, so a previous item's text can remain on screen.
        if (ItemPro == null)
        {
            return;
        }

        if (lbName != null)
        {
            lbName.GetComponent<UILabel>().text = ItemPro.ShowName;
            lbName.SetActive(true);
        }

        if (lbLine0 != null)
        {
            // Stays 0 unless the grow panel is active and holds a pet. With no such pet, only a
            // universal item can show green here.
            int CurrentPetTID = 0;

            if (sdUIPetControl.m_UIPetGrowPnl != null && sdUIPetControl.m_UIPetGrowPnl.activeSelf)
            {
                sdUIPetGrowPnl tmpPanel = sdUIPetControl.m_UIPetGrowPnl.GetComponent<sdUIPetGrowPnl>();
                if (tmpPanel != null)
                {
                    if (tmpPanel.m_PetInfo != null)
                    {
                        CurrentPetTID = (int)tmpPanel.m_PetInfo.TemplateID;
                    }
                }
            }

            // An ExcPetID above 0 binds the item to one pet template. The line is green
            // (113,255,42) when that id matches the current pet and red (255,56,56) otherwise. For
            // example, ExcPetID 5 with the grow panel showing template 5 gives green. A template
            // missing from config still produces the line, with the unknown-pet wording in place
            // of a name.
            if (ItemPro.ExcPetID > 0)
            {
                sdPetProperty PetProp = sdConfDataMgr.Instance().GetPetTemplate((uint)ItemPro.ExcPetID);
                if (PetProp != null)
                {
                    if (ItemPro.ExcPetID == CurrentPetTID)
                    {
                        lbLine0.GetComponent<UILabel>().text = "裝備限制: " + PetProp.Name;
                        lbLine0.GetComponent<UILabel>().color = new Vector4(113.0f / 255.0f, 1, 42.0f / 255.0f, 1);
                        lbLine0.SetActive(true);
                    }
                    else
                    {
                        lbLine0.GetComponent<UILabel>().text = "裝備限制: " + PetProp.Name;
                        lbLine0.GetComponent<UILabel>().color = new Vector4(1, 56.0f / 255.0f, 56.0f / 255.0f, 1);
                        lbLine0.SetActive(true);
                    }
                }
                else
                {
                    if (ItemPro.ExcPetID == CurrentPetTID)
                    {
                        lbLine0.GetComponent<UILabel>().text = "裝備限制: 未知寵物";
                        lbLine0.GetComponent<UILabel>().color = new Vector4(113.0f / 255.0f, 1, 42.0f / 255.0f, 1);
                        lbLine0.SetActive(true);
                    }
                    else
                    {
                        lbLine0.GetComponent<UILabel>().text = "裝備限制: 未知寵物";
                        lbLine0.GetComponent<UILabel>().color = new Vector4(1, 56.0f / 255.0f, 56.0f / 255.0f, 1);
                        lbLine0.SetActive(true);
                    }                 
                }
            }
            else
            {
                // An ExcPetID of 0 or below means any pet may equip the item, so the line is
                // always green here.
                lbLine0.GetComponent<UILabel>().text = "裝備限制: 通用";
                lbLine0.GetComponent<UILabel>().color = new Vector4(113.0f / 255.0f, 1, 42.0f / 255.0f, 1);
                lbLine0.SetActive(true);
            }
        }

        // IntExtra1 and IntExtra2 are base property indices. Get reads the item's value for that
        // property, and BasePropertyName gives the key for its display string, producing text like
        // "name+value". Both value and string are computed even when the label is unassigned.
        int iValue = ItemPro.Get(ItemPro.IntExtra1);
        string str = sdConfDataMgr.Instance().GetShowStr(sdActorInterface.BasePropertyName[ItemPro.IntExtra1]);
        if (lbLine1 != null)
        {
            lbLine1.GetComponent<UILabel>().text = str + "+" + iValue.ToString();
            lbLine1.SetActive(true);
        }

        iValue = ItemPro.Get(ItemPro.IntExtra2);
        str = sdConfDataMgr.Instance().GetShowStr(sdActorInterface.BasePropertyName[ItemPro.IntExtra2]);
        if (lbLine2 != null)
        {
            lbLine2.GetComponent<UILabel>().text = str + "+" + iValue.ToString();
            lbLine2.SetActive(true);
        }

        if (lbLine3 != null)
        {   
            // Hidden first, so the line reappears only when a buff with a description is found. No
            // random data, an id of 0, or a missing buff all leave it hidden.
            lbLine3.SetActive(false);

            int bufflId = 0;
            // Only the first random entry is read, and only when m_RDCount reports at least one.
            if (equipData.m_RDCount > 0)
            {
                bufflId = equipData.m_RD[0].m_SID;
            }
            
            if (bufflId > 0)
            {
                sdHashtable BuffHash = sdConfDataMgr.Instance().m_Buff;
                if (BuffHash != null)
                {
                    SBuffProperty buff = BuffHash[bufflId] as SBuffProperty;
                    if (buff != null)
                    {
                        lbLine3.GetComponent<UILabel>().text = buff.szDescription_DESCRIPTION_LEN_;
                        lbLine3.SetActive(true);
                    }
                }

            }
        }

        if (lbLine4 != null)
        {
            // Character values 0 to 3 pick weapon, armor, accessory or hat text. Any other value
            // leaves the previous text in place but still shows the label.
            if (ItemPro.Character == 0)
            {
                lbLine4.GetComponent<UILabel>().text = "戰魂武器";
            }
            else if (ItemPro.Character == 1)
            {
                lbLine4.GetComponent<UILabel>().text = "戰魂防具";
            }
            else if (ItemPro.Character == 2)
            {
                lbLine4.GetComponent<UILabel>().text = "戰魂飾品";
            }
            else if (ItemPro.Character == 3)
            {
                lbLine4.GetComponent<UILabel>().text = "戰魂帽子";
            }
            lbLine4.SetActive(true);
        }

        if (lbLine5 != null)
        {
            lbLine5.GetComponent<UILabel>().text = "等級: " + ItemPro.NeedLevel.ToString();
            lbLine5.SetActive(true);

            // The pet level defaults to 0 when the grow panel is inactive, so any NeedLevel above
            // 0 then shows red. For example, NeedLevel 10 is white for a level 12 pet and red for
            // a level 8 pet.
            int iCurrentPetLevel = 0;

            if (sdUIPetControl.m_UIPetGrowPnl != null && sdUIPetControl.m_UIPetGrowPnl.activeSelf)
            {
                sdUIPetGrowPnl tmpPanel = sdUIPetControl.m_UIPetGrowPnl.GetComponent<sdUIPetGrowPnl>();
                if (tmpPanel != null)
                {
                    if (tmpPanel.m_PetInfo != null)
                    {
                        iCurrentPetLevel = tmpPanel.m_PetInfo.Level;
                    }
                }
            }

            if (iCurrentPetLevel >= ItemPro.NeedLevel)
            {
                lbLine5.GetComponent<UILabel>().color = Color.white;
            }
            else
            {
                lbLine5.GetComponent<UILabel>().color = new Vector4(1, 56.0f/255.0f, 56.0f / 255.0f, 1);    
            }
        }

        if (lbLine6 != null)
        {
            // The sell price is the template's Value, shown as a plain integer after the prefix.
            lbLine6.GetComponent<UILabel>().text = "售價: " + ItemPro.Value.ToString();
            lbLine6.SetActive(true);
        }
    }

    /// <summary>
    /// 刷新物品屬性
    /// </summary>
    /// <param name="gamePetItem"></param>
    public void ReflashPetEquipProp2(sdGamePetItem gamePetItem)
    {
        //注銷這個界面
        if (gamePetItem == null)
        {
            // Same clearing path as ReflashPetEquipProp1, so either method can empty the card.
            m_equipData = null;
            m_GamePetItem = null;
            
            if (lbName != null)
            {
                lbName.SetActive(false);
            }
            if (lbLine0 != null)
            {
                lbLine0.SetActive(false);
            }
            if (lbLine1 != null)
            {
                lbLine1.SetActive(false);
            }
            if (lbLine2 != null)
            {
                lbLine2.SetActive(false);
            }
            if (lbLine3 != null)
            {
                lbLine3.SetActive(false);
            }
            if (lbLine4 != null)
            {
                lbLine4.SetActive(false);
            }
            if (lbLine5 != null)
            {
                lbLine5.SetActive(false);
            }
            if (lbLine6 != null)
            {
                lbLine6.SetActive(false);
            }

            return;
        }

        // The item object replaces any raw record as the single active source.
        m_equipData = null;
        m_GamePetItem = gamePetItem;

        sdItemProperty ItemPro = sdConfDataMgr.Instance().GetItemById(gamePetItem.templateID);
        if (ItemPro == null)
        {
            return;
        }

        int CurrentPetTID = 0;
        int CurrentPetLevel = 0;
        // The comparison pet starts as the owned pet whose template matches the item's iExcPetID,
        // supplying its template id and level. When no such pet is found, both are 0.
        sdPetProperty tmpPetPro = Singleton<sdNewPetMgr>.Instance.GetPetByTemplateID(gamePetItem.iExcPetID);
        if (tmpPetPro == null)
        {
            CurrentPetTID = 0;
            CurrentPetLevel =0;
        }
        else
        {
            CurrentPetTID = (int)tmpPetPro.TemplateID;
            CurrentPetLevel = tmpPetPro.Level;
        }

        if (lbName != null)
        {
            lbName.GetComponent<UILabel>().text = ItemPro.ShowName;
            lbName.SetActive(true);
        }

        if (lbLine0 != null)
        {
            // An active grow panel with a pet overrides the template id found through the pet
            // manager, so the restriction color follows the pet on screen when there is one.
            if (sdUIPetControl.m_UIPetGrowPnl != null && sdUIPetControl.m_UIPetGrowPnl.activeSelf)
            {
                sdUIPetGrowPnl tmpPanel = sdUIPetControl.m_UIPetGrowPnl.GetComponent<sdUIPetGrowPnl>();
                if (tmpPanel != null)
                {
                    if (tmpPanel.m_PetInfo != null)
                    {
                        CurrentPetTID = (int)tmpPanel.m_PetInfo.TemplateID;
                    }
                }
            }

            if (ItemPro.ExcPetID > 0)
            {
                sdPetProperty PetProp = sdConfDataMgr.Instance().GetPetTemplate((uint)ItemPro.ExcPetID);
                if (PetProp != null)
                {
                    if (ItemPro.ExcPetID == CurrentPetTID)
                    {
                        lbLine0.GetComponent<UILabel>().text = "裝備限制: " + PetProp.Name;
                        lbLine0.GetComponent<UILabel>().color = new Vector4(113.0f / 255.0f, 1, 42.0f / 255.0f, 1);
                        lbLine0.SetActive(true);
                    }
                    else
                    {
                        lbLine0.GetComponent<UILabel>().text = "裝備限制: " + PetProp.Name;
                        lbLine0.GetComponent<UILabel>().color = new Vector4(1, 56.0f / 255.0f, 56.0f / 255.0f, 1);
                        lbLine0.SetActive(true);
                    }
                }
                else
                {
                    if (ItemPro.ExcPetID == CurrentPetTID)
                    {
                        lbLine0.GetComponent<UILabel>().text = "裝備限制: 未知寵物";
                        lbLine0.GetComponent<UILabel>().color = new Vector4(113.0f / 255.0f, 1, 42.0f / 255.0f, 1);
                        lbLine0.SetActive(true);
                    }
                    else
                    {
                        lbLine0.GetComponent<UILabel>().text = "裝備限制: 未知寵物";
                        lbLine0.GetComponent<UILabel>().color = new Vector4(1, 56.0f / 255.0f, 56.0f / 255.0f, 1);
                        lbLine0.SetActive(true);
                    }
                }

            }
            else
            {
                lbLine0.GetComponent<UILabel>().text = "裝備限制: 通用";
                lbLine0.GetComponent<UILabel>().color = new Vector4(113.0f / 255.0f, 1, 42.0f / 255.0f, 1);
                lbLine0.SetActive(true);
            }
        }

        int iValue = ItemPro.Get(ItemPro.IntExtra1);
        string str = sdConfDataMgr.Instance().GetShowStr(sdActorInterface.BasePropertyName[ItemPro.IntExtra1]);
        if (lbLine1 != null)
        {
            lbLine1.GetComponent<UILabel>().text = str + "+" + iValue.ToString();
            lbLine1.SetActive(true);
        }

        iValue = ItemPro.Get(ItemPro.IntExtra2);
        str = sdConfDataMgr.Instance().GetShowStr(sdActorInterface.BasePropertyName[ItemPro.IntExtra2]);
        if (lbLine2 != null)
        {
            lbLine2.GetComponent<UILabel>().text = str + "+" + iValue.ToString();
            lbLine2.SetActive(true);
        }

        if (lbLine3 != null)
        {
            lbLine3.SetActive(false);

            int bufflId = 0;
            // The buff id comes from the item's iRandomPropID rather than from a raw record's
            // first random entry. Values of 0 or below leave the line hidden.
            if (m_GamePetItem.iRandomPropID > 0)
            {
                bufflId = m_GamePetItem.iRandomPropID;
            }

            if (bufflId > 0)
            {
                sdHashtable BuffHash = sdConfDataMgr.Instance().m_Buff;
                if (BuffHash != null)
                {
                    SBuffProperty buff = BuffHash[bufflId] as SBuffProperty;
                    if (buff != null)
                    {
                        lbLine3.GetComponent<UILabel>().text = buff.szDescription_DESCRIPTION_LEN_;
                        lbLine3.SetActive(true);
                    }
                }

            }
        }

        if (lbLine4 != null)
        {
            // Same slot-type mapping as the raw-record path; values outside 0 to 3 keep the old
            // text.
            if (ItemPro.Character == 0)
            {
                lbLine4.GetComponent<UILabel>().text = "戰魂武器";
            }
            else if (ItemPro.Character == 1)
            {
                lbLine4.GetComponent<UILabel>().text = "戰魂防具";
            }
            else if (ItemPro.Character == 2)
            {
                lbLine4.GetComponent<UILabel>().text = "戰魂飾品";
            }
            else if (ItemPro.Character == 3)
            {
                lbLine4.GetComponent<UILabel>().text = "戰魂帽子";
            }
            lbLine4.SetActive(true);
        }

        if (lbLine5 != null)
        {
            lbLine5.GetComponent<UILabel>().text = "等級: " + ItemPro.NeedLevel.ToString();
            lbLine5.SetActive(true);

            // The level is overridden the same way: the grow panel pet's level replaces the one
            // found through iExcPetID. Without that panel, that level (or 0) decides the color.
            if (sdUIPetControl.m_UIPetGrowPnl != null && sdUIPetControl.m_UIPetGrowPnl.activeSelf)
            {
                sdUIPetGrowPnl tmpPanel = sdUIPetControl.m_UIPetGrowPnl.GetComponent<sdUIPetGrowPnl>();
                if (tmpPanel != null)
                {
                    if (tmpPanel.m_PetInfo != null)
                    {
                        CurrentPetLevel = tmpPanel.m_PetInfo.Level;
                    }
                }
            }

            // For example, a looked-up pet at level 0 (none found) against NeedLevel 1 gives red.
            if (CurrentPetLevel >= ItemPro.NeedLevel)
            {
                lbLine5.GetComponent<UILabel>().color = Color.white;
            }
            else
            {
                lbLine5.GetComponent<UILabel>().color = new Vector4(1, 56.0f / 255.0f, 56.0f / 255.0f, 1);
            }

        }

        if (lbLine6 != null)
        {
            lbLine6.GetComponent<UILabel>().text = "售價: " + ItemPro.Value.ToString();
            lbLine6.SetActive(true);
        }
    }
}
