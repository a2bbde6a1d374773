/*
 * Displays one divine equipment item in an icon cell: quality frame, upgrade text, required level,
 * quality stars, up to twelve enhancement stars with their effects, and an equipped mark. SetInfo
 * is the entry point. It stores the item id and treats ulong.MaxValue as an empty slot, clearing
 * the visuals through ReflashNullDBIDUI. Otherwise it refreshes the equipped mark and fills the
 * cell from the item manager and item config. ReflashDivineEquipStarPic draws from the m_iUpLevel
 * that SetInfo loads, so it reflects the item only after SetInfo has run.
 */
using UnityEngine;
using System.Collections;

public class sdUIRankInfoDivineEquipIcon : MonoBehaviour
{

    /// <summary>
    /// ulong.MaxValue marks an empty slot throughout this class.
    /// </summary>
    public ulong m_uuDBID = ulong.MaxValue;
    /// <summary>
    /// Quality and upgrade level are copied from the item in SetInfo and reset to 0 at each call.
    /// An empty or unknown item therefore shows no stars and the default frame.
    /// </summary>
    public int m_iQuility = 0;
    public int m_iUpLevel = 0;
    public int m_Level = 0;
    public int m_iIndex = 0;
    public int m_EquipPos = 0;
    /// <summary>
    /// Kept so that SetInfo can reapply the selection frame set earlier through SetSelected.
    /// </summary>
    public bool m_bSelected = false;
    public bool m_bEquipped = false;
    public int m_iIconType = 1;

    public UnityEngine.GameObject bg;
    public UnityEngine.GameObject icon;
    public UnityEngine.GameObject select;
    public UnityEngine.GameObject color;
    public UnityEngine.GameObject equip;
    public UnityEngine.GameObject lbUp;
    public UnityEngine.GameObject lbGrow;
    public UnityEngine.GameObject can;
    public UnityEngine.GameObject newPic;
    public UISprite update;

    /****** 星级 ******/
    public UnityEngine.GameObject starPic;			//星
    public UnityEngine.GameObject starPicbg;
    public UnityEngine.GameObject star0;			//亮星0
    public UnityEngine.GameObject star1;			//亮星1
    public UnityEngine.GameObject star2;			//亮星2
    public UnityEngine.GameObject star3;			//亮星3
    public UnityEngine.GameObject star4;			//亮星4
    public UnityEngine.GameObject star5;			//亮星5
    public UnityEngine.GameObject star6;			//亮星6
    public UnityEngine.GameObject star7;			//亮星7
    public UnityEngine.GameObject star8;			//亮星8
    public UnityEngine.GameObject star9;			//亮星9
    public UnityEngine.GameObject star10;			//亮星10
    public UnityEngine.GameObject star11;			//亮星11

    /// <summary>
    /// Quality star sprites. SetInfo enables the first m_iQuility non-null entries and disables the
    /// rest.
    /// </summary>
    public UnityEngine.GameObject[] m_QuiliryStarList = new UnityEngine.GameObject[5];
    /****** 面板显示的星光特效 ******/
    public UnityEngine.GameObject[] starFXList = new UnityEngine.GameObject[12];
    
