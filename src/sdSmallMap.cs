/*
 * Draws a minimap of the current level by placing a cloned icon under a root transform for each
 * character and each scene flag buff, positioned from world coordinates. Open reads the level's
 * entry in the smallMap config table into a world center, a texture size and a map size, then
 * fills character and scene buff icons and sets the camp backgrounds. Positions mean nothing
 * before Open has set those sizes, because SetPosition divides by the map size. SetChar and
 * SetFlag look for an icon by the ID stored on its sdSmallMapIcon. Failing that, they recycle an
 * inactive type-8 icon or clone the hidden template, then style it through a type code that is
 * only rewritten when it changes.
 */
using UnityEngine;
using static CliProto;
using System.Collections.Generic;

public class sdSmallMap  : MonoBehaviour
{
    private UISprite m_bg;
    private GameObject  m_template;
    private Transform   m_charroot;
    private UISprite m_campbg0;
    private UISprite m_campbg1;

	/// <summary>
	/// World point that maps to the minimap origin; reset to zero on each Open, and left zero if
	/// the config center lacks three fields.
	/// </summary>
	Vector3             m_centerpos = Vector3.zero;
    /// <summary>
    /// Minimap texture size in UI units; SetPosition scales by half of it, so a point one full map
    /// size from the center lands at half the texture from the origin.
    /// </summary>
    Vector2             m_texSize = Vector2.zero;
    /// <summary>
    /// World extent matched to the texture: x divides the world z offset and y divides the world x
    /// offset. It stays zero until a config sets it.
    /// </summary>
    Vector2 m_mapSize = Vector2.zero;
	private float       m_fField = 10.0f ;
	/// <summary>
	/// Caches child widgets by fixed paths, so a renamed child throws here. Child "0" of root
	/// becomes the hidden template, and adding sdSmallMapIcon to it means every clone carries one.
	/// </summary>
	void                Awake( )
	{
        m_bg = gameObject.transform.FindChild("Sprite_bg").GetComponent<UISprite>();
        m_campbg0 = gameObject.transform.FindChild("Sprite_bg/camp0").GetComponent<UISprite>();
        m_campbg1 = gameObject.transform.FindChild("Sprite_bg/camp1").GetComponent<UISprite>();

        m_charroot = gameObject.transform.FindChild("root");

        m_template = m_charroot.FindChild("0").gameObject;
        m_template.SetActive(false);
        m_template.AddComponent<sdSmallMapIcon>();

        sdTeamMgr.Instance.m_teamInfoEvent += new TeamInfoEvent(InitCharIcon);
    }	

    /// <summary>
    /// selfCamp 0 gives camp0 sprite "13" and camp1 "14"; any other camp value swaps them.
    /// </summary>
    public void SetSmallCampBg()
    {
        m_campbg0.spriteName = sdTeamMgr.Instance.selfCamp == 0 ? "13" : "14";
        m_campbg1.spriteName = sdTeamMgr.Instance.selfCamp == 0 ? "14" : "13";
    }

    /// <summary>
    /// A level absent from the smallMap table hides the minimap object and returns, leaving
    /// existing icons and sizes untouched.
    /// </summary>
    public void Open()
    {
        m_centerpos = Vector3.zero;
        sdHashtable maplist = sdConfDataMgr.Instance().GetTable("smallMap");
        int levelid = sdLevelInfo.GetCurLevelId();
        if (!maplist.ContainsKey(levelid))
        {
            sdUICharacter.Instance.smallMap.SetActive(false);
            return;
        }
        sdHashtable confbase = maplist[levelid] as sdHashtable;
        m_bg.spriteName = confbase["mapname"].ToString();

        // Each config value is a semicolon list such as "100;0;200"; a list with the wrong field
        // count keeps the previous value, and a non-integer field makes int.Parse throw.
        string str = (confbase["center"] as string);
        string[] strarrary = str.Split(';');
        if (strarrary.Length == 3)
        {
            m_centerpos = new Vector3(int.Parse(strarrary[0]), int.Parse(strarrary[1]), int.Parse(strarrary[2]));
        }
        str = (confbase["texSize"] as string);
        strarrary = str.Split(';');
        if (strarrary.Length == 2)
        {
            m_texSize = new Vector2(int.Parse(strarrary[0]), int.Parse(strarrary[1]));
        }
        str = confbase["mapsize"] as string;
        strarrary = str.Split(';');
        if (strarrary.Length == 2)
        {
            m_mapSize = new Vector2(int.Parse(strarrary[0]), int.Parse(strarrary[1]));
        }
        // Sizes must be read before these calls, since both icon passes go through SetPosition.
        InitCharIcon();
        InitSceneBuff();
        SetSmallCampBg();
    }

