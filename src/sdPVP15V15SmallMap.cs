/*
 * Maintains a minimap of one battle level: a background sprite plus pooled icons under m_charroot
 * for characters and capturable flag buffs. Open reads the level's entry from the "smallMap"
 * config table (background sprite, world center, texture size, map size), then places the main
 * character, the networked characters and every scene buff. SetChar and SetFlag share one pool of
 * sdSmallMapIcon children and tell entries apart by m_ID, which holds a DBID or a buff uid. Every
 * world position goes through SetPosition, and the main character also scrolls the background
 * through MoveMap. Open must run before any placement, because the scale fields it fills feed
 * every position calculation.
 */
using UnityEngine;
using System.Collections.Generic;
using static CliProto;

public class sdPVP15V15SmallMap : MonoBehaviour {

    public UISprite m_bg;
    public GameObject m_template;

    /// <summary>
    /// Parent of every character and flag icon; SetChar and SetFlag scan its children to find or
    /// recycle icons.
    /// </summary>
    public Transform m_charroot;

    public UISprite m_campbg0;
    public UISprite m_campbg1;

    /// <summary>
    /// World point that maps to the local origin of the minimap; Open resets it to zero and then
    /// overwrites it from the config's "center" entry.
    /// </summary>
    public Vector3 m_centerpos = Vector3.zero;
    /// <summary>
    /// Minimap texture size in UI units; SetPosition multiplies by half of it, so a world offset
    /// equal to m_mapSize lands half a texture away from the center.
    /// </summary>
    public Vector2 m_texSize = Vector2.zero;
    /// <summary>
    /// World distance that corresponds to half the texture, read from "mapsize"; a zero component
    /// makes the float divisions in SetPosition and MoveMap yield infinite or NaN positions.
    /// </summary>
    public Vector2 m_mapSize = Vector2.zero;

    private float m_fField = 10f;


    void Awake()
    {
        // The template stays hidden so it never shows as an icon itself; clones made from it are
        // activated explicitly.
        m_template.SetActive(false);
        // Adding sdSmallMapIcon to the template means every clone carries one, which SetChar and
        // SetFlag read through GetComponent without creating it.
        m_template.AddComponent<sdSmallMapIcon>();

        // Character icons are rebuilt whenever team info is raised, because SetCharIcon needs
        // campInfo to choose teammate and enemy sprites.
        sdTeamMgr.Instance.m_teamInfoEvent += InitCharIcon;
    }

    /// <summary>
    /// Swaps the two camp background sprites so that camp 0's background shows "13" when the local
    /// player is in camp 0 and "14" otherwise.
    /// </summary>
    public void SetSmallCampBg()
    {
        if (sdTeamMgr.Instance.selfCamp == 0)
        {
            m_campbg0.spriteName = "13";
            m_campbg1.spriteName = "14"; 
        }
        else
        {
            m_campbg0.spriteName = "14";
            m_campbg1.spriteName = "13"; 
        }
    }

    public void Open()
    {
        // Only the center is reset; m_texSize and m_mapSize keep their previous values when the
        // config strings below don't split into two parts.
        m_centerpos = Vector3.zero;
       

        sdHashtable dataTable = sdConfDataMgr.Instance().GetTable("smallMap");
        int nLevelID = sdLevelInfo.GetCurLevelId();
        // Levels without a "smallMap" entry hide the whole minimap object and skip all icon setup.
        if (!dataTable.ContainsKey(nLevelID))
        {
            sdUICharacter.Instance.smallMap.SetActive(false);
            return;
        }

        sdHashtable mapInfo = dataTable[nLevelID] as sdHashtable;

        m_bg.spriteName = mapInfo["mapname"].ToString();

        string strCenter = mapInfo["center"] as string;
        // Expects "x;y;z", for example "10;0;-5" gives (10, 0, -5); any other part count leaves
        // the center at zero, and non-numeric parts make float.Parse throw.
        string[] pos = strCenter.Split(';');
        if (pos.Length == 3)
        {
            m_centerpos = new Vector3(float.Parse(pos[0]), float.Parse(pos[1]), float.Parse(pos[2]));
        }

        strCenter = mapInfo["texSize"] as string;
        // Texture and map sizes are "width;height" pairs parsed as integers, so a decimal value
        // makes int.Parse throw.
        pos = strCenter.Split(';');
        if (pos.Length == 2)
        {
            m_texSize = new Vector2(int.Parse(pos[0]), int.Parse(pos[1]));
        }

        strCenter = mapInfo["mapsize"] as string;
        pos = strCenter.Split(';');
        if (pos.Length == 2)
        {
            m_mapSize = new Vector2(int.Parse(pos[0]), int.Parse(pos[1]));
        }


        // Characters go in before flags, but both draw on the same icon pool under m_charroot.
        InitCharIcon();

        InitSceneBuff();
    }