    public void SetInfo(ulong uuDBID, int iIconType)
    {
        m_uuDBID = uuDBID;
        m_iIconType = iIconType;
        m_iQuility = 0;
        m_iUpLevel = 0;
        
		if(select)
		{
			select.SetActive(m_bSelected);
		}
        
        if (m_uuDBID == ulong.MaxValue)
        {
            ReflashNullDBIDUI();
            return;
        }
        // This turns the equipped mark on for an id found among equipped items and off for any
        // other id.
        ReflashIconEquiped();
        
        gameObject.SetActive(true);
	
        // If the item or its template is missing, the cell keeps its current icon and labels,
        // while quality and upgrade level stay reset to 0.
        sdGameItem gameItem = Singleton<sdGameItemMgr>.Instance.GetRoleTipItem(uuDBID);
        if (gameItem != null)
        {
            m_iUpLevel = (int)gameItem.upLevel;
            m_iQuility = (int)gameItem.quility;
            
            sdItemProperty itemProperty = null;
            
            itemProperty = sdConfDataMgr.Instance().GetItemById(gameItem.templateID);
            if (itemProperty != null)
            {
                if (icon != null)
                {
                    // The atlas arrives later through OnSetAtlas, while the sprite name is set
                    // right away.
                    sdConfDataMgr.Instance().LoadItemAtlas(itemProperty.IconID, OnSetAtlas, null);
                    icon.GetComponent<UISprite>().spriteName = itemProperty.IconPath;
                    icon.SetActive(true);
                    
                    SetIconColor();
                }
                
                if (lbUp)
                {
                    // Upgrade level 0 shows no text; otherwise, for example, level 3 shows "+3".
                    if (gameItem.upLevel == 0)
                    {
                        lbUp.GetComponent<UILabel>().text = string.Empty;
                    }
                    else
                    {
                        lbUp.GetComponent<UILabel>().text = "+" + gameItem.upLevel.ToString();
                    }
                    lbUp.SetActive(true);
                }
                
                if (lbGrow)
                {
                    lbGrow.GetComponent<UILabel>().text = "Lv." + itemProperty.NeedLevel.ToString();
                    lbGrow.SetActive(true);
                }
                
                // nID advances only for assigned entries, so quality 3 lights the first three
                // assigned stars even if an earlier array slot is empty.
                int nID = 0;
                for (int i = 0; i < m_QuiliryStarList.Length; i++)
                {
                    if (m_QuiliryStarList[i] == null)
                    {
                        continue;
                    }
                    
                    UISprite sprite = m_QuiliryStarList[i].GetComponent<UISprite>();
					
					if (nID++ < m_iQuility)
					{
						if (!sprite.enabled)
						{
							sprite.enabled = true;
						}
					}
					else
					{
						if (sprite.enabled)
						{
							sprite.enabled = false;
						}
					}
                }
                
                // Moves the star row's parent left by 10 for each star beyond the first. Quality 3
                // puts it at x = -20, and quality 0 at x = 10.
                if (m_QuiliryStarList.Length > 0 && m_QuiliryStarList[0] != null)
				{
					Vector3 v3Pos = m_QuiliryStarList[0].transform.parent.transform.localPosition;
					v3Pos.x = (m_iQuility -1)*(-10);
					m_QuiliryStarList[0].transform.parent.transform.localPosition =v3Pos;
				}
            }
        }
    }
    
    private void OnSetAtlas(ResLoadParams param, UnityEngine.Object obj)
    {
        // Unity reports a destroyed component as equal to null, so a load that finishes after this
        // icon was destroyed is ignored.
        if (this == null)
        {
            return;
        }
        
        UIAtlas atlas = obj as UIAtlas;
        if (atlas != null && icon != null)
        {
            icon.GetComponent<UISprite>().atlas = atlas;
        }
    }
    
    /// <summary>
    /// Resets the cell to its empty look: background on, everything else including the quality
    /// stars off. The object itself is activated so the empty slot stays visible.
    /// </summary>
    public void ReflashNullDBIDUI()
    {
        if (bg)
        {
            bg.SetActive(true);
        }
        
        if (icon)
        {
            icon.SetActive(false);
        }
        
        if (lbUp)
        {
            lbUp.SetActive(false);
        }
        
        if (lbGrow)
        {
            lbGrow.SetActive(false);
        }
       	
        if (select)
        {
            select.SetActive(false);
        }
        if (can)
        {
            can.SetActive(false);
        }
        if (color)
		{			
			color.SetActive(false);
		}
		
		if (newPic)
		{			
			newPic.SetActive(false);
		}
		
		if (equip)
		{			
			equip.SetActive(false);
		}
        
		for(int i = 0; i < m_QuiliryStarList.Length; ++i)
        {
            if (m_QuiliryStarList[i] == null)
            {
                continue;
            }
            
            UISprite sprite = m_QuiliryStarList[i].GetComponent<UISprite>();
            
            if (sprite.enabled)
            {
                sprite.enabled = false;
            }
        }
        
        gameObject.SetActive(true);
    }

    //设置选中框颜色
    public void SetIconColor()
    {
        if (color != null)
        {
            color.SetActive(true);

            UISprite sprite = color.GetComponent<UISprite>();

            // Qualities 1 to 5 pick the frame with the same number; any other value, including 0,
            // uses IconFrame1.
            if (m_iQuility == 1)
            {
                sprite.spriteName = "IconFrame1";
            }
            else if (m_iQuility == 2)
            {
                sprite.spriteName = "IconFrame2";
            }
            else if (m_iQuility == 3)
            {
                sprite.spriteName = "IconFrame3";
            }
            else if (m_iQuility == 4)
            {
                sprite.spriteName = "IconFrame4";
            }
            else if (m_iQuility == 5)
            {
                sprite.spriteName = "IconFrame5";
            }
            else
            {
                sprite.spriteName = "IconFrame1";
            }
        }
    }


	public void SetSelected(bool bSelect)
    {
		m_bSelected = bSelect;
		
        if (select)
        {
            select.SetActive(bSelect);
        }
    }
    
    public void SetCan(bool bCan)
    {
        if (can != null)
        {
            can.SetActive(bCan);
        }
    }


    public void SetEquipped(bool bEquip)
    {
        if (equip != null)
        {
            equip.SetActive(bEquip);
        }
    }
    
