/*
 * Fills a sweep result icon and opens a matching tip when it is clicked. SetInfo resolves an id
 * first as an owned item, then as a pet item, then as a config template. SetTempInfo treats ids 1,
 * 2 and 3 as fixed icons from the common atlas and other ids as templates. OnClick repeats the
 * lookup order of SetInfo to pick the tip type. Item and pet atlases may arrive later through the
 * OnSetAtlas and OnSetPetAtlas callbacks, which set icon.atlas when loading ends.
 */
using UnityEngine;

public class sdSweepResultIcon : MonoBehaviour
{
    /// <summary>
    /// Read by OnClick; showId keeps only the low 32 bits of it, reinterpreted as int.
    /// </summary>
    public ulong itemId;
    public int showId;
    public UISprite icon;
    public UISprite bg;
    public UISprite colorbg;
    public UILabel count;
    public UISprite petBg;


    /// <summary>
    /// Callback for LoadItemAtlas; an object that is not a UIAtlas leaves the current atlas in
    /// place.
    /// </summary>
    void OnSetAtlas(ResLoadParams param, Object obj)
    {
        UIAtlas atlas = obj as UIAtlas;
        if ( atlas != null )
        {
            icon.atlas = atlas;
        }
    }

    /// <summary>
    /// Callback for LoadPetAtlas; reads PetAtlas at the time the load finishes.
    /// </summary>
    void OnSetPetAtlas()
    {
        icon.atlas = sdConfDataMgr.Instance().PetAtlas;
    }

    void OnClick()
    {
        // Ids 1 to 3 are the fixed icons of SetTempInfo and open no tip.
        if (itemId == 1)
        {
            return;
        }
        else if (itemId == 2)
        {
            return;
        }
        else if (itemId == 3)
        {
            return;
        }
        else
        {
            // Owned items are tried first, then pet items, then bare templates; an id found
            // nowhere does nothing.
            sdGameItem _gitem = Singleton<sdGameItemMgr>.Instance.getItem(itemId);
            if (_gitem != null)
            {
                if (_gitem.itemClass == 3 && _gitem.iRealSpell == 1)
                {
                    Singleton<sdUICharacter>.Instance.ShowTip(TipType.Fuwen, itemId, false, false, true, PanelType.Panel_None, false, true);
                }
                else
                {
                    Singleton<sdUICharacter>.Instance.ShowTip(TipType.Item, itemId);
                }
            }
            else
            {
                _gitem = Singleton<sdGameItemMgr>.Instance.GetPetItem(itemId);
                if (_gitem != null)
                {
                    Singleton<sdUICharacter>.Instance.ShowTip(TipType.PetEquip, itemId, false, false, true, PanelType.Panel_None, false, true);
                }
                else
                {
                    sdItemProperty _itemtemp = sdConfDataMgr.Instance().GetItemById((int)itemId);
                    if (_itemtemp != null)
                    {
                        // Templates of class 101 with subclass 1 or 2 use Expend as a pet template
                        // id, as SetInfo does for their icon.
                        if (_itemtemp.Class == 101 && (_itemtemp.SubClass == 1 || _itemtemp.SubClass == 2))
                        {
                            Singleton<sdUIPetControl>.Instance.ActivePetBigTipPnl(null, (uint)_itemtemp.Expend, 0, 1, 0);
                        }
                        else
                        {
                            Singleton<sdUICharacter>.Instance.ShowTip(TipType.TempItem, itemId);
                        }
                    }
                }
            }
        }
        
    }


