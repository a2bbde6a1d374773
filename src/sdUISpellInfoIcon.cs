/*
 * Drives one item icon slot in the UI. SetInfo takes an item database ID and an icon type, looks
 * the item up in sdGameItemMgr and its template in sdConfDataMgr, and shows its sprite, suit
 * badge, upgrade level, grow value and new marker. The ID ulong.MaxValue marks an empty slot,
 * which ReflashNullDBIDUI handles by hiding either the whole icon or only its contents, depending
 * on the type. The selected, finger and equipped flags are kept in fields so SetInfo reapplies
 * them on each refresh, and the setters change them one at a time.
 */
using UnityEngine;
using System.Collections;
using System;

public class sdUISpellInfoIcon : MonoBehaviour
{
    public int m_iQuility;
    public int m_iUpLevel;
    public int m_iIndex;
    public int m_iIconType;
    public bool m_bSelected;
    public bool m_bFinger;
    public bool m_bEquipped;

    /// <summary>
    /// ulong.MaxValue is the empty-slot marker that SetInfo checks before any item lookup.
    /// </summary>
    public ulong m_uuDBID = ulong.MaxValue; 

    public GameObject bg; 
    public GameObject icon;
    public GameObject select;
    public GameObject finger;
    public GameObject tz;
    public GameObject equip;
    public GameObject lbUp;
    public GameObject lbGrow;
    public GameObject star0;
    public GameObject star1;
    public GameObject star2;
    public GameObject star3;
    public GameObject star4;

    public GameObject highEffect;
    public GameObject newPic; 
    private float fShowHighEffectTime;
    private static float fEffectBaseTime = 16;
    private static float fEffectRandomTime = 16;

    private bool isPressDown; 
    private bool bShowTip; 
    private float m_fPressTime;
 
    /// <summary>
    /// Callback for the atlas load started in SetInfo. Unity's overloaded equality makes this ==
    /// null true once the component has been destroyed, so a load that finishes after the icon is
    /// gone does nothing.
    /// </summary>
    void OnSetAtlas(ResLoadParams param, UnityEngine.Object obj)
    {
        if (this == null)
        {
            return;
        }

        UIAtlas ua = obj as UIAtlas;
        if (ua != null && icon != null)
        {
            icon.GetComponent<UISprite>().atlas = ua;
        }
    }
    void Awake()
    {
        if (highEffect != null)
        {
            highEffect.SetActive(false);
        }
    }

    void Start()
    {
        // Random.value lies in [0,1], so the stored time falls between now and 16 seconds later;
        // for example, 0.25 gives a point 4 seconds after Start.
        fShowHighEffectTime = Time.realtimeSinceStartup +
            UnityEngine.Random.value* fEffectRandomTime;
    }

    /// <summary>
    /// Sends the database ID last stored by SetInfo to the role tip window's spell info display.
    /// </summary>
    void OnClick()
    {
        //设置右侧装备属性信息窗口内容
        Singleton<sdUICharacter>.Instance.roleTipWnd.GetComponent<sdRoleTipWnd>().ShowSpellInfo(true, m_uuDBID); 
    }