    /// <summary>
    /// 初始化攻城战，采集旗子
    /// </summary>
    void InitSceneBuff()
    {
        // Each buff is shown through SetFlag, which reuses an existing icon with the same uid or
        // takes a new one from the pool.
        List<sdLevelAddBuff_DeadOrAlive> buffList = sdGameLevel.instance.tuiTuLogic.AllSceneBuff;

        for (int i = 0; i < buffList.Count; ++i)
        {
            SetFlag(buffList[i], true);
        }
    }

    /// <summary>
    /// 初始化 – 玩家角色和队伍头像
    /// </summary>
    void InitCharIcon()
    {
        // As a handler of m_teamInfoEvent this can be called after the component is destroyed;
        // Unity's overloaded equality reports a destroyed object as null, so the call stops here.
        if (this == null) 
        {
            return;
        }

        SetChar(sdGlobalDatabase.Instance.mainChar, true);

        foreach (sdNetChar info in sdGameLevel.instance.netCharList)
        {
            if (info != null)
            {
                SetChar(info, true);
            }
        }
    }

    /// <summary>
    /// Rotates the icon about the UI z axis by 90 minus the world yaw, so a yaw of 0 gives 90
    /// degrees and a yaw of 90 gives 0.
    /// </summary>
    void SetDir(float dir, GameObject icon)
    {
		icon.transform.localRotation = Quaternion.AngleAxis(90 - dir, new Vector3(0, 0, 1));
    }

    /// <summary>
    /// Turns a world position into a local minimap position: the world z offset from the center
    /// drives UI x with its sign flipped, and the world x offset drives UI y, while the icon's
    /// local z is kept.
    /// </summary>
    void SetPosition(Vector3 position, GameObject icon)
    {
        if (position.x > m_centerpos.x)
        {
            if (position.z > m_centerpos.z)
            {
                Vector3 pos = icon.transform.localPosition;
                // Worked example: center (0,0,0), mapSize (200,200), texSize (512,512) and
                // position (50,0,20) give x = -20/200*512*0.5 = -25.6 and y = 50/200*256 = 64; all
                // four quadrant branches use this same formula.
                pos.x = (m_centerpos.z - position.z) / m_mapSize.x * m_texSize.x * 0.5f;
                pos.y = (position.x - m_centerpos.x) / m_mapSize.y * m_texSize.y * 0.5f;
                icon.transform.localPosition = pos;
            }
            else
            {
                Vector3 pos = icon.transform.localPosition;
                pos.x = (m_centerpos.z - position.z) / m_mapSize.x * m_texSize.x * 0.5f;
                pos.y = (position.x - m_centerpos.x) / m_mapSize.y * m_texSize.y * 0.5f;
                icon.transform.localPosition = pos;
            }
        }
        else
        {
            if (position.z > m_centerpos.z)
            {
                Vector3 pos = icon.transform.localPosition;
                pos.x = (m_centerpos.z - position.z) / m_mapSize.x * m_texSize.x * 0.5f;
                pos.y = (position.x - m_centerpos.x) / m_mapSize.y * m_texSize.y * 0.5f;
                icon.transform.localPosition = pos;
            }
            else
            {
                Vector3 pos = icon.transform.localPosition;
                pos.x = (m_centerpos.z - position.z) / m_mapSize.x * m_texSize.x * 0.5f;
                pos.y = (position.x - m_centerpos.x) / m_mapSize.y * m_texSize.y * 0.5f;
                icon.transform.localPosition = pos;
            }
        }
    }