    /// <summary>
    /// A count above 1 is shown; 1 or less leaves the label blank, so 5 shows "5" and 1 shows
    /// nothing.
    /// </summary>
    public void SetInfo(ulong id, int num)
    {
        itemId = id;
        showId = (int)id;

        if (num > 1)
        {
            count.text = num.ToString();
        }
        else
        {
            count.text = string.Empty;
        }


        // Cleared first so a reused cell does not keep a frame from its last item.
        petBg.spriteName = string.Empty;

        sdGameItem _gitem = Singleton<sdGameItemMgr>.Instance.getItem(id);
        if (_gitem == null)
        {
            _gitem = Singleton<sdGameItemMgr>.Instance.GetPetItem(id);
            if (_gitem != null)
            {
                sdItemProperty _itemtemp = sdConfDataMgr.Instance().GetItemById(_gitem.templateID);
                bg.spriteName = "IconFrame0";
                icon.spriteName = _itemtemp.IconPath;
                sdConfDataMgr.Instance().LoadItemAtlas(_itemtemp.IconID, OnSetAtlas);
                colorbg.spriteName = sdConfDataMgr.Instance().GetItemQuilityBorder(_itemtemp.Quility);

                // Pet items replace the count with their level, e.g. NeedLevel 20 shows "Lv.20".
                count.text = "Lv." + _itemtemp.NeedLevel.ToString();
            }
            else
            {
                sdItemProperty _itemtemp = sdConfDataMgr.Instance().GetItemById((int)id);
                if (_itemtemp != null && _itemtemp.Class == 101)
                {
                    if (_itemtemp.SubClass == 1 || _itemtemp.SubClass == 2)
                    {
                        // Subclasses 1 and 2 show the pet's own icon instead of the item icon, and
                        // return before the plain template path below.
                        sdPetProperty _petTemplate = sdConfDataMgr.Instance().GetPetTemplate((uint)_itemtemp.Expend);
                        icon.spriteName = _petTemplate.Icon;
                        // Uses the pet atlas at once when it is already loaded, otherwise sets it
                        // through OnSetPetAtlas when loading ends.
                        if (sdConfDataMgr.Instance().PetAtlas != null)
                        {
                            icon.atlas = sdConfDataMgr.Instance().PetAtlas;
                        }
                        else
                        {
                            sdConfDataMgr.Instance().LoadPetAtlas(new EventDelegate(OnSetPetAtlas));
                        }

                        // Subclass 2 adds an extra frame on petBg; subclass 1 leaves petBg blank.
                        if (_itemtemp.SubClass == 2)
                        {
                            petBg.spriteName = "IconFrame0-cp";
                        }

                        colorbg.spriteName = sdConfDataMgr.Instance().GetItemQuilityBorder(_itemtemp.Quility);
                        return;
                    }

                    bg.spriteName = "IconFrame0";
                    icon.spriteName = _itemtemp.IconPath;
                    sdConfDataMgr.Instance().LoadItemAtlas(_itemtemp.IconID, OnSetAtlas);
                    colorbg.spriteName = sdConfDataMgr.Instance().GetItemQuilityBorder(_itemtemp.Quility);
                    return;
                }

                // Ids unknown to all three lookups blank the sprites; the count text set above
                // stays.
                Clear();
                return;
            }
            
        }
        else
        {
            sdItemProperty _itemtemp = sdConfDataMgr.Instance().GetItemById(_gitem.templateID);
            bg.spriteName = "IconFrame0";
            icon.spriteName = _itemtemp.IconPath;
            sdConfDataMgr.Instance().LoadItemAtlas(_itemtemp.IconID, OnSetAtlas);
            colorbg.spriteName = sdConfDataMgr.Instance().GetItemQuilityBorder(_itemtemp.Quility);
        }
    }

    /// <summary>
    /// Unlike SetInfo, the count is always shown, even for 1 or 0. The quality starts at 0 and
    /// feeds the border at the end.
    /// </summary>
    public void SetTempInfo(ulong id , uint num)
    {
        itemId = id;
        showId = (int)id;

        int quality = 0;
        // Fixed ids use the common atlas with fixed qualities (1, 4 and 3) and skip the template
        // lookup.
        if (id == 1)
        {
            icon.atlas = sdConfDataMgr.Instance().commonAtlas; 
            icon.spriteName = "icon_jinb";
            quality = 1;
        }
        else if (id == 2)
        {
            icon.atlas = sdConfDataMgr.Instance().commonAtlas; 
            icon.spriteName = "icon_xz";
            quality = 4;
        }
        else if (id == 3)
        {
            icon.atlas = sdConfDataMgr.Instance().commonAtlas;
            icon.spriteName = "icon_xzb";
            quality = 3;
        }
        else
        {
            sdItemProperty _itemtemp = sdConfDataMgr.Instance().GetItemById((int)id);
            if (_itemtemp == null)
            {
                Clear();
                return;
            }

            // Only the template path clears petBg; the fixed ids leave it as it was.
            petBg.spriteName = string.Empty;

            if (_itemtemp.Class == 101)
            {
                if (_itemtemp.SubClass == 1 || _itemtemp.SubClass == 2)
                {
                    sdPetProperty _petTemplate = sdConfDataMgr.Instance().GetPetTemplate((uint)_itemtemp.Expend);
                    icon.spriteName = _petTemplate.Icon;
                    if (sdConfDataMgr.Instance().PetAtlas != null)
                    {
                        icon.atlas = sdConfDataMgr.Instance().PetAtlas;
                    }
                    else
                    {
                        sdConfDataMgr.Instance().LoadPetAtlas(new EventDelegate(OnSetPetAtlas));
                    }

                    if (_itemtemp.SubClass == 2)
                    {
                        petBg.spriteName = "IconFrame0-cp";
                    }
                    else
                    {
                        bg.spriteName = "IconFrame0";
                    }

                    // Pet entries take their border from the pet template's Ability, not the item
                    // quality, and return before the count is set.
                    colorbg.spriteName = sdConfDataMgr.Instance().GetItemQuilityBorder(_petTemplate.Ability);

                    return;
                }
            }
            
            bg.spriteName = "IconFrame0";
            icon.spriteName = _itemtemp.IconPath;
            sdConfDataMgr.Instance().LoadItemAtlas(_itemtemp.IconID, OnSetAtlas);
            // Template quality replaces the default of 0 for the border below.
            quality = _itemtemp.Quility;
        }

        count.text = num.ToString();

        colorbg.spriteName = sdConfDataMgr.Instance().GetItemQuilityBorder(quality);
       
    }

    /// <summary>
    /// Blanks only the three sprites; count and petBg keep their values.
    /// </summary>
    void Clear()
    {
        icon.spriteName = string.Empty;
        colorbg.spriteName = string.Empty;
        bg.spriteName = string.Empty;
    }
}