    public void SetInfo(ulong uuDBID, int iIconType)
    {
        m_iIconType = iIconType;
        m_uuDBID = uuDBID;

        // Quality and level are cleared first, so an empty slot or an ID with no matching item
        // leaves them at 0 rather than at the previous item's values.
        m_iQuility = 0;
        m_iUpLevel = 0;
       
        if (select)
            select.SetActive(m_bSelected); 

        if (finger)
            finger.SetActive(m_bFinger);

        if (equip)
            equip.SetActive(m_bEquipped);

        if (tz != null)
        {
            tz.SetActive(false);
        }

        // For an empty slot the early return skips the lookup, so the sprite and labels from a
        // previous item stay unless ReflashNullDBIDUI hides them for the current type.
        if (m_uuDBID == ulong.MaxValue)
        {
            ReflashNullDBIDUI();
            return;
        }

        if ((m_iIconType == 2 || m_iIconType == 3))
        {
            if (bg)
            {   bg.SetActive(false);    }
        }
        else
        {
            if (bg)
            {
                bg.SetActive(false);
            }
        }


        gameObject.SetActive(true);

        // If no item matches the ID, the icon is still active but its sprite, labels and markers
        // keep whatever they showed before.
        sdGameItem gameItem = Singleton<sdGameItemMgr>.Instance.GetRoleTipItem(uuDBID);
        if ( gameItem != null )
        {
            m_iUpLevel = gameItem.upLevel;
            m_iQuility = gameItem.quility;

            sdItemProperty item = null; 
            item = sdConfDataMgr.Instance().GetItemById(gameItem.templateID); 

            if (item != null)
            {
                //改变图标
                if (icon != null)
                {
                    // The atlas arrives later through OnSetAtlas, so the sprite name is set right
                    // away and applies to whichever atlas the sprite holds until then.
                    sdConfDataMgr.Instance().LoadItemAtlas(
                        item.IconID, new ResLoadDelegate(OnSetAtlas), null);

                    icon.GetComponent<UISprite>().spriteName = item.IconPath;
                    icon.SetActive(true);
                } 
                //套装
                if (tz != null)
                {
                    int iSuitID = item.SuitID;
                    if (iSuitID > 0)
                    {
                        sdHashtable suitItem = sdConfDataMgr.Instance().GetSuit(iSuitID);
                        if (suitItem != null)
                        {
                            // Icon types 1, 4 and 5 use the suit icon name with a "2" suffix;
                            // every other type uses the plain name from the suit table.
                            if (iIconType == 1 || iIconType == 4 || iIconType == 5)
                            {
                                tz.GetComponent<UISprite>().spriteName = suitItem["SuitICON"].ToString()+"2";
                            }
                            else
                            {
                                tz.GetComponent<UISprite>().spriteName = suitItem["SuitICON"].ToString();
                            }
                            
                            tz.SetActive(true);
                        }
                    }
                }

                //星级
                if (lbGrow)
                {
                    lbGrow.GetComponent<UILabel>().text = item.IntExtra1.ToString(); 
                    lbGrow.SetActive(true);
                }
            }

            //等级
            if (lbUp)
            {
                // An upgrade level of 0 leaves the label empty; otherwise, for example, level 3
                // shows as "+3".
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

            if (newPic != null)
            {
                if (gameItem.isNew)
                {
                    newPic.SetActive(true);
                }
                else
                {
                    newPic.SetActive(false);
                }
            }
        }
    }

    public void ReflashNullDBIDUI()
    {
        // Type 0 hides the whole icon. Types 2 and 3 keep it visible as a blank slot with every
        // content element hidden. Any other type is left untouched.
        if (m_iIconType == 0)
        {
            gameObject.SetActive(false);
        }
        else if (m_iIconType == 2 || m_iIconType == 3)
        {
            if (bg)
            {
                Hashtable realSpellTable = Singleton<sdGameItemMgr>.Instance.GetAllRealSpellItem(1, m_iIndex);
                int targetCount = realSpellTable.Count;
                if (targetCount > 0)
                {
                    bg.SetActive(false);
                }
                else
                {
                    bg.SetActive(false);
                }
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
            if (star0)
            {
                star0.SetActive(false);
            }
            if (star1)
            {
                star1.SetActive(false);
            }
            if (star2)
            {
                star2.SetActive(false);
            }
            if (star3)
            {
                star3.SetActive(false);
            }
            if (star4)
            {
                star4.SetActive(false);
            }

            if (newPic)
            {
                newPic.SetActive(false);
            }
            gameObject.SetActive(true);
        }
    }

    public void SetSelected(bool bSelect)
    {
        // The flag is stored so the next SetInfo call reapplies it to the select object.
        m_bSelected = bSelect;
        if (select)
        {
            if (m_bSelected)
            {   select.SetActive(false);}
            else
            { select.SetActive(false);}
        }
    }

    public void SetFingered(bool bFinger)
    {
        // The flag is stored for SetInfo to reapply, and the finger object is shown or hidden to
        // match it right away.
        m_bFinger = bFinger; 
        if (finger)
        {
            if(m_bFinger)
            {
                finger.SetActive(true);
            }
            else
            {
                finger.SetActive(false);
            }
        }
    }

    public void SetEquipped(bool bEquipped)
    {
        m_bEquipped = bEquipped; 
        if (equip)
        {
            equip.SetActive(m_bEquipped); 
        }
    }
}
