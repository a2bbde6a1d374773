/*
 * Keeps the star-map state for the game as a singleton: a list of star maps, each holding its
 * holes, built from configuration tables and then read by UI code. GetTableStarMapInit fills
 * StarArray from the stargroups table, takes names and paths from stardesc through
 * GetTableStarArrayDesc, and then gathers the nonzero buff ids into lastBuffId. The other lookup
 * methods scan the starbufs, starcost and stardesc tables row by row, matching on star id, hole id
 * and level, and return costs, text or level limits without changing StarArray. Cell values are
 * parsed with int.Parse or float.Parse, so a nonnumeric cell throws.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class sdStarArrayMgr : Singleton<sdStarArrayMgr>
{
    /// <summary>
    /// One hole of a star map; GetTableStarMapInit sets only unlockItemTid, unlockItemCount, name
    /// and desc, and the other fields keep the defaults given here.
    /// </summary>
    public class StarArrayProperty
    {
        public bool isLock = true;
        public int qulity;

        public int unlockItemTid;

        public int unlockItemCount;

        public int starPiece;

        public ulong petUid;

        public int petFightForce;

        public string desc = string.Empty;

        public string icon = string.Empty;

        public int starLevel = -1;//-1表示星位上没有宠物,大于-1表示至少有一只宠物，值为PetGrade

        /// <summary>
        /// Fixed at three slots; nothing in this class fills them.
        /// </summary>
        public int[] starLevelUpItemTid = new int[3];

        public string name = string.Empty;

        public List<int> materialTempleId = new List<int>();//对那些模板已经被吃掉了，要提醒用户

        public bool isNeedShowEffect = false;
    }

    /// <summary>
    /// One star map; after GetTableStarMapInit, btnIndex equals both its position in StarArray and
    /// its row position in the stargroups table.
    /// </summary>
    public class StarArrayBgProperty
    {
        public GameObject Bg;
        public bool isActive;
        public bool isLock = true;
        public List<StarArrayProperty> allStar = new List<StarArrayProperty>();
        public int btnIndex = -1;
        public string dec = string.Empty;
        public string name = string.Empty;
        public string iconPash = string.Empty;
        public int pieceTid;
        public int starPiece;
        public int unlockStarMapPiece;
        /// <summary>
        /// Two fixed slots, filled from the StarBufID and StarBufID2 cells; a zero slot is left out
        /// of lastBuffId.
        /// </summary>
        public int[] starBuffId = new int[2];
        public bool[] starBuffIdActive = new bool[2];
        public int starTableNum;
        /// <summary>
        /// Zero entries here are skipped when lastBuffId is built, so default slots add nothing.
        /// </summary>
        public int[] astrologyBuffId = new int[2];
        public bool[] astrologyActive = new bool[2];
        public int astrologyBuffIdTemp;
        public bool astrologyActiveTemp;
        /// <summary>
        /// Pet uids checked by IsPetActived; duplicates are allowed and still count as one match.
        /// </summary>
        public List<ulong> petActived = new List<ulong>();

        //添加背景图
        public string bgPash = string.Empty;
    }

    public int starAstrologyTime;
    public bool isLevelCanPlay;
    public List<StarArrayBgProperty> StarArray = new List<StarArrayBgProperty>();
    /// <summary>
    /// Rebuilt by GetTableStarMapInit from every map's nonzero starBuffId entries and then its
    /// nonzero astrologyBuffId entries, in map order; repeated ids are kept.
    /// </summary>
    public List<int> lastBuffId = new List<int>();
    /// <summary>
    /// Empties only StarArray; lastBuffId and the other fields keep their values.
    /// </summary>
    public void ClearData()
    {
        StarArray.Clear();
    }

    /// <summary>
    /// Returns true if uid appears anywhere in the map's petActived list; btnIndex must be a valid
    /// StarArray index, or the List indexer throws ArgumentOutOfRangeException.
    /// </summary>
    public bool IsPetActived(int btnIndex, ulong uid)
    {
        bool flag = false;
        for (int i = 0; i < StarArray[btnIndex].petActived.Count; i++)
        {
            if (StarArray[btnIndex].petActived[i] == uid)
            {
                flag = true;
            }
        }
        return flag;
    }

    public bool IsStarArrayActive()
    {
        for (int i = 0; i < StarArray.Count; i++)
        {
            if (StarArray[i].isActive)
                return true;
        }
        return false;
    }

    /// <summary>
    /// Returns the first active map by index even if more than one is active, and null when none is
    /// or the list is empty.
    /// </summary>
    public StarArrayBgProperty GetActiveStarArray()
    {
        for (int i = 0; i < StarArray.Count; i++)
        {
            if (StarArray[i].isActive)
                return StarArray[i];
        }
        return null;
    }

    /// <summary>
    /// True when any locked map has enough pieces, for example starPiece 5 against
    /// unlockStarMapPiece 5; unlocked maps are ignored.
    /// </summary>
    public bool IsCanGetNewStarArray()
    {
        for (int i = 0; i < StarArray.Count; i++)
        {
            if (StarArray[i].isLock)
            {
                if (StarArray[i].starPiece >= StarArray[i].unlockStarMapPiece)
                    return true;
            }
        }
        return false;
    }

    public void GetTableStarMapInit()
    {
        // When the table is missing, building is skipped and only lastBuffId is rebuilt from
        // whatever StarArray already holds.
        sdHashtable starMapConfigTable = sdConfDataMgr.Instance().GetTable("dmdscreatureconfig.stargroups");

        if (starMapConfigTable != null)
        {
            // With no main window the list is built from scratch; while the window reference is
            // set, existing entries stay in place.
            if (sdStarArrayWndControl.m_UIStarArrayMainWnd == null)
            {
                Singleton<sdStarArrayMgr>.Instance.ClearData();
            }
            // An early return here also skips the lastBuffId rebuild below, so that list keeps its
            // previous contents.
            if (Singleton<sdStarArrayMgr>.Instance.StarArray.Count == starMapConfigTable.Count)
            {
                return;
            }

            for (int j = 0; j < starMapConfigTable.Count; j++)
            {
                sdHashtable starMapTable = (sdHashtable)starMapConfigTable.ValueByIndex(j);
                StarArrayBgProperty starArrayProperty = new StarArrayBgProperty();
                // The map is added before its fields are filled, and the list holds the same
                // object, so the assignments that follow are visible through StarArray.
                StarArray.Add(starArrayProperty);
                starArrayProperty.pieceTid = int.Parse(starMapTable["Open.ItemID"].ToString());
                starArrayProperty.unlockStarMapPiece = int.Parse(starMapTable["Open.Count"].ToString());
                starArrayProperty.starBuffId[0] = int.Parse(starMapTable["StarBufID"].ToString());
                starArrayProperty.starBuffId[1] = int.Parse(starMapTable["StarBufID2"].ToString());
                starArrayProperty.starTableNum = int.Parse(starMapTable["StarID"].ToString());
                starArrayProperty.btnIndex = j;
                // Descriptions are looked up by row position j; a null result leaves name,
                // iconPash, dec and bgPash empty.
                List<string> desc = Singleton<sdStarArrayMgr>.Instance.GetTableStarArrayDesc(j, true);
                if (desc != null)
                {
                    starArrayProperty.name = desc[0];
                    starArrayProperty.iconPash = desc[1];
                    starArrayProperty.dec = desc[2];

                    //添加背景图
                    starArrayProperty.bgPash = desc[3];
                }
                // Columns StarHole0 to StarHole9 are checked, and only holes whose Use cell is 1
                // get an entry, so an allStar index can differ from m; with holes 0 and 2 in use,
                // allStar[1] is hole 2 and takes its name from m+1 = 3.
                for (int m = 0; m < 10; m++)
                {
                    string isHoleUse = "StarHole" + m + ".Use";
                    if (int.Parse(starMapTable[isHoleUse].ToString()) == 1)
                    {
                        StarArrayProperty starProperty = new StarArrayProperty();
                        starArrayProperty.allStar.Add(starProperty);
                        string itemId = "StarHole" + m + ".Item.ItemID";
                        starProperty.unlockItemTid = int.Parse(starMapTable[itemId].ToString());
                        string itemCount = "StarHole" + m + ".Item.Count";
                        starProperty.unlockItemCount = int.Parse(starMapTable[itemCount].ToString());
                        // The switch covers every value m+1 can take here, 1 to 10, so this
                        // concatenated default is always replaced.
                        string name = "星位 " + (m + 1) ;
                        switch (m + 1)
                        {
                            case 1:
                                name = "星位一";
                                break;

                            case 2:
                                name = "星位二";
                                break;

                            case 3:
                                name = "星位三";
                                break;

                            case 4:
                                name = "星位四";
                                break;

                            case 5:
                                name = "星位五";
                                break;

                            case 6:
                                name = "星位六";
                                break;

                            case 7:
                                name = "星位七";
                                break;

                            case 8:
                                name = "星位八";
                                break;

                            case 9:
                                name = "星位九";
                                break;

                            case 10:
                                name = "星位十";
                                break;
                        }

                        starProperty.name = name;

                        string desc2 = string.Empty;//暂不需要显示该字段,desc现在已经作了另用处
                        starProperty.desc = desc2;
                    }
                }
            }
        }
        // Runs after the table branch whether or not the table was found, and collects ids from
        // every map, including maps added in earlier runs.
        Singleton<sdStarArrayMgr>.Instance.lastBuffId.Clear();
        for (int n = 0; n < Singleton<sdStarArrayMgr>.Instance.StarArray.Count; n++)
        {
            for (int g = 0; g < Singleton<sdStarArrayMgr>.Instance.StarArray[n].starBuffId.Length; g++)
            {
                if (Singleton<sdStarArrayMgr>.Instance.StarArray[n].starBuffId[g] != 0)
                {
                    Singleton<sdStarArrayMgr>.Instance.lastBuffId.Add(Singleton<sdStarArrayMgr>.Instance.StarArray[n].starBuffId[g]);
                }
            }
            for (int g = 0; g < Singleton<sdStarArrayMgr>.Instance.StarArray[n].astrologyBuffId.Length; g++)
            {
                if (Singleton<sdStarArrayMgr>.Instance.StarArray[n].astrologyBuffId[g] != 0)
                {
                    Singleton<sdStarArrayMgr>.Instance.lastBuffId.Add(Singleton<sdStarArrayMgr>.Instance.StarArray[n].astrologyBuffId[g]);
                }
            }
        }
    }

    /// <summary>
    /// Returns the upgrade cost for one hole at one level. Key 100 holds the money cost and the
    /// other keys are item ids mapped to counts. If two cost items share an id, or an item id is
    /// 100, the later value replaces the earlier one. If several rows match, later matches replace
    /// the values of earlier ones for the same keys. Item id 0 means no item and is left out.
    /// </summary>
    public Hashtable GetTableStarInfo(int starTableNum, int starIndex, int level)
    {
        Hashtable hashtable = new Hashtable();
        sdHashtable starBuffConfigTable = sdConfDataMgr.Instance().GetTable("dmdscreatureconfig.starbufs");
        if (starBuffConfigTable != null)
        {
            for (int i = 0; i < starBuffConfigTable.Count; i++)
            {
                sdHashtable starBuffTable = (sdHashtable)starBuffConfigTable.ValueByIndex(i);
                if (int.Parse(starBuffTable["StarID"].ToString()) == starTableNum && int.Parse(starBuffTable["HoleID"].ToString()) == starIndex && int.Parse(starBuffTable["Level"].ToString()) == level)
                {
                    // Example: CostMoney 500, Item1 2001 x3 and Item2 0 x0 give {100: 500, 2001:
                    // 3} once key 0 is removed.
                    hashtable[100] = int.Parse(starBuffTable["CostMoney"].ToString());
                    hashtable[int.Parse(starBuffTable["Item1.ItemID"].ToString())] = int.Parse(starBuffTable["Item1.Count"].ToString());
                    hashtable[int.Parse(starBuffTable["Item2.ItemID"].ToString())] = int.Parse(starBuffTable["Item2.Count"].ToString());
                    hashtable.Remove(0);
                }
            }
        }
        return hashtable;
    }

    //根据次数返回递增的消耗金钱
    public int GetTableStarAstrologyCost(int time, ref int astrologyCurrency, ref int astrologyCurrencyCost)
    {
        int money = 0;
        sdHashtable starAstrologyCostConfigTable = sdConfDataMgr.Instance().GetTable("dmdscreatureconfig.starcost");
        if (starAstrologyCostConfigTable != null)
        {
            // Any time at or past the row count is charged at the last row, so costs stop rising;
            // with 5 rows, time 7 reads row index 4.
            if (time >= starAstrologyCostConfigTable.Count)
            {
                sdHashtable starAstrologyCostTable = (sdHashtable)starAstrologyCostConfigTable.ValueByIndex(starAstrologyCostConfigTable.Count - 1);
                money = int.Parse(starAstrologyCostTable["CASH"].ToString());
                astrologyCurrency = int.Parse(starAstrologyCostTable["CostItem.ItemID"].ToString());
                astrologyCurrencyCost = int.Parse(starAstrologyCostTable["CostItem.Count"].ToString());
                return money;
            }
            // Otherwise the row is matched by its CID cell, not by position; if no row matches, 0
            // is returned and both ref values keep what the caller passed in, which also happens
            // when the table is missing.
            for (int j = 0; j < starAstrologyCostConfigTable.Count; j++)
            {
                sdHashtable starAstrologyCostTable = (sdHashtable)starAstrologyCostConfigTable.ValueByIndex(j);
                if (int.Parse(starAstrologyCostTable["CID"].ToString()) == time)
                {
                    money = int.Parse(starAstrologyCostTable["CASH"].ToString());
                    astrologyCurrency = int.Parse(starAstrologyCostTable["CostItem.ItemID"].ToString());
                    astrologyCurrencyCost = int.Parse(starAstrologyCostTable["CostItem.Count"].ToString());
                    return money;
                }
            }
        }
        return 0;
    }

    /// <summary>
    /// Returns the buff's description text, or an empty string when the buff table has no entry for
    /// the id.
    /// </summary>
    public string GetBuffDesc(int buffId)
    {
        string desc = string.Empty;
        sdHashtable buffConfigTable = sdConfDataMgr.Instance().m_Buff;

        if (buffConfigTable.ContainsKey(buffId))
        {
            SBuffProperty sBuffProperty = buffConfigTable[buffId] as SBuffProperty;
            desc = sBuffProperty.szDescription_DESCRIPTION_LEN_;
            return desc;
        }
        return desc;
    }

    /// <summary>
    /// The loop does not stop at a match, so when several rows share star, hole and level the last
    /// one decides the text; an empty string means no row matched.
    /// </summary>
    public string GetTableStarHoleInfo(int starTableNum, int starIndex, int level, int petAttack)
    {
        string holeInfo = string.Empty;
        sdHashtable starInfoConfigTable = sdConfDataMgr.Instance().GetTable("dmdscreatureconfig.starbufs");
        if (starInfoConfigTable != null)
        {
            for (int i = 0; i < starInfoConfigTable.Count; i++)
            {
                sdHashtable starPropertyTable = (sdHashtable)starInfoConfigTable.ValueByIndex(i);
                if (int.Parse(starPropertyTable["StarID"].ToString()) == starTableNum && int.Parse(starPropertyTable["HoleID"].ToString()) == starIndex && int.Parse(starPropertyTable["Level"].ToString()) == level)
                {
                    // The Type cell is used as an index into BasePropertyName, and the shown name
                    // comes from GetShowStr.
                    string nameType = sdConfDataMgr.Instance().GetShowStr(sdActorInterface.BasePropertyName[int.Parse(starPropertyTable["Type"].ToString())]);

                    // Example: petAttack 2000, PropertyPercent 500 and PropertyBase 10 give 2000 *
                    // 0.05 + 10 = 110, shown as "+110".
                    float addFightForce = petAttack * (float.Parse(starPropertyTable["PropertyPercent"].ToString()) / 10000f) + float.Parse(starPropertyTable["PropertyBase"].ToString());
                    // With petAttack 0 only the property name is shown, even if PropertyBase is
                    // nonzero.
                    if (petAttack == 0)
                    {
                        addFightForce = 0;
                        holeInfo = nameType + string.Empty;
                    }
                    else
                    {
                        // The cast drops the fraction, so 110.9 is shown as 110.
                        holeInfo = nameType + "+" + ((int)addFightForce).ToString();
                    }

                }
            }
        }
        return holeInfo;
    }

    /// <summary>
    /// Returns the RoleLevel cell of the first row matching star, hole and level, or 0 when there
    /// is no match or no table.
    /// </summary>
    public int GetTableStarHoleLevelLimit(int starTableNum, int starIndex, int level)
    {
        int roleLevel = 0;
        sdHashtable starInfoConfigTable = sdConfDataMgr.Instance().GetTable("dmdscreatureconfig.starbufs");
        if (starInfoConfigTable != null)
        {
            for (int i = 0; i < starInfoConfigTable.Count; i++)
            {
                sdHashtable starPropertyTable = (sdHashtable)starInfoConfigTable.ValueByIndex(i);
                if (int.Parse(starPropertyTable["StarID"].ToString()) == starTableNum && int.Parse(starPropertyTable["HoleID"].ToString()) == starIndex && int.Parse(starPropertyTable["Level"].ToString()) == level)
                {
                    roleLevel = int.Parse(starPropertyTable["RoleLevel"].ToString());
                    return roleLevel;
                }
            }
        }
        return roleLevel;
    }

    //点击单个孔位右侧详情框获得该孔位的buff效果
    public List<string> GetTableStarHoleInfoInRgihtFrame(int starTableNum, int starIndex, ref string buffName)
    {
        List<string> holeInfo = new List<string>();
        sdHashtable starInfoConfigTable = sdConfDataMgr.Instance().GetTable("dmdscreatureconfig.starbufs");
        if (starInfoConfigTable != null)
        {
            for (int i = 0; i < starInfoConfigTable.Count; i++)
            {
                sdHashtable starPropertyTable = (sdHashtable)starInfoConfigTable.ValueByIndex(i);
                if (int.Parse(starPropertyTable["StarID"].ToString()) == starTableNum && int.Parse(starPropertyTable["HoleID"].ToString()) == starIndex)
                {
                    string numValue = starPropertyTable["PropertyPercent"].ToString();
                    // Example: PropertyPercent 1250 becomes 12.50%, shown with two decimals.
                    string str = (float.Parse(starPropertyTable["PropertyPercent"].ToString()) / 100f).ToString("f2") + "%";
                    // The level shown is one higher than the stored Level, so Level 0 appears as
                    // 1.
                    int level = (int.Parse(starPropertyTable["Level"].ToString()) + 1);
                    string heroProperty = sdConfDataMgr.Instance().GetShowStr(sdActorInterface.BasePropertyName[int.Parse(starPropertyTable["Type"].ToString())]);
                    // The fighting force used below comes from the window's chosen map and
                    // selected hole, not from the arguments, so the result depends on the window's
                    // current selection.
                    sdStarArrayMainWnd starMainWnd = sdStarArrayWndControl.m_UIStarArrayMainWnd.GetComponent<sdStarArrayMainWnd>();
                    if (starMainWnd != null)
                    {
                        buffName = heroProperty;
                        // Same formula as GetTableStarHoleInfo, with the selected hole's
                        // petFightForce in place of petAttack.
                        float addFightForce = StarArray[starMainWnd.ShowChooseBtnIndex()].allStar[starMainWnd.GetSelectStarIndex()].petFightForce * (float.Parse(starPropertyTable["PropertyPercent"].ToString()) / 10000f) + float.Parse(starPropertyTable["PropertyBase"].ToString());
                        string buffEffect = "[2DFF12]" + level + "[FFE2B9]階：轉化[2DFF12]" + str + "[FFE2B9]戰魂戰力至英雄" + heroProperty + "[2DFF12](+" + (int)addFightForce + ")";
                        holeInfo.Add(buffEffect);
                    }

                }
            }
        }
        return holeInfo;
    }

    /// <summary>
    /// Returns Name, IconPash, StarDesc and BgPash in that order, and GetTableStarMapInit reads
    /// them by index 0 to 3; null is returned when no row matches or the table is missing.
    /// </summary>
    public List<string> GetTableStarArrayDesc(int index, bool btnIndexOrStarID)//true为btnIndex false为starID
    {
        List<string> desc = new List<string>();
        sdHashtable starMapInfoConfigTable = sdConfDataMgr.Instance().GetTable("dmdscreatureconfig.stardesc");
        if (starMapInfoConfigTable != null)
        {
            for (int j = 0; j < starMapInfoConfigTable.Count; j++)
            {
                sdHashtable starMapInfo = (sdHashtable)starMapInfoConfigTable.ValueByIndex(j);
                if (btnIndexOrStarID)
                {
                    // In btnIndex mode the match is on row position in stardesc, so that table's
                    // row order must follow stargroups.
                    if (index == j)
                    {
                        desc.Add(starMapInfo["Name"].ToString());
                        desc.Add(starMapInfo["IconPash"].ToString());
                        desc.Add(starMapInfo["StarDesc"].ToString());
                        desc.Add(starMapInfo["BgPash"].ToString());
                        return desc;
                    }
                }
                else
                {
                    // In star id mode the StarID cell is parsed and compared, and the first
                    // matching row wins.
                    if (int.Parse(starMapInfo["StarID"].ToString()) == index)
                    {
                        desc.Add(starMapInfo["Name"].ToString());
                        desc.Add(starMapInfo["IconPash"].ToString());
                        desc.Add(starMapInfo["StarDesc"].ToString());
                        desc.Add(starMapInfo["BgPash"].ToString());
                        return desc;
                    }
                }
            }
        }
        desc = null;
        return desc;
    }

    /// <summary>
    /// Turns the buff's byLevel into a quality color and then into a hex string; when the lookup
    /// gives no SBuffProperty, "ffffff" is returned.
    /// </summary>
    public string GetBuffColor(int buffid)
    {
        string buffcolor = string.Empty;
        SBuffProperty sBuffProperty;
        sdHashtable buffConfigTable = sdConfDataMgr.Instance().m_Buff;
        sBuffProperty = buffConfigTable[buffid] as SBuffProperty;
        if (sBuffProperty != null)
        {
            buffcolor = sdConfDataMgr.Instance().GetColorHex(sdConfDataMgr.Instance().GetItemQuilityColor(sBuffProperty.byLevel));
        }
        else
        {
            buffcolor = "ffffff";
        }
        return buffcolor;
    }

    //星图相关服务器发过来信息
    public class FreStarArray
    {
        public int m_StarID;
        public byte m_HoleCount;
        public byte m_BaseSapCount;
        public byte m_CurSapCount;
        public HeaderProto.HDSSTARHOLE[] m_Hole;
        public HeaderProto.HDSSTARSAP[] m_BaseSap;
        public HeaderProto.HDSSTARSAP[] m_CurSap;
        public HeaderProto.HDSSTARSAP m_TmpSap = new HeaderProto.HDSSTARSAP();
    }
}
