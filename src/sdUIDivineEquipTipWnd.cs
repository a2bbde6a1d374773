/*
 * Fills a tooltip for a divine equipment entry using one of two panels. SetInfo hides both panels,
 * picks the simple item panel for IDs 900001 to 900004 and the equipment panel otherwise, and
 * stores an ID in m_uuDBID. SetItemInfo and the null-instance branch of SetEquipInfo then read
 * m_uuDBID as a template ID. Icon atlases are requested through sdConfDataMgr.LoadItemAtlas and
 * delivered to OnSetAtlas or OnSetAtlas1, which attach them to the matching sprite. Awake must run
 * before the setters, because it finds the upgrade and level labels they write.
 */
using System;
using UnityEngine;

public class sdUIDivineEquipTipWnd : MonoBehaviour
{
    public GameObject itempnl;
    public GameObject txtName;
    public GameObject tzIcon;
    /// <summary>
    /// Frame sprite of the item panel's slot, looked up the first time SetItemInfo runs.
    /// </summary>
    private GameObject tzIconColor;
    public GameObject txtDesc;
    public GameObject txtPrice;
    public GameObject btnSource;
    public GameObject btnSure;

    public GameObject equippnl;
    public GameObject txtName1;
    public GameObject tzIcon1;
    public GameObject tzColor1;
    public GameObject txtAttack;
    public GameObject txtLevel;
    public GameObject txtDesc1;
    public GameObject proppanel;

    /// <summary>
    /// Upgrade and level labels under equippnl's icon, found in Awake; SetItemInfo clears them as
    /// well.
    /// </summary>
    private GameObject textUPLevel;
    private GameObject IconTextLevel;

    /// <summary>
    /// UInt64.MaxValue marks no entry; otherwise this holds an instance ID for a live equipment
    /// item, or a template ID for the item panel and for equipment given only by ID.
    /// </summary>
    public ulong m_uuDBID = UInt64.MaxValue;

    void Awake()
    {
        // FindChild returns null for a missing path, and reading gameObject from that throws, so
        // the prefab needs icon/up and icon/level under equippnl.
        textUPLevel = equippnl.transform.FindChild("icon/up").gameObject;

        IconTextLevel = equippnl.transform.FindChild("icon/level").gameObject;
    }
    void Start()
    {
    }

    void Update()
    {
    }
    void OnClick()
    { 
    }