    /// <summary>
    /// Uses the negated SetPosition offset on the given object; SetChar passes the background, so
    /// it slides opposite to the main character's movement.
    /// </summary>
    void MoveMap(Vector3 position, GameObject icon)
    {
        if (position.x > m_centerpos.x)
        {
            if (position.z > m_centerpos.z)
            {
                Vector3 pos = icon.transform.localPosition;
                pos.x = -(m_centerpos.z - position.z) / m_mapSize.x * m_texSize.x * 0.5f;
                pos.y = -(position.x - m_centerpos.x) / m_mapSize.y * m_texSize.y * 0.5f;
                icon.transform.localPosition = pos;
            }
            else
            {
                Vector3 pos = icon.transform.localPosition;
                pos.x = -(m_centerpos.z - position.z) / m_mapSize.x * m_texSize.x * 0.5f;
                pos.y = -(position.x - m_centerpos.x) / m_mapSize.y * m_texSize.y * 0.5f;
                icon.transform.localPosition = pos;
            }
        }
        else
        {
            if (position.z > m_centerpos.z)
            {
                Vector3 pos = icon.transform.localPosition;
                pos.x = -(m_centerpos.z - position.z) / m_mapSize.x * m_texSize.x * 0.5f;
                pos.y = -(position.x - m_centerpos.x) / m_mapSize.y * m_texSize.y * 0.5f;
                icon.transform.localPosition = pos;
            }
            else
            {
                Vector3 pos = icon.transform.localPosition;
                pos.x = -(m_centerpos.z - position.z) / m_mapSize.x * m_texSize.x * 0.5f;
                pos.y = -(position.x - m_centerpos.x) / m_mapSize.y * m_texSize.y * 0.5f;
                icon.transform.localPosition = pos;
            }
        }
    }