    /// <summary>
    /// Compares m_uuDBID with the instance id of every divine equipment item returned by the item
    /// manager.
    /// </summary>
    public void ReflashIconEquiped()
    {
        if (m_uuDBID == ulong.MaxValue)
        {
            SetEquipped(false);
            return;
        }

        SetEquipped(false);
        Hashtable ht = Singleton<sdGameItemMgr>.Instance.GetAllDivineEquipItem(2, -1);
        ArrayList arry = new ArrayList(ht.Values);

        if (arry != null)
        {
            foreach (sdGameItem gameItem in arry)
            {
                if (gameItem.instanceID == this.m_uuDBID)
                {
                    SetEquipped(true);
                }
            }
        }

        return;
    }
    
    /// <summary>
    /// Opens the divine item info in the role tip window for this item and its m_iIndex.
    /// </summary>
    private void OnClick()
    {
		Singleton<sdUICharacter>.Instance.roleTipWnd.GetComponent<sdRoleTipWnd>().ShowDivineInfo(true, this.m_uuDBID, this.m_iIndex);
    }
    
    //设置星级
    public void SetStarPicture(bool flag)
    {
        if (starPic != null)
		{
			starPic.SetActive(flag);
            
			if (starPicbg != null)
			{
				starPicbg.SetActive(flag);
			}
		}
    }
    
    //设置强化到第几颗星星
    public void SetStarsActive(int index, bool flag= false)
    {
        // Index 12 is the reset value that hides all twelve stars. Any other index must be 0 to
        // 11, since GetStarById returns null for anything else and the result is used directly.
        if (index == 12)//reset
        {
			if (star0 != null)
			{
                star0.SetActive(false);
			}
            if (star1 != null)
            {
                star1.SetActive(false);
            }
            if (star2 != null)
            {
                star2.SetActive(false);
            }
            if (star3 != null)
            {
                star3.SetActive(false);
            }
            if (star4 != null)
            {
                star4.SetActive(false);
            }
            if (star5 != null)
            {
                star5.SetActive(false);
            }
            if (star6 != null)
            {
                star6.SetActive(false);
            }
            if (star7 != null)
            {
                star7.SetActive(false);
            }
            if (star8 != null)
            {
                star8.SetActive(false);
            }
            if (star9 != null)
            {
                star9.SetActive(false);
            }
            if (star10 != null)
            {
                star10.SetActive(false);
            }
            if (star11 != null)
            {
                star11.SetActive(false);
            }
        }
        else
        {
            UnityEngine.GameObject star = GetStarById(index);
            star.SetActive(flag);
        }
    }
    
    //装备强化更新
    //index:db最大取值为12
    public void ReflashDivineEquipStarPic()
    {
        // Resets all stars, then lights stars 0 to m_iUpLevel - 1 and their effects; an upgrade
        // level of 4 shows star0 to star3. Levels above 12 light only twelve stars, because
        // GetStarById returns null past 11 and the effect is touched only inside the null check.
        SetStarPicture(true);
        SetStarsActive(12);     //reset
        for (int i = 0; i < m_iUpLevel; i++)
        {
            UnityEngine.GameObject star = GetStarById(i);

            if (star != null)
            {
                star.SetActive(true);
                
                if (!starFXList[i].activeSelf)
                {
                    starFXList[i].SetActive(true);
                }
            }
        }
    }


   

    //装备强化星星特效更新
    public void ReflashDivineEquipStarFxList(bool bOpen)
    {
        // Changes only the entries whose state differs from bOpen, so every effect ends up active
        // when bOpen is true and inactive otherwise.
        for (int i = 0; i < starFXList.Length; i++)
        {
            if (starFXList[i].activeSelf)
            {
                if (!bOpen)
                {
                    starFXList[i].SetActive(bOpen);
                } 
            }
            else
            {
                if (bOpen)
                {
                    starFXList[i].SetActive(bOpen);
                }
            }
        }
    }
    
    /// <summary>
    /// Maps 0 to 11 onto star0 to star11 and returns null for any other index.
    /// </summary>
    public UnityEngine.GameObject GetStarById(int index)
    {
        UnityEngine.GameObject star = null;

        switch (index)
        {
            case 0:
                star = star0;
                break;
            case 1:
                star = star1;
                break;
            case 2:
                star = star2;
                break;
            case 3:
                star = star3;
                break;
            case 4:
                star = star4;
                break;
            case 5:
                star = star5;
                break;
            case 6:
                star = star6;
                break;
            case 7:
                star = star7;
                break;
            case 8:
                star = star8;
                break;
            case 9:
                star = star9;
                break;
            case 10:
                star = star10;
                break;
            case 11:
                star = star11;
                break;
            default:
                star = null;
                break;
        }
        return star;
    }
}
