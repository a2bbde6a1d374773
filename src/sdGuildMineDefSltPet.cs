/*
 * Draws one slot of a guild-mine defence lineup and handles clicks on it. ReflashPetIconUI puts
 * the slot into one of three states from an id: hidden (0), open with an add marker (all bits
 * set), or filled with a pet's icon, name, level, frame, stars and breakthrough badge read from
 * sdNewPetMgr. OnClick reads the shared static sdGuildMineDefWnd.m_uuSelectID. If a pet is
 * selected, it writes that id into sdGuildMineMgr's defence list at this slot's index. If not, it
 * cancels the pet in this slot. Either way it asks the defence window to redraw. Child references
 * are looked up lazily in InitGUI the first time a refresh runs.
 */
using UnityEngine;
using System;

/// <summary>
/// 戰魂IconUi.
/// </summary>
public class sdGuildMineDefSltPet : MonoBehaviour
{
    /// <summary>
    /// Set only by InitGUI. ReflashPetIconUI checks it together with bg to decide whether the child
    /// references must be looked up again.
    /// </summary>
    private bool m_bInitGUI;
    private GameObject bg;            // 背景
    private GameObject icon;          // icon 
    private GameObject color;         // icon 底框
    private GameObject txtName;     // 名字
    private GameObject star0;            // 阶段--一星
    private GameObject star1;            // 阶段--二星
    private GameObject star2;            // 阶段--三星
    private GameObject star3;            // 阶段--四星
    private GameObject star4;            // 阶段--五星
    private GameObject effect;        // 特效
    private GameObject add;
    private GameObject txtLevel;        // 等级
    private GameObject tpBg;        // 突破的底
    private GameObject tpNum;        // 突破的几