    /// <summary>
    /// Shows an icon for each scene buff the level logic holds, calling SetFlag with bShow true.
    /// </summary>
    void InitSceneBuff()
    {
        List<sdLevelAddBuff_DeadOrAlive> buffs = sdGameLevel.instance.tuiTuLogic.AllSceneBuff;
        for (int i = 0; i < buffs.Count; ++i)
        {
            SetFlag(buffs[i],true);
        }
    }

    /// <summary>
    /// Team info event handler that refreshes the main character's icon, then each non-null
    /// networked character.
    /// </summary>
    void InitCharIcon()
    {
        // Unity's overloaded equality reports a destroyed component as null, so an event arriving
        // after destruction exits here.
        if (this == null) return;
        SetChar(sdGlobalDatabase.Instance.mainChar);
        foreach (sdNetChar info in sdGameLevel.instance.netCharList)
        {
            if (info != null)
            {
                SetChar(info);
            }
        }
    }

    /// <summary>
    /// Converts an actor's yaw in degrees to a rotation about the UI z axis: yaw 0 gives 90 degrees
    /// and yaw 90 gives 0.
    /// </summary>
    void SetDir(float dir,GameObject icon)
    {
        icon.transform.localRotation = Quaternion.AngleAxis(90-dir, new Vector3(0, 0, 1));
    }

    /// <summary>
    /// Maps world x/z to UI local x/y relative to m_centerpos: the world z offset becomes negative
    /// UI x and the world x offset becomes UI y, each scaled by texSize * 0.5 / mapSize. Example:
    /// center (100,0,200), mapSize (400,300), texSize (256,192) and position (160,0,120) give x =
    /// 80/400*128 = 25.6 and y = 60/300*96 = 19.2. The icon's local z is kept.
    /// </summary>
    void SetPosition(Vector3 position,GameObject icon)
    {
        if (position.x > m_centerpos.x)
        {
            if (position.z > m_centerpos.z)
            {
                Vector3 vec = icon.transform.localPosition;
                vec.x = (m_centerpos.z - position.z) / (float)m_mapSize.x * (float)m_texSize.x * 0.5f;
                vec.y = (position.x - m_centerpos.x) / (float)m_mapSize.y * (float)m_texSize.y * 0.5f;
                icon.transform.localPosition = vec;
            }
            else
            {
                Vector3 vec = icon.transform.localPosition;
                vec.x = (m_centerpos.z - position.z) / (float)m_mapSize.x * (float)m_texSize.x * 0.5f;
                vec.y = (position.x - m_centerpos.x) / (float)m_mapSize.y * (float)m_texSize.y * 0.5f;
                icon.transform.localPosition = vec;
            }
        }
        else
        {
            if (position.z > m_centerpos.z)
            {
                Vector3 vec = icon.transform.localPosition;
                vec.x = (m_centerpos.z - position.z) / (float)m_mapSize.x * (float)m_texSize.x * 0.5f;
                vec.y = (position.x - m_centerpos.x) / (float)m_mapSize.y * (float)m_texSize.y * 0.5f;
                icon.transform.localPosition = vec;
            }
            else
            {
                Vector3 vec = icon.transform.localPosition;
                vec.x = (m_centerpos.z - position.z) / (float)m_mapSize.x * (float)m_texSize.x * 0.5f;
                vec.y = (position.x - m_centerpos.x) / (float)m_mapSize.y * (float)m_texSize.y * 0.5f;
                icon.transform.localPosition = vec;
            }
        }
    }