	public void SetInfo( sdGameItem ins,ulong uuDBID)
	{
		// Both panels start hidden, so the early return below leaves neither visible.
		itempnl.SetActive (false);
        equippnl.SetActive (false);
        //InEquip
        if (ins != null)
        {
            m_uuDBID = ins.instanceID;
            // An instance carrying the unset marker shows nothing and leaves m_uuDBID at that
            // marker.
            if (m_uuDBID == UInt64.MaxValue)
            {
                return;
            }
            // For these template IDs, m_uuDBID is switched from the instance ID to the template ID
            // because SetItemInfo looks the config up by m_uuDBID; templateID 900002 gives
            // m_uuDBID = 900002.
            if (ins.templateID >= 900001 && ins.templateID <= 900004)
            {
                itempnl.SetActive(true);
                equippnl.SetActive(false);
                m_uuDBID = (UInt64)ins.templateID;
                SetItemInfo();
            }
            else
            {
                itempnl.SetActive(false);
                equippnl.SetActive(true);
                SetEquipInfo(ins);
            }
        }
        else
        {
            // Without an instance, uuDBID is taken as a template ID; outside the item range,
            // SetEquipInfo receives null and takes its template-only path.
            m_uuDBID = uuDBID;
            if (uuDBID >= 900001 && uuDBID <= 900004)
            {
                itempnl.SetActive(true);
                equippnl.SetActive(false);
                SetItemInfo();
            }
            else
            {
                itempnl.SetActive(false);
                equippnl.SetActive(true);
                SetEquipInfo(ins);
            }
        }
    }
    public void SetItemInfo()
    {
        if (tzIconColor == null)
        {
            tzIconColor = itempnl.transform.FindChild("tipSlot/bg").gameObject;
        }

        sdItemProperty item = null;
        // The cast keeps only the low 32 bits of m_uuDBID, which here holds a template ID set by
        // SetInfo.
        item = sdConfDataMgr.Instance().GetItemById((int)m_uuDBID);
        if (item != null)
        {
			if(txtName)
            {
                string name =item.ShowName;
                txtName.GetComponent<UILabel>().text = name;
                txtName.SetActive(true);
			}

            // The item panel shows no upgrade or level text, so these shared labels are cleared in
            // case an earlier equipment tooltip filled them.
            if (textUPLevel)
            {
                textUPLevel.GetComponent<UILabel>().text = string.Empty;
            }

            if (IconTextLevel)
            {
                IconTextLevel.GetComponent<UILabel>().text = string.Empty;
            }

            if (tzIcon)
            {
                // The sprite name is set immediately, while the atlas is assigned in OnSetAtlas
                // when the load reports back.
                sdConfDataMgr.Instance().LoadItemAtlas(item.IconID, OnSetAtlas, null);
                tzIcon.GetComponent<UISprite>().spriteName = item.IconPath;
                tzIcon.SetActive(true);

                SetItemIconColor(item.Quility);
			}
			
			if(txtDesc)
            {
                string desc = item.Description;
                txtDesc.GetComponent<UILabel>().text = desc;
                txtDesc.SetActive(true);
			}

			if(txtPrice)
            {
                // The price always shows the same fixed text for these items.
                string price = "不可出售";
                txtPrice.GetComponent<UILabel>().text = price;
                txtPrice.SetActive(true);
			}
           
			// The source and confirm buttons are hidden for the item panel.
			if(btnSource)
            {
                btnSource.SetActive(false);
			}
			
			if(btnSure)
            {
                btnSure.SetActive(false);
			}
        }
    }
    public void SetEquipInfo(sdGameItem ins)
    {
        if (ins != null)
        {
            sdItemProperty item = null;
            item = sdConfDataMgr.Instance().GetItemById(ins.templateID);
            if (item != null)
            {

                // The quality's color text from GetColorTxtByAbility is prepended to ShowName
                // before it goes on txtName1.
                string tempQualitytxt = sdConfDataMgr.Instance().GetColorTxtByAbility(item.Quility);
                string name = tempQualitytxt + item.ShowName;

                if (tzIcon1)
                {
                    sdConfDataMgr.Instance().LoadItemAtlas(item.IconID, OnSetAtlas1, null);
                    tzIcon1.GetComponent<UISprite>().spriteName = item.IconPath;
                    tzIcon1.SetActive(true);

                    SetIconColor(item.Quility);
                }

                if (textUPLevel)
                {
                    // Upgrade level 3 shows "+3"; zero or below leaves the label blank.
                    if (ins.upLevel > 0)
                    {
                        textUPLevel.GetComponent<UILabel>().text = "+"+ins.upLevel.ToString();
                    }
                    else
                    {
                        textUPLevel.GetComponent<UILabel>().text = string.Empty;
                    }
                }
                if (IconTextLevel)
                {
                    IconTextLevel.GetComponent<UILabel>().text = string.Empty;
                    // NeedLevel 1 or lower leaves the label blank; NeedLevel 20 shows "Lv.20".
                    if (item.NeedLevel > 1)
                    {
                        IconTextLevel.GetComponent<UILabel>().text = "Lv." + item.NeedLevel.ToString();
                    }
                }

                if (txtName1 != null)
                {
                    txtName1.GetComponent<UILabel>().text = name;
                }

                if (txtLevel)
                {
                    // Character is turned into text and parsed back to int, so its string form
                    // must be a valid integer or int.Parse throws FormatException.
                    txtLevel.GetComponent<UILabel>().text = string.Empty + Singleton<sdDivineEquipMgr>.Instance.GetDivineEquipIconPositionName(int.Parse(item.Character.ToString()));
                }

                if (txtDesc1)
                {
                    txtDesc1.GetComponent<UILabel>().text = item.Description;
                }

                if (txtAttack)
                {
                    // The battle value comes from the live instance, whereas the template-only
                    // path uses GetSimpleDivineEquipBattleValue.
                    int iSetAttack = Singleton<sdGameItemMgr>.Instance.GetDivineEquipBattleValue(ins);
                    txtAttack.GetComponent<UILabel>().text = "戰鬥力:" + iSetAttack.ToString();
                }

                if (proppanel)
                {
                    // Builds property rows from the instance, then resets the scroll view so the
                    // list starts from its initial position.
                    proppanel.GetComponent<sdUIDivineEquipPropPnl>().CreatePropUI(ins, false);
                    proppanel.GetComponent<UIScrollView>().ResetPosition();
                }
            }
        }
        else
        {
            // No instance: every value comes from the template ID in m_uuDBID, and because there
            // is no upgrade level, the upgrade label is cleared further down.
            sdItemProperty item = null;
            item = sdConfDataMgr.Instance().GetItemById((int)m_uuDBID);
            if (item != null)
            {
                string tempQualitytxt = sdConfDataMgr.Instance().GetColorTxtByAbility(item.Quility);
                string name = tempQualitytxt + item.ShowName;

                if (tzIcon1)
                {
                    sdConfDataMgr.Instance().LoadItemAtlas(item.IconID, OnSetAtlas1, null);
                    tzIcon1.GetComponent<UISprite>().spriteName = item.IconPath;
                    tzIcon1.SetActive(true);

                    SetIconColor(item.Quility);
                }

                if (txtName1 != null)
                {
                    txtName1.GetComponent<UILabel>().text = name;
                }

                if (txtLevel)
                {
                    txtLevel.GetComponent<UILabel>().text = string.Empty + Singleton<sdDivineEquipMgr>.Instance.GetDivineEquipIconPositionName(int.Parse(item.Character.ToString()));
                }

                if (txtDesc1)
                {
                    txtDesc1.GetComponent<UILabel>().text = item.Description;
                }

                if (txtAttack)
                {
                    int iSetAttack =Singleton<sdGameItemMgr>.Instance.GetSimpleDivineEquipBattleValue(m_uuDBID);
                    txtAttack.GetComponent<UILabel>().text = "戰鬥力:" + iSetAttack.ToString();
                }

                if (proppanel)
                {
                    // Property rows are built from the template ID alone.
                    proppanel.GetComponent<sdUIDivineEquipPropPnl>().CreateSimplePropUI((int)m_uuDBID);
                    proppanel.GetComponent<UIScrollView>().ResetPosition();
                }
                 
                if (textUPLevel)
                {
                    textUPLevel.GetComponent<UILabel>().text = string.Empty;
                }
                if (IconTextLevel)
                {
                    IconTextLevel.GetComponent<UILabel>().text = string.Empty;
                    if (item.NeedLevel > 1)
                    {
                        IconTextLevel.GetComponent<UILabel>().text = "Lv." + item.NeedLevel.ToString();
                    }
                }
            }
        }
	}