    /// <summary>
    /// Shows, hides or removes the minimap icon for a scene buff, keyed by buff.uid, and picks its
    /// sprite from the buff's guild flag and the local camp.
    /// </summary>
    public void SetFlag(sdLevelAddBuff_DeadOrAlive buff, bool bShow)
    {
        if (!enabled)
        {
            return;
        }

        GameObject defaultObj = null;

        // The scan stops at the first live icon whose ID equals the uid; icons already marked
        // m_bDestroy are skipped.
        for (int i = 0; i < m_charroot.childCount; ++i)
        {
            Transform chartrans = m_charroot.GetChild(i);
            if (chartrans != null)
            {
                sdSmallMapIcon smallIcon = chartrans.GetComponent<sdSmallMapIcon>();
                if (smallIcon != null && smallIcon.m_bDestroy == false)
                {
                    if ((long)smallIcon.m_ID == buff.uid)
                    {
                        if (bShow)
                        {
                            Debug.Log("SetFlag show uid:" + buff.uid);
                            SetPosition(buff.transform.position, chartrans.gameObject);
                            chartrans.gameObject.SetActive(true);
                            smallIcon.m_bDestroy = false;
                        }
                        else
                        {
                            Debug.Log("SetFlag Destroy uid:" + buff.uid);
                            // The flag is set before Destroy because Unity destroys objects at the
                            // end of the frame, and a later scan in the same frame must not match
                            // this icon again.
                            smallIcon.m_bDestroy = true;
                            Destroy(smallIcon);
                            Destroy(chartrans.gameObject);
                        }

                        return;
                    }
                    else
                    {
                        // Inactive icons of type 8 count as free slots; each one met is reset and
                        // activated, and the last one found in the scan is the slot that gets
                        // used.
                        if (chartrans.gameObject.activeInHierarchy == false && smallIcon.m_nType == 8)
                        {
                            defaultObj = chartrans.gameObject;
                            defaultObj.transform.localRotation = Quaternion.identity;
                            defaultObj.transform.FindChild("char").gameObject.SetActive(true);
                            defaultObj.SetActive(true);
                        }
                    }
                }
            }
        }

        // With no free slot a new clone is made; even when bShow is false this still creates an
        // icon, which ends up hidden at the end.
        if (defaultObj == null)
        {
            defaultObj = GameObject.Instantiate(m_template) as GameObject;
			defaultObj.transform.parent = m_charroot;
			defaultObj.transform.localRotation = Quaternion.identity;
            defaultObj.transform.localScale = Vector3.one;
            defaultObj.transform.FindChild("char").gameObject.SetActive(true);
            defaultObj.SetActive(true);
        }

        sdSmallMapIcon icon = defaultObj.GetComponent<sdSmallMapIcon>();
        icon.m_bDestroy = false;
        // Buff uids and character DBIDs share the m_ID field, so both icon kinds are found by the
        // same comparison.
        icon.m_ID = (ulong)buff.uid;
        defaultObj.name = buff.buffid.ToString();

        // 1 means the flag belongs to the local player's side, 2 means the other side, and 0 means
        // the buff is neither guild flag.
        byte nCampId = 0;

        // Flag index 0 belongs to camp 0 and index 1 to camp 1, so the result is relative to
        // selfCamp: index 0 with selfCamp 1 gives 2.
        if (buff.buffid == sdGuildManager.Instance.m_guildFlag[0])
        {
            if (sdTeamMgr.Instance.selfCamp == 0)
            {
                nCampId = 1;
            }
            else
            {
                nCampId = 2;
            }
        }
        else if (buff.buffid == sdGuildManager.Instance.m_guildFlag[1])
        {
            if (sdTeamMgr.Instance.selfCamp == 1)
            {
                nCampId = 1;
            }
            else
            {
                nCampId = 2;
            }
        }


        // m_nType stores which sprite is applied, so a sprite and its size change only when the
        // type changes; types 6 and 7 currently share sprite "12" at 22x34.
        if (nCampId == 1)
        {
            if (icon.m_nType != 6)
            {
                icon.m_nType = 6;
                var charicon = defaultObj.transform.FindChild("char").GetComponent<UISprite>();
                charicon.spriteName = "12";
                charicon.width = 22;
                charicon.height = 34;
            } 
        }
        else if (nCampId == 2)
        {
            if (icon.m_nType != 7)
            {
                icon.m_nType = 7;
                var charicon = defaultObj.transform.FindChild("char").GetComponent<UISprite>();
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
                var charicon = defaultObj.transform.FindChild("char").GetComponent<UISprite>();
                charicon.spriteName = "9";
                charicon.width = 12;
                charicon.height = 16;
            } 
        }

        // The icon is placed again even when it is about to be hidden, so a hidden icon still
        // holds the buff's current position.
        SetPosition(buff.transform.position, defaultObj);
        defaultObj.SetActive(bShow);
    }