    /// <summary>
    /// Shows, adds or removes the icon for a scene flag buff, matched by buff uid against each
    /// icon's m_ID. It does nothing while this component is disabled.
    /// </summary>
    public void SetFlag(sdLevelAddBuff_DeadOrAlive buff, bool bShow)
    {
        if (!enabled)
            return;
        GameObject newitem = null;
        for (int i = 0; i < m_charroot.childCount; ++i)
        {
            Transform chartf = m_charroot.GetChild(i);
            if (chartf != null)
            {
                sdSmallMapIcon smallicon = chartf.GetComponent<sdSmallMapIcon>();
                // Icons already marked for destruction are skipped, because GameObject.Destroy
                // only takes effect at the end of the frame and the child is still listed here.
                if (smallicon != null && !smallicon.m_bDestroy)
                {
                    if (smallicon.m_ID == (ulong)buff.uid)
                    {
                        if (bShow)
                        {
                            Debug.Log("SetFlag show uid:" + buff.uid.ToString());
                            SetPosition(buff.transform.position, chartf.gameObject);
                            chartf.gameObject.SetActive(true);
                            smallicon.m_bDestroy = false;
                        }
                        else
                        {
                            Debug.Log("SetFlag Destroy uid:" + buff.uid.ToString());
                            // Marking before Destroy keeps later SetFlag calls in the same frame
                            // from matching this dying icon.
                            smallicon.m_bDestroy = true;
                            GameObject.Destroy(smallicon);
                            GameObject.Destroy(chartf.gameObject);
                        }
                        return;
                    }
                    else
                    {
                        // An inactive type-8 icon is taken for reuse instead of cloning. The
                        // search goes on, so a later exact match still returns first.
                        if (!chartf.gameObject.activeInHierarchy && smallicon.m_nType == 8)
                        {
                            newitem = chartf.gameObject;
                            newitem.transform.localRotation = Quaternion.identity;
                            newitem.transform.FindChild("char").gameObject.SetActive(true);
                            newitem.SetActive(true);
                        }
                    }
                }
            }
        }
        if (newitem == null)
        {
            newitem = Object.Instantiate(m_template) as GameObject;
            newitem.transform.parent = m_charroot;
            newitem.transform.localRotation = Quaternion.identity;
            newitem.transform.localScale = Vector3.one;
            newitem.transform.FindChild("char").gameObject.SetActive(true);
            newitem.SetActive(true);
        }
        sdSmallMapIcon icon = newitem.GetComponent<sdSmallMapIcon>();
        icon.m_bDestroy = false;
        icon.m_ID = (ulong)buff.uid;
        newitem.name = buff.buffid.ToString();
        // flag becomes 1 when the buff is the guild flag whose index equals selfCamp, 2 for the
        // other camp's guild flag, and stays 0 for any other buff. Example: selfCamp 1 with buffid
        // equal to m_guildFlag[0] gives 2.
        byte flag = 0;
        if (buff.buffid == sdGuildManager.Instance.m_guildFlag[0])
        {
            if (sdTeamMgr.Instance.selfCamp == 0)
            {
                flag = 1;
            }
            else
            {
                flag = 2;
            }
        }
        else if (buff.buffid == sdGuildManager.Instance.m_guildFlag[1])
        {
            if (sdTeamMgr.Instance.selfCamp == 1)
            {
                flag = 1;
            }
            else
            {
                flag = 2;
            }
        }
        // Types 6, 7 and 8 record the applied style, so the sprite lookup and resize only run when
        // the style changes; type 8 also makes a hidden icon recyclable.
        if (flag == 1)
        {
            if (icon.m_nType != 6)
            {
                icon.m_nType = 6;
                UISprite charicon = newitem.transform.FindChild("char").GetComponent<UISprite>();
                charicon.spriteName = "12";
                charicon.width = 22;
                charicon.height = 34;
            }
        }
        else if (flag == 2)
        {
            if (icon.m_nType != 7)
            {
                icon.m_nType = 7;
                UISprite charicon = newitem.transform.FindChild("char").GetComponent<UISprite>();
                charicon.spriteName = "12";
                charicon.width = 22;
                charicon.height = 34;
            }
        }
        else
        {
            if (icon.m_nType != 8)
            {
                icon.m_nType = 8;
                UISprite charicon = newitem.transform.FindChild("char").GetComponent<UISprite>();
                charicon.spriteName = "9";
                charicon.width = 12;
                charicon.height = 16;
            }
        }
        SetPosition(buff.transform.position, newitem);
        // With bShow false the icon is placed and styled but left inactive, and a type-8 one can
        // be recycled by the next search.
        newitem.SetActive(bShow);
    }

