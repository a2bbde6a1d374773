/*
 * Keeps one Hashtable of icons per panel type, keyed by an integer index that Register writes back
 * into each icon. Remove deletes by that stored index, so an icon's index must stay the same
 * between the two calls. GetIconList returns the live table, or null if no icon of that panel type
 * has ever registered.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

/// <summary>
/// 物品图标管理
/// </summary>
public class sdIconMgr : Singleton<sdIconMgr>
{
    /// <summary>
    /// A panel's table is created on its first registration and is never removed, even when it
    /// becomes empty.
    /// </summary>
    private Dictionary<PanelType, Hashtable> m_PanelList = new Dictionary<PanelType, Hashtable>();

    public int itemFilter = -1;

    public void Register(sdGameSkillIcon icon)
    {
        if (icon == null)
        {
            return;
        }
        if (m_PanelList.ContainsKey(icon.panel) && m_PanelList[icon.panel] != null)
        {
            // Appends at Count, or at the next free key after it when Count is already taken.
            icon.index = m_PanelList[icon.panel].Count;
            // With keys 0, 1 and 3, Count is 3, which is taken, so the icon gets 4. With keys 0
            // and 2, Count is 2, which is taken, so the icon gets 3.
            while (m_PanelList[icon.panel].ContainsKey(icon.index))
            {
                icon.index++;
            }
            if (!m_PanelList[icon.panel].ContainsKey(icon.index))
            {
                m_PanelList[icon.panel].Add(icon.index, icon);
            }
            else
            {
                m_PanelList[icon.panel][icon.index] = icon;
            }
        }
        else
        {
            Hashtable icons = new Hashtable();
            icon.index = 0;
            icons.Add(icon.index, icon);
            m_PanelList.Add(icon.panel, icons);
        }
    }

    public void Remove(sdGameSkillIcon icon)
    {
        if (icon == null)
        {
            return;
        }
        if (m_PanelList.ContainsKey(icon.panel) && m_PanelList[icon.panel] != null)
        {
            m_PanelList[icon.panel].Remove(icon.index);
        }
    }

    public void Register(sdItemIcon_1 icon)
    {
        if (icon == null)
        {
            return;
        }
        if (m_PanelList.ContainsKey(icon.panelType) && m_PanelList[icon.panelType] != null)
        {
            // Equip, ItemMake, GemSet, FEquip and ItemSelect panels keep the index the caller set,
            // so a second icon with the same index replaces the first in the table.
            if (icon.panelType != PanelType.Panel_Equip && icon.panelType != PanelType.Panel_ItemMake && icon.panelType != PanelType.Panel_GemSet && icon.panelType != PanelType.Panel_FEquip && icon.panelType != PanelType.Panel_ItemSelect)
            {
                icon.index = m_PanelList[icon.panelType].Count;
                while (m_PanelList[icon.panelType].ContainsKey(icon.index))
                {
                    icon.index++;
                }
            }
            if (!m_PanelList[icon.panelType].ContainsKey(icon.index))
            {
                m_PanelList[icon.panelType].Add(icon.index, icon);
            }
            else if (m_PanelList[icon.panelType][icon.index] != icon)
            {
                m_PanelList[icon.panelType][icon.index] = icon;
            }
        }
        else
        {
            Hashtable icons = new Hashtable();
            // These panels keep the index the caller set; others start at 0.
            if (icon.panelType != PanelType.Panel_Equip && icon.panelType != PanelType.Panel_FEquip && icon.panelType != PanelType.Panel_ItemMake && icon.panelType != PanelType.Panel_GemSet && icon.panelType != PanelType.Panel_ItemSelect)
            {
                icon.index = 0;
            }
            icons.Add(icon.index, icon);
            m_PanelList.Add(icon.panelType, icons);
        }
    }

    public void Remove(sdItemIcon_1 icon)
    {
        if (icon == null)
        {
            return;
        }
        if (m_PanelList.ContainsKey(icon.panelType) && m_PanelList[icon.panelType] != null)
        {
            // This removes whatever icon now holds the index. On a fixed-index panel, that can be
            // a newer icon that replaced this one.
            m_PanelList[icon.panelType].Remove(icon.index);
        }
    }

    public Hashtable GetIconList(PanelType type)
    {
        if (m_PanelList.ContainsKey(type))
        {
            // Callers get the stored table itself, so any change they make to it changes the
            // registry.
            return m_PanelList[type];
        }
        return null;
    }
}