    /// <summary>
    /// Qualities 1 to 5 pick IconFrame1 to IconFrame5, and any other value falls back to
    /// IconFrame1; quality 4 gives IconFrame4, while 0 or 7 give IconFrame1.
    /// </summary>
    private void SetItemIconColor(int iQuility)
    {
        if (tzIconColor != null)
        {
            tzIconColor.SetActive(true);
            UISprite iSprite = tzIconColor.GetComponent<UISprite>();

            if (iQuility == 1)
            {
                iSprite.spriteName = "IconFrame1";
            }
            else if (iQuility == 2)
            {
                iSprite.spriteName = "IconFrame2";
            }
            else if (iQuility == 3)
            {
                iSprite.spriteName = "IconFrame3";
            }
            else if (iQuility == 4)
            {
                iSprite.spriteName = "IconFrame4";
            }
            else if (iQuility == 5)
            {
                iSprite.spriteName = "IconFrame5";
            }
            else
            {
                iSprite.spriteName = "IconFrame1";
            }
        }
    }

    /// <summary>
    /// Same frame mapping as SetItemIconColor, applied to the equipment panel's tzColor1.
    /// </summary>
    public void SetIconColor(int iQuility)
    {
        if (tzColor1 != null)
        {
            tzColor1.SetActive(true);
            UISprite iSprite = tzColor1.GetComponent<UISprite>();

            if (iQuility == 1)
            {
                iSprite.spriteName = "IconFrame1";
            }
            else if (iQuility == 2)
            {
                iSprite.spriteName = "IconFrame2";
            }
            else if (iQuility == 3)
            {
                iSprite.spriteName = "IconFrame3";
            }
            else if (iQuility == 4)
            {
                iSprite.spriteName = "IconFrame4";
            }
            else if (iQuility == 5)
            {
                iSprite.spriteName = "IconFrame5";
            }
            else
            {
                iSprite.spriteName = "IconFrame1";
            }
        }
    }

    private void OnSetAtlas(ResLoadParams param, UnityEngine.Object obj)
    {
        // Unity's overloaded equality makes this true once the component is destroyed, so a load
        // that finishes after the tooltip is gone does nothing.
        if (this == null)
            return;

        UIAtlas iAtlas = obj as UIAtlas;
        // An object that is not a UIAtlas is ignored, and the sprite keeps its current atlas.
        if (iAtlas != null && tzIcon != null)
        {
            tzIcon.GetComponent<UISprite>().atlas = iAtlas;
        }
    }

    private void OnSetAtlas1(ResLoadParams param, UnityEngine.Object obj)
    {
        // Same guard as OnSetAtlas, here for the equipment panel's icon tzIcon1.
        if (this == null)
            return;

        UIAtlas iAtlas = obj as UIAtlas;
        if (iAtlas != null && tzIcon1 != null)
        {
            tzIcon1.GetComponent<UISprite>().atlas = iAtlas;
        }
    }
}
