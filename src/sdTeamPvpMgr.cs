/*
 * Collects each fighter's damage dealt, damage received and healing for a team-sync PvP or guild
 * war match, splits them into own-side and enemy lists with running totals, then works out each
 * fighter's share of its side's totals as a percentage. GetAllDmg is the entry point: it resets
 * everything through Init, and returns with empty lists and zero totals for other level types or
 * when no match notification exists. Otherwise it records the main character first, then teammates
 * and enemies found by DBID in the level, and fills their appearance through GetPlayerInfo.
 * Fighters with no live actor in the level are skipped, so a list can be shorter than the match's
 * camp counts.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// One fighter's statistics for the result display: raw totals, their percentage of that side's
/// total, identity and side, plus the appearance bytes that GetPlayerInfo fills so a portrait can
/// be drawn.
/// </summary>
public class sdDmgInfo2
{
    public int dmg;      // 伤害
    public int def;      // 承受伤害
    public int cur;      // 治疗
    public float dmgPer;
    public float defPer;
    public float curPer;
    public bool isPet;
    public ulong id;
    public bool isEnemy;
    public int ability;

    public byte Gender;         
    public byte HairStyle;      
    public byte SkinColor;      
}

public class sdTeamPvPMgr : Singleton<sdTeamPvPMgr>
{
    public int allDmg;          // 总伤害
    public int allDef;          // 总承受伤害
    public int allCur;          // 总治疗

    public int enemyAllDmg;         // 敌人总伤
    public int enemyAllDef;         // 敌人总受到伤害
    public int enemyAllCur;      // 敌人总治疗

    public List<sdDmgInfo2> infoList = new List<sdDmgInfo2>();
    public List<sdDmgInfo2> enemyInfoList = new List<sdDmgInfo2>();

    /// <summary>
    /// Zeroes all six totals and empties both lists, so repeated GetAllDmg calls never add onto an
    /// earlier match's data.
    /// </summary>
    public void Init()
    {
        allDmg = 0;
        allDef = 0;
        allCur = 0;
        enemyAllDmg = 0;
        enemyAllDef = 0;
        enemyAllCur = 0;
        for (int i = 0; i < infoList.Count; i++)
            infoList[i] = null;
        for (int i = 0; i < enemyInfoList.Count; i++)
            enemyInfoList[i] = null;
        infoList.Clear();
        enemyInfoList.Clear();
    }

    /// <summary>
    /// Copies gender, hair style and skin colour into info. For enemies and other teammates the
    /// source is the level's networked actor with that DBID. For the main character it is the
    /// currently selected role in the network player list. If no source is found, the fields keep
    /// their previous values (zero on a fresh object). info.id and info.isEnemy must already be
    /// set.
    /// </summary>
    public void GetPlayerInfo(sdDmgInfo2 info)
    {
        if(info.isEnemy)
        {
            sdGameActor target = sdGameLevel.instance.FindNetCharByDBID(info.id);
            if(target != null)
            {
                info.Gender = target.Gender;
                info.HairStyle = target.HairStyle;
                info.SkinColor = target.SkinColor;
            }
        }
        else
        {
            if(info.id == sdGlobalDatabase.Instance.mainChar.DBID)
            {
                sdPlayerInfo player = SDNetGlobal.playerList[SDNetGlobal.lastSelectRole];
                if(player != null)
                {
                    info.Gender = player.mGender;
                    info.HairStyle = player.mHairStyle;
                    info.SkinColor = player.mSkinColor;
                }
            }
            else
            {
                sdGameActor target = sdGameLevel.instance.FindNetCharByDBID(info.id);
                if (target != null)
                {
                    info.Gender = target.Gender;
                    info.HairStyle = target.HairStyle;
                    info.SkinColor = target.SkinColor;
                }
            }
        }
    }


    public void GetAllDmg()
    {
        Init();
        sdDmgInfo2 info = new sdDmgInfo2();
        // Only team-sync PvP and guild war levels are measured; every other level returns here
        // with the lists and totals already cleared by Init.
        if (sdGameLevel.instance.levelType != sdGameLevel.LevelType.PVP_TeamSync && sdGameLevel.instance.levelType != sdGameLevel.LevelType.GuildWar)
            return;
        CliProto.SC_CAMP_MATCH_NTF data = Singleton<sdTeamMgr>.Instance.pvpInfo;
        if (data == null)
            return;
        // Counted damage is castDamage minus castDamageExcess, and healing is worked out the same
        // way; for example, castDamage 1200 with 200 excess records 1000.
        info.dmg = sdGlobalDatabase.Instance.mainChar.castDamage - sdGlobalDatabase.Instance.mainChar.castDamageExcess;
        info.def = sdGlobalDatabase.Instance.mainChar.receiveDamage;
        info.cur = sdGlobalDatabase.Instance.mainChar.castHealth - sdGlobalDatabase.Instance.mainChar.castHealthExcess;
        info.isPet = false;
        info.id = sdGlobalDatabase.Instance.mainChar.DBID;
        GetPlayerInfo(info);
        // The main character is always the first entry of infoList, ahead of any teammate.
        infoList.Add(info);
        allDmg += info.dmg;
        allDef += info.def;
        allCur += info.cur;
        // Walks the match's own-camp entries; a member with no actor in the level adds nothing to
        // the list or the totals.
        for (int i = 0; i < data.m_OurCount; i++)
        {
            sdGameActor other = sdGameLevel.instance.FindNetCharByDBID(data.m_OurCamps[i].m_BaseInfo.m_DBID);
            if (other != null)
            {
                info = new sdDmgInfo2();
                info.dmg = other.castDamage - other.castDamageExcess;
                info.def = other.receiveDamage;
                info.cur = other.castHealth - other.castHealthExcess;
                info.isPet = false;
                info.id = other.DBID;
                GetPlayerInfo(info);
                infoList.Add(info);
                allDmg += info.dmg;
                allDef += info.def;
                allCur += info.cur;
            }
        }
        for (int i = 0; i < data.m_EnemyCount; i++)
        {
            sdGameActor other = sdGameLevel.instance.FindNetCharByDBID(data.m_EnemyCamps[i].m_BaseInfo.m_DBID);
            if (other != null)
            {
                info = new sdDmgInfo2();
                info.dmg = other.castDamage - other.castDamageExcess;
                info.def = other.receiveDamage;
                info.cur = other.castHealth - other.castHealthExcess;
                info.isPet = false;
                // isEnemy is set before GetPlayerInfo so that the appearance lookup takes the
                // enemy branch.
                info.isEnemy = true;
                info.id = other.DBID;
                GetPlayerInfo(info);
                enemyInfoList.Add(info);
                enemyAllDmg += info.dmg;
                enemyAllDef += info.def;
                enemyAllCur += info.cur;
            }
        }
        // Percentages are computed only after all totals are final. A zero stat short-circuits so
        // nothing is divided by a zero total; for example, dmg 300 against allDmg 1200 gives
        // dmgPer 25.
        for (int i = 0; i < infoList.Count; i++)
        {
            sdDmgInfo2 inf = infoList[i];
            if (inf.dmg == 0)
                inf.dmgPer = 0;
            else
                inf.dmgPer = (float)inf.dmg / (float)allDmg * 100;

            if (inf.def == 0)
                inf.defPer = 0;
            else
                inf.defPer = (float)inf.def / (float)allDef * 100;

            if (inf.cur == 0)
                inf.cur = 0;
            else
                inf.curPer = (float)inf.cur / (float)allCur * 100;
        }

        // Enemy shares are measured against the enemy totals, so each side's percentages are
        // relative to that side alone.
        for (int i = 0; i < enemyInfoList.Count; i++)
        {
            sdDmgInfo2 inf = enemyInfoList[i];
            if (inf.dmg == 0)
                inf.dmgPer = 0;
            else
                inf.dmgPer = (float)inf.dmg / (float)enemyAllDmg * 100;

            if (inf.def == 0)
                inf.defPer = 0;
            else
                inf.defPer = (float)inf.def / (float)enemyAllDef * 100;

            if (inf.cur == 0)
                inf.cur = 0;
            else
                inf.curPer = (float)inf.cur / (float)enemyAllCur * 100;
        }
    }
}