    /// <summary>
    /// Slot state, kept in step with ReflashPetIconUI: all bits set means an open slot waiting for
    /// a pet, 0 means a hidden slot, and any other value is the pet id being shown.
    /// </summary>
    public ulong m_uuDBID = 0xffffffffffffffff;
    /// <summary>
    /// Records that the icon is currently shifted by a press. Repeated press-down messages
    /// therefore add the offset only once.
    /// </summary>
    private bool bIsMove = false;
    /// <summary>
    /// Position of this slot in sdGuildMineMgr.mLstMyDefPetDBID. It stays -1 until ReflashPetIconUI
    /// assigns it.
    /// </summary>
    public int index = -1;
    // Use this for initialization
    void Awake()
    {

    }
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Handler named after NGUI's click message. It has two paths, chosen by whether the defence
    /// window has a pet selected.
    /// </summary>
    void OnClick()
    {
        // Nothing happens while the slot object is inactive.
        if (gameObject.activeSelf == true)
        {
            // No pending selection, so the click is about the pet already in this slot.
            if (sdGuildMineDefWnd.m_uuSelectID == 0xffffffffffffffff)
            {
                // An open or hidden slot has nothing to cancel, so the player only gets a hint to
                // pick a pet first.
                if (m_uuDBID == 0xffffffffffffffff || m_uuDBID == 0)
                {
                    Singleton<sdUICharacter>.Instance.ShowMsgLine("請先在左側選擇將要派出的戰魂！", MSGCOLOR.Yellow);
                }
                else
                {
                    // The manager cancels this pet, then the slot is redrawn as open at the same
                    // index. The index must be passed again because ReflashPetIconUI overwrites
                    // it.
                    Singleton<sdGuildMineMgr>.Instance.CancelDefPet(m_uuDBID);
                    ReflashPetIconUI(0xffffffffffffffff, index);
                    // The pet bag and the defence list are both refreshed, since the cancelled pet
                    // leaves the lineup and can show up in the bag again.
                    if (sdGuildMineControl.m_GuildMineDefWnd != null)
                    {
                        sdGuildMineDefWnd defWnd = sdGuildMineControl.m_GuildMineDefWnd.GetComponent<sdGuildMineDefWnd>();
                        if (defWnd != null)
                        {
                            defWnd.ReflashPetBag();
                            defWnd.ReflashDefPet();
                        }
                    }
                }
            }
            else
            {
                // Assigns the selected pet to this slot's entry in the manager's list. This slot's
                // visuals are not redrawn here; the window refresh calls below are the only
                // follow-up.
                Singleton<sdGuildMineMgr>.Instance.mLstMyDefPetDBID[index] = sdGuildMineDefWnd.m_uuSelectID;
                // Clears the shared selection so the next click on any slot takes the cancel path
                // and does not assign again.
                sdGuildMineDefWnd.m_uuSelectID = 0xffffffffffffffff;
                if (sdGuildMineControl.m_GuildMineDefWnd != null)
                {
                    sdGuildMineDefWnd defWnd = sdGuildMineControl.m_GuildMineDefWnd.GetComponent<sdGuildMineDefWnd>();
                    if (defWnd != null)
                    {
                        defWnd.ReflashPetBag();
                        defWnd.ReflashDefPet();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Press feedback named after NGUI's press message. Going down moves the icon by (+10, +10),
    /// for example from (0,0,0) to (10,10,0).
    /// </summary>
    void OnPress(bool isDown)
    {
        if (isDown)
        {
            if (!bIsMove)
            {
                // Only x and y change; z is kept as it was.
                icon.transform.localPosition = new Vector3(icon.transform.localPosition.x + 10, icon.transform.localPosition.y + 10, icon.transform.localPosition.z);
                bIsMove = true;
            }
        }
        else
        {
            if (bIsMove)
            {
                // On release the icon snaps back to the origin instead of subtracting the offset.
                // This matches ReflashPetIconUI, which also places the icon at zero.
                icon.transform.localPosition = new Vector3(0, 0, 0);
                bIsMove = false;
            }
        }
    }
    //初始化GUI
    public void InitGUI()
    {
        // Binds every child by its hierarchy path. If a path is missing, reading .gameObject from
        // the null transform throws before m_bInitGUI is set, so a later refresh tries the lookup
        // again.
        bg = gameObject.transform.FindChild("bg").gameObject;
        icon = gameObject.transform.FindChild("icon").gameObject;
        color = gameObject.transform.FindChild("icon/color").gameObject;
        txtName = gameObject.transform.FindChild("icon/txtName").gameObject;
        star0 = gameObject.transform.FindChild("icon/star0").gameObject;
        star1 = gameObject.transform.FindChild("icon/star1").gameObject;
        star2 = gameObject.transform.FindChild("icon/star2").gameObject;
        star3 = gameObject.transform.FindChild("icon/star3").gameObject;
        star4 = gameObject.transform.FindChild("icon/star4").gameObject;
        effect = gameObject.transform.FindChild("effect").gameObject;
        add = gameObject.transform.FindChild("add").gameObject;
        txtLevel = gameObject.transform.FindChild("icon/levelBg/txtLevel").gameObject;
        tpBg = gameObject.transform.FindChild("icon/tpBg").gameObject;
        // tpNum is a child of tpBg, so hiding tpBg also hides the number whatever tpNum's own
        // active flag is.
        tpNum = gameObject.transform.FindChild("icon/tpBg/tuNum").gameObject;

        m_bInitGUI = true;
    }

    /// <summary>
    /// Redraws the slot for pet id uuID at list position iDataIndex. The id decides which of the
    /// three states is shown.
    /// </summary>
    public void ReflashPetIconUI(ulong uuID, int iDataIndex)
    {
        // Lazy initialisation. The bg check also rebinds the references when the background
        // reference is gone even though the flag is set.
        if (!m_bInitGUI || bg == null)
        {
            InitGUI();
        }

        // Clears any press offset, so a redraw during a press does not leave the icon shifted or
        // the next release skipped.
        bIsMove = false;
        icon.transform.localPosition = Vector3.zero;
        // The index is stored before branching, so it is updated even when the pet lookup below
        // fails.
        index = iDataIndex;
        // Zero hides the whole slot GameObject, which also stops OnClick from acting on it.
        if (uuID == 0)				// 空位
        {
            m_uuDBID = 0;
            gameObject.SetActive(false);
        }
        else if (uuID == 0xffffffffffffffff)	// 开启
        {
            // Open slot: the add marker is shown, and the icon (with its stars, name, level and
            // badge beneath it) and the effect are hidden.
            m_uuDBID = 0xffffffffffffffff;
            gameObject.SetActive(true);
            if (icon)
            {
                icon.SetActive(false);
            }
            if (effect)
            {
                effect.SetActive(false);
            }
            if (add != null)
            {
                add.SetActive(true);
            }
        }
        else
        {
            // The id is stored before the lookup. If GetPetInfo returns null, the method returns
            // with the new id but the previous visuals and active state left as they were.
            m_uuDBID = uuID;
            sdPetProperty pPetInfo = Singleton<sdNewPetMgr>.Instance.GetPetInfo(m_uuDBID);
            if (pPetInfo == null)
            {
                return;
            }

            gameObject.SetActive(true);
            if (icon)
            {
                icon.GetComponent<UISprite>().spriteName = pPetInfo.Icon;
                icon.SetActive(true);
            }
            // Ability is passed as the star count and Up as the stage used to highlight stars.
            this.SetPetStar(pPetInfo.Ability, pPetInfo.Up);
            if (txtName)
            {
                // The name colour is set from Ability before the text is assigned.
                sdNewPetMgr.SetLabelColorByAbility(pPetInfo.Ability, txtName);
                txtName.GetComponent<UILabel>().text = pPetInfo.Name;
            }
            if (effect)
            {
                effect.SetActive(false);
            }
            if (add)
            {
                add.SetActive(false);
            }
            if (txtLevel)
            {
                // The level label is the number followed by 級, for example level 25 gives "25級".
                txtLevel.GetComponent<UILabel>().text = pPetInfo.Level.ToString() + "級";
            }

            // The badge background is chosen by breakthrough band: 0 hides it, 1–3 uses a2, 4–6
            // a3, 7–9 a4, above 9 a5. A negative value matches no branch and keeps the previous
            // sprite while the badge stays visible.
            if (tpBg)
            {
                tpBg.SetActive(true);
                // The sprite is reset to a1 even though the badge is then hidden.
                if (pPetInfo.Tupo == 0)
                {
                    tpBg.GetComponent<UISprite>().spriteName = "a1";
                    tpBg.SetActive(false);
                }
                else if (pPetInfo.Tupo > 0 && pPetInfo.Tupo <= 3)
                {
                    tpBg.GetComponent<UISprite>().spriteName = "a2";
                }
                else if (pPetInfo.Tupo > 3 && pPetInfo.Tupo <= 6)
                {
                    tpBg.GetComponent<UISprite>().spriteName = "a3";
                }
                else if (pPetInfo.Tupo > 6 && pPetInfo.Tupo <= 9)
                {
                    tpBg.GetComponent<UISprite>().spriteName = "a4";
                }
                else if (pPetInfo.Tupo > 9)
                {
                    tpBg.GetComponent<UISprite>().spriteName = "a5";
                }
            }

            if (tpNum)
            {
                // The number is hidden at zero breakthrough, in step with the hidden background.
                if(pPetInfo.Tupo == 0)
                {
                    tpNum.SetActive(false);
                }
                else
                {
                    // The number sprite is "t" followed by the count, for example Tupo 5 gives
                    // "t5" shown on an a3 background.
                    String rs = String.Format("t{0}", pPetInfo.Tupo);

                    tpNum.GetComponent<UISprite>().spriteName = rs;
                    tpNum.SetActive(true);
                }
            }
        }
    }

    
    // 显示头像右下角的星星 iStar==幾星 iUp==幾階
    public void SetPetStar(int iStar, int iUp)
    {
        // Returns without changes if any star or the frame is unbound, for example when called
        // before InitGUI.
        if (color == null || star0 == null || star1 == null || star2 == null || star3 == null || star4 == null)
        {
            return;
        }
        // Visible stars are laid out relative to star0's x, which this method never moves. Every
        // row is centred on star0.x + 70: one star sits at +70, two at +52.5 and +87.5, three at
        // +35 to +105, four at +17.5 to +122.5, and five at 0 to +140.
        float fStarOffsetX = 35;
        // One star: only star2 is shown, at star0.x + 35 × 2, with frame 1. No stage highlight
        // exists at this level.
        if (iStar == 1)
        {
            color.GetComponent<UISprite>().spriteName = "IconFrame1";
            color.SetActive(true);

            star0.SetActive(false);
            star1.SetActive(false);
            star2.SetActive(true);
            star3.SetActive(false);
            star4.SetActive(false);

            // Only x is recomputed; y and z keep the star's own values.
            star2.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fStarOffsetX * 2, star2.GetComponent<UISprite>().transform.localPosition.y, star2.GetComponent<UISprite>().transform.localPosition.z);
            
            // Every sprite is reset to the plain star so highlights left from an earlier pet do
            // not remain.
            star0.GetComponent<UISprite>().spriteName = "xx";
            star1.GetComponent<UISprite>().spriteName = "xx";
            star2.GetComponent<UISprite>().spriteName = "xx";
            star3.GetComponent<UISprite>().spriteName = "xx";
            star4.GetComponent<UISprite>().spriteName = "xx";
        }
        else if (iStar == 2)
        {
            // Two stars: star2 and star3 are shown with frame 2.
            color.GetComponent<UISprite>().spriteName = "IconFrame2";
            color.SetActive(true);
            star0.SetActive(false);
            star1.SetActive(false);
            star2.SetActive(true);
            star3.SetActive(true);
            star4.SetActive(false);

            star2.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fStarOffsetX * 1.5f, star2.GetComponent<UISprite>().transform.localPosition.y, star2.GetComponent<UISprite>().transform.localPosition.z);
            star3.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fStarOffsetX * 2.5f, star3.GetComponent<UISprite>().transform.localPosition.y, star3.GetComponent<UISprite>().transform.localPosition.z);

            // Stage 2 highlights the first visible star. Any other stage shows both stars plain.
            if (iUp == 2)
            {
                star0.GetComponent<UISprite>().spriteName = "xx";
                star1.GetComponent<UISprite>().spriteName = "xx";
                star2.GetComponent<UISprite>().spriteName = "xx2";
                star3.GetComponent<UISprite>().spriteName = "xx";
                star4.GetComponent<UISprite>().spriteName = "xx";
            }
            else
            {
                star0.GetComponent<UISprite>().spriteName = "xx";
                star1.GetComponent<UISprite>().spriteName = "xx";
                star2.GetComponent<UISprite>().spriteName = "xx";
                star3.GetComponent<UISprite>().spriteName = "xx";
                star4.GetComponent<UISprite>().spriteName = "xx";
            }
        }
        else if (iStar == 3)
        {
            // Three stars: star1 to star3 are shown with frame 3, at 35, 70 and 105 from star0.
            color.GetComponent<UISprite>().spriteName = "IconFrame3";
            color.SetActive(true);
            star0.SetActive(false);
            star1.SetActive(true);
            star2.SetActive(true);
            star3.SetActive(true);
            star4.SetActive(false);


            star1.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fStarOffsetX * 1, star1.GetComponent<UISprite>().transform.localPosition.y, star1.GetComponent<UISprite>().transform.localPosition.z);
            star2.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fStarOffsetX * 2, star2.GetComponent<UISprite>().transform.localPosition.y, star2.GetComponent<UISprite>().transform.localPosition.z);
            star3.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fStarOffsetX * 3, star3.GetComponent<UISprite>().transform.localPosition.y, star3.GetComponent<UISprite>().transform.localPosition.z);

            // Stage 4 highlights star1, and stage 5 highlights star1 and star2. Highlights fill
            // from the left of the visible stars.
            if (iUp == 4)
            {
                star0.GetComponent<UISprite>().spriteName = "xx";
                star1.GetComponent<UISprite>().spriteName = "xx2";
                star2.GetComponent<UISprite>().spriteName = "xx";
                star3.GetComponent<UISprite>().spriteName = "xx";
                star4.GetComponent<UISprite>().spriteName = "xx";
            }
            else if (iUp == 5)
            {
                star0.GetComponent<UISprite>().spriteName = "xx";
                star1.GetComponent<UISprite>().spriteName = "xx2";
                star2.GetComponent<UISprite>().spriteName = "xx2";
                star3.GetComponent<UISprite>().spriteName = "xx";
                star4.GetComponent<UISprite>().spriteName = "xx";
            }
            else
            {
                star0.GetComponent<UISprite>().spriteName = "xx";
                star1.GetComponent<UISprite>().spriteName = "xx";
                star2.GetComponent<UISprite>().spriteName = "xx";
                star3.GetComponent<UISprite>().spriteName = "xx";
                star4.GetComponent<UISprite>().spriteName = "xx";
            }
        }
        else if (iStar == 4)
        {
            // Four stars: star1 to star4 are shown with frame 4, offset by half-steps so the row
            // stays centred.
            color.GetComponent<UISprite>().spriteName = "IconFrame4";
            color.SetActive(true);
            star0.SetActive(false);
            star1.SetActive(true);
            star2.SetActive(true);
            star3.SetActive(true);
            star4.SetActive(true);

            star1.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fStarOffsetX * 0.5f, star1.GetComponent<UISprite>().transform.localPosition.y, star1.GetComponent<UISprite>().transform.localPosition.z);
            star2.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fStarOffsetX * 1.5f, star2.GetComponent<UISprite>().transform.localPosition.y, star2.GetComponent<UISprite>().transform.localPosition.z);
            star3.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fStarOffsetX * 2.5f, star3.GetComponent<UISprite>().transform.localPosition.y, star3.GetComponent<UISprite>().transform.localPosition.z);
            star4.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fStarOffsetX * 3.5f, star4.GetComponent<UISprite>().transform.localPosition.y, star4.GetComponent<UISprite>().transform.localPosition.z);

            // Stages 7, 8 and 9 highlight one, two and three stars from the left. Any other stage,
            // including 10, leaves all four plain.
            if (iUp == 7)
            {
                star0.GetComponent<UISprite>().spriteName = "xx";
                star1.GetComponent<UISprite>().spriteName = "xx2";
                star2.GetComponent<UISprite>().spriteName = "xx";
                star3.GetComponent<UISprite>().spriteName = "xx";
                star4.GetComponent<UISprite>().spriteName = "xx";
            }
            else if (iUp == 8)
            {
                star0.GetComponent<UISprite>().spriteName = "xx";
                star1.GetComponent<UISprite>().spriteName = "xx2";
                star2.GetComponent<UISprite>().spriteName = "xx2";
                star3.GetComponent<UISprite>().spriteName = "xx";
                star4.GetComponent<UISprite>().spriteName = "xx";
            }
            else if (iUp == 9)
            {
                star0.GetComponent<UISprite>().spriteName = "xx";
                star1.GetComponent<UISprite>().spriteName = "xx2";
                star2.GetComponent<UISprite>().spriteName = "xx2";
                star3.GetComponent<UISprite>().spriteName = "xx2";
                star4.GetComponent<UISprite>().spriteName = "xx";
            }
            else
            {
                star0.GetComponent<UISprite>().spriteName = "xx";
                star1.GetComponent<UISprite>().spriteName = "xx";
                star2.GetComponent<UISprite>().spriteName = "xx";
                star3.GetComponent<UISprite>().spriteName = "xx";
                star4.GetComponent<UISprite>().spriteName = "xx";
            }
        }
        else if (iStar == 5)
        {
            // Five stars: all are shown with frame 5, so star0 is now the leftmost visible star.
            color.GetComponent<UISprite>().spriteName = "IconFrame5";
            color.SetActive(true);
            star0.SetActive(true);
            star1.SetActive(true);
            star2.SetActive(true);
            star3.SetActive(true);
            star4.SetActive(true);

            star1.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fStarOffsetX * 1, star1.GetComponent<UISprite>().transform.localPosition.y, star1.GetComponent<UISprite>().transform.localPosition.z);
            star2.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fStarOffsetX * 2, star2.GetComponent<UISprite>().transform.localPosition.y, star2.GetComponent<UISprite>().transform.localPosition.z);
            star3.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fStarOffsetX * 3, star3.GetComponent<UISprite>().transform.localPosition.y, star3.GetComponent<UISprite>().transform.localPosition.z);
            star4.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fStarOffsetX * 4, star4.GetComponent<UISprite>().transform.localPosition.y, star4.GetComponent<UISprite>().transform.localPosition.z);

            // Stages 11 to 15 highlight one to five stars starting from star0. For example, stage
            // 13 makes star0–star2 use xx2 and star3–star4 use xx.
            if (iUp == 11)
            {
                star0.GetComponent<UISprite>().spriteName = "xx2";
                star1.GetComponent<UISprite>().spriteName = "xx";
                star2.GetComponent<UISprite>().spriteName = "xx";
                star3.GetComponent<UISprite>().spriteName = "xx";
                star4.GetComponent<UISprite>().spriteName = "xx";
            }
            else if (iUp == 12)
            {
                star0.GetComponent<UISprite>().spriteName = "xx2";
                star1.GetComponent<UISprite>().spriteName = "xx2";
                star2.GetComponent<UISprite>().spriteName = "xx";
                star3.GetComponent<UISprite>().spriteName = "xx";
                star4.GetComponent<UISprite>().spriteName = "xx";
            }
            else if (iUp == 13)
            {
                star0.GetComponent<UISprite>().spriteName = "xx2";
                star1.GetComponent<UISprite>().spriteName = "xx2";
                star2.GetComponent<UISprite>().spriteName = "xx2";
                star3.GetComponent<UISprite>().spriteName = "xx";
                star4.GetComponent<UISprite>().spriteName = "xx";
            }
            else if (iUp == 14)
            {
                star0.GetComponent<UISprite>().spriteName = "xx2";
                star1.GetComponent<UISprite>().spriteName = "xx2";
                star2.GetComponent<UISprite>().spriteName = "xx2";
                star3.GetComponent<UISprite>().spriteName = "xx2";
                star4.GetComponent<UISprite>().spriteName = "xx";
            }
            else if (iUp == 15)
            {
                star0.GetComponent<UISprite>().spriteName = "xx2";
                star1.GetComponent<UISprite>().spriteName = "xx2";
                star2.GetComponent<UISprite>().spriteName = "xx2";
                star3.GetComponent<UISprite>().spriteName = "xx2";
                star4.GetComponent<UISprite>().spriteName = "xx2";
            }
            else
            {
                // Any stage outside 11–15 shows five plain stars.
                star0.GetComponent<UISprite>().spriteName = "xx";
                star1.GetComponent<UISprite>().spriteName = "xx";
                star2.GetComponent<UISprite>().spriteName = "xx";
                star3.GetComponent<UISprite>().spriteName = "xx";
                star4.GetComponent<UISprite>().spriteName = "xx";
            }
        }
        else
        {
            // Any other star count (0, negative or above 5) falls back to frame 1 with only star0
            // visible at its own position.
            color.GetComponent<UISprite>().spriteName = "IconFrame1";
            color.SetActive(true);
            star0.SetActive(true);
            star1.SetActive(false);
            star2.SetActive(false);
            star3.SetActive(false);
            star4.SetActive(false);
            star0.GetComponent<UISprite>().spriteName = "xx";
            star1.GetComponent<UISprite>().spriteName = "xx";
            star2.GetComponent<UISprite>().spriteName = "xx";
            star3.GetComponent<UISprite>().spriteName = "xx";
            star4.GetComponent<UISprite>().spriteName = "xx";
        }

    }

    /// <summary>
    /// Shows or hides the effect child when it is bound. ReflashPetIconUI turns the effect off in
    /// both visible states, so a call made before a refresh does not last.
    /// </summary>
    public void ShowIconEffect(bool bShow)
    {
        if (bShow)
        {
            if (effect)
            {
                effect.SetActive(true);
            }
        }
        else
        {
            if (effect)
            {
                effect.SetActive(false);
            }
        }
    }
}