    /// <summary>
    /// Picks the icon style for an actor, returning early if the team or guild manager or the camp
    /// flag info is missing. A flag carrier gets type 5 when the flag's index equals selfCamp, else
    /// 4. Otherwise the main character gets type 0 and is turned by its yaw, and other actors get 2
    /// or 3 by whether their campInfo camp equals selfCamp.
    /// </summary>
    void SetCharIcon(sdGameActor info,GameObject icon)
    {
        if (sdTeamMgr.Instance == null || sdGuildManager.Instance == null || sdTeamMgr.Instance.campFlagInfo == null)
        {
            return;
        }
        bool bFlag = false;
        bool bSelf = false;
        sdSmallMapIcon smallicon = icon.GetComponent<sdSmallMapIcon>();
        for (int i = 0; i < sdTeamMgr.Instance.campFlagInfo.m_Count; ++i)
        {
            // Only the first flag entry with this DBID is examined; if its buff id matches neither
            // guild flag, bFlag stays false and the actor falls through to the non-carrier styles.
            if (info.DBID == sdTeamMgr.Instance.campFlagInfo.m_CampFlags[i].m_RoleDBID)
            {
                if (sdTeamMgr.Instance.campFlagInfo.m_CampFlags[i].m_FlagBuffId == sdGuildManager.Instance.m_guildFlag[0])
                {
                    if (sdTeamMgr.Instance.selfCamp == 0)
                    {
                        bSelf = true;
                    }
                    bFlag = true;
                }
                else if (sdTeamMgr.Instance.campFlagInfo.m_CampFlags[i].m_FlagBuffId == sdGuildManager.Instance.m_guildFlag[1])
                {
                    if (sdTeamMgr.Instance.selfCamp == 1)
                    {
                        bSelf = true;
                    }
                    bFlag = true;
                }
                if (bFlag)
                {
                    if (bSelf)
                    {
                        if (smallicon.m_nType != 5)
                        {
                            smallicon.m_nType = 5;
                            UISprite charicon = icon.transform.FindChild("char").GetComponent<UISprite>();
                            // Carrier icons get their rotation cleared here, since SetDir is only
                            // applied in the main character's non-carrier branch.
                            smallicon.transform.localRotation = Quaternion.identity;
                            charicon.spriteName = "6";
                            charicon.width = 22;
                            charicon.height = 34;
                        }
                    }
                    else
                    {
                        if (smallicon.m_nType != 4)
                        {
                            smallicon.m_nType = 4;
                            UISprite charicon = icon.transform.FindChild("char").GetComponent<UISprite>();
                            smallicon.transform.localRotation = Quaternion.identity;
                            charicon.spriteName = "7";
                            charicon.width = 22;
                            charicon.height = 34;
                        }
                    }
                }
                break;
            }
        }
        if (!bFlag)
        {
            if (sdGlobalDatabase.Instance.MainCharBaseProp != null && sdGlobalDatabase.Instance.MainCharBaseProp.DBID == info.DBID)
            {
                if (smallicon.m_nType != 0)
                {
                    smallicon.m_nType = 0;
                    UISprite charicon = icon.transform.FindChild("char").GetComponent<UISprite>();
                    charicon.spriteName = "5";
                    charicon.width = 20;
                    charicon.height = 26;
                }
                SetDir(info.transform.localEulerAngles.y, icon);
            }
            else
            {
                // An actor with no campInfo entry keeps whatever type and sprite its icon already
                // had.
                for (int i = 0; i < sdTeamMgr.Instance.campInfo.m_Count; ++i)
                {
                    SCHAOS_CAMP_INFO table = sdTeamMgr.Instance.campInfo.m_CampInfos[i];
                    if (table.m_RoleDBID == info.DBID)
                    {
                        if (table.m_CampID == sdTeamMgr.Instance.selfCamp)
                        {
                            if (smallicon.m_nType != 2)
                            {
                                smallicon.m_nType = 2;
                                UISprite charicon = icon.transform.FindChild("char").GetComponent<UISprite>();
                                charicon.spriteName = "4";
                                charicon.width = 14;
                                charicon.height = 14;
                            }
                        }
                        else
                        {
                            if (smallicon.m_nType != 3)
                            {
                                smallicon.m_nType = 3;
                                UISprite charicon = icon.transform.FindChild("char").GetComponent<UISprite>();
                                charicon.spriteName = "3";
                                charicon.width = 14;
                                charicon.height = 14;
                            }
                        }
                        break;
                    }
                }
            }
        }
    }

