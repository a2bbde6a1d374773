/*
 * Drives a Unity pet growth panel for one pet, chosen by m_uuDBID, with six tabs (strong,
 * level-up, skill, equip, the Hy book bag and the Sx property list) that PropUIShow switches
 * between. ActivePetGrowPnl is the entry point. It clears animation state, reloads the pet record
 * from sdNewPetMgr, and rebuilds a scratch sdGameMonster whose buffed Property becomes
 * m_PetRealProp. Then it refreshes every tab, so the reload steps must run before the refreshes
 * that read their results. Update advances five frame-driven effects: the exp bag drain, the Tupo
 * and skill description scroll-and-pop sequences, the level-up effect timer and the book push
 * sequence. Potion clicks queue exp locally in m_iExpBag and send a use report through sdPetMsg
 * right away, while the shown level, exp and stats catch up from that bag over about half a
 * second.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Collections;
using static HeaderProto;
using static CliProto;

public class sdUIPetGrowPnl : MonoBehaviour
{
    /// <summary>
    /// All-ones value is the "no pet" sentinel. FindPetInfoData, LoadPetModel and
    /// ReflashEquipRedPoint compare against it and skip their lookups while it is still set.
    /// </summary>
    public ulong m_uuDBID = 0xffffffffffffffff;
    /// <summary>
    /// Seconds over which a batch of queued exp is drained by UpdatePetExpBag. UpdateTupoEffect and
    /// UpdateSkillEffect also use it as the length of their scroll step, so changing it changes all
    /// three animations.
    /// </summary>
    public const float EXP_MOVE_MAX_TIME = 0.5f;

    /// <summary>
    /// Pet record fetched from sdNewPetMgr by FindPetInfoData. It is null when m_uuDBID is the
    /// sentinel or the lookup fails, and most refresh methods return early in that case.
    /// </summary>
    public sdPetProperty m_PetInfo;
    /// <summary>
    /// Property object of the scratch sdGameMonster after equipment, book and skill buffs were
    /// applied. ReflashPetPropertyUI assigns it, and GetPetAtkValue prefers it over m_PetInfo, so
    /// the left-side numbers include buffs.
    /// </summary>
    public sdPetProperty m_PetRealProp;
    /// <summary>
    /// Parent for the loaded pet model. A second copy of this component on the object named
    /// "propModelLeft" handles clicks and drags on the model.
    /// </summary>
    public GameObject m_propModelLeft;
    public GameObject m_picJob;
    public GameObject m_lbName;

    /// <summary>
    /// Five star sprites. SetPetStar picks each one's sprite name from the star count and the Up
    /// value.
    /// </summary>
    public GameObject m_pstar0;
    public GameObject m_pstar1;
    public GameObject m_pstar2;
    public GameObject m_pstar3;
    public GameObject m_pstar4;
    public GameObject m_picCz;
    public GameObject m_zlBg;

    /// <summary>
    /// Six digit sprites for the power score. SetPetPowerValue puts the leading digit in m_num5,
    /// continues toward m_num0, and hides the slots a shorter number does not need.
    /// </summary>
    public GameObject m_num5;
    public GameObject m_num4;
    public GameObject m_num3;
    public GameObject m_num2;
    public GameObject m_num1;
    public GameObject m_num0;

    /// <summary>
    /// Each left-side label carries both a UILabel and an sdUILabelNumRoll. ReflashPetLeftUI seeds
    /// the roller with AnmInit, and later code calls Set so the value rolls to the new number.
    /// </summary>
    public GameObject m_lbLevel2;
    public GameObject m_lbAttack2;
    public GameObject m_lbDef2;
    public GameObject m_lbHp2;
    public GameObject m_lbDesc2;

    /// <summary>
    /// Tab panels, toggled as a group by PropUIShow with indices 0 to 5 in the order declared here.
    /// </summary>
    public GameObject m_panStrong;
    public GameObject m_panLevelup;
    public GameObject m_panSkill;
    public GameObject m_panEquip;
    public GameObject m_panHy;
    public GameObject m_panSx;
    /// <summary>
    /// Evolution (Jh) and Tupo widgets filled by ReflashStrongUI. The two action buttons hold
    /// sdUIPetWaterEvent components whose m_strJinhuaType tells the click handler what to do.
    /// </summary>
    public GameObject m_jhBar;
    public GameObject m_lbJhStoneNum;
    public GameObject m_btnJhStone;
    public GameObject m_btnJhStoneAdd;
    public GameObject m_btnPetJh;
    public GameObject m_tpicon;
    public GameObject m_tpnum;
    public GameObject m_tpBar;
    public GameObject m_lbTpStoneNum;
    public GameObject m_btnTpStone;
    public GameObject m_btnTpStoneAdd;
    public GameObject m_btnPetTp;

    /// <summary>
    /// Tupo description rows 1 to 10, reached through GetTupoDescItem and stacked vertically by
    /// SetPetTupoDesc inside the scroll view on m_DescPanel.
    /// </summary>
    public GameObject m_DescPanel;
    public GameObject m_descItem1;
    public GameObject m_descItem2;
    public GameObject m_descItem3;
    public GameObject m_descItem4;
    public GameObject m_descItem5;
    public GameObject m_descItem6;
    public GameObject m_descItem7;
    public GameObject m_descItem8;
    public GameObject m_descItem9;
    public GameObject m_descItem10;
    public GameObject m_petTupoAnm;
    private GameObject m_petTupoAnmCopy;

    /// <summary>
    /// Template for the floating "+N" exp label. CreatePetLevelupAddExpNum clones it and keeps the
    /// clones in m_ListExpNum for reuse.
    /// </summary>
    public GameObject m_addExp;
    public GameObject m_expBar;
    public GameObject m_lbExp;
    public GameObject m_lbCanLevel;
    public GameObject m_lbNeedExp2;
    /// <summary>
    /// Potion buttons and name labels bound to items 510, 511, 512 and 513, in that order. The
    /// fourth pair is private and is looked up by path in Awake.
    /// </summary>
    public GameObject m_btnEatWater0;
    public GameObject m_lbWaterName0;
    public GameObject m_btnEatWater1;
    public GameObject m_lbWaterName1;
    public GameObject m_btnEatWater2;
    public GameObject m_lbWaterName2;
    private GameObject m_btnEatWater3;
    private GameObject m_lbWaterName3;
    /// <summary>
    /// Level-up effect object. CreateLevelUpEffect switches it on and UpdateLevelUpTime switches it
    /// off after one second.
    /// </summary>
    public GameObject m_petLevelUpAnm;
    private GameObject m_petLevelUpAnmCopy;

    /// <summary>
    /// Skill icons for slots 0 to 3. m_skillBig is slot 4, and m_iCurSelectSkillIndex uses the same
    /// numbering.
    /// </summary>
    public GameObject m_skill0;
    public GameObject m_skill1;
    public GameObject m_skill2;
    public GameObject m_skill3;
    public GameObject m_skillBig;
    public GameObject m_lbCurName;
    public GameObject m_lbCurDesc;

    /// <summary>
    /// Skill ladder rows for levels 2 to 10, mapped by GetPetSkillDescItem (level 2 is
    /// m_skillItem1) and stacked inside the scroll view on m_SkillPanel.
    /// </summary>
    public GameObject m_SkillPanel;
    public GameObject m_skillItem1;
    public GameObject m_skillItem2;
    public GameObject m_skillItem3;
    public GameObject m_skillItem4;
    public GameObject m_skillItem5;
    public GameObject m_skillItem6;
    public GameObject m_skillItem7;
    public GameObject m_skillItem8;
    public GameObject m_skillItem9;

    /// <summary>
    /// Labels with the owned and required book counts for the selected skill, plus the level-up
    /// button whose sdUIPetSkillEvent mode is set by ReflashSkillDesc.
    /// </summary>
    public GameObject m_myBook;
    public GameObject m_needBook;
    public GameObject m_btnPetSkillLv;
    public GameObject m_petSkillAnm;
    private GameObject m_petSkillAnmCopy;

    /// <summary>
    /// Equip slots 0 to 3 map to item Character values 3, 1, 0 and 2. ReflashPetEquipData fills
    /// m_equipData0..3 with that mapping, and the availability and red-point checks pass the same
    /// positions.
    /// </summary>
    public GameObject m_equip0;
    public GameObject m_equip1;
    public GameObject m_equip2;
    public GameObject m_equip3;
    public GameObject m_btnEquip0;
    public GameObject m_btnEquip1;
    public GameObject m_btnEquip2;
    public GameObject m_btnEquip3;
    public GameObject m_equipProp;
    public SXITEM m_equipData0;
    public SXITEM m_equipData1;
    public SXITEM m_equipData2;
    public SXITEM m_equipData3;
    /// <summary>
    /// Template for the equip effect. CreatePetEquipEffect keeps at most one clone of it, in
    /// m_PetEquipEffectCopy.
    /// </summary>
    public GameObject m_PetEquipEffect;
    private GameObject m_PetEquipEffectCopy;
    /// <summary>
    /// Selected equip slot, 0 to 3. It picks the highlighted icon, the item shown in m_equipProp
    /// and the x offset returned by GetEquipEffectPos.
    /// </summary>
    public int m_iEquipSelectedIndex;
    /// <summary>
    /// Red point on the equip tab and one per slot. ReflashEquipRedPoint sets them in the same slot
    /// order as the icons.
    /// </summary>
    public GameObject m_redpoint_Equip;
    public GameObject m_redpoint0;
    public GameObject m_redpoint1;
    public GameObject m_redpoint2;
    public GameObject m_redpoint3;

    /// <summary>
    /// The selection icon is the object MoveBookSelectIcon tweens toward the used-book grid.
    /// ReflashPetBookSelectUI snaps it back.
    /// </summary>
    public GameObject m_BookSelectObj;
    public GameObject m_BookSelectIcon;
    public GameObject m_BookLbTitle;
    private GameObject frameLeft;
    public GameObject m_btnEquipBook;
    /// <summary>
    /// Twelve slots for books already on the pet. ReflashPetBookUsedUI dereferences every element,
    /// so each one must be assigned.
    /// </summary>
    public GameObject[] m_BookObjList = new GameObject[12];
    private GameObject panHyBag;
    private GameObject bookItem;
    private GameObject BookArrowBar;
    private GameObject bookSelectPnl;
    private GameObject lbBookTips;
    /// <summary>
    /// Book chosen in the bag. ReflashPetBookSelectUI shows its details when it is set and a tip
    /// when it is null, and the bag refreshes clear it.
    /// </summary>
    public sdGamePetItem m_BookSelectedItem;
    public GameObject m_PetBookEffect;
    private GameObject m_PetBookEffectCopy;
    /// <summary>
    /// Target cell (0 to 11) in the used-book grid. GetMoveBookPos and GetBookEffectPos turn it
    /// into local positions.
    /// </summary>
    public int m_iNewBookPos;
    /// <summary>
    /// Book push state: 0 idle, 1 tween running, 2 spawn the effect, 3 wait before the refresh.
    /// UpdatePetBookPushEffect advances it.
    /// </summary>
    public int m_iPlayBookEffectType;
    /// <summary>
    /// Keys are consecutive ints from 0, in creation order, and values are the sdUIPetEquipIcon of
    /// each cloned bag cell. Cells are added but never removed.
    /// </summary>
    private Hashtable petBookList = new Hashtable();                // 整个装备背包的列表

    /// <summary>
    /// Template holding an sdGameMonster. InitPetPropertyObject clones it so buffs can be applied
    /// to a throwaway unit, which yields buffed stats.
    /// </summary>
    public GameObject m_Pet_Property_Prefab;
    private GameObject m_Pet_Property_Prefab_Copy;

    /// <summary>
    /// Property tab labels, filled by ReflashPetPropertyUI. Each one pairs one stat with one
    /// equipment property index.
    /// </summary>
    public GameObject m_lb0_1;
    public GameObject m_lb1_1;
    public GameObject m_lb2_1;
    public GameObject m_lb3_1;
    public GameObject m_lb4_1;
    public GameObject m_lb5_1;
    public GameObject m_lb6_1;
    public GameObject m_lb7_1;
    public GameObject m_lb8_1;
    public GameObject m_lb9_1;
    public GameObject m_lb10_1;
    public GameObject m_lb11_1;
    public GameObject m_lb12_1;
    public GameObject m_lb13_1;
    public GameObject m_lb14_1;
    public GameObject m_lb15_1;
    public GameObject m_lb16_1;
    public GameObject m_lb17_1;
    private GameObject m_lb1_10;
    private GameObject m_lb1_11;
    /// <summary>
    /// Success panels for Up and Tupo. Every tab switch hides both, and the Close methods hide them
    /// and then start the follow-up animation.
    /// </summary>
    public GameObject m_PetUpSuccessPnl;
    public GameObject m_PetBrSuccessPnl;

    /// <summary>
    /// Set after InitGUI first resolves its child objects. InitGUI still reruns when frameLeft is
    /// null.
    /// </summary>
    private bool m_bInitGUI = false;
    /// <summary>
    /// Exp the pet may still take before it reaches the player's level. ReflashLevelUpUI sets it,
    /// and UpdatePetExpBag lowers it as the bag drains, never below zero.
    /// </summary>
    public ulong m_uuMaxEatExp;
    /// <summary>
    /// Local potion stock counts. They are read from gather items on refresh and lowered locally
    /// when a potion is eaten, so the labels change before any server-driven refresh.
    /// </summary>
    public int m_iWater0Num;
    public int m_iWater1Num;
    public int m_iWater2Num;
    private int m_iWater3Num;
    /// <summary>
    /// Potions eaten since the last InitPetExpParam, which resets them.
    /// </summary>
    public int m_iEatWater0Num;
    public int m_iEatWater1Num;
    public int m_iEatWater2Num;
    private int m_iEatWater3Num;
    /// <summary>
    /// Pool of cloned "+N" labels. A clone is reused only while it is inactive.
    /// </summary>
    private List<GameObject> m_ListExpNum = new List<GameObject>();
    /// <summary>
    /// Exp queued by potion clicks but not yet moved into m_uuCurLevelExp. UpdatePetExpBag drains
    /// it each frame.
    /// </summary>
    public int m_iExpBag;
    /// <summary>
    /// Seconds since the last potion click, stopping once it reaches EXP_MOVE_MAX_TIME. The drain
    /// rate is derived from the time left.
    /// </summary>
    public float m_fExpMovedTime = 0f;
    /// <summary>
    /// Level and stats as of the last InitPetExpParam (old) and as advanced by the exp animation
    /// (cur).
    /// </summary>
    public int m_iOldLevel = 1;
    public int m_iCurLevel = 1;
    public int m_iOldAtt;
    public int m_iOldDef;
    public int m_iOldHP;
    public int m_iCurAtt;
    public int m_iCurDef;
    public int m_iCurHP;
    /// <summary>
    /// Animated exp within m_iCurLevel and the exp that level needs. A needed exp of zero marks the
    /// top level.
    /// </summary>
    public ulong m_uuCurLevelExp;
    public ulong m_uuNextLevelExp;
    /// <summary>
    /// Level-up effect timer. Starting at 0.5 means a reactivated effect stays on for half a second
    /// unless CreateLevelUpEffect resets the timer to 0.
    /// </summary>
    public float m_fLevelUpAnmTime = 0.5f;
    /// <summary>
    /// Tupo description animation: 0 idle, 1 short wait, 2 scroll, 3 shrink the reached row.
    /// UpdateTupoEffect drives it and CloseTupoSuccessPnl starts it.
    /// </summary>
    public int m_iTupoAnmStep;
    public float m_fTupoAnmTime;
    /// <summary>
    /// Scroll panel y recorded right after SetPetTupoDesc. The scroll target in step 1 is measured
    /// from it.
    /// </summary>
    public float m_fTupoDescY;
    /// <summary>
    /// Selected skill slot, 0 to 4. It is used for skill id lookups, the unlock check and the
    /// effect position.
    /// </summary>
    public int m_iCurSelectSkillIndex;
    public int m_iSkillAnmStep;
    public float m_fSkillAnmTime;
    public float m_fSkillDescY;
    /// <summary>
    /// Skill level of the selected slot, as of the last ReflashSkillDesc or OnPetSkillLevelUp. It
    /// chooses the row UpdateSkillEffect scrolls to.
    /// </summary>
    private int iCurSkillLevel = 1;
    /// <summary>
    /// Potion eat mode from the choose buttons: -1 none, 1 one potion, 2 ten, 3 as many as fit.
    /// Start sets 1.
    /// </summary>
    private int eatWaterKind = -1;
    public GameObject m_preWnd;
    /// <summary>
    /// Static, so every instance of this panel sees the same loaded model.
    /// </summary>
    private static GameObject m_PetModel;

    private GameObject m_lb3_1_1;

    /// <summary>
    /// Scratch state for the Tupo scroll: remaining distance, speed per second, and direction (1
    /// for a positive distance, 2 for a negative one, 0 for none). objItem is the row being popped.
    /// </summary>
    private float fTupoCurDescPosY;
    private float fMoveSpeed;
    private int iMoveType;
    private GameObject objItem;
    /// <summary>
    /// The same scratch state for the skill scroll.
    /// </summary>
    private float fSkillCurDescPosY;
    private float fSkillMoveSpeed;
    private int iSkillMoveType;
    /// <summary>
    /// Base skill id seen by the last ReflashSkillDesc. OnPetSkillLevelUp compares against it to
    /// tell a level-up of the same skill from a change of skill.
    /// </summary>
    private int iOldBaseSkillID;
    private GameObject objSkillItem;


    /// <summary>
    /// Looks up the panel by the global name "PetGrowPnl(Clone)" and fixed child paths. If any path
    /// is missing, .gameObject throws and the later fields stay null.
    /// </summary>
    private void Awake()
    {

        GameObject obj = GameObject.Find("PetGrowPnl(Clone)");
        // panSx here is the "panSx/lb3_1" child, not the m_panSx panel. It is hidden at the end of
        // Awake.
        GameObject panSx = obj.transform.FindChild("panSx/lb3_1").gameObject;
        m_lb3_1_1 = panSx.transform.FindChild("lb3_1").gameObject;
        m_lb1_10 = obj.transform.FindChild("panSx/lb1_10/lb1_10").gameObject;
        m_lb1_11 = obj.transform.FindChild("panSx/lb1_11/lb1_11").gameObject;
        m_btnEatWater3 = obj.transform.FindChild("panLevelup/line/btnEatWater3").gameObject;
        m_lbWaterName3 = obj.transform.FindChild("panLevelup/line/lbWaterName3").gameObject;

        // The three eat-mode choose buttons must be found here, before Start calls
        // OnClickChooseButton, because both choose methods dereference them.
        WhiteButton = obj.transform.FindChild("panLevelup/choosePanel/btnWhite").gameObject;
        GreenButton = obj.transform.FindChild("panLevelup/choosePanel/btnGreen").gameObject;
        BlueButton = obj.transform.FindChild("panLevelup/choosePanel/btnBlue").gameObject;


        panSx.SetActive(false);


    }
    /// <summary>
    /// Player level cached by ReflashLevelUpUI. OnDoEatPetLevelWater compares it with the maximum
    /// pet level.
    /// </summary>
    private int m_iMyLevel;

    /// <summary>
    /// Static template id of the last model loaded. The click handler passes it to PlayPetVoice.
    /// </summary>
    private static uint m_nPetTemplateID = 0;

    // Use this for initialization
    void Start()
    {
        // Starts with the single-potion mode selected, so a potion click works before the player
        // picks a mode.
        OnClickChooseButton(1);
    }
    // Update is called once per frame
    void Update()
    {
        // Each effect below is a no-op while its own state value is idle, so running all five
        // every frame costs little.
        UpdatePetExpBag();
        UpdateTupoEffect();
        UpdateSkillEffect();
        UpdateLevelUpTime();
        UpdatePetBookPushEffect();
    }


    /// <summary>
    /// The component is also attached to the model area named "propModelLeft". That instance
    /// reaches the panel through sdUIPetControl.m_UIPetGrowPnl, then plays a random animation and
    /// the pet voice on click.
    /// </summary>
    private void OnClick()
    {
        if (gameObject.name == "propModelLeft")
        {
            if (sdUIPetControl.m_UIPetGrowPnl != null)
            {
                sdUIPetGrowPnl growPnl = sdUIPetControl.m_UIPetGrowPnl.GetComponent<sdUIPetGrowPnl>();
                if (growPnl)
                {
                    // m_PetModel is static, so this returns the same model this instance would
                    // see.
                    GameObject rider1_0 = growPnl.GetPetModel();
                    sdConfDataMgr.Instance().OnModelClickRandomPlayAnm(rider1_0);

                    Singleton<sdUICharacter>.Instance.PlayPetVoice(m_nPetTemplateID);

                }
            }
        }
    }


    /// <summary>
    /// Shows tab iIndex (0 strong, 1 level-up, 2 skill, 3 equip, 4 Hy book bag, 5 Sx) by activating
    /// its panel, hiding the others and both success panels, and activating the radio button with
    /// the matching name. Only tab 4 hides frameLeft and the model and shows panHyBag. An index
    /// outside 0 to 5 changes no panel. Every call then cancels any book push animation and scrolls
    /// the book bag back to the top.
    /// </summary>
    public void PropUIShow(int iIndex)
    {
        // The model is shown again first, so that leaving tab 4 brings it back. The tab 4 branch
        // hides it again.
        if (m_PetModel != null)
        {
            m_PetModel.SetActive(true);
        }
        if (iIndex == 0)
        {
            if (m_panStrong)
            {
                m_panStrong.SetActive(true);
            }
            if (m_panLevelup)
            {
                m_panLevelup.SetActive(false);
            }
            if (m_panSkill)
            {
                m_panSkill.SetActive(false);
            }
            if (m_panEquip)
            {
                m_panEquip.SetActive(false);
            }
            if (m_panHy)
            {
                m_panHy.SetActive(false);
            }
            if (m_panSx)
            {
                m_panSx.SetActive(false);
            }
            if (m_PetUpSuccessPnl)
            {
                m_PetUpSuccessPnl.SetActive(false);
            }
            if (m_PetBrSuccessPnl)
            {
                m_PetBrSuccessPnl.SetActive(false);
            }

            if (frameLeft)
                frameLeft.SetActive(true);

            if (panHyBag)
            {
                panHyBag.SetActive(false);
            }

            // Radio buttons are found by GameObject name, so renaming the RbGrow* children in the
            // prefab loses the tab highlight.
            sdRadioButton[] rb_child = gameObject.GetComponentsInChildren<sdRadioButton>();
            foreach (sdRadioButton child in rb_child)
            {
                if (child.gameObject.name == "RbGrowQh")
                {
                    child.Active(true);
                    Singleton<sdUICharacter>.Instance.ActiceRadioBtn(child);

                }
            }
        }
        else if (iIndex == 1)
        {
            if (m_panStrong)
            {
                m_panStrong.SetActive(false);
            }
            if (m_panLevelup)
            {
                m_panLevelup.SetActive(true);
            }
            if (m_panSkill)
            {
                m_panSkill.SetActive(false);
            }
            if (m_panEquip)
            {
                m_panEquip.SetActive(false);
            }
            if (m_panHy)
            {
                m_panHy.SetActive(false);
            }
            if (m_panSx)
            {
                m_panSx.SetActive(false);
            }
            if (m_PetUpSuccessPnl)
            {
                m_PetUpSuccessPnl.SetActive(false);
            }
            if (m_PetBrSuccessPnl)
            {
                m_PetBrSuccessPnl.SetActive(false);
            }
            if (frameLeft)
                frameLeft.SetActive(true);

            if (panHyBag)
            {
                panHyBag.SetActive(false);
            }

            sdRadioButton[] rb_child = gameObject.GetComponentsInChildren<sdRadioButton>();
            foreach (sdRadioButton child in rb_child)
            {
                if (child.gameObject.name == "RbGrowSj")
                {
                    child.Active(true);
                    Singleton<sdUICharacter>.Instance.ActiceRadioBtn(child);

                }
            }
        }
        else if (iIndex == 2)
        {
            if (m_panStrong)
            {
                m_panStrong.SetActive(false);
            }
            if (m_panLevelup)
            {
                m_panLevelup.SetActive(false);
            }
            if (m_panSkill)
            {
                m_panSkill.SetActive(true);
            }
            if (m_panEquip)
            {
                m_panEquip.SetActive(false);
            }
            if (m_panHy)
            {
                m_panHy.SetActive(false);
            }
            if (m_panSx)
            {
                m_panSx.SetActive(false);
            }
            if (m_PetUpSuccessPnl)
            {
                m_PetUpSuccessPnl.SetActive(false);
            }
            if (m_PetBrSuccessPnl)
            {
                m_PetBrSuccessPnl.SetActive(false);
            }
            if (frameLeft)
                frameLeft.SetActive(true);

            if (panHyBag)
            {
                panHyBag.SetActive(false);
            }

            sdRadioButton[] rb_child = gameObject.GetComponentsInChildren<sdRadioButton>();
            foreach (sdRadioButton child in rb_child)
            {
                if (child.gameObject.name == "RbGrowJn")
                {
                    child.Active(true);
                    Singleton<sdUICharacter>.Instance.ActiceRadioBtn(child);

                }
            }
        }
        else if (iIndex == 3)
        {
            if (m_panStrong)
            {
                m_panStrong.SetActive(false);
            }
            if (m_panLevelup)
            {
                m_panLevelup.SetActive(false);
            }
            if (m_panSkill)
            {
                m_panSkill.SetActive(false);
            }
            if (m_panEquip)
            {
                m_panEquip.SetActive(true);
            }
            if (m_panHy)
            {
                m_panHy.SetActive(false);
            }
            if (m_panSx)
            {
                m_panSx.SetActive(false);
            }
            if (m_PetUpSuccessPnl)
            {
                m_PetUpSuccessPnl.SetActive(false);
            }
            if (m_PetBrSuccessPnl)
            {
                m_PetBrSuccessPnl.SetActive(false);
            }
            if (frameLeft)
                frameLeft.SetActive(true);

            if (panHyBag)
            {
                panHyBag.SetActive(false);
            }

            sdRadioButton[] rb_child = gameObject.GetComponentsInChildren<sdRadioButton>();
            foreach (sdRadioButton child in rb_child)
            {
                if (child.gameObject.name == "RbGrowZb")
                {
                    child.Active(true);
                    Singleton<sdUICharacter>.Instance.ActiceRadioBtn(child);

                }
            }
        }
        else if (iIndex == 4)
        {
            if (m_panStrong)
            {
                m_panStrong.SetActive(false);
            }
            if (m_panLevelup)
            {
                m_panLevelup.SetActive(false);
            }
            if (m_panSkill)
            {
                m_panSkill.SetActive(false);
            }
            if (m_panEquip)
            {
                m_panEquip.SetActive(false);
            }
            if (m_panHy)
            {
                m_panHy.SetActive(true);
            }
            if (m_panSx)
            {
                m_panSx.SetActive(false);
            }
            if (m_PetUpSuccessPnl)
            {
                m_PetUpSuccessPnl.SetActive(false);
            }
            if (m_PetBrSuccessPnl)
            {
                m_PetBrSuccessPnl.SetActive(false);
            }
            // Tab 4 gives the whole area to the book bag, so frameLeft is hidden only here.
            if (frameLeft)
                frameLeft.SetActive(false);

            if (panHyBag)
            {
                panHyBag.SetActive(true);
            }

            sdRadioButton[] rb_child = gameObject.GetComponentsInChildren<sdRadioButton>();
            foreach (sdRadioButton child in rb_child)
            {
                if (child.gameObject.name == "RbGrowHy")
                {
                    child.Active(true);
                    Singleton<sdUICharacter>.Instance.ActiceRadioBtn(child);

                }
            }

            // OnPetLoadModel and SetPetModelVisible keep the model hidden while m_panHy is active.
            if (m_PetModel != null)
            {
                m_PetModel.SetActive(false);
            }

        }
        else if (iIndex == 5)
        {
            if (m_panStrong)
            {
                m_panStrong.SetActive(false);
            }
            if (m_panLevelup)
            {
                m_panLevelup.SetActive(false);
            }
            if (m_panSkill)
            {
                m_panSkill.SetActive(false);
            }
            if (m_panEquip)
            {
                m_panEquip.SetActive(false);
            }
            if (m_panHy)
            {
                m_panHy.SetActive(false);
            }
            if (m_panSx)
            {
                m_panSx.SetActive(true);
            }
            if (m_PetUpSuccessPnl)
            {
                m_PetUpSuccessPnl.SetActive(false);
            }
            if (m_PetBrSuccessPnl)
            {
                m_PetBrSuccessPnl.SetActive(false);
            }
            if (frameLeft)
                frameLeft.SetActive(true);

            if (panHyBag)
            {
                panHyBag.SetActive(false);
            }

            sdRadioButton[] rb_child = gameObject.GetComponentsInChildren<sdRadioButton>();
            foreach (sdRadioButton child in rb_child)
            {
                if (child.gameObject.name == "RbGrowSx")
                {
                    child.Active(true);
                    Singleton<sdUICharacter>.Instance.ActiceRadioBtn(child);

                }
            }
        }

        // Resets m_BookSelectedItem and redraws all book views, so switching tabs drops a
        // half-finished push.
        StopPetBookPushEffect();

        ResetPetBag();
    }


    /// <summary>
    /// True only while the level-up panel itself is active. UpdatePetExpBag uses it to play the
    /// level-up effect only on that tab.
    /// </summary>
    public bool IsPetLevelupPanelShowed()
    {
        bool bFlag = false;
        if (m_panLevelup != null && m_panLevelup.activeSelf)
        {
            bFlag = true;
        }
        return bFlag;
    }


    public GameObject GetPetModel()
    {
        return m_PetModel;
    }


    /// <summary>
    /// Opens the panel for pet uuDBID and shows tab iShowIndex. PreWnd is stored in m_preWnd. All
    /// animation steps and the book selection are reset first, so nothing from a previous pet keeps
    /// running.
    /// </summary>
    public void ActivePetGrowPnl(GameObject PreWnd, ulong uuDBID, int iShowIndex)
    {
        m_preWnd = PreWnd;
        m_uuDBID = uuDBID;
        m_iTupoAnmStep = 0;
        m_fTupoAnmTime = 0f;
        m_fTupoDescY = 0f;
        m_iCurSelectSkillIndex = 0;
        m_iSkillAnmStep = 0;
        m_fSkillAnmTime = 0f;
        m_fSkillDescY = 0f;
        m_fLevelUpAnmTime = 0.5f;

        m_BookSelectedItem = null;
        m_iNewBookPos = 0;
        m_iPlayBookEffectType = 0;
        m_PetInfo = null;

        if (m_petLevelUpAnm != null)
        {
            m_petLevelUpAnm.SetActive(false);
        }

        InitGUI();                                          // InitGUI 优先...
        // Clears the previous pet's effect clones and model before the new data is loaded.
        DestoryPetEquipEffect();
        DestoryPetBookMoveAnm();
        DestroyPetModel();
        // Data comes first: m_PetInfo, then the scratch monster with buffs, then the equipment
        // slots. ReflashPetPropertyUI needs both the monster and the slots and sets m_PetRealProp,
        // which ReflashPetLeftUI reads next.
        FindPetInfoData();
        InitPetPropertyObject();
        ReflashPetEquipData();
        ReflashPetPropertyUI();
        ReflashPetLeftUI();
        // The remaining refreshes read m_PetInfo and config; the book views also need the objects
        // found by InitGUI.
        ReflashStrongUI();
        SetPetTupoDesc();
        ReflashLevelUpUI();
        ReflashSkillUI();
        ReflashPetEquipUI();
        ReflashEquipRedPoint();
        ReflashPetBookBag();
        ReflashPetBookSelectUI();
        ReflashPetBookUsedUI();
        // The tab switch comes last, and it redraws the book views once more.
        PropUIShow(iShowIndex);
    }

    /// <summary>
    /// Resolves the book and frame child objects once. The guard keeps repeated activations from
    /// searching again.
    /// </summary>
    public void InitGUI()
    {
        if (frameLeft == null || !m_bInitGUI)
        {
            frameLeft = transform.FindChild("PopwndFrame/frameLeft").gameObject;
            panHyBag = transform.FindChild("panHyBag").gameObject;
            bookItem = transform.FindChild("panHyBag/PetBookPnl/bookItem").gameObject;
            BookArrowBar = transform.FindChild("panHyBag/BookArrowBar").gameObject;
            bookSelectPnl = transform.FindChild("panHy/bookSelect").gameObject;
            lbBookTips = transform.FindChild("panHy/lbBookTips").gameObject;
            m_bInitGUI = true;
        }
    }

    /// <summary>
    /// Null first, so a failed lookup or the sentinel id leaves no stale record from a previous
    /// pet.
    /// </summary>
    public void FindPetInfoData()
    {
        m_PetInfo = null;
        if (m_uuDBID != (ulong)0xffffffffffffffff)
            m_PetInfo = Singleton<sdNewPetMgr>.Instance.GetPetInfo(m_uuDBID);
    }

    /// <summary>
    /// Starts an async load of the pet's UI model. The resource name is the pet's Res with
    /// ".prefab" replaced by "_UI.prefab", so "pets/wolf.prefab" becomes "pets/wolf_UI.prefab". The
    /// previous model is destroyed before the request, and the spawn position travels in
    /// ResLoadParams to OnPetLoadModel.
    /// </summary>
    public void LoadPetModel()
    {
        if (m_uuDBID != (ulong)0xffffffffffffffff)
        {
            if (m_PetInfo == null)
            {
                m_PetInfo = Singleton<sdNewPetMgr>.Instance.GetPetInfo(m_uuDBID);
            }
            if (m_PetInfo == null)
            {
                return;
            }

            m_nPetTemplateID = m_PetInfo.TemplateID;
            
            DestroyPetModel();
            ResLoadParams Param = new ResLoadParams();
            Param.pos = new Vector3(0f, -163f, -200f);
            string resname = m_PetInfo.Res.Replace(".prefab", "_UI.prefab");
            Singleton<sdResourceMgr>.Instance.LoadResourceFast(resname, new ResLoadDelegate(this.OnPetLoadModel), Param);
        }
    }

    /// <summary>
    /// Load callback. A null asset leaves no model. The clone is parented under m_propModelLeft at
    /// the position carried in param and starts its idle animation.
    /// </summary>
    public void OnPetLoadModel(ResLoadParams param, UnityEngine.Object obj)
    {
        if (obj == null)
        {
            return;
        }  
        m_PetModel = UnityEngine.Object.Instantiate(obj) as GameObject;
        m_PetModel.name = "PetGrowModel";
        m_PetModel.transform.parent = m_propModelLeft.transform;
        m_PetModel.transform.localPosition = param.pos;

        sdConfDataMgr.Instance().SetModelScale(m_PetModel);
        
        // The Hy tab keeps the model hidden even when the load finishes while that tab is open.
        if (m_panHy != null && m_panHy.activeSelf)
        {
            m_PetModel.SetActive(false);
        }
        else
        {
            m_PetModel.SetActive(true);
        }

        sdConfDataMgr.Instance().OnModelPlayIdleAnm(m_PetModel);
    }

    /// <summary>
    /// Destroys the model and the level-up copy, then clears both references. Object.Destroy is
    /// deferred to the end of the frame, so the check below still sees the references as set and
    /// clears cached resources when either existed.
    /// </summary>
    public void DestroyPetModel()
    {
        if (m_PetModel)
        {
            UnityEngine.Object.Destroy(m_PetModel);
        }
        if (m_petLevelUpAnmCopy)
        {
            UnityEngine.Object.Destroy(m_petLevelUpAnmCopy);
        }

        if (m_PetModel != null || m_petLevelUpAnmCopy != null)
        {
            CommonMemmory.ClearResource();
        }
        m_PetModel = null;
        m_petLevelUpAnmCopy = null;
    }

    /// <summary>
    /// Applies bShow unless the Hy tab is open, where the model is always hidden.
    /// </summary>
    public void SetPetModelVisible(bool bShow)
    {
        if (m_panHy != null && m_panHy.activeSelf)
        {
            if (m_PetModel)
            {
                m_PetModel.SetActive(false);
            }
        }
        else
        {
            if (m_PetModel)
            {
                m_PetModel.SetActive(bShow);
            }
        }
    }

    /// <summary>
    /// Turns the model about Y by half the horizontal drag, negated: a 40 pixel drag to the right
    /// turns it by -20 degrees. Only the instance on "propModelLeft" reacts.
    /// </summary>
    private void OnDrag(Vector2 delta)
    {
        if (gameObject.name == "propModelLeft")
        {
            if (m_PetModel == null)
            {
                return;
            }

            m_PetModel.transform.Rotate(0f, -delta.x / 2f, 0f);
        }
    }

    /**
     * 星级和升级 生成星级
     */
    public void SetPetStar(int iStar, int iUp)
    {
        // Needs all five star objects, otherwise nothing changes. iStar 1 to 5 gives that many
        // leading stars "x1" or "x4" and the rest "x2". Within a tier, iUp picks how many leading
        // stars take "x4": iStar 3 with iUp 5 gives x4, x4, x1, x2, x2, and iStar 5 with iUp 11 to
        // 15 gives one to five "x4". An iUp outside the tier's values leaves all lit stars at
        // "x1". An iStar outside 1 to 5 sets all five to "x2".
        if (m_pstar0 == null || m_pstar1 == null || m_pstar2 == null || m_pstar3 == null || m_pstar4 == null)
        {
            return;
        }

        if (iStar == 1)
        {
            m_pstar0.GetComponent<UISprite>().spriteName = "x1";
            m_pstar1.GetComponent<UISprite>().spriteName = "x2";
            m_pstar2.GetComponent<UISprite>().spriteName = "x2";
            m_pstar3.GetComponent<UISprite>().spriteName = "x2";
            m_pstar4.GetComponent<UISprite>().spriteName = "x2";
        }
        else if (iStar == 2)
        {
            if (iUp == 2)
            {
                m_pstar0.GetComponent<UISprite>().spriteName = "x4";
                m_pstar1.GetComponent<UISprite>().spriteName = "x1";
            }
            else
            {
                m_pstar0.GetComponent<UISprite>().spriteName = "x1";
                m_pstar1.GetComponent<UISprite>().spriteName = "x1";
            }
            m_pstar2.GetComponent<UISprite>().spriteName = "x2";
            m_pstar3.GetComponent<UISprite>().spriteName = "x2";
            m_pstar4.GetComponent<UISprite>().spriteName = "x2";
        }
        else if (iStar == 3)
        {
            if (iUp == 4)
            {
                m_pstar0.GetComponent<UISprite>().spriteName = "x4";
                m_pstar1.GetComponent<UISprite>().spriteName = "x1";
                m_pstar2.GetComponent<UISprite>().spriteName = "x1";
            }
            else if (iUp == 5)
            {
                m_pstar0.GetComponent<UISprite>().spriteName = "x4";
                m_pstar1.GetComponent<UISprite>().spriteName = "x4";
                m_pstar2.GetComponent<UISprite>().spriteName = "x1";
            }
            else
            {
                m_pstar0.GetComponent<UISprite>().spriteName = "x1";
                m_pstar1.GetComponent<UISprite>().spriteName = "x1";
                m_pstar2.GetComponent<UISprite>().spriteName = "x1";
            }
            m_pstar3.GetComponent<UISprite>().spriteName = "x2";
            m_pstar4.GetComponent<UISprite>().spriteName = "x2";
        }
        else if (iStar == 4)
        {
            if (iUp == 7)
            {
                m_pstar0.GetComponent<UISprite>().spriteName = "x4";
                m_pstar1.GetComponent<UISprite>().spriteName = "x1";
                m_pstar2.GetComponent<UISprite>().spriteName = "x1";
                m_pstar3.GetComponent<UISprite>().spriteName = "x1";
            }
            else if (iUp == 8)
            {
                m_pstar0.GetComponent<UISprite>().spriteName = "x4";
                m_pstar1.GetComponent<UISprite>().spriteName = "x4";
                m_pstar2.GetComponent<UISprite>().spriteName = "x1";
                m_pstar3.GetComponent<UISprite>().spriteName = "x1";
            }
            else if (iUp == 9)
            {
                m_pstar0.GetComponent<UISprite>().spriteName = "x4";
                m_pstar1.GetComponent<UISprite>().spriteName = "x4";
                m_pstar2.GetComponent<UISprite>().spriteName = "x4";
                m_pstar3.GetComponent<UISprite>().spriteName = "x1";
            }
            else
            {
                m_pstar0.GetComponent<UISprite>().spriteName = "x1";
                m_pstar1.GetComponent<UISprite>().spriteName = "x1";
                m_pstar2.GetComponent<UISprite>().spriteName = "x1";
                m_pstar3.GetComponent<UISprite>().spriteName = "x1";
            }
            m_pstar4.GetComponent<UISprite>().spriteName = "x2";
        }
        else if (iStar == 5)
        {
            if (iUp == 11)
            {
                m_pstar0.GetComponent<UISprite>().spriteName = "x4";
                m_pstar1.GetComponent<UISprite>().spriteName = "x1";
                m_pstar2.GetComponent<UISprite>().spriteName = "x1";
                m_pstar3.GetComponent<UISprite>().spriteName = "x1";
                m_pstar4.GetComponent<UISprite>().spriteName = "x1";
            }
            else if (iUp == 12)
            {
                m_pstar0.GetComponent<UISprite>().spriteName = "x4";
                m_pstar1.GetComponent<UISprite>().spriteName = "x4";
                m_pstar2.GetComponent<UISprite>().spriteName = "x1";
                m_pstar3.GetComponent<UISprite>().spriteName = "x1";
                m_pstar4.GetComponent<UISprite>().spriteName = "x1";
            }
            else if (iUp == 13)
            {
                m_pstar0.GetComponent<UISprite>().spriteName = "x4";
                m_pstar1.GetComponent<UISprite>().spriteName = "x4";
                m_pstar2.GetComponent<UISprite>().spriteName = "x4";
                m_pstar3.GetComponent<UISprite>().spriteName = "x1";
                m_pstar4.GetComponent<UISprite>().spriteName = "x1";
            }
            else if (iUp == 14)
            {
                m_pstar0.GetComponent<UISprite>().spriteName = "x4";
                m_pstar1.GetComponent<UISprite>().spriteName = "x4";
                m_pstar2.GetComponent<UISprite>().spriteName = "x4";
                m_pstar3.GetComponent<UISprite>().spriteName = "x4";
                m_pstar4.GetComponent<UISprite>().spriteName = "x1";
            }
            else if (iUp == 15)
            {
                m_pstar0.GetComponent<UISprite>().spriteName = "x4";
                m_pstar1.GetComponent<UISprite>().spriteName = "x4";
                m_pstar2.GetComponent<UISprite>().spriteName = "x4";
                m_pstar3.GetComponent<UISprite>().spriteName = "x4";
                m_pstar4.GetComponent<UISprite>().spriteName = "x4";
            }
            else
            {
                m_pstar0.GetComponent<UISprite>().spriteName = "x1";
                m_pstar1.GetComponent<UISprite>().spriteName = "x1";
                m_pstar2.GetComponent<UISprite>().spriteName = "x1";
                m_pstar3.GetComponent<UISprite>().spriteName = "x1";
                m_pstar4.GetComponent<UISprite>().spriteName = "x1";
            }
        }
        else
        {
            m_pstar0.GetComponent<UISprite>().spriteName = "x2";
            m_pstar1.GetComponent<UISprite>().spriteName = "x2";
            m_pstar2.GetComponent<UISprite>().spriteName = "x2";
            m_pstar3.GetComponent<UISprite>().spriteName = "x2";
            m_pstar4.GetComponent<UISprite>().spriteName = "x2";
        }
    }

    /// <summary>
    /// Fills the left column. The job icon, battle-team badge, name and stars come first, the last
    /// two through OnPetUpChange. Level, attack, defence, HP and description then come from
    /// m_PetRealProp. Each number is written to the label and seeded into its roller, so later Set
    /// calls roll from it.
    /// </summary>
    public void ReflashPetLeftUI()
    {
        if (m_PetInfo == null)
        {
            return;
        }

        if (m_picJob)
        {
            // BaseJob 1 to 4 each have a sprite; any other value hides the icon.
            if (m_PetInfo.BaseJob == 1)
            {
                m_picJob.GetComponent<UISprite>().spriteName = "zzs";
                m_picJob.SetActive(true);
            }
            else if (m_PetInfo.BaseJob == 2)
            {
                m_picJob.GetComponent<UISprite>().spriteName = "zfs";
                m_picJob.SetActive(true);
            }
            else if (m_PetInfo.BaseJob == 3)
            {
                m_picJob.GetComponent<UISprite>().spriteName = "zyx";
                m_picJob.SetActive(true);
            }
            else if (m_PetInfo.BaseJob == 4)
            {
                m_picJob.GetComponent<UISprite>().spriteName = "zms";
                m_picJob.SetActive(true);
            }
            else
            {
                m_picJob.SetActive(false);
            }
        }

        if (m_picCz)
        {
            m_picCz.SetActive(false);

            // Team status 0 or 1 shows "cz", 2 or 3 shows "cz2", and anything else leaves the
            // badge hidden.
            int iChanZhanTemp = Singleton<sdNewPetMgr>.Instance.GetIsInBattleTeam(m_uuDBID);
            if (iChanZhanTemp == 0 || iChanZhanTemp == 1)
            {
                m_picCz.GetComponent<UISprite>().spriteName = "cz";
                m_picCz.SetActive(true);
            }
            else if (iChanZhanTemp == 2 || iChanZhanTemp == 3)
            {
                m_picCz.GetComponent<UISprite>().spriteName = "cz2";
                m_picCz.SetActive(true);
            }
        }

        OnPetUpChange();

        // Without the buffed property, the stat labels keep their previous text.
        if (m_PetRealProp == null)
        {
            return;
        }
        if (m_lbLevel2)                     // 级别
        {
            m_lbLevel2.GetComponent<UILabel>().text = "Lv." + m_PetRealProp.Level.ToString();
            m_lbLevel2.GetComponent<sdUILabelNumRoll>().AnmInit(m_PetRealProp.Level, "Lv.");
        }
        if (m_lbAttack2)                        // 攻击
        {
            m_lbAttack2.GetComponent<UILabel>().text = GetPetAtkValue().ToString();
            m_lbAttack2.GetComponent<sdUILabelNumRoll>().AnmInit(GetPetAtkValue(), string.Empty);
        }
        if (m_lbDef2)                       // 防御
        {
            m_lbDef2.GetComponent<UILabel>().text = m_PetRealProp.Def.ToString();
            m_lbDef2.GetComponent<sdUILabelNumRoll>().AnmInit(m_PetRealProp.Def, string.Empty);
        }
        if (m_lbHp2)                        // 血量
        {
            m_lbHp2.GetComponent<UILabel>().text = m_PetRealProp.MaxHP.ToString();
            m_lbHp2.GetComponent<sdUILabelNumRoll>().AnmInit(m_PetRealProp.MaxHP, string.Empty);
        }
        if (m_lbDesc2)
        {
            m_lbDesc2.GetComponent<UILabel>().text = m_PetRealProp.Desc;
        }
    }

    /// <summary>
    /// Fills the evolution (Up) and Tupo sections. Both look up config rows keyed TemplateID*100 +
    /// next step and read the required item ("Front.TID") and count ("Front.Count"). They compare
    /// these with the gathered stock and set the bar, the count text and the action button's mode.
    /// A missing next row means the pet is at the top, and the button gets mode "max".
    /// </summary>
    public void ReflashStrongUI()
    {
        if (m_PetInfo == null)
        {
            return;
        }

        int iTid = (int)m_PetInfo.TemplateID;
        int iCurUp = m_PetInfo.Up;
        int iCurTupo = m_PetInfo.Tupo;

        // For template 12 at Up 3 this is 1204, the row for the next step.
        int iUpId = iTid * 100 + iCurUp + 1;
        sdHashtable upinfo = sdConfDataMgr.Instance().GetPetUp(iUpId);
        if (upinfo == null)
        {
            // At the top step the current row (1203 in that example) still supplies the stone icon
            // and name.
            upinfo = sdConfDataMgr.Instance().GetPetUp(iUpId - 1);
            if (upinfo != null)
            {
                int iItemTid = (int)upinfo["Front.TID"];
                sdItemProperty iProp = sdConfDataMgr.Instance().GetItemById(iItemTid);
                if (iProp != null)
                {
                    int iQuilty = iProp.Quility;
                    string strQuilty = string.Format("b{0}", iQuilty);
                    m_btnJhStone.transform.FindChild("icon").gameObject.GetComponent<UISprite>().spriteName = strQuilty;
                    m_btnJhStone.transform.FindChild("lbname").gameObject.GetComponent<UILabel>().text = iProp.ShowName;
                    m_btnJhStone.GetComponent<sdUIPetSourceEvent>().m_iItemID = iItemTid;
                    m_btnJhStoneAdd.GetComponent<sdUIPetSourceEvent>().m_iItemID = iItemTid;
                }
            }
            if (m_jhBar)
            {
                m_jhBar.GetComponent<UISlider>().value = 1f;
            }
            if (m_lbJhStoneNum)
            {
                m_lbJhStoneNum.GetComponent<UILabel>().text = "已進化到最高級";
            }

            if (m_btnPetJh)
            {
                // Mode "max" keeps the button dimmed without a red point; the click handler reads
                // the mode.
                m_btnPetJh.GetComponent<sdUIPetWaterEvent>().m_uuDBID = m_uuDBID;
                m_btnPetJh.GetComponent<sdUIPetWaterEvent>().m_strJinhuaType = "max";
                m_btnPetJh.transform.FindChild("Background").gameObject.GetComponent<UISprite>().spriteName = "btn_2d";
                m_btnPetJh.transform.FindChild("RedPoint").gameObject.SetActive(false);
            }
        }
        else
        {
            int iItemTid = (int)upinfo["Front.TID"];
            sdItemProperty iProp = sdConfDataMgr.Instance().GetItemById(iItemTid);
            if (iProp != null)
            {
                int iQuilty = iProp.Quility;
                string strQuilty = string.Format("b{0}", iQuilty);
                m_btnJhStone.transform.FindChild("icon").gameObject.GetComponent<UISprite>().spriteName = strQuilty;
                m_btnJhStone.transform.FindChild("lbname").gameObject.GetComponent<UILabel>().text = iProp.ShowName;
                m_btnJhStone.GetComponent<sdUIPetSourceEvent>().m_iItemID = iItemTid;
                m_btnJhStoneAdd.GetComponent<sdUIPetSourceEvent>().m_iItemID = iItemTid;
            }
            int iItemCount = (int)upinfo["Front.Count"];
            int iCurCount = 0;
            CliProto.SC_GATHER_ITEM gItem = Singleton<sdNewPetMgr>.Instance.getPetGatherItem(iItemTid);
            if (gItem != null)
            {
                iCurCount = gItem.m_CT;
            }
            // Fill ratio: 3 of 5 gives 0.6, 7 of 5 is clamped to 1, and a required count of 0
            // leaves it full.
            float fBool = 1f;
            if (iItemCount > 0)
            {
                fBool = iCurCount / (iItemCount * 1.0f);
            }
            if (fBool > 1)
            {
                fBool = 1f;
            }
            if (m_jhBar)
            {
                m_jhBar.GetComponent<UISlider>().value = (float)fBool;
            }
            if (m_lbJhStoneNum)
            {
                m_lbJhStoneNum.GetComponent<UILabel>().text = iCurCount.ToString() + "/" + iItemCount.ToString();
            }

            if (m_btnPetJh)
            {
                // With enough stones, the item id and count are bound to the button, which gets
                // the active sprite and its red point. Otherwise it gets mode "notenough" and a
                // dimmed sprite.
                if (iCurCount >= iItemCount)
                {
                    m_btnPetJh.GetComponent<sdUIPetWaterEvent>().m_uuDBID = m_uuDBID;
                    m_btnPetJh.GetComponent<sdUIPetWaterEvent>().m_strJinhuaType = "normal";
                    m_btnPetJh.GetComponent<sdUIPetWaterEvent>().m_iPetWaterID = iItemTid;
                    m_btnPetJh.GetComponent<sdUIPetWaterEvent>().m_iPetWaterNum = iItemCount;
                    m_btnPetJh.transform.FindChild("Background").gameObject.GetComponent<UISprite>().spriteName = "btn_2";
                    m_btnPetJh.transform.FindChild("RedPoint").gameObject.SetActive(true);
                }
                else
                {
                    m_btnPetJh.GetComponent<sdUIPetWaterEvent>().m_uuDBID = m_uuDBID;
                    m_btnPetJh.GetComponent<sdUIPetWaterEvent>().m_strJinhuaType = "notenough";
                    m_btnPetJh.transform.FindChild("Background").gameObject.GetComponent<UISprite>().spriteName = "btn_2d";
                    m_btnPetJh.transform.FindChild("RedPoint").gameObject.SetActive(false);
                }
            }
        }

        // The Tupo icon and number come from the current Tupo, before the next-step lookup.
        SetPetTupoNumber(iCurTupo);

        int iTupoId = iTid * 100 + iCurTupo + 1;
        sdHashtable tupoinfo = sdConfDataMgr.Instance().GetPetBr(iTupoId);
        if (tupoinfo == null)
        {
            tupoinfo = sdConfDataMgr.Instance().GetPetBr(iTupoId - 1);
            if (tupoinfo != null)
            {
                int iItemTid = (int)tupoinfo["Front.TID"];
            }
            if (m_tpBar)
            {
                m_tpBar.GetComponent<UISlider>().value = 1f;
            }
            if (m_lbTpStoneNum)
            {
                m_lbTpStoneNum.GetComponent<UILabel>().text = "已突破到最高級";
                // Both stone source buttons point at item id 7000 + TemplateID, in both branches.
                m_lbTpStoneNum.transform.parent.FindChild("btnTpStone").gameObject.GetComponent<sdUIPetSourceEvent>().m_iItemID = 7000 + (int)m_PetInfo.TemplateID;
                m_btnTpStoneAdd.GetComponent<sdUIPetSourceEvent>().m_iItemID = 7000 + (int)m_PetInfo.TemplateID;
            }

            if (m_btnPetTp)
            {
                m_btnPetTp.GetComponent<sdUIPetWaterEvent>().m_uuDBID = m_uuDBID;
                m_btnPetTp.GetComponent<sdUIPetWaterEvent>().m_strJinhuaType = "max";
                m_btnPetTp.transform.FindChild("Background").gameObject.GetComponent<UISprite>().spriteName = "btn_2d";
                m_btnPetTp.transform.FindChild("RedPoint").gameObject.SetActive(false);
            }
        }
        else
        {
            int iItemTid = (int)tupoinfo["Front.TID"];
            int iItemCount = (int)tupoinfo["Front.Count"];
            CliProto.SC_GATHER_ITEM gItem = Singleton<sdNewPetMgr>.Instance.getPetGatherItem(iItemTid);
            int iCurCount = 0;
            if (gItem != null)
            {
                iCurCount = gItem.m_CT;
            }
            float fBool = 1f;
            if (iItemCount > 0)
            {
                fBool = iCurCount / (iItemCount * 1.0f);
            }
            if (fBool > 1)
            {
                fBool = 1f;
            }
            if (m_tpBar)
            {
                m_tpBar.GetComponent<UISlider>().value = (float)fBool;
            }
            if (m_lbTpStoneNum)
            {
                m_lbTpStoneNum.GetComponent<UILabel>().text = iCurCount.ToString() + "/" + iItemCount.ToString();
                m_lbTpStoneNum.transform.parent.FindChild("btnTpStone").gameObject.GetComponent<sdUIPetSourceEvent>().m_iItemID = 7000 + (int)m_PetInfo.TemplateID;
                m_btnTpStoneAdd.GetComponent<sdUIPetSourceEvent>().m_iItemID = 7000 + (int)m_PetInfo.TemplateID;
            }
            if (m_btnPetTp)
            {
                if (iCurCount >= iItemCount)
                {
                    m_btnPetTp.GetComponent<sdUIPetWaterEvent>().m_uuDBID = m_uuDBID;
                    m_btnPetTp.GetComponent<sdUIPetWaterEvent>().m_strJinhuaType = "normal";
                    m_btnPetTp.GetComponent<sdUIPetWaterEvent>().m_iPetWaterID = iItemTid;
                    m_btnPetTp.GetComponent<sdUIPetWaterEvent>().m_iPetWaterNum = iItemCount;
                    m_btnPetTp.transform.FindChild("Background").gameObject.GetComponent<UISprite>().spriteName = "btn_2";
                    m_btnPetTp.transform.FindChild("RedPoint").gameObject.SetActive(true);
                }
                else
                {
                    m_btnPetTp.GetComponent<sdUIPetWaterEvent>().m_uuDBID = m_uuDBID;
                    m_btnPetTp.GetComponent<sdUIPetWaterEvent>().m_strJinhuaType = "notenough";
                    m_btnPetTp.transform.FindChild("Background").gameObject.GetComponent<UISprite>().spriteName = "btn_2d";
                    m_btnPetTp.transform.FindChild("RedPoint").gameObject.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Fills the level-up tab. The exp cap is the exp needed to go from the pet's level to the
    /// player's level, minus the exp already held. 5000 needed and 1200 held gives 3800, while
    /// holding 5000 or more gives 0, which blocks eating. The bar shows exp within the current
    /// level, and the four potion rows read their stock and bind their buttons.
    /// </summary>
    public void ReflashLevelUpUI()
    {
        if (m_PetInfo == null)
        {
            return;
        }

        // Level of the main character, which is the ceiling the cap is computed against.
        int iLevel = Singleton<sdGlobalDatabase>.Instance.mainChar.Property.Level;

        m_iMyLevel = iLevel;
        int iPetLevel = m_PetInfo.Level;
        ulong uuCanLevelExp = Singleton<sdNewPetMgr>.Instance.GetPetLAToLBAllNeedExp(m_PetInfo.TemplateID, iPetLevel, iLevel);
        ulong uuCurExp = m_PetInfo.Experience;
        ulong uuPetLevelUpExp = Singleton<sdNewPetMgr>.Instance.GetPetCurLevelNeedExp(m_PetInfo.TemplateID, iPetLevel);
        if (uuCanLevelExp > uuCurExp)
        {
            m_uuMaxEatExp = uuCanLevelExp - uuCurExp;
        }
        else
        {
            m_uuMaxEatExp = 0;
        }

        // Resets the exp bag and the animated counters to the pet's current values, dropping any
        // queued drain.
        InitPetExpParam();

        if (m_expBar)                       // 经验条..级别等级
        {
            float fBool = 1f;
            // A level with a requirement of zero means the pet is at the top: the bar shows full
            // and the label switches to the top-level text.
            if (uuPetLevelUpExp > 0)
            {
                fBool = (float)uuCurExp / uuPetLevelUpExp;
            }
            if (fBool > 1)
            {
                fBool = 1f;
            }
            m_expBar.GetComponent<UISlider>().value = fBool;
            if (m_lbExp)
            {
                if (uuPetLevelUpExp == 0)
                {
                    m_lbExp.GetComponent<UILabel>().text = "戰魂滿級";
                }
                else
                {
                    m_lbExp.GetComponent<UILabel>().text = uuCurExp.ToString() + "/" + uuPetLevelUpExp.ToString();
                }
            }
        }
        if (m_lbCanLevel)                   //  级别显示...
        {
            m_lbCanLevel.GetComponent<UILabel>().text = "[DAD0C8]可升級到: [00FF00]Lv." + iLevel.ToString();
        }
        if (m_lbNeedExp2)                  // 需要经验.. 
        {
            m_lbNeedExp2.GetComponent<UILabel>().text = m_uuMaxEatExp.ToString();
        }

        // Each potion row reads the gathered count of its item (510 to 513) and caches it in
        // m_iWaterNNum for the eat checks. It binds the item and pet to the button and colours the
        // name by an ability value from 2 to 5.
        if (m_btnEatWater0 && m_lbWaterName0)                   // 初级药水
        {
            CliProto.SC_GATHER_ITEM gItem = Singleton<sdNewPetMgr>.Instance.getPetGatherItem(510);
            if (gItem != null)
            {
                m_lbWaterName0.transform.FindChild("lbNum").gameObject.GetComponent<UILabel>().text = "x" + gItem.m_CT.ToString();
                m_iWater0Num = gItem.m_CT;
            }
            else
            {
                m_lbWaterName0.transform.FindChild("lbNum").gameObject.GetComponent<UILabel>().text = "x0";
                m_iWater0Num = 0;
            }
            m_btnEatWater0.GetComponent<sdUIPetWaterEvent>().m_uuDBID = m_uuDBID;
            m_btnEatWater0.GetComponent<sdUIPetWaterEvent>().m_iPetWaterID = 510;
            sdItemProperty iProp = sdConfDataMgr.Instance().GetItemById(510);
            if (iProp != null)
            {
                sdNewPetMgr.SetLabelColorByAbility(2, m_lbWaterName0);
                m_lbWaterName0.GetComponent<UILabel>().text = iProp.ShowName;
            }
        }
        if (m_btnEatWater1 && m_lbWaterName1)               // 中级药水
        {
            CliProto.SC_GATHER_ITEM gItem = Singleton<sdNewPetMgr>.Instance.getPetGatherItem(511);
            if (gItem != null)
            {
                m_lbWaterName1.transform.FindChild("lbNum").gameObject.GetComponent<UILabel>().text = "x" + gItem.m_CT.ToString();
                m_iWater1Num = gItem.m_CT;
            }
            else
            {
                m_lbWaterName1.transform.FindChild("lbNum").gameObject.GetComponent<UILabel>().text = "x0";
                m_iWater1Num = 0;
            }
            m_btnEatWater1.GetComponent<sdUIPetWaterEvent>().m_uuDBID = m_uuDBID;
            m_btnEatWater1.GetComponent<sdUIPetWaterEvent>().m_iPetWaterID = 511;   
            sdItemProperty iProp = sdConfDataMgr.Instance().GetItemById(511);
            if (iProp != null)
            {
                sdNewPetMgr.SetLabelColorByAbility(3, m_lbWaterName1);
                m_lbWaterName1.GetComponent<UILabel>().text = iProp.ShowName;
            }
        }
        if (m_btnEatWater2 && m_lbWaterName2)               // 高级药水
        {
            CliProto.SC_GATHER_ITEM gItem = Singleton<sdNewPetMgr>.Instance.getPetGatherItem(512);
            if (gItem != null)
            {
                m_lbWaterName2.transform.FindChild("lbNum").gameObject.GetComponent<UILabel>().text = "x" + gItem.m_CT.ToString();
                m_iWater2Num = gItem.m_CT;
            }
            else
            {
                m_lbWaterName2.transform.FindChild("lbNum").gameObject.GetComponent<UILabel>().text = "x0";
                m_iWater2Num = 0;
            }
            m_btnEatWater2.GetComponent<sdUIPetWaterEvent>().m_uuDBID = m_uuDBID;
            m_btnEatWater2.GetComponent<sdUIPetWaterEvent>().m_iPetWaterID = 512;   
            sdItemProperty iProp = sdConfDataMgr.Instance().GetItemById(512);
            if (iProp != null)
            {
                sdNewPetMgr.SetLabelColorByAbility(4, m_lbWaterName2);
                m_lbWaterName2.GetComponent<UILabel>().text = iProp.ShowName;
            }
        }
        if (m_btnEatWater3 && m_lbWaterName3)               // 特级药水
        {
            CliProto.SC_GATHER_ITEM gItem = Singleton<sdNewPetMgr>.Instance.getPetGatherItem(513);
            if (gItem != null)
            {
                m_lbWaterName3.transform.FindChild("lbNum").gameObject.GetComponent<UILabel>().text = "x" + gItem.m_CT.ToString();
                m_iWater3Num = gItem.m_CT;
            }
            else
            {
                m_lbWaterName3.transform.FindChild("lbNum").gameObject.GetComponent<UILabel>().text = "x0";
                m_iWater3Num = 0;
            }
            m_btnEatWater3.GetComponent<sdUIPetWaterEvent>().m_uuDBID = m_uuDBID;
            m_btnEatWater3.GetComponent<sdUIPetWaterEvent>().m_iPetWaterID = 513;   
            sdItemProperty iProp = sdConfDataMgr.Instance().GetItemById(513);
            if (iProp != null)
            {
                sdNewPetMgr.SetLabelColorByAbility(5, m_lbWaterName3);
                m_lbWaterName3.GetComponent<UILabel>().text = iProp.ShowName;
            }
        }
    }

    /// <summary>
    /// Icons first, then the selected skill's text, with its ladder rebuilt and the scroll reset.
    /// </summary>
    public void ReflashSkillUI()
    {
        ReflashSkillIcon();
        ReflashSkillDesc(true);
    }

    /// <summary>
    /// Refreshes the five skill icons with each slot's current (not base) skill id and marks the
    /// selected one.
    /// </summary>
    public void ReflashSkillIcon()
    {
        int iSkillID = Singleton<sdNewPetMgr>.Instance.GetPetSkillID(m_uuDBID, 0, false);
        if (m_skill0)
        {
            m_skill0.GetComponent<sdUIPetSkillIcon>().ReflashPetSkillIconUI(iSkillID, 0, m_uuDBID);
            if (m_iCurSelectSkillIndex == 0)
            {
                m_skill0.GetComponent<sdUIPetSkillIcon>().SetSkillSelect(true);
            }
        }

        iSkillID = Singleton<sdNewPetMgr>.Instance.GetPetSkillID(m_uuDBID, 1, false);
        if (m_skill1)
        {
            m_skill1.GetComponent<sdUIPetSkillIcon>().ReflashPetSkillIconUI(iSkillID, 1, m_uuDBID);
            if (m_iCurSelectSkillIndex == 1)
            {
                m_skill1.GetComponent<sdUIPetSkillIcon>().SetSkillSelect(true);
            }
        }

        iSkillID = Singleton<sdNewPetMgr>.Instance.GetPetSkillID(m_uuDBID, 2, false);
        if (m_skill2)
        {
            m_skill2.GetComponent<sdUIPetSkillIcon>().ReflashPetSkillIconUI(iSkillID, 2, m_uuDBID);
            if (m_iCurSelectSkillIndex == 2)
            {
                m_skill2.GetComponent<sdUIPetSkillIcon>().SetSkillSelect(true);
            }
        }

        iSkillID = Singleton<sdNewPetMgr>.Instance.GetPetSkillID(m_uuDBID, 3, false);
        if (m_skill3)
        {
            m_skill3.GetComponent<sdUIPetSkillIcon>().ReflashPetSkillIconUI(iSkillID, 3, m_uuDBID);
            if (m_iCurSelectSkillIndex == 3)
            {
                m_skill3.GetComponent<sdUIPetSkillIcon>().SetSkillSelect(true);
            }
        }

        iSkillID = Singleton<sdNewPetMgr>.Instance.GetPetSkillID(m_uuDBID, 4, false);
        if (m_skillBig)
        {
            m_skillBig.GetComponent<sdUIPetSkillIcon>().ReflashPetSkillIconUI(iSkillID, 4, m_uuDBID);
            if (m_iCurSelectSkillIndex == 4)
            {
                m_skillBig.GetComponent<sdUIPetSkillIcon>().SetSkillSelect(true);
            }
        }
    }

    /// <summary>
    /// Shows the selected skill. Its level is current id minus base id plus one, which takes the
    /// ids of one skill line as consecutive: base 3000 at current 3004 is level 5. Name and text
    /// come from the base skill. The book cost comes from the current one through int.Parse, which
    /// throws if the config value is not a number. A chain of checks then picks the button mode.
    /// </summary>
    public void ReflashSkillDesc(bool bNeedSetSkillDesc)
    {
        int iSkillID = Singleton<sdNewPetMgr>.Instance.GetPetSkillID(m_uuDBID, m_iCurSelectSkillIndex, false);
        int iBaseSkillID = Singleton<sdNewPetMgr>.Instance.GetPetSkillID(m_uuDBID, m_iCurSelectSkillIndex, true);
        int iSkillLevel = iSkillID - iBaseSkillID + 1;

        // Stored for OnPetSkillLevelUp and UpdateSkillEffect.
        iCurSkillLevel = iSkillLevel;
        iOldBaseSkillID = iBaseSkillID;

        sdSkillProperty iProp = (sdConfDataMgr.Instance().m_MonsterSkillInfo[iBaseSkillID] as sdSkillProperty);
        // If the base id yields no sdSkillProperty, the labels, ladder and button all keep their
        // old state.
        if (iProp == null)
        {
            return;
        }

        if (m_lbCurName)
        {
            m_lbCurName.GetComponent<UILabel>().text = iProp.strName;
        }
        if (m_lbCurDesc)
        {
            m_lbCurDesc.GetComponent<UILabel>().text = iProp.Description;
        }


        if (bNeedSetSkillDesc)
        {
            if (m_SkillPanel)
            {
                m_SkillPanel.GetComponent<UIScrollView>().ResetPosition();
            }
            SetPetSkillDesc(iSkillLevel, iBaseSkillID, true);
        }

        // Cost of the next level is read from the current skill's row, so it changes as the skill
        // levels up.
        int iNeedMatID = int.Parse(sdConfDataMgr.Instance().GetPetLearnSkillValueByStringKey(iSkillID, "CostItemID"));
        int iNeedMatNum = int.Parse(sdConfDataMgr.Instance().GetPetLearnSkillValueByStringKey(iSkillID, "CostItemCount"));

        int iHasMatNum = 0;
        if (m_myBook)
        {
            CliProto.SC_GATHER_ITEM gItem = Singleton<sdNewPetMgr>.Instance.getPetGatherItem(iNeedMatID);
            if (gItem != null)
            {
                iHasMatNum = gItem.m_CT;
            }
            m_myBook.transform.FindChild("myBooknum").gameObject.GetComponent<UILabel>().text = iHasMatNum.ToString() + "本";
        }
        if (m_needBook)
        {
            m_needBook.transform.FindChild("needBooknum").gameObject.GetComponent<UILabel>().text = iNeedMatNum.ToString() + "本";
        }

        // Checks run in order: the slot unlocked by Up ("notenable"), then pet level
        // ("smalllevel"), then book count ("booknotenough"). Past those, a level below 10 gives
        // "normal" and level 10 or more gives "maxlevel". Only "normal" uses the active sprite.
        if (m_btnPetSkillLv)
        {
            bool bSkillEnable = false;
            int iPetUp = m_PetInfo.Up;
            int iNeedPetUp = 0;
            if (m_iCurSelectSkillIndex == 0)
            {
                iNeedPetUp = m_PetInfo.SkillInfo0_GetUpLevel;
                if (iPetUp >= iNeedPetUp)
                {
                    bSkillEnable = true;
                }
            }
            else if (m_iCurSelectSkillIndex == 1)
            {
                iNeedPetUp = m_PetInfo.SkillInfo1_GetUpLevel;
                if (iPetUp >= iNeedPetUp)
                {
                    bSkillEnable = true;
                }
            }
            else if (m_iCurSelectSkillIndex == 2)
            {
                iNeedPetUp = m_PetInfo.SkillInfo2_GetUpLevel;
                if (iPetUp >= iNeedPetUp)
                {
                    bSkillEnable = true;
                }
            }
            else if (m_iCurSelectSkillIndex == 3)
            {
                iNeedPetUp = m_PetInfo.SkillInfo3_GetUpLevel;
                if (iPetUp >= iNeedPetUp)
                {
                    bSkillEnable = true;
                }
            }
            else if (m_iCurSelectSkillIndex == 4)
            {
                iNeedPetUp = m_PetInfo.SkillInfo4_GetUpLevel;
                if (iPetUp >= iNeedPetUp)
                {
                    bSkillEnable = true;
                }
            }
            if (bSkillEnable)
            {
                int iPetLevel = m_PetInfo.Level;
                int iNeedPetLevel = int.Parse(sdConfDataMgr.Instance().GetPetLearnSkillValueByStringKey(iSkillID, "NeedPetLevel"));
                if (iPetLevel < iNeedPetLevel)
                {
                    m_btnPetSkillLv.transform.FindChild("Background").gameObject.GetComponent<UISprite>().spriteName = "btn_2d";
                    m_btnPetSkillLv.GetComponent<sdUIPetSkillEvent>().m_iNeedPetLevel = iNeedPetLevel;
                    m_btnPetSkillLv.GetComponent<sdUIPetSkillEvent>().m_strSkillType = "smalllevel";
                }
                else
                {
                    if (iHasMatNum >= iNeedMatNum)
                    {
                        if (iSkillLevel < 10)
                        {
                            m_btnPetSkillLv.transform.FindChild("Background").gameObject.GetComponent<UISprite>().spriteName = "btn_2";
                            m_btnPetSkillLv.GetComponent<sdUIPetSkillEvent>().m_uuDBID = m_uuDBID;
                            m_btnPetSkillLv.GetComponent<sdUIPetSkillEvent>().m_iBaseSkillID = iBaseSkillID;
                            m_btnPetSkillLv.GetComponent<sdUIPetSkillEvent>().m_iCurSkillID = iSkillID;
                            m_btnPetSkillLv.GetComponent<sdUIPetSkillEvent>().m_iSkillLevel = iSkillLevel;
                            m_btnPetSkillLv.GetComponent<sdUIPetSkillEvent>().m_iNeedMatID = iNeedMatID;
                            m_btnPetSkillLv.GetComponent<sdUIPetSkillEvent>().m_iNeedMatNum = iNeedMatNum;
                            m_btnPetSkillLv.GetComponent<sdUIPetSkillEvent>().m_strSkillType = "normal";
                        }
                        else
                        {
                            m_btnPetSkillLv.transform.FindChild("Background").gameObject.GetComponent<UISprite>().spriteName = "btn_2d";
                            m_btnPetSkillLv.GetComponent<sdUIPetSkillEvent>().m_uuDBID = m_uuDBID;
                            m_btnPetSkillLv.GetComponent<sdUIPetSkillEvent>().m_iBaseSkillID = iBaseSkillID;
                            m_btnPetSkillLv.GetComponent<sdUIPetSkillEvent>().m_iCurSkillID = iSkillID;
                            m_btnPetSkillLv.GetComponent<sdUIPetSkillEvent>().m_iSkillLevel = iSkillLevel;
                            m_btnPetSkillLv.GetComponent<sdUIPetSkillEvent>().m_iNeedMatID = iNeedMatID;
                            m_btnPetSkillLv.GetComponent<sdUIPetSkillEvent>().m_iNeedMatNum = iNeedMatNum;
                            m_btnPetSkillLv.GetComponent<sdUIPetSkillEvent>().m_strSkillType = "maxlevel";
                        }
                    }
                    else
                    {
                        m_btnPetSkillLv.transform.FindChild("Background").gameObject.GetComponent<UISprite>().spriteName = "btn_2d";
                        m_btnPetSkillLv.GetComponent<sdUIPetSkillEvent>().m_strSkillType = "booknotenough";
                    }
                }
            }
            else
            {
                m_btnPetSkillLv.transform.FindChild("Background").gameObject.GetComponent<UISprite>().spriteName = "btn_2d";
                m_btnPetSkillLv.GetComponent<sdUIPetSkillEvent>().m_strSkillType = "notenable";
            }
        }
    }

    /// <summary>
    /// Draws the power score with digit sprites, leading digit in m_num5. Negative values show 0,
    /// and values of one million or more show 999999. For 4321: m_num5=4, m_num4=3, m_num3=2,
    /// m_num2=1, and m_num1 and m_num0 are hidden.
    /// </summary>
    public void SetPetPowerValue(int iValue)
    {
        if (iValue < 0)
        {
            iValue = 0;
        }

        if (iValue < 10)
        {
            SetPicNum(m_num5, iValue);
            SetPicUnVisible(m_num4);
            SetPicUnVisible(m_num3);
            SetPicUnVisible(m_num2);
            SetPicUnVisible(m_num1);
            SetPicUnVisible(m_num0);
        }
        else if (iValue >= 10 && iValue < 100)
        {
            int iN = iValue / 10;
            int iM = iValue % 10;

            SetPicNum(m_num5, iN);
            SetPicNum(m_num4, iM);
            SetPicUnVisible(m_num3);
            SetPicUnVisible(m_num2);
            SetPicUnVisible(m_num1);
            SetPicUnVisible(m_num0);
        }
        else if (iValue >= 100 && iValue < 1000)
        {
            // Three digits split as hundreds, then the remainder's tens and units: 507 gives 5, 0
            // and 7.
            int iN = iValue / 100;
            int iS = iValue % 100;
            int iM = iS / 10;
            int iG = iS % 10;


            SetPicNum(m_num5, iN);
            SetPicNum(m_num4, iM);
            SetPicNum(m_num3, iG);
            SetPicUnVisible(m_num2);
            SetPicUnVisible(m_num1);
            SetPicUnVisible(m_num0);
        }
        else if (iValue >= 1000 && iValue < 10000)
        {
            int iW = iValue / 1000;
            int iS = iValue % 1000;

            int iB = iS / 100;
            iS = iS % 100;
            int iG = iS / 10;
            int iM = iS % 10;

            SetPicNum(m_num5, iW);
            SetPicNum(m_num4, iB);
            SetPicNum(m_num3, iG);
            SetPicNum(m_num2, iM);

            SetPicUnVisible(m_num1);
            SetPicUnVisible(m_num0);
        }
        else if (iValue >= 10000 && iValue < 100000)
        {
            int iW = iValue / 10000;
            int iS = iValue % 10000;

            int iNB = iS / 1000;
            iS = iS % 1000;

            int iB = iS / 100;
            iS = iS % 100;
            int iG = iS / 10;
            int iM = iS % 10;

            SetPicNum(m_num5, iW);
            SetPicNum(m_num4, iNB);
            SetPicNum(m_num3, iB);
            SetPicNum(m_num2, iG);
            SetPicNum(m_num1, iM);

            SetPicUnVisible(m_num0);
        }
        else if (iValue >= 100000 && iValue < 1000000)
        {
            int iW = iValue / 100000;
            int iS = iValue % 100000;

            int iQW = iS / 10000;
            iS = iS % 10000;

            int iNB = iS / 1000;
            iS = iS % 1000;

            int iB = iS / 100;
            iS = iS % 100;
            int iG = iS / 10;
            int iM = iS % 10;

            SetPicNum(m_num5, iW);
            SetPicNum(m_num4, iQW);
            SetPicNum(m_num3, iNB);
            SetPicNum(m_num2, iB);
            SetPicNum(m_num1, iG);
            SetPicNum(m_num0, iM);
        }
        else
        {
            SetPicNum(m_num5, 9);
            SetPicNum(m_num4, 9);
            SetPicNum(m_num3, 9);
            SetPicNum(m_num2, 9);
            SetPicNum(m_num1, 9);
            SetPicNum(m_num0, 9);
        }
    }

    /// <summary>
    /// Digit n uses sprite "zl" + n, so 7 gives "zl7". A null object or a value outside 0 to 9
    /// leaves the sprite and visibility as they were.
    /// </summary>
    public void SetPicNum(GameObject obj, int iNum)
    {
        if (obj != null && iNum >= 0 && iNum <= 9)
        {
            string strNum = string.Format("zl{0}", iNum);
            obj.GetComponent<UISprite>().spriteName = strNum;
            obj.SetActive(true);
        }
    }

    public void SetPicUnVisible(GameObject obj)
    {
        if (obj != null)
        {
            obj.SetActive(false);
        }
    }

    /// <summary>
    /// Icon tiers: 0 gives "a1", 1 to 3 "a2", 4 to 6 "a3", 7 to 9 "a4", and 10 and up "a5"; a
    /// negative value keeps the old icon. The number sprite is "t" + value (5 gives "t5") and is
    /// hidden at 0.
    /// </summary>
    public void SetPetTupoNumber(int iTupo)
    {
        if (m_tpicon)
        {
            if (iTupo == 0)
            {
                m_tpicon.GetComponent<UISprite>().spriteName = "a1";
            }
            else if (iTupo > 0 && iTupo <= 3)
            {
                m_tpicon.GetComponent<UISprite>().spriteName = "a2";
            }
            else if (iTupo > 3 && iTupo <= 6)
            {
                m_tpicon.GetComponent<UISprite>().spriteName = "a3";
            }
            else if (iTupo > 6 && iTupo <= 9)
            {
                m_tpicon.GetComponent<UISprite>().spriteName = "a4";
            }
            else if (iTupo > 9)
            {
                m_tpicon.GetComponent<UISprite>().spriteName = "a5";
            }
            m_tpicon.SetActive(true);
        }

        if (m_tpnum)
        {
            if (iTupo == 0)
            {
                m_tpnum.SetActive(false);
            }
            else
            {
                string strTp = string.Format("t{0}", iTupo);
                m_tpnum.GetComponent<UISprite>().spriteName = strTp;
                m_tpnum.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Builds the Tupo ladder. Row n (1 to 10) reads config id TemplateID*100 + n. Rows without
    /// config are hidden, rows up to the pet's Tupo are green and later rows grey. Each row is
    /// placed under the previous one by that row's text height plus 10. Afterwards the scroll view
    /// is reset when asked, and its y is stored in m_fTupoDescY as the base for UpdateTupoEffect.
    /// </summary>
    public void SetPetTupoDesc(bool bNeedResetPos = true)
    {
        if (m_PetInfo == null)
        {
            return;
        }

        int iTupo = m_PetInfo.Tupo;

        int iID = 0;
        string strDesc = string.Empty;
        GameObject item = null;
        GameObject itemPrev = null;
        for (int iTu = 1; iTu < 11; iTu++)
        {
            item = GetTupoDescItem(iTu);
            if (item)
            {
                // Scale goes back to 1 because the pop animation may have left a row enlarged.
                item.transform.localScale = Vector3.one;
                iID = (int)m_PetInfo.TemplateID * 100 + iTu;
                sdHashtable info = sdConfDataMgr.Instance().GetPetBr(iID);
                if (info != null)
                {
                    strDesc = info["DS"] as string;
                    item.transform.FindChild("txtDesc").gameObject.GetComponent<UILabel>().text = strDesc;
                    item.transform.localScale = Vector3.one;
                    item.SetActive(true);

                    if (iTupo >= iTu)
                    {
                        item.transform.FindChild("txtName").gameObject.GetComponent<UILabel>().color = new Color(0x54 / 255f, 0xde / 255f, 0x18 / 255f, 1f);
                        item.transform.FindChild("txtDesc").gameObject.GetComponent<UILabel>().color = new Color(0x54 / 255f, 0xde / 255f, 0x18 / 255f, 1f);
                    }
                    else
                    {
                        item.transform.FindChild("txtName").gameObject.GetComponent<UILabel>().color = new Color(0x9f / 255f, 0x9f / 255f, 0x9f / 255f, 1f);
                        item.transform.FindChild("txtDesc").gameObject.GetComponent<UILabel>().color = new Color(0x70 / 255f, 0x70 / 255f, 0x70 / 255f, 1f);
                    }
                }
                else
                {
                    item.SetActive(false);
                }

                if (iTu > 1)
                {
                    itemPrev = GetTupoDescItem(iTu - 1);
                    if (itemPrev != null)
                    {
                        int iHeight = itemPrev.transform.FindChild("txtDesc").gameObject.GetComponent<UILabel>().height;
                        // A previous row at y -100 with a text height of 40 puts this row at y
                        // -150. Hidden rows are still placed.
                        item.transform.localPosition = new Vector3(item.transform.localPosition.x, itemPrev.transform.localPosition.y - iHeight - 10f, item.transform.localPosition.z);
                    }
                }
            }
        }

        if (m_DescPanel)
        {
            UIScrollView scrollView = m_DescPanel.GetComponent<UIScrollView>();
            if (scrollView)
            {
                if (bNeedResetPos)
                {
                    scrollView.ResetPosition();
                }
                // The base is recorded even without a reset, so a later scroll target is measured
                // from the panel's present position.
                m_fTupoDescY = scrollView.panel.transform.localPosition.y;
            }
        }
    }

    /// <summary>
    /// Maps 1 to 10 to the description rows; any other value gives null.
    /// </summary>
    public GameObject GetTupoDescItem(int iTupo)
    {
        if (iTupo == 1)
        {
            return m_descItem1;
        }
        else if (iTupo == 2)
        {
            return m_descItem2;
        }
        else if (iTupo == 3)
        {
            return m_descItem3;
        }
        else if (iTupo == 4)
        {
            return m_descItem4;
        }
        else if (iTupo == 5)
        {
            return m_descItem5;
        }
        else if (iTupo == 6)
        {
            return m_descItem6;
        }
        else if (iTupo == 7)
        {
            return m_descItem7;
        }
        else if (iTupo == 8)
        {
            return m_descItem8;
        }
        else if (iTupo == 9)
        {
            return m_descItem9;
        }
        else if (iTupo == 10)
        {
            return m_descItem10;
        }
        return null;
    }

    /// <summary>
    /// Height of the rows above row iTupo in the SetPetTupoDesc layout. Each contributes its text
    /// height plus 10, so heights 40 and 60 give 120 for iTupo 3. Values of 1 or less give 0.
    /// </summary>
    public float GetTupoDescItemMoveY(int iTupo)
    {
        float fRet = 0f;
        if (iTupo > 1)
        {
            int iAdd = 10;
            GameObject item = null;
            for (int iTu = 1; iTu < 11 && iTu < iTupo; iTu++)
            {
                item = GetTupoDescItem(iTu);
                if (item)
                {
                    int iHeight = item.transform.FindChild("txtDesc").gameObject.GetComponent<UILabel>().height;
                    iHeight = iHeight + iAdd;
                    fRet = fRet + iHeight;
                }
            }
        }
        return fRet;
    }

    /// <summary>
    /// Shows a "+iNum" floating label. It reuses an inactive clone from the pool or clones
    /// m_addExp, resets it to the template's place and scale, and starts its animation.
    /// </summary>
    public void CreatePetLevelupAddExpNum( int iNum )
    {
        if ( m_addExp != null )
        {
            GameObject item = GetLevelupAddExpLabel();
            if ( item == null )
            {
                item = UnityEngine.Object.Instantiate( m_addExp ) as GameObject;
                m_ListExpNum.Add( item );
            }

            if ( item )
            {
                item.transform.parent = m_addExp.transform.parent;
                item.transform.localPosition = m_addExp.transform.localPosition;
                item.transform.localScale = m_addExp.transform.localScale;
                item.SetActive( true );
                string strNum = "+" + iNum.ToString();
                item.GetComponent<sdUILabelAlphaMove>().BeginAnm( strNum );                       
            }
        }
    }

    public GameObject GetLevelupAddExpLabel()
    {
        foreach ( GameObject item in m_ListExpNum )
        {
            if ( item != null && item.activeSelf == false )
            {
                return item;
            }
        }
        return null;
    }

    /// <summary>
    /// Finishes the drain at once and removes all floating labels. Setting the moved time to the
    /// full duration makes the UpdatePetExpBag call below move the whole bag.
    /// </summary>
    public void QuickEndExpUpdate()
    {
        if ( m_iExpBag > 0 )
        {
            m_fExpMovedTime = EXP_MOVE_MAX_TIME;
            UpdatePetExpBag();
        }

        foreach ( GameObject item in m_ListExpNum )
        {
            if ( item != null )
            {
                UnityEngine.Object.Destroy( item );
            }
        }
        CommonMemmory.ClearResource();
        m_ListExpNum.Clear();
    }

    /// <summary>
    /// Moves queued exp into the animated level. Each frame it moves bag divided by time left,
    /// times frame time, so the bag empties about EXP_MOVE_MAX_TIME after the last click: a bag of
    /// 1000 with 0.4 s left and a 0.02 s frame moves 50. At least 1 and at most the whole bag move
    /// per call. Unscaled time keeps it running while Time.timeScale is zero.
    /// </summary>
    public void UpdatePetExpBag()
    {
        if(m_iExpBag > 0)
        {
			float fLiSt = EXP_MOVE_MAX_TIME - m_fExpMovedTime;
			float fFrameTime = UnityEngine.Time.unscaledDeltaTime;

			int iSpeed = 0;
			if( fLiSt <= 0 )
			{
				iSpeed = m_iExpBag;
			}
			else
			{
				float fSpeed = (m_iExpBag / fLiSt) * fFrameTime;
				iSpeed = (int)fSpeed;
			}
			if( iSpeed == 0 ) iSpeed = 1;
			if( iSpeed > m_iExpBag ) iSpeed = m_iExpBag;

			m_uuCurLevelExp += (ulong)iSpeed;
            // Level loop: 90 of 100 plus 30 gives 120, so one level is gained, 20 carries over,
            // and the next requirement is fetched. A requirement of 0 ends the loop.
            if(m_uuCurLevelExp >= m_uuNextLevelExp)
            {
                while( m_uuCurLevelExp >= m_uuNextLevelExp && m_uuNextLevelExp != 0 )
                {
                    m_uuCurLevelExp -= m_uuNextLevelExp;
                    m_iCurLevel++;
                    m_uuNextLevelExp = Singleton<sdNewPetMgr>.Instance.GetPetCurLevelNeedExp(m_PetInfo.TemplateID, m_iCurLevel);
                }
                // Stats for the new level are rebuilt from the per-level coefficients for the
                // pet's Up, plus the Tupo bonus, and rolled on the left labels.
                m_iCurAtt = (int)Singleton<sdNewPetMgr>.Instance.GetPetAttCoe(m_PetInfo.TemplateID, m_PetInfo.Up, m_iCurLevel) + Singleton<sdNewPetMgr>.Instance.GetPetTPPropCoe(m_PetInfo.TemplateID, m_PetInfo.Tupo, "CP.AtkDmgMax");
                m_iCurDef = (int)Singleton<sdNewPetMgr>.Instance.GetPetDefCoe(m_PetInfo.TemplateID, m_PetInfo.Up, m_iCurLevel) + Singleton<sdNewPetMgr>.Instance.GetPetTPPropCoe(m_PetInfo.TemplateID, m_PetInfo.Tupo, "CP.Def");
                m_iCurHP = (int)Singleton<sdNewPetMgr>.Instance.GetPetHPCoe(m_PetInfo.TemplateID, m_PetInfo.Up, m_iCurLevel) + Singleton<sdNewPetMgr>.Instance.GetPetTPPropCoe(m_PetInfo.TemplateID, m_PetInfo.Tupo, "CP.MaxHP");

                if (IsPetLevelupPanelShowed()) CreateLevelUpEffect();

                if (m_lbLevel2)
                {
                    m_lbLevel2.GetComponent<sdUILabelNumRoll>().Set(m_iCurLevel);
                }
                if (m_lbAttack2)
                {
                    m_lbAttack2.GetComponent<sdUILabelNumRoll>().Set(m_iCurAtt);
                }
                if (m_lbDef2)
                {
                    m_lbDef2.GetComponent<sdUILabelNumRoll>().Set(m_iCurDef);
                }
                if (m_lbHp2)
                {
                    m_lbHp2.GetComponent<sdUILabelNumRoll>().Set(m_iCurHP);
                }
            }
            // The bar and label follow the animated counters rather than m_PetInfo, so they move
            // ahead of the server-updated record.
            if ( m_expBar )                       // 经验条..级别等级
            {
                float fBool = 1f;
                if ( m_uuNextLevelExp > 0 )
                {
                    fBool = (float)m_uuCurLevelExp / m_uuNextLevelExp;
                }
                if ( fBool > 1 )
                {
                    fBool = 1f;
                }

                m_expBar.GetComponent<UISlider>().value = fBool;
                if ( m_lbExp )
                {
                    if ( m_uuNextLevelExp == 0 )
                    {
                        m_lbExp.GetComponent<UILabel>().text = "戰魂滿級";
                    }
                    else
                    {
                        m_lbExp.GetComponent<UILabel>().text = m_uuCurLevelExp.ToString() + "/" + m_uuNextLevelExp.ToString();
                    }
                }
            }
            // The cap and the bag are both clamped at zero; the cap is unsigned, so a plain
            // subtraction could wrap around.
            if ( m_uuMaxEatExp >= ( ulong )iSpeed )
            {
                m_uuMaxEatExp -= ( ulong )iSpeed;
            }
            else
            {
                m_uuMaxEatExp = 0;
            }
            if ( m_lbNeedExp2 )                  // 需要经验.. 
            {
                m_lbNeedExp2.GetComponent<UILabel>().text = m_uuMaxEatExp.ToString();
            }

            if(m_iExpBag >= iSpeed)
            {
                m_iExpBag -= iSpeed;
            }
            else
            {
                m_iExpBag = 0;
            }

            // Time stops growing once it reaches the duration. From then on the time left is zero
            // or less, and the next call moves the whole remainder.
            if(m_fExpMovedTime < EXP_MOVE_MAX_TIME)
            {
				m_fExpMovedTime += fFrameTime;
            }
        }
    }

    /// <summary>
    /// Copies the pet's level, stats and exp into the old and current animation values and empties
    /// the bag. Expects m_PetInfo to be set.
    /// </summary>
    public void InitPetExpParam()
    {
        m_iEatWater0Num = 0;
        m_iEatWater1Num = 0;
        m_iEatWater2Num = 0;
        m_iEatWater3Num = 0;
        m_iExpBag = 0;
        m_fExpMovedTime = 0f;

        m_iOldLevel = m_PetInfo.Level;
        m_iOldAtt = GetPetAtkValue();
        m_iOldDef = m_PetInfo.Def;
        m_iOldHP = m_PetInfo.MaxHP;
        m_iCurLevel = m_PetInfo.Level;
        m_iCurAtt = GetPetAtkValue();
        m_iCurDef = m_PetInfo.Def;
        m_iCurHP = m_PetInfo.MaxHP;
        m_uuCurLevelExp = m_PetInfo.Experience;
        m_uuNextLevelExp = Singleton<sdNewPetMgr>.Instance.GetPetCurLevelNeedExp(m_PetInfo.TemplateID, m_PetInfo.Level);
    }

    /// <summary>
    /// Eats eatCount potions of iWaterID. It refuses with a message when the animated level is at
    /// the maximum, when the bag already uses up the cap, or when the stock is empty. Otherwise the
    /// count is cut to the stock, stock and label drop locally, the exp is queued, a "+N" label
    /// appears and the use is reported.
    /// </summary>
    public void OnDoEatPetLevelWater(int iWaterID ,int eatCount = 1)
    {
        if ( m_iCurLevel >= sdConfDataMgr.Instance().GetPetMaxLevel() )
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("您的戰魂已經滿級！", MSGCOLOR.Yellow);
            return;
        }
        // The cap check counts exp still in the bag, so rapid clicks cannot queue past the
        // player's level.
        if ( m_uuMaxEatExp == 0 || m_uuMaxEatExp <= ( ulong )m_iExpBag )
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("戰魂等級不可高於主角等級！", MSGCOLOR.Yellow);
            return;
        }
        if(iWaterID == 510 && m_iWater0Num <= 0)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("藥水不足！", MSGCOLOR.Yellow);
            return;
        }
        if(iWaterID == 511 && m_iWater1Num <= 0)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("藥水不足！", MSGCOLOR.Yellow);
            return;
        }
        if(iWaterID == 512 && m_iWater2Num <= 0)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("藥水不足！", MSGCOLOR.Yellow);
            return;
        }
        if(iWaterID == 513 && m_iWater3Num <= 0)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("藥水不足！", MSGCOLOR.Yellow);
            return;
        }

        sdItemProperty iProp = sdConfDataMgr.Instance().GetItemById(iWaterID);
        if(iProp != null)
        {
            Singleton<sdUICharacter>.Instance.PlayAudio("$UI_sound_2/exp_potion.wav");
            if(iWaterID == 510)
            {
                // With 4 in stock and eatCount 10, this eats 4.
                if (m_iWater0Num < eatCount)
                    eatCount = m_iWater0Num;
                m_iWater0Num -= eatCount;
                m_iEatWater0Num += eatCount;

                if ( m_lbWaterName0 )                 
                {
                    m_lbWaterName0.transform.FindChild( "lbNum" ).gameObject.GetComponent<UILabel>().text = "x" + m_iWater0Num.ToString();
                }
            }
            else if(iWaterID == 511)
            {
                if ( m_iWater1Num < eatCount )
                    eatCount = m_iWater1Num;
                m_iWater1Num -= eatCount;
                m_iEatWater1Num += eatCount;

                if ( m_lbWaterName1 )
                {
                    m_lbWaterName1.transform.FindChild( "lbNum" ).gameObject.GetComponent<UILabel>().text = "x" + m_iWater1Num.ToString();
                }
            }
            else if(iWaterID == 512)
            {
                if ( m_iWater2Num < eatCount )
                    eatCount = m_iWater2Num;
                m_iWater2Num -= eatCount;
                m_iEatWater2Num += eatCount;

                if ( m_lbWaterName2 )
                {
                    m_lbWaterName2.transform.FindChild( "lbNum" ).gameObject.GetComponent<UILabel>().text = "x" + m_iWater2Num.ToString();
                }
            }
            else if(iWaterID == 513)
            {
                if ( m_iWater3Num < eatCount )
                    eatCount = m_iWater3Num;
                m_iWater3Num -= eatCount;
                m_iEatWater3Num += eatCount;

                if ( m_lbWaterName3 )
                {
                    m_lbWaterName3.transform.FindChild( "lbNum" ).gameObject.GetComponent<UILabel>().text = "x" + m_iWater3Num.ToString();
                }
            }

            // Room is the cap minus what is already queued. With 250 room, 4 potions of 100 queue
            // only 250 when the player level has reached the maximum pet level, and all 400
            // otherwise.
            int iAddExp = iProp.PetExp * eatCount;
            int iMaxExp = (int)m_uuMaxEatExp - m_iExpBag;
            if(iAddExp > iMaxExp)
            {
                if( m_iMyLevel >= sdConfDataMgr.Instance().GetPetMaxLevel() )
                {
                    m_iExpBag = m_iExpBag + iMaxExp;
                    CreatePetLevelupAddExpNum(iMaxExp);
                }
                else
                {
                    m_iExpBag = m_iExpBag + iAddExp;
                    CreatePetLevelupAddExpNum(iAddExp);
                }
            }
            else
            {
                m_iExpBag = m_iExpBag + iAddExp;
                CreatePetLevelupAddExpNum(iAddExp);
            }

            // Restarting the clock gives the new total a fresh half-second drain.
            m_fExpMovedTime = 0f;
			// The report carries the clamped count actually eaten.
			sdPetMsg.Send_CS_PET_USE_EXP_RPT(m_PetInfo.DBID, iWaterID, eatCount);
        }
    }

    /// <summary>
    /// Eats just enough potions to fill the remaining room, limited by the stock. Refusals and
    /// messages are the same as in OnDoEatPetLevelWater.
    /// </summary>
    public void OnDoEatAllPetLevelWater(int iWaterID)
    {
        if ( m_iCurLevel >= sdConfDataMgr.Instance().GetPetMaxLevel() )
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("您的戰魂已經滿級！", MSGCOLOR.Yellow);
            return;
        }
        if ( m_uuMaxEatExp == 0 || m_uuMaxEatExp <= ( ulong )m_iExpBag )
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("戰魂等級不可高於主角等級！", MSGCOLOR.Yellow);
            return;
        }
        if ( iWaterID == 510 && m_iWater0Num <= 0 )
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("藥水不足！", MSGCOLOR.Yellow);
            return;
        }
        if ( iWaterID == 511 && m_iWater1Num <= 0 )
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("藥水不足！", MSGCOLOR.Yellow);
            return;
        }
        if ( iWaterID == 512 && m_iWater2Num <= 0 )
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("藥水不足！", MSGCOLOR.Yellow);
            return;
        }
        if ( iWaterID == 513 && m_iWater3Num <= 0 )
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("藥水不足！", MSGCOLOR.Yellow);
            return;
        }

        sdItemProperty iProp = sdConfDataMgr.Instance().GetItemById(iWaterID);
        if(iProp != null)
        {
            Singleton<sdUICharacter>.Instance.PlayAudio("$UI_sound_2/exp_potion.wav");
            int iCount = 0;
            // With 250 room and 100 exp per potion, the counting loop below stops at 3, the
            // smallest count that reaches the room.
            int iMaxExp = (int)m_uuMaxEatExp - m_iExpBag;

            while((iProp.PetExp * iCount) < iMaxExp) iCount++;

            if ( iWaterID == 510 )
            {
                if ( m_iWater0Num < iCount )
                    iCount = m_iWater0Num;
                m_iWater0Num -= iCount;
                m_iEatWater0Num += iCount;

                if ( m_lbWaterName0 )
                {
                    m_lbWaterName0.transform.FindChild( "lbNum" ).gameObject.GetComponent<UILabel>().text = "x" + m_iWater0Num.ToString();
                }
            }
            else if ( iWaterID == 511 )
            {
                if ( m_iWater1Num < iCount )
                    iCount = m_iWater1Num;
                m_iWater1Num -= iCount;
                m_iEatWater1Num += iCount;

                if ( m_lbWaterName1 )
                {
                    m_lbWaterName1.transform.FindChild( "lbNum" ).gameObject.GetComponent<UILabel>().text = "x" + m_iWater1Num.ToString();
                }
            }
            else if ( iWaterID == 512 )
            {
                if ( m_iWater2Num < iCount )
                    iCount = m_iWater2Num;
                m_iWater2Num -= iCount;
                m_iEatWater2Num += iCount;

                if ( m_lbWaterName2 )
                {
                    m_lbWaterName2.transform.FindChild( "lbNum" ).gameObject.GetComponent<UILabel>().text = "x" + m_iWater2Num.ToString();
                }
            }
            else if ( iWaterID == 513 )
            {
                if ( m_iWater3Num < iCount )
                    iCount = m_iWater3Num;
                m_iWater3Num -= iCount;
                m_iEatWater3Num += iCount;

                if ( m_lbWaterName3 )
                {
                    m_lbWaterName3.transform.FindChild( "lbNum" ).gameObject.GetComponent<UILabel>().text = "x" + m_iWater3Num.ToString();
                }
            }

            m_iExpBag = m_iExpBag + (iProp.PetExp * iCount);
            // The queued total is clamped to the room computed above, while the "+N" label below
            // shows the unclamped product, 300 in the earlier example.
            if(m_iExpBag > iMaxExp)
            {
                m_iExpBag = iMaxExp;
            }

            CreatePetLevelupAddExpNum(iProp.PetExp * iCount);
            m_fExpMovedTime = 0f;
			sdPetMsg.Send_CS_PET_USE_EXP_RPT(m_PetInfo.DBID, iWaterID, iCount);
        }
    }

    /// <summary>
    /// Restarts the effect timer only if the effect is not already showing. The sound plays on
    /// every call, once per frame in which levels were gained.
    /// </summary>
    public void CreateLevelUpEffect()
    {
        if (m_petLevelUpAnm != null && m_petLevelUpAnm.activeSelf == false)
        {
            m_fLevelUpAnmTime = 0f;
            m_petLevelUpAnm.SetActive(true);
        }
        Singleton<sdUICharacter>.Instance.PlayAudio("$UI_sound_3/pet_levelup.wav");
    }

    /// <summary>
    /// Hides the effect after one second of scaled time, unlike the other effects here, which use
    /// unscaled time.
    /// </summary>
    public void UpdateLevelUpTime()
    {
        if (m_petLevelUpAnm == null)
        {
            return;
        }
        if (!m_petLevelUpAnm.activeSelf)
        {
            return;
        }
        if (m_fLevelUpAnmTime < 1f)
        {
            m_fLevelUpAnmTime += Time.deltaTime;
        }
        if (m_fLevelUpAnmTime >= 1f)
        {
            m_petLevelUpAnm.SetActive(false);
        }
    }

    /// <summary>
    /// The scroll animation does not start here; CloseTupoSuccessPnl starts it.
    /// </summary>
    public void CreateTupoEffect()
    {
        ShowTupoSuccessPnl();
    }

    public void ShowTupoSuccessPnl()
    {
        if (m_PetBrSuccessPnl)
        {
            m_PetBrSuccessPnl.SetActive(true);
            m_PetBrSuccessPnl.GetComponent<sdUIPetBrSuccessPnl>().ActivePetBrSuccessPnl(null);
        }
    }

    /// <summary>
    /// Closing the success panel starts the Tupo animation at step 1. SetPetTupoDesc rebuilds the
    /// ladder and resets the scroll first, so step 1 measures from the new base.
    /// </summary>
    public void CloseTupoSuccessPnl()
    {
        if (m_PetBrSuccessPnl)
        {
            m_PetBrSuccessPnl.SetActive(false);
        }

        m_iTupoAnmStep = 1;
        m_fTupoAnmTime = 0f;
        SetPetTupoDesc();
    }

    /// <summary>
    /// These are static fields on sdUIPetBrSuccessPnl. The old value is captured here, and
    /// SetNewPetPropForTupo captures the new one after the pet data has changed.
    /// </summary>
    public void SetOldPetPropForTupo()
    {
        sdUIPetBrSuccessPnl.m_uuDBID = m_uuDBID;
        sdUIPetBrSuccessPnl.m_iBr_Old = m_PetInfo.Tupo;
    }
    public void SetNewPetPropForTupo()
    {
        sdUIPetBrSuccessPnl.m_iBr_New = m_PetInfo.Tupo;
    }

    /// <summary>
    /// Rolls the four left numbers from what they show to the pet's present values.
    /// </summary>
    public void LeftUINumberRoll()
    {
        if (m_PetInfo == null)
        {
            return;
        }

        if (m_lbLevel2)                     // 级别
        {
            m_lbLevel2.GetComponent<sdUILabelNumRoll>().Set(m_PetInfo.Level);
        }
        if (m_lbAttack2)                        // 攻击
        {
            m_lbAttack2.GetComponent<sdUILabelNumRoll>().Set(GetPetAtkValue());
        }
        if (m_lbDef2)                       // 防御
        {
            m_lbDef2.GetComponent<sdUILabelNumRoll>().Set(m_PetInfo.Def);
        }
        if (m_lbHp2)                        // 血量
        {
            m_lbHp2.GetComponent<sdUILabelNumRoll>().Set(m_PetInfo.MaxHP);
        }
    }

    /// <summary>
    /// Tupo ladder animation. Step 1 waits 0.1 s, rolls the left numbers and measures the scroll
    /// distance as the base y plus the height above the reached row, minus the current panel y. A
    /// base of 100, 120 above and a panel at 100 gives 120, moved at 240 per second over 0.5 s.
    /// Step 2 scrolls until the remaining distance changes sign, then enlarges the reached row to
    /// 1.8. Step 3 shrinks it back to 1 over 0.1 s and turns it green.
    /// </summary>
    public void UpdateTupoEffect()
    {
        if (m_iTupoAnmStep == 1)            
        {
            if (m_fTupoAnmTime > 0.1f)
            {
                // 左边按钮部分动画效果..
                LeftUINumberRoll();

                m_iTupoAnmStep = 2;
                // The timer is reused as the scroll duration here, so the speed is distance
                // divided by 0.5.
                m_fTupoAnmTime = EXP_MOVE_MAX_TIME;
                fTupoCurDescPosY = 0f;
                if ( m_DescPanel )
                {
                    UIScrollView scrollView = m_DescPanel.GetComponent<UIScrollView>();
                    if ( scrollView )
                    {
                        fTupoCurDescPosY = scrollView.panel.transform.localPosition.y;
                        float fPosY = GetTupoDescItemMoveY( m_PetInfo.Tupo );
                        fPosY = m_fTupoDescY + fPosY;
                        fTupoCurDescPosY = fPosY - fTupoCurDescPosY;

                        if ( fTupoCurDescPosY > 0f )
                        {
                            iMoveType = 1;
                        }
                        else if ( fTupoCurDescPosY < 0f )
                        {
                            iMoveType = 2;
                        }
                        else
                        {
                            iMoveType = 0;
                        }

                        fMoveSpeed = fTupoCurDescPosY / m_fTupoAnmTime;
                    }
                }
            }
            m_fTupoAnmTime += Time.unscaledDeltaTime;
        }
        else if ( m_iTupoAnmStep == 2 )
        {
            // With no distance to cover, step 2 goes straight to the pop.
            if ( fTupoCurDescPosY != 0f && iMoveType != 0 )
            {
                float fDiff = fMoveSpeed * Time.unscaledDeltaTime;
                UIScrollView scrollView = m_DescPanel.GetComponent<UIScrollView>();
                if ( scrollView )
                {
                    scrollView.MoveRelative( new Vector3( 0f, fDiff, 0f ) );
                }
                // The remaining distance shrinks by the step just moved; its sign flips on the
                // frame the target is passed.
                fTupoCurDescPosY = fTupoCurDescPosY - fDiff;                                    // 每次降低多少...

                bool bMoveEnd = false;                                                          // 移动是否结束...
                if ( iMoveType == 1 )
                {
                    if ( fTupoCurDescPosY <= 0f )
                    {
                        bMoveEnd = true;
                    }
                }
                else
                {
                    if ( fTupoCurDescPosY >= 0f )
                    {
                        bMoveEnd = true;
                    }
                }
                if ( bMoveEnd )                                                                 // 移动结束/添加特效+1.8...
                {
                    m_iTupoAnmStep = 3;
                    m_fTupoAnmTime = 0f;
                    fTupoCurDescPosY = 0f;
                    fMoveSpeed = 0f;
                    iMoveType = 0;
                    objItem = null;
                    objItem = GetTupoDescItem( m_PetInfo.Tupo );
                    if ( objItem )
                    {
                        objItem.transform.localScale = new Vector3( 1.8f, 1.8f, 1.8f );
                    }
                }
            }
            else
            {
                m_iTupoAnmStep = 3;
                m_fTupoAnmTime = 0f;
                fTupoCurDescPosY = 0f;
                fMoveSpeed = 0f;
                iMoveType = 0;
                objItem = null;
                objItem = GetTupoDescItem( m_PetInfo.Tupo );
                if ( objItem )
                {
                    objItem.transform.localScale = new Vector3( 1.8f, 1.8f, 1.8f );
                }
            }
        }
        else if ( m_iTupoAnmStep == 3 )                                 // 缩放效果 1.8-1
        {
            if ( m_fTupoAnmTime <= 0.1f)
            {
                // Scale falls linearly: 1.8 at 0 s, 1.4 at 0.05 s, 1.0 at 0.1 s.
                float fScale = 1.8f - m_fTupoAnmTime * 0.8f / 0.1f;
                if ( objItem )
                {
                    objItem.transform.localScale = new Vector3( fScale, fScale, fScale );
                }

                float fR = ( 0x9f - ( 0x9f - 0x54 ) * m_fSkillAnmTime / 0.1f ) / 255f;
                float fG = ( 0x9f + ( 0xde - 0x9f ) * m_fSkillAnmTime / 0.1f ) / 255f;
                float fB = ( 0x9f - ( 0x9f - 0x18 ) * m_fSkillAnmTime / 0.1f ) / 255f;
                if ( objItem )
                {
                    objItem.transform.FindChild( "txtName" ).gameObject.GetComponent<UILabel>().color = new Color( 0x54 / 255f, 0xde / 255f, 0x18 / 255f, 1f );

                    fR = ( 0x70 - ( 0x70 - 0x54 ) * m_fSkillAnmTime / 0.1f ) / 255f;
                    fG = ( 0x70 + ( 0xde - 0x70 ) * m_fSkillAnmTime / 0.1f ) / 255f;
                    fB = ( 0x70 - ( 0x70 - 0x18 ) * m_fSkillAnmTime / 0.1f ) / 255f;

                    objItem.transform.FindChild( "txtDesc" ).gameObject.GetComponent<UILabel>().color = new Color( 0x54 / 255f, 0xde / 255f, 0x18 / 255f, 1f );
                }

               

                // The timer is clamped to exactly 0.1 below. After the last shrinking frame, this
                // exact comparison is met on the next frame, and the animation ends at scale 1.
                if ( m_fTupoAnmTime == 0.1f )
                {
                    m_iTupoAnmStep = 0;
                    m_fTupoAnmTime = 0f;
                }
                else
                {
                    m_fTupoAnmTime += Time.unscaledDeltaTime;
                    if ( m_fTupoAnmTime > 0.1f ) m_fTupoAnmTime = 0.1f;
                }
            }
        }
    }

    /// <summary>
    /// Order: refresh the Up section, capture the new values into the success panel's static
    /// fields, then open it.
    /// </summary>
    public void OnStrongSuccess()
    {
        ReflashStrongUI();
        SetNewPetPropForStrong();
        ShowStrongSuccessPnl();
    }

    public void ShowStrongSuccessPnl()
    {
        if (m_PetUpSuccessPnl)
        {
            m_PetUpSuccessPnl.SetActive(true);
            m_PetUpSuccessPnl.GetComponent<sdUIPetUpSuccessPnl>().ActivePetUpSuccessPnl(null);
        }
    }

    /// <summary>
    /// Closing rolls the left numbers to the new values.
    /// </summary>
    public void CloseStrongSuccessPnl()
    {
        if (m_PetUpSuccessPnl)
        {
            m_PetUpSuccessPnl.SetActive(false);
        }
        LeftUINumberRoll();
    }

    public void SetOldPetPropForStrong()
    {
        // 宠物进阶..
        sdUIPetUpSuccessPnl.m_uuDBID = m_uuDBID;
        // Captures star level, Up and power score into sdUIPetUpSuccessPnl's static fields before
        // the change. SetNewPetPropForStrong captures the values after it.
        sdUIPetUpSuccessPnl.m_iStar_Old = m_PetInfo.Ability;
        sdUIPetUpSuccessPnl.m_iUp_Old = m_PetInfo.Up;
        sdUIPetUpSuccessPnl.m_iZl_Old = sdConfDataMgr.Instance().GetPetScore(m_uuDBID);
    }

    public void SetNewPetPropForStrong()
    {
        sdUIPetUpSuccessPnl.m_iStar_New = m_PetInfo.Ability;
        sdUIPetUpSuccessPnl.m_iUp_New = m_PetInfo.Up;
        sdUIPetUpSuccessPnl.m_iZl_New = sdConfDataMgr.Instance().GetPetScore(m_uuDBID);
    }

    /// <summary>
    /// Sets the name colour from Ability and adds a " +N" suffix when the Up value maps to a bonus
    /// above 0. Then sets the star sprites and the power digits. Expects m_PetInfo to be set.
    /// </summary>
    public void OnPetUpChange()
    {
        if (m_lbName)
        {
            sdNewPetMgr.SetLabelColorByAbility(m_PetInfo.Ability, m_lbName);

            int iAddNum = Singleton<sdNewPetMgr>.Instance.GetPetAddNumFromUp(m_PetInfo.Up);
            if (iAddNum > 0)
            {
                m_lbName.GetComponent<UILabel>().text = m_PetInfo.Name + " +" + iAddNum.ToString();
            }
            else
            {
                m_lbName.GetComponent<UILabel>().text = m_PetInfo.Name;
            }
        }

        SetPetStar(m_PetInfo.Ability, m_PetInfo.Up);
        
        if (m_zlBg)
        {
            m_zlBg.SetActive(true);
            int iZhanli = sdConfDataMgr.Instance().GetPetScore(m_uuDBID);
            SetPetPowerValue(iZhanli);
        }
    }

    /// <summary>
    /// Fills the skill ladder by following NextSkillID from the base skill. The first next skill is
    /// row level 2, the one after it level 3, and so on until the id is 0 or less. Rows up to
    /// iLevel are green, and rows after the chain, up to 10, are hidden. With base S1 → S2 → S3 → 0
    /// and iLevel 2, rows 2 and 3 are shown, 2 green and 3 grey.
    /// </summary>
    public void SetPetSkillDesc(int iLevel, int iBaseSkillID, bool bNeedResetScrollPos = true)
    {
        if (m_PetInfo == null)
        {
            return;
        }

        int iSkillID = int.Parse(sdConfDataMgr.Instance().GetPetLearnSkillValueByStringKey(iBaseSkillID, "NextSkillID"));
        int iIndex = 2;
        GameObject item = null;
        GameObject itemPrev = null;
        while (iSkillID > 0)
        {
            item = GetPetSkillDescItem(iIndex);
            if (item != null)
            {
                sdSkillProperty iProp =  sdConfDataMgr.Instance().m_MonsterSkillInfo[iSkillID] as sdSkillProperty;
                if (iProp != null)
                {
                    item.transform.FindChild("txtContent").gameObject.GetComponent<UILabel>().text = iProp.Description;
                    item.transform.localScale = Vector3.one;
                }

                if (iLevel >= iIndex)
                {
                    item.transform.FindChild("txtLevel").gameObject.GetComponent<UILabel>().color = new Color(0x54 / 255f, 0xde / 255f, 0x18 / 255f, 1f);
                    item.transform.FindChild("txtContent").gameObject.GetComponent<UILabel>().color = new Color(0x54 / 255f, 0xde / 255f, 0x18 / 255f, 1f);
                }
                else
                {
                    item.transform.FindChild("txtLevel").gameObject.GetComponent<UILabel>().color = new Color(0x9f / 255f, 0x9f / 255f, 0x9f / 255f, 1f);
                    item.transform.FindChild("txtContent").gameObject.GetComponent<UILabel>().color = new Color(0x70 / 255f, 0x70 / 255f, 0x70 / 255f, 1f);
                }

                if (iIndex > 2)
                {
                    itemPrev = GetPetSkillDescItem(iIndex - 1);
                    if (itemPrev != null)
                    {
                        int iHeight = itemPrev.transform.FindChild("txtContent").gameObject.GetComponent<UILabel>().height;
                        // Same stacking rule as the Tupo ladder: previous y minus its text height
                        // minus 10.
                        item.transform.localPosition = new Vector3(item.transform.localPosition.x, itemPrev.transform.localPosition.y - iHeight - 10f, item.transform.localPosition.z);
                    }
                }

                item.SetActive(true);
            }
            iSkillID = int.Parse(sdConfDataMgr.Instance().GetPetLearnSkillValueByStringKey(iSkillID, "NextSkillID"));
            iIndex++;
        }
        for (; iIndex <= 10; iIndex++)
        {
            item = GetPetSkillDescItem(iIndex);
            if (item != null)
            {
                item.SetActive(false);
            }
        }
        // The scroll is reset and the base recorded only on request. UpdateSkillEffect's final
        // redraw passes false to keep the scrolled position.
        if (bNeedResetScrollPos && m_SkillPanel)
        {
            UIScrollView scrollView = m_SkillPanel.GetComponent<UIScrollView>();
            if (scrollView)
            {
                scrollView.ResetPosition();
                m_fSkillDescY = scrollView.panel.transform.localPosition.y;
            }
        }
    }

    /// <summary>
    /// Maps levels 2 to 10 to m_skillItem1 to m_skillItem9. Level 1 has no row, so it gives null.
    /// </summary>
    public GameObject GetPetSkillDescItem(int iLevel)
    {
        if (iLevel == 2)
        {
            return m_skillItem1;
        }
        else if (iLevel == 3)
        {
            return m_skillItem2;
        }
        else if (iLevel == 4)
        {
            return m_skillItem3;
        }
        else if (iLevel == 5)
        {
            return m_skillItem4;
        }
        else if (iLevel == 6)
        {
            return m_skillItem5;
        }
        else if (iLevel == 7)
        {
            return m_skillItem6;
        }
        else if (iLevel == 8)
        {
            return m_skillItem7;
        }
        else if (iLevel == 9)
        {
            return m_skillItem8;
        }
        else if (iLevel == 10)
        {
            return m_skillItem9;
        }

        return null;
    }

    /// <summary>
    /// Height above row iLevel in the skill ladder: levels 2 to iLevel-1 each add their text height
    /// plus 10. Levels 2 and below give 0.
    /// </summary>
    public float GetSkillDescItemMoveY(int iLevel)
    {
        float fRet = 0f;
        if (iLevel > 2)
        {
            GameObject item = null;
            for (int iSl = 2; iSl < 11 && iSl < iLevel; iSl++)
            {
                item = GetPetSkillDescItem(iSl);
                if (item)
                {
                    int iHeight = item.transform.FindChild("txtContent").gameObject.GetComponent<UILabel>().height;
                    int iAdd = 10;
                    iHeight = iHeight + iAdd;
                    fRet = fRet + iHeight;
                }
            }
        }           
        return fRet;
    }

    /// <summary>
    /// Same three steps as UpdateTupoEffect, on the skill ladder and aimed at the row for
    /// iCurSkillLevel, but step 1 does not roll numbers. At the end of step 3 the ladder is rebuilt
    /// without a scroll reset, so the colours follow the new level.
    /// </summary>
    public void UpdateSkillEffect()
    {
        if (m_iSkillAnmStep == 1)
        {
            if (m_fSkillAnmTime > 0.1f)
            {
                m_iSkillAnmStep = 2;
                m_fSkillAnmTime = EXP_MOVE_MAX_TIME;
                fSkillCurDescPosY = 0f;
                if (m_SkillPanel)
                {
                    UIScrollView scrollView = m_SkillPanel.GetComponent<UIScrollView>();
                    if (scrollView)
                    {
                        fSkillCurDescPosY = scrollView.panel.transform.localPosition.y;
                        float fPosY = GetSkillDescItemMoveY(iCurSkillLevel);
                        fPosY = m_fSkillDescY + fPosY;
                        fSkillCurDescPosY = fPosY - fSkillCurDescPosY;                        
                        if (fSkillCurDescPosY > 0f)
                        {
                            iSkillMoveType = 1;
                        }
                        else if (fSkillCurDescPosY < 0f)
                        {
                            iSkillMoveType = 2;
                        }
                        else
                        {
                            iSkillMoveType = 0;
                        }

                        // Distance over the 0.5 s duration set above: 90 units of distance move at
                        // 180 per second.
                        fSkillMoveSpeed = fSkillCurDescPosY / m_fSkillAnmTime;
                    }
                }
            }
            m_fSkillAnmTime += Time.unscaledDeltaTime;
        }
        else if (m_iSkillAnmStep == 2)
        {
            if (fSkillCurDescPosY != 0f && iSkillMoveType != 0)
            {
                float fDiff = fSkillMoveSpeed * Time.unscaledDeltaTime;
                UIScrollView scrollView = m_SkillPanel.GetComponent<UIScrollView>();
                if (scrollView)
                {
                    scrollView.MoveRelative(new Vector3(0f, fDiff, 0f));
                }
                fSkillCurDescPosY = fSkillCurDescPosY - fDiff;
                
                bool bMoveEnd = false;
                if (iSkillMoveType == 1)
                {
                    if (fSkillCurDescPosY <= 0f)
                    {
                        bMoveEnd = true;
                    }
                }
                else
                {
                    if (fSkillCurDescPosY >= 0f)
                    {
                        bMoveEnd = true;
                    }
                }
                if (bMoveEnd)
                {
                    m_iSkillAnmStep = 3;
                    m_fSkillAnmTime = 0f;
                    fSkillCurDescPosY = 0f;
                    fSkillMoveSpeed = 0f;
                    iSkillMoveType = 0;
                    objSkillItem = null;
                    objSkillItem = GetPetSkillDescItem(iCurSkillLevel);
                    if (objSkillItem)
                    {
                        objSkillItem.transform.localScale = new Vector3(1.8f, 1.8f, 1.8f);
                    }
                }
            }
            else
            {
                m_iSkillAnmStep = 3;
                m_fSkillAnmTime = 0f;
                fSkillCurDescPosY = 0f;
                fSkillMoveSpeed = 0f;
                iSkillMoveType = 0;
                objSkillItem = null;
                objSkillItem = GetPetSkillDescItem(iCurSkillLevel);
                if (objSkillItem)
                {
                    objSkillItem.transform.localScale = new Vector3(1.8f, 1.8f, 1.8f);
                }
            }
        }
        else if (m_iSkillAnmStep == 3)
        {
            if (m_fSkillAnmTime <= 0.1f)
            {
                float fScale = 1.8f - m_fSkillAnmTime * 0.8f / 0.1f;
                if (objSkillItem)
                {
                    objSkillItem.transform.localScale = new Vector3(fScale, fScale, fScale);
                }

                float fR = (0x9f - (0x9f - 0x54) * m_fSkillAnmTime / 0.1f) / 255f;
                float fG = (0x9f + (0xde - 0x9f) * m_fSkillAnmTime / 0.1f) / 255f;
                float fB = (0x9f - (0x9f - 0x18) * m_fSkillAnmTime / 0.1f) / 255f;                
                if (objSkillItem)
                {
                    objSkillItem.transform.FindChild("txtLevel").gameObject.GetComponent<UILabel>().color = new Color(0x54 / 255f, 0xde / 255f, 0x18 / 255f, 1f);

                    fR = (0x70 - (0x70 - 0x54) * m_fSkillAnmTime / 0.1f) / 255f;
                    fG = (0x70 + (0xde - 0x70) * m_fSkillAnmTime / 0.1f) / 255f;
                    fB = (0x70 - (0x70 - 0x18) * m_fSkillAnmTime / 0.1f) / 255f;

                    objSkillItem.transform.FindChild("txtContent").gameObject.GetComponent<UILabel>().color = new Color(0x54 / 255f, 0xde / 255f, 0x18 / 255f, 1f);
                }
                
                // Same exact-value end check as the Tupo pop, which works because the timer is
                // clamped to 0.1 below.
                if (m_fSkillAnmTime == 0.1f)
                {
                    m_iSkillAnmStep = 0;
                    m_fSkillAnmTime = 0f;

                    int iSkillID = Singleton<sdNewPetMgr>.Instance.GetPetSkillID(m_uuDBID, m_iCurSelectSkillIndex, false);
                    int iBaseSkillID = Singleton<sdNewPetMgr>.Instance.GetPetSkillID(m_uuDBID, m_iCurSelectSkillIndex, true);
                    int iSkillLevel = iSkillID - iBaseSkillID + 1;

                    SetPetSkillDesc(iSkillLevel, iBaseSkillID, false);
                }
                else
                {
                    m_fSkillAnmTime += Time.unscaledDeltaTime;
                    if (m_fSkillAnmTime > 0.1f) m_fSkillAnmTime = 0.1f;
                }
            }
        }
    }

    /// <summary>
    /// Called after a skill level change. Icons are refreshed first. If the base id still matches,
    /// the same skill went up: the animation starts, the effect clone appears, and ReflashSkillDesc
    /// resets the scroll and records the base before step 1 runs next frame. A different base id
    /// means another skill, so only the text is refreshed.
    /// </summary>
    public void OnPetSkillLevelUp()
    {
        ReflashSkillIcon();
        int iSkillID = Singleton<sdNewPetMgr>.Instance.GetPetSkillID(m_uuDBID, m_iCurSelectSkillIndex, false);
        int iBaseSkillID = Singleton<sdNewPetMgr>.Instance.GetPetSkillID(m_uuDBID, m_iCurSelectSkillIndex, true);
        if (iBaseSkillID == iOldBaseSkillID)
        {
            iCurSkillLevel = iSkillID - iBaseSkillID + 1;
            m_iSkillAnmStep = 1;
            m_fSkillAnmTime = 0f;

            CreateSkillLevelUpEffect();
            ReflashSkillDesc(true);
        }
        else
        {
            ReflashSkillDesc(true);
        }
    }

    /// <summary>
    /// Replaces any earlier clone. Slots 0 to 4 are placed at x -16, 82, 176, 272 and 400, y 124,
    /// under the template's parent.
    /// </summary>
    public void CreateSkillLevelUpEffect()
    {
        if (m_petSkillAnmCopy)
        {
            UnityEngine.Object.Destroy(m_petSkillAnmCopy);
        }
        m_petSkillAnmCopy = null;

        if (m_petSkillAnm)
        {
            m_petSkillAnmCopy = UnityEngine.Object.Instantiate(m_petSkillAnm) as GameObject;
            m_petSkillAnmCopy.transform.parent = m_petSkillAnm.transform.parent.transform;
            if (m_iCurSelectSkillIndex == 0)
            {
                m_petSkillAnmCopy.transform.localPosition = new Vector3(-16f, 124f, 0f);
            }
            if (m_iCurSelectSkillIndex == 1)
            {
                m_petSkillAnmCopy.transform.localPosition = new Vector3(82f, 124f, 0f);
            }
            if (m_iCurSelectSkillIndex == 2)
            {
                m_petSkillAnmCopy.transform.localPosition = new Vector3(176f, 124f, 0f);
            }
            if (m_iCurSelectSkillIndex == 3)
            {
                m_petSkillAnmCopy.transform.localPosition = new Vector3(272f, 124f, 0f);
            }
            if (m_iCurSelectSkillIndex == 4)
            {
                m_petSkillAnmCopy.transform.localPosition = new Vector3(400f, 124f, 0f);
            }
            
            m_petSkillAnmCopy.transform.localScale = new Vector3(1f, 1f, 1f);
            m_petSkillAnmCopy.SetActive(true);
        }
    }
        
    /// <summary>
    /// Re-reads only the stock of items 512 and 513 and rebinds those buttons; rows 510 and 511
    /// keep their counts.
    /// </summary>
    public void ReflashPetWaterNum()
    {
        if (m_btnEatWater2 && m_lbWaterName2)
        {
            CliProto.SC_GATHER_ITEM gItem = Singleton<sdNewPetMgr>.Instance.getPetGatherItem(512);
            if (gItem != null)
            {
                m_lbWaterName2.transform.FindChild("lbNum").gameObject.GetComponent<UILabel>().text = "x" + gItem.m_CT.ToString();
                m_iWater2Num = gItem.m_CT;
            }
            else
            {
                m_lbWaterName2.transform.FindChild("lbNum").gameObject.GetComponent<UILabel>().text = "x0";
                m_iWater2Num = 0;
            }
            m_btnEatWater2.GetComponent<sdUIPetWaterEvent>().m_uuDBID = m_uuDBID;
            m_btnEatWater2.GetComponent<sdUIPetWaterEvent>().m_iPetWaterID = 512;   
            
            sdItemProperty iProp = sdConfDataMgr.Instance().GetItemById(512);
            if (iProp != null)
            {
                sdNewPetMgr.SetLabelColorByAbility(4, m_lbWaterName2);
                m_lbWaterName2.GetComponent<UILabel>().text = iProp.ShowName;
            }
        }

        if (m_btnEatWater3 && m_lbWaterName3)
        {
            CliProto.SC_GATHER_ITEM gItem = Singleton<sdNewPetMgr>.Instance.getPetGatherItem(513);
            if (gItem != null)
            {
                m_lbWaterName3.transform.FindChild("lbNum").gameObject.GetComponent<UILabel>().text = "x" + gItem.m_CT.ToString();
                m_iWater3Num = gItem.m_CT;
            }
            else
            {
                m_lbWaterName3.transform.FindChild("lbNum").gameObject.GetComponent<UILabel>().text = "x0";
                m_iWater3Num = 0;
            }
            m_btnEatWater3.GetComponent<sdUIPetWaterEvent>().m_uuDBID = m_uuDBID;
            m_btnEatWater3.GetComponent<sdUIPetWaterEvent>().m_iPetWaterID = 513;      
            
            sdItemProperty iProp = sdConfDataMgr.Instance().GetItemById(513);
            if (iProp != null)
            {
                sdNewPetMgr.SetLabelColorByAbility(5, m_lbWaterName3);
                m_lbWaterName3.GetComponent<UILabel>().text = iProp.ShowName;
            }
        }
    }

    /// <summary>
    /// Sorts the pet's equipment into the four slots by item Character (3, 1, 0, 2 for slots 0 to
    /// 3). Items with missing config or another Character value are skipped. When two items share a
    /// Character, the later one keeps the slot.
    /// </summary>
    public void ReflashPetEquipData()
    {
        m_equipData0 = null;
        m_equipData1 = null;
        m_equipData2 = null;
        m_equipData3 = null;

        if (m_PetInfo == null)
        {
            return;
        }
        if (m_PetInfo.m_Equip != null)
        {
            for (ushort j = 0; j < m_PetInfo.m_Equip.m_ItemCount; j = (ushort)(j + 1))
            {
                int iTid = m_PetInfo.m_Equip.m_Items[j].m_TID;
                sdItemProperty iProp = sdConfDataMgr.Instance().GetItemById(iTid);
                if (iProp != null)
                {
                    if (iProp.Character == 3)                   // 第一栏..
                    {
                        m_equipData0 = m_PetInfo.m_Equip.m_Items[j];
                    }
                    else if (iProp.Character == 1)
                    {
                        m_equipData1 = m_PetInfo.m_Equip.m_Items[j];
                    }
                    else if (iProp.Character == 0)
                    {
                        m_equipData2 = m_PetInfo.m_Equip.m_Items[j];
                    }
                    else if (iProp.Character == 2)
                    {
                        m_equipData3 = m_PetInfo.m_Equip.m_Items[j];
                    }
                }
            }
        }
    }

    /// <summary>
    /// Per slot: show the item, set template and level, and mark the selected slot, showing its
    /// item in m_equipProp. Then mark the slot available when sdNewPetMgr returns any candidate
    /// equipment for that Character position. Finally set the button word sprite to "Tgh" for a
    /// filled slot or "Tcd" for an empty one. Expects m_PetInfo to be set.
    /// </summary>
    public void ReflashPetEquipUI()
    {
        if (m_equip0 != null)
        {
            sdUIPetEquipIcon iIcon = m_equip0.GetComponent<sdUIPetEquipIcon>();
            if (iIcon != null)
            {
                iIcon.ReflashPetEquipIcon1(m_equipData0);
                iIcon.m_iPetID = (int)m_PetInfo.TemplateID;
                iIcon.SetPetLevel(m_PetInfo.Level);
                if (m_iEquipSelectedIndex == 0)
                {
                    iIcon.SetSelect(true);
                    if (m_equipProp != null)
                    {
                        sdUIPetEquipProp iProp = m_equipProp.GetComponent<sdUIPetEquipProp>();
                        if (iProp != null)
                        {
                            iProp.ReflashPetEquipProp1(m_equipData0);
                        }
                    }
                }
                else
                {
                    iIcon.SetSelect(false);
                }
                // The position passed is the Character value of this slot, matching
                // ReflashPetEquipData.
                Hashtable Items = Singleton<sdNewPetMgr>.Instance.getPetEquipByPos(3, (int)m_PetInfo.TemplateID, m_PetInfo.Level);
                int iCount = Items.Count;

                if (iCount > 0)
                    iIcon.SetCan(true);
                else
                    iIcon.SetCan(false);
            }
        }
        if (m_btnEquip0 != null)
        {
            if (m_equipData0 != null)
            {
                m_btnEquip0.transform.FindChild("Word").gameObject.GetComponent<UISprite>().spriteName = "Tgh";
            }
            else
            {
                m_btnEquip0.transform.FindChild("Word").gameObject.GetComponent<UISprite>().spriteName = "Tcd";
            }
        }

        if (m_equip1 != null)
        {
            sdUIPetEquipIcon iIcon = m_equip1.GetComponent<sdUIPetEquipIcon>();
            if (iIcon != null)
            {
                iIcon.ReflashPetEquipIcon1(m_equipData1);
                iIcon.m_iPetID = (int)m_PetInfo.TemplateID;
                iIcon.SetPetLevel(m_PetInfo.Level);
                if (m_iEquipSelectedIndex == 1)
                {
                    iIcon.SetSelect(true);
                    if (m_equipProp != null)
                    {
                        sdUIPetEquipProp iProp = m_equipProp.GetComponent<sdUIPetEquipProp>();
                        if (iProp != null)
                        {
                            iProp.ReflashPetEquipProp1(m_equipData1);
                        }
                    }
                }
                else
                {
                    iIcon.SetSelect(false);
                }
                Hashtable Items = Singleton<sdNewPetMgr>.Instance.getPetEquipByPos(1, (int)m_PetInfo.TemplateID, m_PetInfo.Level);
                int iCount = Items.Count;

                if (iCount > 0)
                    iIcon.SetCan(true);
                else
                    iIcon.SetCan(false);
            }
        }
        if (m_btnEquip1 != null)
        {
            if (m_equipData1 != null)
            {
                m_btnEquip1.transform.FindChild("Word").gameObject.GetComponent<UISprite>().spriteName = "Tgh";
            }
            else
            {
                m_btnEquip1.transform.FindChild("Word").gameObject.GetComponent<UISprite>().spriteName = "Tcd";
            }
        }

        if (m_equip2 != null)
        {
            sdUIPetEquipIcon iIcon = m_equip2.GetComponent<sdUIPetEquipIcon>();
            if (iIcon != null)
            {
                iIcon.ReflashPetEquipIcon1(m_equipData2);
                iIcon.m_iPetID = (int)m_PetInfo.TemplateID;
                iIcon.SetPetLevel(m_PetInfo.Level);
                if (m_iEquipSelectedIndex == 2)
                {
                    iIcon.SetSelect(true);
                    if (m_equipProp != null)
                    {
                        sdUIPetEquipProp iProp = m_equipProp.GetComponent<sdUIPetEquipProp>();
                        if (iProp != null)
                        {
                            iProp.ReflashPetEquipProp1(m_equipData2);
                        }
                    }
                }
                else
                {
                    iIcon.SetSelect(false);
                }
                Hashtable Items = Singleton<sdNewPetMgr>.Instance.getPetEquipByPos(0, (int)m_PetInfo.TemplateID, m_PetInfo.Level);
                int iCount = Items.Count;

                if (iCount > 0)
                    iIcon.SetCan(true);
                else
                    iIcon.SetCan(false);
            }
        }
        if (m_btnEquip2 != null)
        {
            if (m_equipData2 != null)
            {
                m_btnEquip2.transform.FindChild("Word").gameObject.GetComponent<UISprite>().spriteName = "Tgh";
            }
            else
            {
                m_btnEquip2.transform.FindChild("Word").gameObject.GetComponent<UISprite>().spriteName = "Tcd";
            }
        }

        if (m_equip3 != null)
        {
            sdUIPetEquipIcon iIcon = m_equip3.GetComponent<sdUIPetEquipIcon>();
            if (iIcon != null)
            {
                iIcon.ReflashPetEquipIcon1(m_equipData3);
                iIcon.m_iPetID = (int)m_PetInfo.TemplateID;
                iIcon.SetPetLevel(m_PetInfo.Level);
                if (m_iEquipSelectedIndex == 3)
                {
                    iIcon.SetSelect(true);
                    if (m_equipProp != null)
                    {
                        sdUIPetEquipProp iProp = m_equipProp.GetComponent<sdUIPetEquipProp>();
                        if (iProp != null)
                        {
                            iProp.ReflashPetEquipProp1(m_equipData3);
                        }
                    }
                }
                else
                {
                    iIcon.SetSelect(false);
                }
                Hashtable Items = Singleton<sdNewPetMgr>.Instance.getPetEquipByPos(2, (int)m_PetInfo.TemplateID, m_PetInfo.Level);
                int iCount = Items.Count;

                if (iCount > 0)
                    iIcon.SetCan(true);
                else
                    iIcon.SetCan(false);
            }
        }
        if (m_btnEquip3 != null)
        {
            if (m_equipData3 != null)
            {
                m_btnEquip3.transform.FindChild("Word").gameObject.GetComponent<UISprite>().spriteName = "Tgh";
            }
            else
            {
                m_btnEquip3.transform.FindChild("Word").gameObject.GetComponent<UISprite>().spriteName = "Tcd";
            }
        }
    }

    /// <summary>
    /// Keeps a single effect clone, placed over the selected slot.
    /// </summary>
    public void CreatePetEquipEffect()
    {
        if (m_PetEquipEffectCopy != null)
        {
            UnityEngine.Object.Destroy(m_PetEquipEffectCopy);
			CommonMemmory.ClearResource();
			m_PetEquipEffectCopy = null;
        }

        if (m_PetEquipEffect != null)
        {
            m_PetEquipEffectCopy = UnityEngine.Object.Instantiate(m_PetEquipEffect) as GameObject;
            if (m_PetEquipEffectCopy != null)
            {
                m_PetEquipEffectCopy.transform.parent = m_PetEquipEffect.transform.parent.transform;
                m_PetEquipEffectCopy.transform.localPosition = GetEquipEffectPos();
                m_PetEquipEffectCopy.transform.localScale = Vector3.one;
                m_PetEquipEffectCopy.SetActive(true);
            }
        }
    }

    public void DestoryPetEquipEffect()
    {
        if (m_PetEquipEffectCopy != null)
        {
            UnityEngine.Object.Destroy(m_PetEquipEffectCopy);
			CommonMemmory.ClearResource();
			m_PetEquipEffectCopy = null;
        }
    }

    /// <summary>
    /// Slot n sits at x 130*n, y 134; any other index gives the origin.
    /// </summary>
    public Vector3 GetEquipEffectPos()
    {
        Vector3 iResult = Vector3.zero;
        if (m_iEquipSelectedIndex == 0)
        {
            iResult = new Vector3(0, 134f, 0);
        }
        else if (m_iEquipSelectedIndex == 1)
        {
            iResult = new Vector3(130f, 134f, 0f);
        }
        else if (m_iEquipSelectedIndex == 2)
        {
            iResult = new Vector3(260f, 134f, 0f);
        }
        else if (m_iEquipSelectedIndex == 3)
        {
            iResult = new Vector3(390f, 134f, 0f);
        }
        return iResult;

    }

    /// <summary>
    /// Redraws the book bag grid. Books the pet already carries are left out, and the rest are
    /// keyed by instanceID. The grid shows at least 12 cells, and above that it rounds the book
    /// count up to a multiple of 3: 5 books give 12 cells with 7 empty, 13 books give 15 cells with
    /// 2 empty. Cells are cloned from bookItem only when more are needed and are never removed.
    /// </summary>
    public void ReflashPetBookBag()
    {
        if (bookItem == null)
        {
            return;
        }

        Hashtable petBooks = Singleton<sdNewPetMgr>.Instance.getAllPetBooks();
        Hashtable myBooks = new Hashtable();
        foreach (DictionaryEntry bookEntry in petBooks)
        {
            sdGamePetItem pItem = bookEntry.Value as sdGamePetItem;
            if (Singleton<sdNewPetMgr>.Instance.IsPetBookIDExist(m_PetInfo, pItem.iBookID) == false)
            {
                myBooks[pItem.instanceID] = pItem;
            }
        }

        int i = myBooks.Count;                                          // 未装备的书个数...
        int j = 0;

        if (i < 12)                                                     // 最少显示12个空格...
        {
            j = 12 - myBooks.Count;
            i = 12;
        }
        else
        {
            int k = i % 3;
            if (k > 0)
            {
                j = 3 - k;
            }
            i = i + j;                                                  // 所有应该显示的数目....
        }

        int iBagCount = petBookList.Count;
        if (i > iBagCount)
        {
            i = i - iBagCount;                                          // 减少需要复制的条数...
            for (int iB = 0; iB < i; iB++)
            {
                GameObject item = UnityEngine.Object.Instantiate( bookItem ) as GameObject;
                item.name = "PetBookItem" + iBagCount.ToString();

                item.transform.parent = bookItem.transform.parent;
                item.transform.localPosition = bookItem.transform.localPosition;
                item.transform.localScale = bookItem.transform.localScale;

                Vector3 iVec = item.transform.localPosition;
                // Three per row, 112 apart across and 96 down per row: cell 7 is row 2, column 1,
                // so x+112 and y-192.
                iVec.y = iVec.y - (96) * (iBagCount / 3);
                int iX = (iBagCount % 3) * 112;
                iVec.x += iX;
                item.transform.localPosition = iVec;

                // The key is the current count, which equals iBagCount, so keys stay 0, 1, 2 and
                // so on in creation order.
                petBookList.Add(petBookList.Count, item.GetComponent<sdUIPetEquipIcon>());
                iBagCount++;
            }
        }

        // The selection is cleared because the cells are reassigned, and the old selection may no
        // longer be in the bag.
        int iCurPos = 0;
        m_BookSelectedItem = null;
        IDictionaryEnumerator iDic = new SortedList(petBookList).GetEnumerator();
        System.Collections.ArrayList arrEquips = new System.Collections.ArrayList(myBooks.Values);
        if (arrEquips != null)
        {
            // The books are sorted first, so the order in the grid stays the same across
            // refreshes. The cells are listed in the order of their integer keys.
            arrEquips.Sort(new petEquipBagSort());
            // Each sorted book takes the next cell in key order, drawn with true and unselected.
            foreach (sdGamePetItem eItem in arrEquips)
            {
                iDic.MoveNext();
                if (iDic == null)
                {
                    break;
                }
                sdUIPetEquipIcon iIcon = (sdUIPetEquipIcon)iDic.Value;
                iIcon.ReflashPetEquipIcon3(eItem, true);
                iIcon.SetSelect(false);
                iCurPos++;
            }
        }

        // After the books, the padding cells are drawn empty with true.
        for (int m = 0; m < j; m++)
        {
            iDic.MoveNext();
            if (iDic == null)
            {
                break;
            }
            sdUIPetEquipIcon iIcon = (sdUIPetEquipIcon)iDic.Value;
            iIcon.ReflashPetEquipIcon3(null, true);
            iIcon.SetSelect(false);
        }

        // Any cells left over from a larger earlier bag are drawn empty with false.
        while (iDic.MoveNext())
        {
            if (iDic != null)
            {
                sdUIPetEquipIcon iIcon = iDic.Value as sdUIPetEquipIcon;
                iIcon.ReflashPetEquipIcon3(null, false);
                iIcon.SetSelect(false);
            }
        }

        if (BookArrowBar != null)
        {
            if (i > 12)
            {
                BookArrowBar.SetActive(true);
            }
            else
            {
                BookArrowBar.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Scrolls the bag's scroll view back to its start.
    /// </summary>
    public void ResetPetBag()
    {
        if (bookItem != null)
        {
            bookItem.transform.parent.GetComponent<UIScrollView>().ResetPosition();
        }
    }

    /// <summary>
    /// Clears the highlight of every bag cell.
    /// </summary>
    public void SetAllBookIconUnSelected()
    {
        IDictionaryEnumerator iDic = petBookList.GetEnumerator();
        while (iDic.MoveNext())
        {
            if (iDic != null)
            {
                sdUIPetEquipIcon iIcon = iDic.Value as sdUIPetEquipIcon;

                iIcon.SetSelect(false);
            }
        }
    }

    /// <summary>
    /// With a selected book, shows its details and the active equip sprite. With none, shows detail
    /// for id 0, the dimmed sprite and the tip label. The selection icon is then snapped back to
    /// its origin at scale 1 with its tweens disabled, so a cut-off push leaves no motion.
    /// </summary>
    public void ReflashPetBookSelectUI()
    {
        if (lbBookTips != null)
        {
            lbBookTips.SetActive(false);
        }
        if (bookSelectPnl != null)
        {
            sdUIPetBookProp_1 iProp = bookSelectPnl.GetComponent<sdUIPetBookProp_1>();
            if (iProp != null)
            {
                if (m_BookSelectedItem != null)
                {
                    iProp.ReflashPetBookProp(m_BookSelectedItem.iBookID);
                    if (m_btnEquipBook != null)
                    {
                        m_btnEquipBook.transform.FindChild("Background").gameObject.GetComponent<UISprite>().spriteName = "btn_2";
                    }
                }
                else
                {
                    iProp.ReflashPetBookProp(0);
                    if (m_btnEquipBook != null)
                    {
                        m_btnEquipBook.transform.FindChild("Background").gameObject.GetComponent<UISprite>().spriteName = "btn_2d";
                    }

                    if (lbBookTips != null)
                    {
                        lbBookTips.SetActive(true);
                    }
                }
            }
        }

        if (m_BookSelectIcon != null)
        {
            m_BookSelectIcon.transform.localPosition = Vector3.zero;
            m_BookSelectIcon.transform.localScale = Vector3.one;
            TweenPosition iPos = m_BookSelectIcon.GetComponent<TweenPosition>();
            TweenScale iScl = m_BookSelectIcon.GetComponent<TweenScale>();
            if (iPos != null)
            {
                iPos.enabled = false;
            }
            if (iScl != null)
            {
                iScl.enabled = false;
            }
        }
    }

    /// <summary>
    /// Clears all twelve slots first, then fills slot i with the pet's i-th book skill id. Books
    /// beyond twelve are not shown.
    /// </summary>
    public void ReflashPetBookUsedUI()
    {
        for (int i = 0; i < m_BookObjList.Length; i++)
        {
            m_BookObjList[i].GetComponent<sdUIPetEquipIcon>().ReflashPetEquipIcon4(0, true);
            m_BookObjList[i].GetComponent<sdUIPetEquipIcon>().SetSelect(false);
        }
        if (m_PetInfo == null || m_PetInfo.m_Book == null)
        {
            return;
        }
        for (int i = 0; i < m_PetInfo.m_Book.m_Count; i++)
        {
            if (i >= m_BookObjList.Length)
            {
                break;
            }
            m_BookObjList[i].GetComponent<sdUIPetEquipIcon>().ReflashPetEquipIcon4(m_PetInfo.m_Book.m_Skills[i].m_ID, true);
            m_BookObjList[i].GetComponent<sdUIPetEquipIcon>().SetSelect(false);
        }
    }

    /// <summary>
    /// Starts the push. The selection icon tweens from its origin to the target cell over 0.5 s
    /// while scaling to 4, and the state machine enters state 1. Nothing happens when the icon is
    /// hidden.
    /// </summary>
    public void MoveBookSelectIcon()
    {
        if (m_BookSelectIcon != null && m_BookSelectIcon.activeSelf == true)
        {
            m_BookSelectIcon.transform.localPosition = Vector3.zero;
            m_BookSelectIcon.transform.localScale = Vector3.one;
            TweenPosition iPos = m_BookSelectIcon.GetComponent<TweenPosition>();
            TweenScale iScl = m_BookSelectIcon.GetComponent<TweenScale>();
            if (iPos != null)
            {
                iPos.from = Vector3.zero;
                iPos.to = GetMoveBookPos();

                iPos.delay = 0f;
                iPos.duration = 0.5f;
                iPos.enabled = true;
                
                // Tween factor 0 with PlayForward restarts from the beginning even if the tween
                // ran before.
                iPos.tweenFactor = 0f;
                iPos.PlayForward();
            }
            if (iScl != null)
            {
                iScl.from = Vector3.one;
                iScl.to = new Vector3(4f, 4f, 4f);

                iScl.delay = 0f;
                iScl.duration = 0.5f;
                iScl.enabled = true;

                iScl.tweenFactor = 0f;
                iScl.PlayForward();
            }

            m_iPlayBookEffectType = 1;
            m_fPetBookMoveTime = 0f;
        }
    }

    /// <summary>
    /// Timer shared by states 1 and 3 of the push; each state resets it when it finishes.
    /// </summary>
    private float m_fPetBookMoveTime = 0f;

    /// <summary>
    /// State 1 waits 0.5 s, the tween's length. State 2 spawns the landing effect once. State 3
    /// waits 0.3 s, then clears the selection, redraws the bag, the detail and the used books, and
    /// goes idle. Unscaled time keeps it running while Time.timeScale is zero.
    /// </summary>
    public void UpdatePetBookPushEffect()
    {
        if (m_iPlayBookEffectType == 1)
        {
            m_fPetBookMoveTime = m_fPetBookMoveTime + Time.unscaledDeltaTime;
            if (m_fPetBookMoveTime >= 0.5f)
            {
                m_iPlayBookEffectType = 2;
                m_fPetBookMoveTime = 0f;
            }
        }
        else if (m_iPlayBookEffectType == 2)
        {
            CreatePetBookEffect();
            m_iPlayBookEffectType = 3;
        }
        else if (m_iPlayBookEffectType == 3)
        {
            m_fPetBookMoveTime = m_fPetBookMoveTime + Time.unscaledDeltaTime;
            if (m_fPetBookMoveTime >= 0.3f)
            {
                m_BookSelectedItem = null;
                ReflashPetBookBag();
                ReflashPetBookSelectUI();
                ReflashPetBookUsedUI();
                m_iPlayBookEffectType = 0;
                m_fPetBookMoveTime = 0f;
            }
        }
    }

    /// <summary>
    /// Ends any push at once, with the same final redraw as state 3.
    /// </summary>
    public void StopPetBookPushEffect()
    {
        m_BookSelectedItem = null;
        ReflashPetBookBag();
        ReflashPetBookSelectUI();
        ReflashPetBookUsedUI();
        m_iPlayBookEffectType = 0;
        m_fPetBookMoveTime = 0f;
    }

    /// <summary>
    /// Tween target for the pushed icon. Used cell n is column n % 4 at 130 per column and row n /
    /// 4 at y -126, -238 or -350, so cell 6 is (260, -238). Other values give the origin.
    /// </summary>
    public Vector3 GetMoveBookPos()
    {
        Vector3 iResult = Vector3.zero;
        if (m_iNewBookPos == 0)
        {
            iResult = new Vector3(0f, -126f, 0);
        }
        else if (m_iNewBookPos == 1)
        {
            iResult = new Vector3(130f, -126f, 0f);
        }
        else if (m_iNewBookPos == 2)
        {
            iResult = new Vector3(260f, -126f, 0f);
        }
        else if (m_iNewBookPos == 3)
        {
            iResult = new Vector3(390f, -126f, 0f);
        }
        else if (m_iNewBookPos == 4)
        {
            iResult = new Vector3(0f, -238f, 0f);
        }
        else if (m_iNewBookPos == 5)
        {
            iResult = new Vector3(130f, -238f, 0f);
        }
        else if (m_iNewBookPos == 6)
        {
            iResult = new Vector3(260f, -238f, 0f);
        }
        else if (m_iNewBookPos == 7)
        {
            iResult = new Vector3(390f, -238f, 0f);
        }
        else if (m_iNewBookPos == 8)
        {
            iResult = new Vector3(0f, -350f, 0f);
        }
        else if (m_iNewBookPos == 9)
        {
            iResult = new Vector3(130f, -350f, 0f);
        }
        else if (m_iNewBookPos == 10)
        {
            iResult = new Vector3(260f, -350f, 0f);
        }
        else if (m_iNewBookPos == 11)
        {
            iResult = new Vector3(390f, -350f, 0f);
        }

        return iResult;
    }

    /// <summary>
    /// Same grid for the landing effect, with rows at y 0, -112 and -224, so cell 6 is (260, -112).
    /// </summary>
    public Vector3 GetBookEffectPos()
    {
        Vector3 iResult = Vector3.zero;
        if (m_iNewBookPos == 0)
        {
            iResult = new Vector3(0, 0, 0f);
        }
        else if (m_iNewBookPos == 1)
        {
            iResult = new Vector3(130f, 0f, 0f);
        }
        else if (m_iNewBookPos == 2)
        {
            iResult = new Vector3(260f, 0f, 0f);
        }
        else if (m_iNewBookPos == 3)
        {
            iResult = new Vector3(390f, 0f, 0f);
        }
        else if (m_iNewBookPos == 4)
        {
            iResult = new Vector3(0, -112f, 0f);
        }
        else if (m_iNewBookPos == 5)
        {
            iResult = new Vector3(130f, -112f, 0f);
        }
        else if (m_iNewBookPos == 6)
        {
            iResult = new Vector3(260f, -112f, 0f);
        }
        else if (m_iNewBookPos == 7)
        {
            iResult = new Vector3(390f, -112f, 0f);
        }
        else if (m_iNewBookPos == 8)
        {
            iResult = new Vector3(0, -224f, 0f);
        }
        else if (m_iNewBookPos == 9)
        {
            iResult = new Vector3(130f, -224f, 0f);
        }
        else if (m_iNewBookPos == 10)
        {
            iResult = new Vector3(260f, -224f, 0f);
        }
        else if (m_iNewBookPos == 11)
        {
            iResult = new Vector3(390f, -224f, 0f);
        }
        return iResult;
    }

    /// <summary>
    /// Keeps a single landing effect clone.
    /// </summary>
    public void CreatePetBookEffect()
    {
        if (m_PetBookEffectCopy != null)
        {
            UnityEngine.Object.Destroy(m_PetBookEffectCopy);
			CommonMemmory.ClearResource();
			m_PetBookEffectCopy = null;
        }

        if (m_PetBookEffect != null)
        {
            m_PetBookEffectCopy = UnityEngine.Object.Instantiate(m_PetBookEffect) as GameObject;
            if (m_PetBookEffectCopy != null)
            {
                m_PetBookEffectCopy.transform.parent = m_PetBookEffect.transform.parent.transform;
                m_PetBookEffectCopy.transform.localPosition = GetBookEffectPos();
                m_PetBookEffectCopy.transform.localScale = Vector3.one;
                m_PetBookEffectCopy.SetActive(true);
            }
        }
    }

    public void DestoryPetBookMoveAnm()
    {
        if (m_PetBookEffectCopy != null)
        {
            UnityEngine.Object.Destroy(m_PetBookEffectCopy);
			CommonMemmory.ClearResource();
			m_PetBookEffectCopy = null;
        }
    }

    /// <summary>
    /// Replaces the scratch monster with a fresh clone and applies the pet's buffs through
    /// ReflashPetPropertyValue.
    /// </summary>
    public void InitPetPropertyObject()
    {
        if (m_Pet_Property_Prefab_Copy != null)
        {
            UnityEngine.Object.Destroy(m_Pet_Property_Prefab_Copy);
			CommonMemmory.ClearResource();
			m_Pet_Property_Prefab_Copy = null;
        }

        if (m_Pet_Property_Prefab != null)
        {
            m_Pet_Property_Prefab_Copy = UnityEngine.Object.Instantiate(m_Pet_Property_Prefab) as GameObject;
            ReflashPetPropertyValue();
        }
    }

    /// <summary>
    /// Re-initialises the scratch sdGameMonster as the current pet and adds buffs, so its Property
    /// holds buffed stats. Buff ids come from equipment random attributes with a positive SID and
    /// from book skills with a positive id. The Buffid of each of the five skills already unlocked
    /// by the pet's Up is added too.
    /// </summary>
    public void ReflashPetPropertyValue()
    {
        if (m_Pet_Property_Prefab == null)
        {
            return;
        }

        if (m_Pet_Property_Prefab_Copy != null)
        {
            m_Pet_Property_Prefab_Copy.transform.parent = m_Pet_Property_Prefab.transform.parent.transform;
            m_Pet_Property_Prefab_Copy.transform.localPosition = Vector3.zero;
            m_Pet_Property_Prefab_Copy.transform.localScale = Vector3.one;
            m_Pet_Property_Prefab_Copy.SetActive(true);

            sdGameMonster iMons = m_Pet_Property_Prefab_Copy.GetComponent<sdGameMonster>();
            if (iMons != null && m_PetInfo != null)
            {
                // Old buffs are removed first, so repeated refreshes do not stack them.
                iMons.RemoveAllBuff();
                iMons.templateId = (int)m_PetInfo.TemplateID;
                iMons.bornLive = true;
                iMons.DBID = (ulong)m_PetInfo.DBID;
                iMons.Master = Singleton<sdGlobalDatabase>.Instance.mainChar;
                iMons.uniqueId = 1;

                iMons.ResetHasInit();
                iMons.Init(1001);

                List<int> iArrBuff = new List<int>();
                if (m_PetInfo.m_Equip != null)
                {
                    for (int j = 0; j < m_PetInfo.m_Equip.m_ItemCount; j++)
                    {
                        if (m_PetInfo.m_Equip.m_Items[j].m_RDCount > 0)
                        {
                            for (int k = 0; k < m_PetInfo.m_Equip.m_Items[j].m_RDCount; k++)
                            {
                                if (m_PetInfo.m_Equip.m_Items[j].m_RD[k].m_SID > 0)
                                {
                                    iArrBuff.Add(m_PetInfo.m_Equip.m_Items[j].m_RD[k].m_SID);
                                }
                            }
                        }
                    }
                }
                // Book skill ids are added directly as buff ids, unlike the pet skills below,
                // whose Buffid is looked up.
                if (m_PetInfo.m_Book != null)
                {
                    for (int i = 0; i < m_PetInfo.m_Book.m_Count; i++)
                    {
                        int iSlID = m_PetInfo.m_Book.m_Skills[i].m_ID;
                        if (iSlID > 0)
                        {
                            iArrBuff.Add(iSlID);
                        }
                    }
                }
                // Same unlock rule as the skill button: a slot counts only once Up has reached its
                // unlock value.
                for (int k = 0; k < 5; k++)
                {
                    int iSlID = m_PetInfo.Skill[k];
                    if (iSlID > 0)
                    {
                        bool bSkillEnable = false;
                        int iPetUp = m_PetInfo.Up;
                        int iNeedPetUp = 0;
                        if (k == 0)
                        {
                            iNeedPetUp = m_PetInfo.SkillInfo0_GetUpLevel;
                            if (iPetUp >= iNeedPetUp)
                            {
                                bSkillEnable = true;
                            }
                        }
                        else if (k == 1)
                        {
                            iNeedPetUp = m_PetInfo.SkillInfo1_GetUpLevel;
                            if (iPetUp >= iNeedPetUp)
                            {
                                bSkillEnable = true;
                            }
                        }
                        else if (k == 2)
                        {
                            iNeedPetUp = m_PetInfo.SkillInfo2_GetUpLevel;
                            if (iPetUp >= iNeedPetUp)
                            {
                                bSkillEnable = true;
                            }
                        }
                        else if (k == 3)
                        {
                            iNeedPetUp = m_PetInfo.SkillInfo3_GetUpLevel;
                            if (iPetUp >= iNeedPetUp)
                            {
                                bSkillEnable = true;
                            }
                        }
                        else if (k == 4)
                        {
                            iNeedPetUp = m_PetInfo.SkillInfo4_GetUpLevel;
                            if (iPetUp >= iNeedPetUp)
                            {
                                bSkillEnable = true;
                            }
                        }
                        if (bSkillEnable)
                        {
                            sdSkillProperty iProp = sdConfDataMgr.Instance().m_MonsterSkillInfo[iSlID] as sdSkillProperty;
                            if (iProp != null)
                            {
                                int iBuffID = iProp.Buffid;
                                if (iBuffID > 0)
                                {
                                    iArrBuff.Add(iBuffID);
                                }
                            }
                        }
                    }
                }
                int iV = iMons.Property.MaxHP;
                for (int k = 0; k < iArrBuff.Count; k++)
                {
                    iMons.AddBuff(iArrBuff[k], 0, iMons);
                }
                iV = iMons.Property.MaxHP;
            }
        }
    }

    /// <summary>
    /// Sums the base stat of the four equipped items for property iPropIndex. Each item adds Get(x)
    /// for each of IntExtra1 and IntExtra2 that equals the index; a negative extra means none. Slot
    /// 0 giving 120 and slot 2 giving 80 for index 5 sum to 200. No pet gives 0.
    /// </summary>
    public int GetPetEquipPropByIndex(int iPropIndex)
    {
        if (m_PetInfo == null)
        {
            return 0;
        }

        int iRet = 0;
        if (m_equipData0 != null)
        {
            sdItemProperty iProp = sdConfDataMgr.Instance().GetItemById(m_equipData0.m_TID);
            if (iProp != null)
            {
                if (iProp.IntExtra1 >= 0 && iPropIndex == iProp.IntExtra1)
                {
                    iRet = iRet + iProp.Get(iProp.IntExtra1);
                }
                if (iProp.IntExtra2 >= 0 && iPropIndex == iProp.IntExtra2)
                {
                    iRet = iRet + iProp.Get(iProp.IntExtra2);
                }
            }
        }
        if (m_equipData1 != null)
        {
            sdItemProperty iProp = sdConfDataMgr.Instance().GetItemById(m_equipData1.m_TID);
            if (iProp != null)
            {
                if (iProp.IntExtra1 >= 0 && iPropIndex == iProp.IntExtra1)
                {
                    iRet = iRet + iProp.Get(iProp.IntExtra1);
                }
                if (iProp.IntExtra2 >= 0 && iPropIndex == iProp.IntExtra2)
                {
                    iRet = iRet + iProp.Get(iProp.IntExtra2);
                }
            }
        }
        if (m_equipData2 != null)
        {
            sdItemProperty iProp = sdConfDataMgr.Instance().GetItemById(m_equipData2.m_TID);
            if (iProp != null)
            {
                if (iProp.IntExtra1 >= 0 && iPropIndex == iProp.IntExtra1)
                {
                    iRet = iRet + iProp.Get(iProp.IntExtra1);
                }
                if (iProp.IntExtra2 >= 0 && iPropIndex == iProp.IntExtra2)
                {
                    iRet = iRet + iProp.Get(iProp.IntExtra2);
                }
            }
        }
        if (m_equipData3 != null)
        {
            sdItemProperty iProp = sdConfDataMgr.Instance().GetItemById(m_equipData3.m_TID);
            if (iProp != null)
            {
                if (iProp.IntExtra1 >= 0 && iPropIndex == iProp.IntExtra1)
                {
                    iRet = iRet + iProp.Get(iProp.IntExtra1);
                }
                if (iProp.IntExtra2 >= 0 && iPropIndex == iProp.IntExtra2)
                {
                    iRet = iRet + iProp.Get(iProp.IntExtra2);
                }
            }
        }

        return iRet;
    }

    /// <summary>
    /// Fills the property tab from the buffed property and stores that property in m_PetRealProp.
    /// Each stat's bonus is the equipment value for its property index plus buffed minus the pet's
    /// base. A positive bonus shows as buffed minus bonus, then "+bonus" in green. For example,
    /// buffed HP 1500, base 1200 and 100 from equipment give a bonus of 400 and "1100[00ff00]+400".
    /// </summary>
    public void ReflashPetPropertyUI()
    {
        // NGUI colour tag: label text after it is drawn green.
        string strAddColor = "[00ff00]";

        if (m_Pet_Property_Prefab_Copy != null)
        {
            sdGameMonster iMons = m_Pet_Property_Prefab_Copy.GetComponent<sdGameMonster>();
            if (iMons != null)
            {
                sdPetProperty petProp = (sdPetProperty)iMons.Property;
                m_PetRealProp = petProp;
                if (petProp != null && m_PetInfo != null)
                {
                    if (m_lb0_1 != null)
                    {
                        m_lb0_1.GetComponent<UILabel>().text = "Lv." + petProp.Level.ToString();
                    }
                    if (m_lb1_1 != null)
                    {
                        int iAdd = GetPetEquipPropByIndex(5);
                        iAdd = iAdd + petProp.MaxHP - m_PetInfo.MaxHP;
                        if (iAdd > 0)
                        {
                            m_lb1_1.GetComponent<UILabel>().text = (petProp.MaxHP - iAdd).ToString() + strAddColor + "+" + iAdd.ToString();
                        }
                        else
                        {
                            m_lb1_1.GetComponent<UILabel>().text = petProp.MaxHP.ToString();
                        }

                        Debug.Log("m_PetInfo" + m_PetInfo.MaxHP);
                        Debug.Log("petProp" + petProp.MaxHP);
                    }
                    if (m_lb2_1 != null)
                    {
                        // Attack shows the mean of min and max after removing each side's bonus,
                        // with the difference to GetPetAtkValue as the bonus.
                        int iAddMax = GetPetEquipPropByIndex(10);
                        int iAddMin = GetPetEquipPropByIndex(9);

                        iAddMax = iAddMax + petProp.AtkDmgMax - m_PetInfo.AtkDmgMax;
                        iAddMin = iAddMin + petProp.AtkDmgMin - m_PetInfo.AtkDmgMin;

                        int iMax = petProp.AtkDmgMax - iAddMax;
                        int iMin = petProp.AtkDmgMin - iAddMin;

                        int iNum = 0;
                        if (iMax < iMin)
                        {
                            iNum = iMax;
                        }
                        else
                        {
                            iNum = (iMax + iMin) / 2;
                        }

                        int iRealAtk = GetPetAtkValue();
                        if (iNum < iRealAtk)
                        {
                            m_lb2_1.GetComponent<UILabel>().text = iNum.ToString() + strAddColor + "+" + (iRealAtk - iNum).ToString();
                        }
                        else
                        {
                            m_lb2_1.GetComponent<UILabel>().text = GetPetAtkValue().ToString();
                        }
                    }
                    if (m_lb3_1 != null)
                    {
                        int iAdd = GetPetEquipPropByIndex(11);
                        iAdd = iAdd + petProp.Def - m_PetInfo.Def;
                        if (iAdd > 0)
                        {
                            m_lb3_1.GetComponent<UILabel>().text = (petProp.Def - iAdd).ToString() + strAddColor + "+" + iAdd.ToString();
                        }
                        else
                        {
                            m_lb3_1.GetComponent<UILabel>().text = petProp.Def.ToString();
                        }
                    }

                    if ( m_lb1_10 != null )
                    {
						m_lb1_10.GetComponent<UILabel>().text = petProp.PVPROLE.ToString();
                    }

                    if ( m_lb1_11 != null )
                    {
						m_lb1_11.GetComponent<UILabel>().text = petProp.PVPPET.ToString();
                    }

                    if ( m_lb4_1 != null )
                    {
                        int iAdd = GetPetEquipPropByIndex(21);
                        iAdd = iAdd + petProp.Hit - m_PetInfo.Hit;
                        if ( iAdd > 0 )
                        {
                            m_lb4_1.GetComponent<UILabel>().text = ( petProp.Hit - iAdd ).ToString() + strAddColor + "+" + iAdd.ToString();
                        }
                        else
                        {
                            m_lb4_1.GetComponent<UILabel>().text = petProp.Hit.ToString();
                        }
                    }
                    if ( m_lb5_1 != null )
                    {
                        int iAdd = GetPetEquipPropByIndex( 22 );
                        iAdd = iAdd + petProp.Dodge - m_PetInfo.Dodge;
                        if ( iAdd > 0 )
                        {
                            m_lb5_1.GetComponent<UILabel>().text = ( petProp.Dodge - iAdd ).ToString() + strAddColor + "+" + iAdd.ToString();
                        }
                        else
                        {
                            m_lb5_1.GetComponent<UILabel>().text = petProp.Dodge.ToString();
                        }
                    }
                    if ( m_lb6_1 != null )
                    {
                        int iAdd = GetPetEquipPropByIndex( 23 );
                        iAdd = iAdd + petProp.Cri - m_PetInfo.Cri;
                        if ( iAdd > 0 )
                        {
                            m_lb6_1.GetComponent<UILabel>().text = ( petProp.Cri - iAdd ).ToString() + strAddColor + "+" + iAdd.ToString();
                        }
                        else
                        {
                            m_lb6_1.GetComponent<UILabel>().text = petProp.Cri.ToString();
                        }
                    }
                    if ( m_lb7_1 != null )
                    {
                        int iAdd = GetPetEquipPropByIndex( 24 );
                        iAdd = iAdd + petProp.Flex - m_PetInfo.Flex;
                        if ( iAdd > 0 )
                        {
                            m_lb7_1.GetComponent<UILabel>().text = ( petProp.Flex - iAdd ).ToString() + strAddColor + "+" + iAdd.ToString();
                        }
                        else
                        {
                            m_lb7_1.GetComponent<UILabel>().text = petProp.Flex.ToString();
                        }
                    }
                    if ( m_lb8_1 != null )
                    {
                        int iAdd = GetPetEquipPropByIndex( 20 );
                        iAdd = iAdd + petProp.Pierce - m_PetInfo.Pierce;
                        if ( iAdd > 0 )
                        {
                            m_lb8_1.GetComponent<UILabel>().text = ( petProp.Pierce - iAdd ).ToString() + strAddColor + "+" + iAdd.ToString();
                        }
                        else
                        {
                            m_lb8_1.GetComponent<UILabel>().text = petProp.Pierce.ToString();
                        }
                    }
                    if ( m_lb9_1 != null )
                    {
                        int iAdd = GetPetEquipPropByIndex( 77 );
                        iAdd = iAdd + petProp.StunModify - m_PetInfo.StunModify;
                        if ( iAdd > 0 )
                        {
                            // Stun is stored in hundredths, and integer division drops the rest:
                            // 1250 shows "12%".
                            m_lb9_1.GetComponent<UILabel>().text = ( ( petProp.StunModify - iAdd ) / 100 ).ToString() + "%" + strAddColor + "+" + ( iAdd / 100 ).ToString() + "%";
                        }
                        else
                        {
                            m_lb9_1.GetComponent<UILabel>().text = ( petProp.StunModify / 100 ).ToString() + "%";
                        }
                    }
                    if ( m_lb10_1 != null )
                    {
                        int iAdd = GetPetEquipPropByIndex( 25 );
                        iAdd = iAdd + petProp.CriDmg - m_PetInfo.CriDmg;
                        if ( iAdd > 0 )
                        {
                            m_lb10_1.GetComponent<UILabel>().text = ( petProp.CriDmg - iAdd ).ToString() + strAddColor + "+" + iAdd.ToString();
                        }
                        else
                        {
                            m_lb10_1.GetComponent<UILabel>().text = petProp.CriDmg.ToString();
                        }
                    }
                    if ( m_lb11_1 != null )
                    {
                        int iAdd = GetPetEquipPropByIndex( 26 );
                        iAdd = iAdd + petProp.CriDmgDef - m_PetInfo.CriDmgDef;
                        if ( iAdd > 0 )
                        {
                            m_lb11_1.GetComponent<UILabel>().text = ( petProp.CriDmgDef - iAdd ).ToString() + strAddColor + "+" + iAdd.ToString();
                        }
                        else
                        {
                            m_lb11_1.GetComponent<UILabel>().text = petProp.CriDmgDef.ToString();
                        }
                    }
                    if ( m_lb12_1 != null )
                    {
                        int iAdd = GetPetEquipPropByIndex( 36 );
                        iAdd = iAdd + petProp.AttSpeed - m_PetInfo.AttSpeed;
                        if ( iAdd > 0 )
                        {
                            m_lb12_1.GetComponent<UILabel>().text = ( petProp.AttSpeed - iAdd ).ToString() + strAddColor + "+" + iAdd.ToString();
                        }
                        else
                        {
                            m_lb12_1.GetComponent<UILabel>().text = petProp.AttSpeed.ToString();
                        }
                    }
                    if ( m_lb13_1 != null )
                    {
                        int iAdd = GetPetEquipPropByIndex( 37 );
                        iAdd = iAdd + petProp.MoveSpeed - m_PetInfo.MoveSpeed;
                        if ( iAdd > 0 )
                        {
                            m_lb13_1.GetComponent<UILabel>().text = ( petProp.MoveSpeed - iAdd ).ToString() + strAddColor + "+" + iAdd.ToString();
                        }
                        else
                        {
                            m_lb13_1.GetComponent<UILabel>().text = petProp.MoveSpeed.ToString();
                        }
                    }
                    if ( m_lb14_1 != null )
                    {
                        int iAdd = GetPetEquipPropByIndex( 17 );
                        iAdd = iAdd + petProp.FireDef - m_PetInfo.FireDef;
                        if ( iAdd > 0 )
                        {
                            m_lb14_1.GetComponent<UILabel>().text = ( petProp.FireDef - iAdd ).ToString() + strAddColor + "+" + iAdd.ToString();
                        }
                        else
                        {
                            m_lb14_1.GetComponent<UILabel>().text = petProp.FireDef.ToString();
                        }
                    }
                    if ( m_lb15_1 != null )
                    {
                        int iAdd = GetPetEquipPropByIndex( 16 );
                        iAdd = iAdd + petProp.IceDef - m_PetInfo.IceDef;
                        if ( iAdd > 0 )
                        {
                            m_lb15_1.GetComponent<UILabel>().text = ( petProp.IceDef - iAdd ).ToString() + strAddColor + "+" + iAdd.ToString();
                        }
                        else
                        {
                            m_lb15_1.GetComponent<UILabel>().text = petProp.IceDef.ToString();
                        }
                    }
                    if ( m_lb16_1 != null )
                    {
                        int iAdd = GetPetEquipPropByIndex( 19 );
                        iAdd = iAdd + petProp.ThunderDef - m_PetInfo.ThunderDef;
                        if ( iAdd > 0 )
                        {
                            m_lb16_1.GetComponent<UILabel>().text = ( petProp.ThunderDef - iAdd ).ToString() + strAddColor + "+" + iAdd.ToString();
                        }
                        else
                        {
                            m_lb16_1.GetComponent<UILabel>().text = petProp.ThunderDef.ToString();
                        }
                    }
                    if ( m_lb17_1 != null )
                    {
                        int iAdd = GetPetEquipPropByIndex( 18 );
                        iAdd = iAdd + petProp.PoisonDef - m_PetInfo.PoisonDef;
                        if ( iAdd > 0 )
                        {
                            m_lb17_1.GetComponent<UILabel>().text = ( petProp.PoisonDef - iAdd ).ToString() + strAddColor + "+" + iAdd.ToString();
                        }
                        else
                        {
                            m_lb17_1.GetComponent<UILabel>().text = petProp.PoisonDef.ToString();
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Attack shown to the player: the integer mean of min and max damage, or max when min is
    /// larger; 100 and 151 give 125. Buffed values are used when available, then the raw record,
    /// and 0 when neither exists.
    /// </summary>
    public int GetPetAtkValue()
    {
        int iAttack = 0;
        if (m_PetRealProp != null)
        {
            if ( m_PetRealProp.AtkDmgMin > m_PetRealProp.AtkDmgMax )
            {
                iAttack = m_PetRealProp.AtkDmgMax;
            }
            else
            {
                iAttack = ( m_PetRealProp.AtkDmgMin + m_PetRealProp.AtkDmgMax ) / 2;
            }
        }
        else if (m_PetInfo != null)
        {
            if (m_PetInfo.AtkDmgMin > m_PetInfo.AtkDmgMax)
            {
                iAttack = m_PetInfo.AtkDmgMax;
            }
            else
            {
                iAttack = (m_PetInfo.AtkDmgMin + m_PetInfo.AtkDmgMax) / 2;
            }
        }
        return iAttack;
    }

    /// <summary>
    /// Red points. Only pets with team status 0 to 3 are checked for better equipment. If none is
    /// found, every slot point is hidden; otherwise each slot is checked with its Character
    /// position (3, 1, 0, 2 for slots 0 to 3). With the sentinel id or no pet, the points are left
    /// unchanged.
    /// </summary>
    public void ReflashEquipRedPoint()
    {
        bool bFlag = false;
        if (m_uuDBID != (ulong)0xffffffffffffffff && m_PetInfo != null)
        {
            int iChanZhanTemp = Singleton<sdNewPetMgr>.Instance.GetIsInBattleTeam(m_uuDBID);
            if (iChanZhanTemp == 0 || iChanZhanTemp == 1 || iChanZhanTemp == 2 || iChanZhanTemp == 3)
            {
                bFlag = Singleton<sdNewPetMgr>.Instance.IsPetHasBetterEquip(m_uuDBID);
            }
            if (m_redpoint_Equip != null)
            {
                m_redpoint_Equip.SetActive(bFlag);
            }
            if (bFlag == false)
            {
                if (m_redpoint0 != null)
                {
                    m_redpoint0.SetActive(false);
                }
                if (m_redpoint1 != null)
                {
                    m_redpoint1.SetActive(false);
                }
                if (m_redpoint2 != null)
                {
                    m_redpoint2.SetActive(false);
                }
                if (m_redpoint3 != null)
                {
                    m_redpoint3.SetActive(false);
                }
            }
            else
            {
                int iPos = 3;
                bFlag = false;
                bFlag = Singleton<sdNewPetMgr>.Instance.IsPetHasBetterEquipOfPos(m_uuDBID, iPos);
                if (m_redpoint0 != null)
                {
                    m_redpoint0.SetActive(bFlag);
                }

                iPos = 1;
                bFlag = false;
                bFlag = Singleton<sdNewPetMgr>.Instance.IsPetHasBetterEquipOfPos(m_uuDBID, iPos);
                if (m_redpoint1 != null)
                {
                    m_redpoint1.SetActive(bFlag);
                }

                iPos = 0;
                bFlag = false;
                bFlag = Singleton<sdNewPetMgr>.Instance.IsPetHasBetterEquipOfPos(m_uuDBID, iPos);
                if (m_redpoint2 != null)
                {
                    m_redpoint2.SetActive(bFlag);
                }

                iPos = 2;
                bFlag = false;
                bFlag = Singleton<sdNewPetMgr>.Instance.IsPetHasBetterEquipOfPos(m_uuDBID, iPos);
                if (m_redpoint3 != null)
                {
                    m_redpoint3.SetActive(bFlag);
                }
            }
        }
    }

    /// <summary>
    /// Eat-mode choose buttons, found in Awake.
    /// </summary>
    private GameObject WhiteButton;
    private GameObject GreenButton;
    private GameObject BlueButton;
    bool isTouchWhiteButton = false;
    bool isTouchGreenButton = false;
    bool isTouchBlueButton = false;
    /// <summary>
    /// The argument is the potion item id handed to the eat methods. Mode 1 eats one, mode 2 eats
    /// ten and mode 3 eats as many as fit, while no mode makes a click do nothing.
    /// </summary>
    public void OnClickEatPetLevelWater(int quality)
    {
        if (eatWaterKind == -1)
            return;

        if (eatWaterKind == 1)
            OnDoEatPetLevelWater(quality);
        else if (eatWaterKind == 2)
            OnDoEatPetLevelWater(quality, 10);
        else if (eatWaterKind == 3)
            OnDoEatAllPetLevelWater(quality);
    }

    /// <summary>
    /// Clears all highlights, highlights the chosen button and stores the value as the eat mode; 1
    /// to 3 match the white, green and blue buttons.
    /// </summary>
    public void OnClickChooseButton(int quality)
    {
        CancelChooseButton();
        SetChooseButton(quality);
        eatWaterKind = quality;
    }

    /// <summary>
    /// Switches on the "effected" child sprite of the button for quality 1, 2 or 3.
    /// </summary>
    public void SetChooseButton(int quality)
    {
        UISprite effected = new UISprite();
        if (quality == 1)
        {
            effected = WhiteButton.transform.FindChild("effected").gameObject.GetComponent<UISprite>();
            isTouchWhiteButton = true;
        }
        else if (quality == 2)
        {
            effected = GreenButton.transform.FindChild("effected").gameObject.GetComponent<UISprite>();
            isTouchGreenButton = true;
        }
        else if (quality == 3)
        {
            effected = BlueButton.transform.FindChild("effected").gameObject.GetComponent<UISprite>();
            isTouchBlueButton = true;
        }

        effected.enabled = true;
    }

    /// <summary>
    /// The default -1 clears all three highlights; 1 to 3 clear just one.
    /// </summary>
    public void CancelChooseButton(int quality = -1)
    {
        if(quality == -1)
        {
            isTouchWhiteButton = false;
            isTouchGreenButton = false;
            isTouchBlueButton = false;
            WhiteButton.transform.FindChild("effected").gameObject.GetComponent<UISprite>().enabled = false;
            GreenButton.transform.FindChild("effected").gameObject.GetComponent<UISprite>().enabled = false;
            BlueButton.transform.FindChild("effected").gameObject.GetComponent<UISprite>().enabled = false;
        }
        else if(quality == 1)
        {
            isTouchWhiteButton = false;
            WhiteButton.transform.FindChild("effected").gameObject.GetComponent<UISprite>().enabled = false;
        }
        else if(quality == 2)
        {
            isTouchGreenButton = false;
            GreenButton.transform.FindChild("effected").gameObject.GetComponent<UISprite>().enabled = false;
        }
        else if(quality == 3)
        {
            isTouchBlueButton = false;
            BlueButton.transform.FindChild("effected").gameObject.GetComponent<UISprite>().enabled = false;
        }
    }
}
