/*
 * Drives the window where the player picks pets to attack one searched enemy in the guild mine
 * mode. ActiveGuildMineAtkWnd binds the child widgets on first use, resets the manager's attack
 * lineup and then redraws the enemy head, the grid of owned pets and the four attack slots. The
 * grid reuses a pool of cloned cards that only grows. The slot refresh sums the slot pets' attack
 * into a fight force that feeds the manager and the fight button. Selection is held in the static
 * m_uuSelectID, where ulong.MaxValue means nothing is selected. The search button enforces a
 * cooldown measured against a timestamp kept by sdGuildMineMgr.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

/// <summary>
/// Most members read and write shared state on sdGuildMineMgr and sdNewPetMgr singletons, so the
/// window itself holds little more than widget references and the card pool.
/// </summary>
public class sdGuildMineAtkWnd : MonoBehaviour
{
    /// <summary>
    /// 变量定义
    /// </summary>
    //是否已经初始化
    private bool m_bInitGUI;

    //系统界面Wnd
    private GameObject m_preWnd;

    //攻击对手的序号
    private int m_iAtkIndex;

    //我的宠物头像框
    GameObject petSmallCard;

    //对方头像
    GameObject bgRed;

    //攻击力
    GameObject lbAtkValue;

    //我的宠物UI1
    GameObject myPet0;

    //我的宠物UI2
    GameObject myPet1;

    //我的宠物UI3
    GameObject myPet2;

    //我的宠物UI4
    GameObject myPet3;

    //战斗按钮
    UISprite btnGO;

    // 是否已经加载公共控件图集
    private bool mIsLoadCommonAtlas;
    /// <summary>
    /// Only one of the two flags is true after a load, so switching the button style back loads the
    /// other atlas again.
    /// </summary>
    private bool mIsLoadCommon3Atlas;

    //选中的宠物ID
    public static ulong m_uuSelectID = ulong.MaxValue;

    //宠物列表
    Hashtable petIconList = new Hashtable();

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

    void OnClick()
    {
    }

    /// <summary>
    /// 绑定脚本挂接的UI
    /// </summary>
    public void InitGUI()
    {
        //宠物卡
        petSmallCard = gameObject.transform.FindChild("mypetpanel/PetSmallCard").gameObject;

        //头像
        bgRed = gameObject.transform.FindChild("panRight/bgRed").gameObject;

        //对方攻击力
        lbAtkValue = gameObject.transform.FindChild("panRight/bgBlue/atkBg/lbAtkValue").gameObject;

        //我上阵的宠物0
        myPet0 = gameObject.transform.FindChild("panRight/bgBlue/myPet0").gameObject;

        //我上阵的宠物1
        myPet1 = gameObject.transform.FindChild("panRight/bgBlue/myPet1").gameObject;

        //我上阵的宠物2
        myPet2 = gameObject.transform.FindChild("panRight/bgBlue/myPet2").gameObject;

        //我上阵的宠物3
        myPet3 = gameObject.transform.FindChild("panRight/bgBlue/myPet3").gameObject;

        //战况
        btnGO = gameObject.transform.FindChild("panRight/btnGo/Word").GetComponent<UISprite>();

        // Set only after every lookup succeeded; a missing child throws before this point, leaving
        // the flag false so the next activation retries.
        m_bInitGUI = true;
    }

    /// <summary>
    /// 刷新战场信息
    /// </summary>
    /// <param name="PreWnd">上一级UI</param>
    /// <param name="iAtkIndex">攻击的对手序号</param>
    public void ActiveGuildMineAtkWnd(GameObject PreWnd, int iAtkIndex)
    {
        // A destroyed template card compares equal to null in Unity, so the widgets are bound
        // again even when the flag is already set.
        if (!m_bInitGUI || petSmallCard == null)
        {
            InitGUI();
        }

        m_preWnd = PreWnd;
        m_iAtkIndex = iAtkIndex;

        // Runs before the refreshes so that the slot refresh and the fight force it computes read
        // the lineup after the reset.
        Singleton<sdGuildMineMgr>.Instance.ResetAtkPet();

        ReflashOtherCharUI();
        ReflashPetBag();
        ReflashAtkPet();
    }

    /// <summary>
    /// 刷新对方角色UI
    /// </summary>
    public void ReflashOtherCharUI()
    {
        if (bgRed != null)
        {
            // m_iAtkIndex must be a valid index into mLstSearchEnemy; the entry is passed on as it
            // is, even when null.
            bgRed.GetComponent<sdGuildMineAtkHeadItem>().ReflashAtkHeadUI(Singleton<sdGuildMineMgr>.Instance.mLstSearchEnemy[m_iAtkIndex]);

            //顺便刷新buttonUI
            ReflashFightButton();
        }
    }

    /// <summary>
    /// 刷新背包中宠物UI
    /// </summary>
    public void ReflashPetBag()
    {
        if (petSmallCard == null)
            return;
        //装载所有
        Dictionary<ulong, sdPetProperty> peList = Singleton<sdNewPetMgr>.Instance.GetPetList();
        // Only non-null pet entries become card data, so the list can be shorter than the pet
        // dictionary.
        List<SPetSmallClass> lstPetSmallData = new List<SPetSmallClass>();
        foreach (var p in peList)
        {
            string petKey = p.Key.ToString();
            sdPetProperty p1 = p.Value;
            if (p1 != null)
            {
                SPetSmallClass psmall = new SPetSmallClass();

                psmall.uuPetDBID = p1.DBID;
                psmall.iTemplateID = p1.TemplateID;
                psmall.bIsCalled = true;
                psmall.iTeamNum = Singleton<sdNewPetMgr>.Instance.GetIsInBattleTeam(p1.DBID);
                psmall.iBaseJob = p1.BaseJob;
                psmall.iTupo = p1.Tupo;
                psmall.iJinhua = p1.Up;
                psmall.iLevel = p1.Level;

                lstPetSmallData.Add(psmall);
            }
        }

        //有具体信息以后，在排序
        lstPetSmallData.Sort(SPetSmallClass.PetGuildMineBagSort);

        // Grows the pool just enough to cover the pet count; surplus cards from an earlier larger
        // list are kept and blanked below rather than destroyed.
        int iCount = lstPetSmallData.Count;
        int iListCount = petIconList.Count;
        if (iCount > iListCount)
        {
            iCount = iCount - iListCount;
            for (int i = 0; i < iCount; i++)
            {
                GameObject mPet = Instantiate(petSmallCard) as GameObject;
                // The index and the pool key both equal the pool size before the add, so keys run
                // 0, 1, 2, ... with no gaps.
                mPet.GetComponent<sdGuildMineAtkPet>().index = iListCount;

                mPet.transform.parent = petSmallCard.transform.parent;
                mPet.transform.localPosition = petSmallCard.transform.localPosition;
                mPet.transform.localScale = petSmallCard.transform.localScale;

                Vector3 v = mPet.transform.localPosition;
                // Cards are laid out four per row at 110 units spacing, the first one on the
                // template's own position; the card with index 5 lands one row down (5 / 4 = 1, y
                // - 110) and one column right (5 % 4 = 1, x + 110).
                v.y -= (110 * (iListCount / 4));
                int x = (iListCount % 4) * 110;
                v.x += x;

                mPet.transform.localPosition = v;

                petIconList.Add(petIconList.Count, mPet.GetComponent<sdGuildMineAtkPet>());
                iListCount = iListCount + 1;
            }
        }

        //开始刷新
        int index = 0;
        // The pool is walked by its numeric keys, so which icon shows which pet follows the
        // sorted list position.
        for (int i = 0; i < lstPetSmallData.Count; i++)
        {
            SPetSmallClass psmall = lstPetSmallData[i];
            // After the growth step the pool holds at least as many cards as there are pets, so
            // this check only guards against a shorter pool.
            if (index < petIconList.Count)
            {
                sdGuildMineAtkPet pIcon = petIconList[index] as sdGuildMineAtkPet;
                pIcon.ReflashPetIconUI(psmall.uuPetDBID);
                index++;
            }
        }

        //如果还有剩余，则用0刷新
        while (index < petIconList.Count)
        {
            sdGuildMineAtkPet pIcon = petIconList[index] as sdGuildMineAtkPet;
            // DBID 0 is passed for cards that have no pet to show in this refresh.
            pIcon.ReflashPetIconUI(0);
            index++;
        }

        if (petSmallCard != null)
        {
            // Expects the template's parent to carry a UIScrollView; it snaps the grid back to its
            // start after the cards change.
            petSmallCard.transform.parent.
                GetComponent<UIScrollView>().ResetPosition();
        }

        // The cards may now show different pets, so any earlier selection and the slot highlight
        // are dropped.
        m_uuSelectID = ulong.MaxValue;
        ShowTeamIconEffect(false);
    }

    /// <summary>
    /// 刷新出战宠物
    /// </summary>
    public void ReflashAtkPet()
    {
        // Running total of TotalAttack over the four slots; for example pets of 1200 and 800 with
        // two empty slots give 2000.
        int iAtk = 0;
        if (myPet0)
        {
            sdGuildMineAtkSltPet petUI0 = myPet0.GetComponent<sdGuildMineAtkSltPet>();
            if (petUI0)
            {
                //刷新你的宠物
                if (Singleton<sdGuildMineMgr>.Instance.mLstMyAtkPetDBID[0] == 0 ||
                    Singleton<sdGuildMineMgr>.Instance.mLstMyAtkPetDBID[0] == ulong.MaxValue)
                {
                    // Both 0 and ulong.MaxValue mean an empty slot, and the slot widget is always
                    // given MaxValue for that case.
                    petUI0.ReflashPetIconUI(ulong.MaxValue, 0);
                }
                else
                {
                    petUI0.ReflashPetIconUI(Singleton<sdGuildMineMgr>.Instance.mLstMyAtkPetDBID[0], 0);
                }
                // The lookup runs even for an empty slot; a null result simply adds nothing.
                // mLstMyAtkPetDBID must hold at least four entries.
                sdPetProperty pet0 = Singleton<sdNewPetMgr>.Instance.GetPetInfo(Singleton<sdGuildMineMgr>.Instance.mLstMyAtkPetDBID[0]);
                if (pet0 != null)
                {
                    iAtk += pet0.TotalAttack;
                }
            }
        }

        if (myPet1)
        {
            sdGuildMineAtkSltPet petUI1 = myPet1.GetComponent<sdGuildMineAtkSltPet>();
            if (petUI1)
            {
                //刷新你的宠物
                if (Singleton<sdGuildMineMgr>.Instance.mLstMyAtkPetDBID[1] == 0 ||
                    Singleton<sdGuildMineMgr>.Instance.mLstMyAtkPetDBID[1] == ulong.MaxValue)
                {
                    petUI1.ReflashPetIconUI(ulong.MaxValue, 1);
                }
                else
                {
                    petUI1.ReflashPetIconUI(Singleton<sdGuildMineMgr>.Instance.mLstMyAtkPetDBID[1], 1);
                }

                sdPetProperty pet1 = Singleton<sdNewPetMgr>.Instance.GetPetInfo(Singleton<sdGuildMineMgr>.Instance.mLstMyAtkPetDBID[1]);
                if (pet1 != null)
                {
                    iAtk += pet1.TotalAttack;
                }
            }
        }

        if (myPet2)
        {
            sdGuildMineAtkSltPet petUI2 = myPet2.GetComponent<sdGuildMineAtkSltPet>();
            if (petUI2)
            {
                //刷新你的宠物
                if (Singleton<sdGuildMineMgr>.Instance.mLstMyAtkPetDBID[2] == 0 ||
                    Singleton<sdGuildMineMgr>.Instance.mLstMyAtkPetDBID[2] == ulong.MaxValue)
                {
                    petUI2.ReflashPetIconUI(ulong.MaxValue, 2);
                }
                else
                {
                    petUI2.ReflashPetIconUI(Singleton<sdGuildMineMgr>.Instance.mLstMyAtkPetDBID[2], 2);
                }

                sdPetProperty pet2 = Singleton<sdNewPetMgr>.Instance.GetPetInfo(Singleton<sdGuildMineMgr>.Instance.mLstMyAtkPetDBID[2]);
                if (pet2 != null)
                {
                    iAtk += pet2.TotalAttack;
                }
            }
        }

        if (myPet3)
        {
            sdGuildMineAtkSltPet petUI3 = myPet3.GetComponent<sdGuildMineAtkSltPet>();
            if (petUI3)
            {
                //刷新你的宠物
                if (Singleton<sdGuildMineMgr>.Instance.mLstMyAtkPetDBID[3] == 0 ||
                    Singleton<sdGuildMineMgr>.Instance.mLstMyAtkPetDBID[3] == ulong.MaxValue)
                {
                    petUI3.ReflashPetIconUI(ulong.MaxValue, 3);
                }
                else
                {
                    petUI3.ReflashPetIconUI(Singleton<sdGuildMineMgr>.Instance.mLstMyAtkPetDBID[3], 3);
                }

                sdPetProperty pet3 = Singleton<sdNewPetMgr>.Instance.GetPetInfo(Singleton<sdGuildMineMgr>.Instance.mLstMyAtkPetDBID[3]);
                if (pet3 != null)
                {
                    iAtk += pet3.TotalAttack;
                }
            }
        }

        if (lbAtkValue != null)
        {
            lbAtkValue.GetComponent<UILabel>().text = "戰鬥力 " + iAtk;
            // The fight force is stored in the manager and the button redrawn only when the label
            // exists, the same condition used for the text.
            Singleton<sdGuildMineMgr>.Instance.SetMyFightForce(iAtk);

            //顺便刷新buttonUI
            ReflashFightButton();
        }
    }

    /// <summary>
    /// 刷新战斗button
    /// </summary>
    public void ReflashFightButton()
    {
        //是否可以战斗
        if (Singleton<sdGuildMineMgr>.Instance.isCanSweep())
        {
            // btnGO must already be bound by InitGUI, since it is used without a null check.
            LoadCommon3Icon();
		    btnGO.spriteName = "Tsd";    //3条白线
        }
        else
        {
            LoadCommonIcon();
            btnGO.spriteName = "tqd";    //3条黄线
        }
    }

    protected void LoadCommonIcon()
    {
        if (mIsLoadCommonAtlas)
        {
            return;
        }

        // The info string tags the request so OnLoadAtlas can tell which atlas arrived.
        ResLoadParams kParams = new ResLoadParams();
        kParams.info = "common";
        string strPath = "UI/$common/common.prefab";
        Singleton<sdResourceMgr>.Instance.LoadResource(strPath, OnLoadAtlas, kParams, typeof(UIAtlas));
        // The flag is set right after the request, so repeated calls with the same style do not
        // queue further loads.
        mIsLoadCommonAtlas = true;
        mIsLoadCommon3Atlas = false;
    }

    protected void LoadCommon3Icon()
    {
        if (mIsLoadCommon3Atlas)
        {
            return;
        }

        ResLoadParams kParams = new ResLoadParams();
        kParams.info = "common3";
        string strPath = "UI/$common3/common3.prefab";
        Singleton<sdResourceMgr>.Instance.LoadResource(strPath, OnLoadAtlas, kParams, typeof(UIAtlas));
        mIsLoadCommonAtlas = false;
        mIsLoadCommon3Atlas = true;

    }

    protected void OnLoadAtlas(ResLoadParams kRes, UnityEngine.Object kObj)
    {
        // Both branches assign the same way; a result with any other info is ignored.
        if (kRes.info == "common")
        {
            btnGO.atlas = kObj as UIAtlas;
        }
        else if (kRes.info == "common3")
        {
            btnGO.atlas = kObj as UIAtlas;
        }
    }

    /// <summary>
    /// 刷新选择宠物ICON
    /// </summary>
    public void OnSelectOneCard(ulong uuDBID)
    {
        bool bSelect = false;
        // Passing ulong.MaxValue leaves every card untouched and only hides the slot highlight.
        if (uuDBID != ulong.MaxValue)
        {
            //主界面直接选择卡
            foreach (DictionaryEntry entry in petIconList)
            {
                sdGuildMineAtkPet pIconSelect = entry.Value as sdGuildMineAtkPet;
                if (pIconSelect.m_uuDBID == uuDBID)
                {
                    pIconSelect.SetSelect(true);
                    // When no card matches, m_uuSelectID keeps its previous value while the
                    // highlight is hidden.
                    m_uuSelectID = uuDBID;
                    bSelect = true;

                }
                else
                {
                    pIconSelect.SetSelect(false);
                }
            }
        }

        ShowTeamIconEffect(bSelect);
    }

    /// <summary>
    /// 重置选择
    /// </summary>
    public void OnResetCardSelected()
    {
        foreach (DictionaryEntry entry in petIconList)
        {
            sdGuildMineAtkPet pIconSelect = entry.Value as sdGuildMineAtkPet;
            if (pIconSelect.m_uuDBID != ulong.MaxValue ||
                pIconSelect.m_uuDBID != 0)
            {
                pIconSelect.SetSelect(false);
            }
        }
        // Clearing the static selection also affects any other reader of m_uuSelectID.
        m_uuSelectID = ulong.MaxValue;

        ShowTeamIconEffect(false);
    }

    /// <summary>
    /// 查看所有玩家，显示单选
    /// </summary>
    public void ShowTeamIconEffect(bool bShow)
    {
        if (myPet0)
        {
            // Each existing slot object must carry sdGuildMineAtkSltPet, because the component is
            // used without a null check.
            myPet0.GetComponent<sdGuildMineAtkSltPet>().ShowIconEffect(bShow);
        }
        if (myPet1)
        {
            myPet1.GetComponent<sdGuildMineAtkSltPet>().ShowIconEffect(bShow);
        }
        if (myPet2)
        {
            myPet2.GetComponent<sdGuildMineAtkSltPet>().ShowIconEffect(bShow);
        }
        if (myPet3)
        {
            myPet3.GetComponent<sdGuildMineAtkSltPet>().ShowIconEffect(bShow);
        }
    }

    /// <summary>
    /// 点击“战况”按钮
    /// </summary>
    public void OnClickGoBtn()
    {
        //判断宠物上阵
        if (Singleton<sdGuildMineMgr>.Instance.IsAtkPetNull())
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("請至少選擇一個戰魂出戰!", MSGCOLOR.Yellow);
            return;
        }

        // The request is sent only for an enemy entry that is present; otherwise the click does
        // nothing.
        if (Singleton<sdGuildMineMgr>.Instance.mLstSearchEnemy[m_iAtkIndex] != null)
        {
            sdGuildMineMsg.Send_CS_GUILD_PIRATE_MINE_REQ(m_iAtkIndex);
        }
    }

    /// <summary>
    /// 点击“更改对手”按钮
    /// </summary>
    public void OnClickResearchBtn()
    {
        // Server start time plus elapsed time gives the current time in milliseconds, as the
        // division by 1000 below shows.
        UInt64 uuNow = Singleton<sdGlobalDatabase>.Instance.ServerBeginTime + Singleton<sdGlobalDatabase>.Instance.TimeFromServerBeginTime;
        UInt64 uuLeaveTime = 0;
        // Guarding the subtraction keeps the unsigned result from wrapping; a clock behind the
        // stored stamp counts as 0 elapsed seconds.
        if (uuNow > Singleton<sdGuildMineMgr>.Instance.m_uuRobClickTimeStamp)
        {
            uuLeaveTime = uuNow - Singleton<sdGuildMineMgr>.Instance.m_uuRobClickTimeStamp;
        }
        // Integer division drops the fraction: 12500 ms becomes 12 s, so with a cooldown of 30 the
        // message asks for 18 more seconds.
        uuLeaveTime = uuLeaveTime / 1000;

        if (uuLeaveTime < sdGuildMineMgr.ms_ResearchTime)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("搜索對手功能冷卻中，還需要等待" + (sdGuildMineMgr.ms_ResearchTime - uuLeaveTime) + "秒", MSGCOLOR.Yellow);
            return;
        }

        int iType = 0;
        // In revenge mode the blacklisted guild ID is sent as the target, otherwise 0; iType is
        // always 0 here.
        sdGuildMineMsg.Send_CS_GUILD_SEARCH_ENEMY_REQ(sdGuildMineMsg.g_iSearchEnemyType, Singleton<sdGuildMineMgr>.Instance.m_bGuildBlackListRevenge ?
            Singleton<sdGuildMineMgr>.Instance.m_bGuildBlackListRevengeGuildID : 0, iType);

        // The stamp moves only after a request is sent, so a click rejected by the cooldown does
        // not restart it.
        Singleton<sdGuildMineMgr>.Instance.m_uuRobClickTimeStamp = uuNow;
    }
}