    void SetCharVisible(sdGameActor info, GameObject icon)
    {
    }

    /// <summary>
    /// Places and styles the icon for an actor, matched by DBID against each icon's m_ID, reusing
    /// an inactive type-8 icon or cloning the template when none matches; bShow sets the final
    /// active state. It does nothing while disabled or for a null actor.
    /// </summary>
    public void SetChar(sdGameActor info,bool bShow = true)
    {
        if (!enabled || info == null)
            return;
        GameObject newitem = null;
        for (int i = 0; i < m_charroot.childCount; ++i)
        {
            Transform chartf = m_charroot.GetChild(i);
            if (chartf != null)
            {
                sdSmallMapIcon smallicon = chartf.GetComponent<sdSmallMapIcon>();
                // A matching icon is updated in place (position, then style, then active state)
                // and the search ends.
                if (smallicon.m_ID == info.DBID)
                {
                    SetPosition(info.transform.position, chartf.gameObject);
                    SetCharIcon(info, chartf.gameObject);
                    SetCharVisible(info, chartf.gameObject);
                    chartf.gameObject.SetActive(bShow);
                    return;
                }
                else
                {
                    if (!chartf.gameObject.activeInHierarchy && smallicon.m_nType == 8)
                    {
                        newitem = chartf.gameObject;
                        newitem.transform.localRotation = Quaternion.identity;
                        newitem.SetActive(true);
                    }
                }
            }
        }
        if (newitem == null)
        {
            newitem = Object.Instantiate(m_template) as GameObject;
            newitem.transform.parent = m_charroot;
            newitem.transform.localScale = Vector3.one;
            newitem.transform.localRotation = Quaternion.identity;
            newitem.SetActive(true);
        }
        // Applies the template's scale to both new and recycled icons, overriding the unit scale
        // set above.
        newitem.transform.localScale = m_template.transform.localScale;
        newitem.name = info.DBID.ToString();
        sdSmallMapIcon icon = newitem.GetComponent<sdSmallMapIcon>();
        // Setting m_ID lets later calls find this icon. A recycled icon keeps type 8 until
        // SetCharIcon restyles it, so an actor found in no camp list stays recyclable once hidden.
        icon.m_ID = info.DBID;
        SetPosition(info.transform.position, newitem);
        SetCharIcon(info, newitem);
        SetCharVisible(info, newitem);
        newitem.SetActive(bShow);
    }
}