    /// <summary>
    /// Chooses the sprite for a character icon; it does nothing until the team and 15v15 managers
    /// and campInfo exist.
    /// </summary>
    void SetCharIcon(sdGameActor info, GameObject icon)
    {
        if (sdTeamMgr.Instance == null ||
            sdPVP15V15Mgr.Instance == null || sdTeamMgr.Instance.campInfo == null)
        {
            return;
        }

        bool bCaptainIcon = false;
       
        if (!bCaptainIcon)
        {
            // The local player is found by DBID and gets the camp-dependent arrow sprite, which is
            // also the only icon rotated to the character's facing.
            if (sdGlobalDatabase.Instance.MainCharBaseProp != null &&
                sdGlobalDatabase.Instance.MainCharBaseProp.DBID == info.DBID)
            {
                sdSmallMapIcon smicon = icon.GetComponent<sdSmallMapIcon>();

                if(smicon.m_nType != 0 )
                { 
                    smicon.m_nType = 0;
                    var charicon = icon.transform.FindChild("char").GetComponent<UISprite>();
                    // This uses the relative selfCamp: "5" for camp 0 and "5b" otherwise.
                    charicon.spriteName = sdTeamMgr.Instance.selfCamp == 0 ? "5" : "5b";
                    charicon.width = 20;
                    charicon.height = 26;
                }
				SetDir(info.transform.localEulerAngles.y, icon);
            } 
            else
            {
                // Other characters are looked up in campInfo by DBID; a character missing from the
                // list keeps whatever sprite its icon had.
                for (int i = 0; i < sdTeamMgr.Instance.campInfo.m_Count; i++)
                {
                    SCHAOS_CAMP_INFO member = sdTeamMgr.Instance.campInfo.m_CampInfos[i];
                    if (member.m_RoleDBID == info.DBID)
                    {
                        // Unlike flags and the main character, this choice uses the member's
                        // absolute camp, so camp 0 always gets "4" and the other camp gets "3",
                        // whichever side the viewer is on.
                        if (member.m_CampID == 0)
                        {
                            sdSmallMapIcon smicon = icon.GetComponent<sdSmallMapIcon>();
                            if(smicon.m_nType != 2 )
                            { 
                                smicon.m_nType = 2;
                                var charicon = icon.transform.FindChild("char").GetComponent<UISprite>();
                                charicon.spriteName = "4";
                                charicon.width = 14;
                                charicon.height = 14;
                            }
                        }
                        else
                        {
                            sdSmallMapIcon smicon = icon.GetComponent<sdSmallMapIcon>();
                            if(smicon.m_nType != 3 )
                            { 
                                smicon.m_nType = 3;
                                var charicon = icon.transform.FindChild("char").GetComponent<UISprite>();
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
    /// Creates or updates the icon for one actor, keyed by DBID, and moves the background when that
    /// actor is the main character.
    /// </summary>
    public void SetChar(sdGameActor info, bool bShow = true)
    {
        if (!enabled || info == null)
        {
            return;
        }

        GameObject UnUsedChar = null;

        // Children are expected to carry sdSmallMapIcon; this lookup dereferences it without a
        // null check.
        for (int i = 0; i < m_charroot.childCount; ++i)
        {
            Transform chartrans = m_charroot.GetChild(i);
            if (chartrans != null)
            {
                sdSmallMapIcon smallIcon = chartrans.GetComponent<sdSmallMapIcon>();

                // An existing icon is updated in place; the background scrolls before the icon is
                // placed, and the method returns at the first match.
                if (smallIcon.m_ID == info.DBID)
                {
                    if (smallIcon.m_ID == sdGlobalDatabase.Instance.mainChar.DBID)
                    {
                        MoveMap(info.transform.position, m_bg.gameObject);
                    }

                    SetPosition(info.transform.position, chartrans.gameObject);
                    SetCharIcon(info, chartrans.gameObject);
                    SetCharVisible(info, chartrans.gameObject);
                    chartrans.gameObject.SetActive(bShow);
                    return;
                }
                else
                {
                    // As in SetFlag, an inactive type-8 icon counts as a free slot, so flag icons
                    // and character icons recycle each other.
                    if (chartrans.gameObject.activeInHierarchy == false && smallIcon.m_nType == 8)
                    {
                        UnUsedChar = chartrans.gameObject;
                        UnUsedChar.transform.localRotation = Quaternion.identity;
                        UnUsedChar.SetActive(true);
                    }
                }
            }
        }

        // The template's own scale is applied right after instantiation, which overrides the
        // Vector3.one set here.
        if (UnUsedChar == null)
        {
            UnUsedChar = GameObject.Instantiate(m_template) as GameObject;
            UnUsedChar.transform.parent = m_charroot;
            UnUsedChar.transform.localScale = Vector3.one;
            UnUsedChar.transform.localRotation = Quaternion.identity;
            UnUsedChar.SetActive(true);
        }       

        UnUsedChar.transform.localScale = m_template.transform.localScale;
        UnUsedChar.name = info.DBID.ToString();
        sdSmallMapIcon icon = UnUsedChar.GetComponent<sdSmallMapIcon>();
        icon.m_ID = info.DBID;

        // A new icon for the main character also scrolls the background, as the update branch
        // above does.
        if (UnUsedChar.GetComponent<sdSmallMapIcon>().m_ID == sdGlobalDatabase.Instance.mainChar.DBID)
        {
            MoveMap(info.transform.position, m_bg.gameObject);
        }

        SetPosition(info.transform.position, UnUsedChar);
        SetCharIcon(info, UnUsedChar);
        SetCharVisible(info, UnUsedChar);
        UnUsedChar.SetActive(bShow);
    }

}
