/*
 * A card widget for one pet in a list of pets that can be assigned to defend. ReflashPetIconUI
 * looks up the pet by id in sdNewPetMgr and fills in the icon, name, level, star frame and tier
 * badge. It then dims the card through SetGray when sdGuildMineMgr reports the pet as assigned or
 * already dispatched. OnClick either cancels an existing assignment or passes the selection to the
 * defense window, which drives SetSelect; Update pulses the card's scale while it is selected.
 * m_uuDBID is shared by all of these and must be set before SetGray runs, and the child widgets
 * are looked up lazily by InitGUI on the first refresh.
 */
using UnityEngine;

public class sdGuildMineDefPet : MonoBehaviour
{
    /// <summary>
    /// Pet id shown on this card; all bits set marks an empty slot that is visible but has its icon
    /// hidden and ignores clicks, and 0 marks a hidden card.
    /// </summary>
    public ulong m_uuDBID = 0xFFFFFFFFFFFFFFFF;
    public int index = -1;

    /// <summary>
    /// Set once InitGUI has cached the child widgets; ReflashPetIconUI checks it to decide whether
    /// the lookup must run first.
    /// </summary>
    private bool m_bInitGUI = false;
    private GameObject bg = null;
    private GameObject icon = null;
    private GameObject color = null;
    private GameObject txtName = null;
    private GameObject star0 = null;
    private GameObject star1 = null;
    private GameObject star2 = null;
    private GameObject star3 = null;
    private GameObject star4 = null;
    private GameObject picInTeam = null;
    private GameObject txtLevel = null;
    private GameObject goBg = null;
    private GameObject tpBg = null;
    private GameObject tpNum = null;
    /// <summary>
    /// Duration in seconds of each half of the selection pulse: grow over one fScaleTime, shrink
    /// over the next.
    /// </summary>
    public float fScaleTime = 0.35f;
    /// <summary>
    /// Extra scale added at the peak of the pulse on top of the 0.5 base scale.
    /// </summary>
    public float num = 0.05f;
    public bool m_bSelect = false;
    public bool m_bGray = false;
    /// <summary>
    /// Position within the current pulse cycle, in unscaled seconds; it is not cleared on deselect,
    /// so a reselected card resumes mid-cycle.
    /// </summary>
    private float fTime = 0.0f;
    /// <summary>
    /// Records that Update has changed the scale, so the 0.5 base scale is restored exactly once
    /// after the card stops pulsing.
    /// </summary>
    private bool bNeedSet = false;

    void Awake()
    {

    }

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // With the defaults, the scale rises linearly from 0.5 to 0.55 over 0.35 s and falls back
        // over the next 0.35 s; at fTime 0.175 the scale is 0.5 + 0.05 * 0.5 = 0.525.
        if (gameObject.activeSelf && m_bSelect)
        {
            if (fTime <= fScaleTime)
            {
                float fTempValue = 0.5f + num * (fTime / fScaleTime);
                gameObject.transform.localScale = new Vector3(fTempValue, fTempValue, fTempValue);
            }
            else if (fTime > fScaleTime && fTime <= fScaleTime * 2)
            {
                // Mirror of the rising half: at fTime 0.525, (0.7 - 0.525) / 0.35 = 0.5 gives the
                // same 0.525 as the matching point on the way up.
                float fTempValue = 0.5f + num * ((fScaleTime * 2 - fTime) / fScaleTime);
                gameObject.transform.localScale = new Vector3(fTempValue, fTempValue, fTempValue);
            }
            // Unscaled time keeps the pulse running even when Time.timeScale is 0, such as while a
            // game pause is active.
            fTime += Time.unscaledDeltaTime;
            // Wrapping to 0 after two half-periods restarts the cycle at the 0.5 base scale.
            if (fTime > fScaleTime * 2)
            {
                fTime = 0;
            }
            bNeedSet = true;
        }
        else
        {
            // Runs when the card is hidden or deselected; it snaps back to the 0.5 base scale that
            // both halves of the pulse start and end at.
            if (bNeedSet)
            {
                bNeedSet = false;
                gameObject.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
            }
        }
    }

    /// <summary>
    /// Click handler; the checks are ordered so a pet that is already dispatched cannot be
    /// cancelled or selected, only reported with a message.
    /// </summary>
    void OnClick()
    {
        // Empty slots carry the all-bits-set id and have nothing to act on.
        if (gameObject == null || m_uuDBID == 0xFFFFFFFFFFFFFFFF)
        {
            return;
        }
        if (Singleton<sdGuildMineMgr>.Instance.IsPetAlreadyDef(m_uuDBID))
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("該戰魂已經被派遣", MSGCOLOR.Yellow);
            return;
        }
        // A pet currently assigned to defend is unassigned at once instead of being selected, and
        // both this card and the window's defense list are redrawn.
        if (Singleton<sdGuildMineMgr>.Instance.IsPetDefPet(m_uuDBID))
        {
            Singleton<sdGuildMineMgr>.Instance.CancelDefPet(m_uuDBID);
            // Redrawing with the same id re-runs SetGray, which now finds the pet unassigned and
            // clears the dimming and the in-team marker.
            ReflashPetIconUI(m_uuDBID);

            if (sdGuildMineControl.m_GuildMineDefWnd != null)
            {
                GameObject goWnd = sdGuildMineControl.m_GuildMineDefWnd;
                sdGuildMineDefWnd _Wnd = goWnd.GetComponent<sdGuildMineDefWnd>();
                if (_Wnd != null)
                {
                    _Wnd.ReflashDefPet();
                }
            }
        }
        else
        {
            // Selection state is owned by the defense window: it is asked to select this card or
            // clear the selection, and is expected to call SetSelect in turn, since this method
            // never sets m_bSelect itself.
            if (sdGuildMineControl.m_GuildMineDefWnd != null)
            {
                GameObject goWnd = sdGuildMineControl.m_GuildMineDefWnd;
                sdGuildMineDefWnd _Wnd = goWnd.GetComponent<sdGuildMineDefWnd>();
                if (_Wnd)
                {
                    if (!m_bSelect)
                    {
                        _Wnd.OnSelectOneCard(m_uuDBID);
                    }
                    else
                    {
                        _Wnd.OnResetCardSelected();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Caches the child widgets by their paths under this card. Transform.FindChild returns null
    /// for a missing path, so the .gameObject access throws if the prefab lacks any of these
    /// children.
    /// </summary>
    public void InitGUI()
    {
        bg	= this.gameObject.transform.FindChild("bg").gameObject;
        icon	= this.gameObject.transform.FindChild("icon").gameObject;
        color	= this.gameObject.transform.FindChild("icon/color").gameObject;
        txtName	= this.gameObject.transform.FindChild("icon/txtName").gameObject;
        star0	= this.gameObject.transform.FindChild("icon/star0").gameObject;
        star1	= this.gameObject.transform.FindChild("icon/star1").gameObject;
        star2	= this.gameObject.transform.FindChild("icon/star2").gameObject;
        star3	= this.gameObject.transform.FindChild("icon/star3").gameObject;
        star4	= this.gameObject.transform.FindChild("icon/star4").gameObject;
        // The in-team marker lives at the path icon/picInSelect; SetGray toggles it.
        picInTeam	= this.gameObject.transform.FindChild("icon/picInSelect").gameObject;
        txtLevel	= this.gameObject.transform.FindChild("icon/levelBg/txtLevel").gameObject;
        goBg		= this.gameObject.transform.FindChild("icon/goBg").gameObject;
        tpBg		= this.gameObject.transform.FindChild("icon/tpBg").gameObject;
        // The tier number sprite sits inside the tier badge, at the path icon/tpBg/tuNum.
        tpNum		= this.gameObject.transform.FindChild("icon/tpBg/tuNum").gameObject;

        m_bInitGUI	= true;
    }

    /// <summary>
    /// Redraws the card for a pet id; 0 hides the card, the all-bits-set id shows an empty slot,
    /// and any other id is resolved through sdNewPetMgr.
    /// </summary>
    public void ReflashPetIconUI(ulong uuID)
    {

        // Lookup is repeated when bg is null as well, which also covers cached widgets that Unity
        // has since destroyed.
        if (!m_bInitGUI || bg == null)
        {
            InitGUI();
        }
        // Id 0 hides the whole card; no other branch runs afterwards, so the widgets keep whatever
        // they showed before.
        if (uuID == 0)
        {
            m_uuDBID	= 0;
            gameObject.SetActive(false);
        }
        else if (uuID == 0xFFFFFFFFFFFFFFFF)
        {
            m_uuDBID	= 0xFFFFFFFFFFFFFFFF;
            gameObject.SetActive(true);
            if (icon)
            {
                icon.SetActive(false);
            }
            return;
        }
        else
        {
            // The id is stored before the lookup because SetGray reads m_uuDBID; if the lookup
            // fails the new id is kept but the card keeps its previous look and active state.
            m_uuDBID	= uuID;
            sdPetProperty _petInfo = Singleton<sdNewPetMgr>.Instance.GetPetInfo(m_uuDBID);
            if (_petInfo == null)
            {
                return;
            }
            gameObject.SetActive(true);

            // Clearing selection makes Update drop back to the base scale on its next frame.
            // SetGray(false) resets manual dimming, but it still dims a pet that is assigned to
            // defend.
            SetSelect(false);
            SetGray(false);

            if (icon)
            {
                icon.GetComponent<UISprite>().spriteName = _petInfo.Icon;
                icon.SetActive(true);
            }

            // Ability picks the frame and the number of stars, and Up picks how many of those
            // stars use the alternate sprite; see SetPetStar.
            SetPetStar(_petInfo.Ability, _petInfo.Up);

            if (txtName)
            {
                sdNewPetMgr.SetLabelColorByAbility(_petInfo.Ability, txtName);
                txtName.GetComponent<UILabel>().text = _petInfo.Name;
            }
            if (txtLevel)
            {
                txtLevel.GetComponent<UILabel>().text = _petInfo.Level.ToString() + "級";
            }
            if (tpBg)
            {
                // Tier badge ranges: 0 hides it, 1-3 uses a2, 4-6 a3, 7-9 a4 and 10 or more a5. A
                // negative Tupo matches no branch and leaves the badge active with its previous
                // sprite.
                tpBg.SetActive(true);
                if (_petInfo.Tupo == 0)
                {
                    tpBg.GetComponent<UISprite>().spriteName = "a1";
                    tpBg.SetActive(false);
                }
                else if (_petInfo.Tupo > 0 && _petInfo.Tupo <= 3)
                {
                    tpBg.GetComponent<UISprite>().spriteName = "a2";
                }
                else if (_petInfo.Tupo > 3 && _petInfo.Tupo <= 6)
                {
                    tpBg.GetComponent<UISprite>().spriteName = "a3";
                }
                else if (_petInfo.Tupo > 6 && _petInfo.Tupo <= 9)
                {
                    tpBg.GetComponent<UISprite>().spriteName = "a4";
                }
                else if (_petInfo.Tupo > 9)
                {
                    tpBg.GetComponent<UISprite>().spriteName = "a5";
                }
            }
            if (tpNum)
            {
                if (_petInfo.Tupo == 0)
                {
                    tpNum.SetActive(false);
                }
                else
                {
                    // The tier number sprite name is built from the value, so Tupo 5 selects the
                    // sprite named t5.
                    string tempIconName = string.Format("t{0}", _petInfo.Tupo);
                    tpNum.GetComponent<UISprite>().spriteName = tempIconName;
                    tpNum.SetActive(true);
                }
            }
            // A pet that is already dispatched gets the goBg overlay and is dimmed. SetGray(true)
            // here overrides the SetGray(false) above.
            if (Singleton<sdGuildMineMgr>.Instance.IsPetAlreadyDef(uuID))
            {
                if (goBg != null)
                {
                    goBg.SetActive(true);
                }

                SetGray(true);
            }
            else
            {
                if (goBg != null)
                {
                    goBg.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Sets the frame sprite and lays out 1 to 5 stars, all centred on star0.x + 70. Each visible
    /// star is spaced 35 units apart, and y and z are kept. star0 is the anchor and never moves.
    /// Returns early if any frame or star widget is missing.
    /// </summary>
    public void SetPetStar(int iStar, int iUp)
    {
        if (color == null || star0 == null || star1 == null || star2 == null || star3 == null || star4 == null)
        {
            return;
        }

        // Star spacing; five stars at offsets 0, 35, 70, 105 and 140 from star0 put the centre at
        // 70, which the smaller counts reuse.
        float fTempValue = 35f;

        if (iStar == 1)
        {
            color.GetComponent<UISprite>().spriteName = "IconFrame1";
            color.SetActive(true);

            star0.SetActive(false);
            star1.SetActive(false);
            star2.SetActive(true);
            star3.SetActive(false);
            star4.SetActive(false);

            // A single star sits at the centre, offset 70 = 35 * 2. This branch always uses the
            // plain sprite, whatever iUp is.
            star2.GetComponent<UISprite>().transform.localPosition = new Vector3(
                star0.GetComponent<UISprite>().transform.localPosition.x + fTempValue * 2,
                star2.GetComponent<UISprite>().transform.localPosition.y,
                star2.GetComponent<UISprite>().transform.localPosition.z
            );

            star0.GetComponent<UISprite>().spriteName = "xx";
            star1.GetComponent<UISprite>().spriteName = "xx";
            star2.GetComponent<UISprite>().spriteName = "xx";
            star3.GetComponent<UISprite>().spriteName = "xx";
            star4.GetComponent<UISprite>().spriteName = "xx";
        }
        else if (iStar == 2)
        {
            color.GetComponent<UISprite>().spriteName = "IconFrame2";
            color.SetActive(true);

            star0.SetActive(false);
            star1.SetActive(false);
            star2.SetActive(true);
            star3.SetActive(true);
            star4.SetActive(false);

            // Two stars straddle the centre at offsets 52.5 and 87.5.
            star2.GetComponent<UISprite>().transform.localPosition = new Vector3(
                star0.GetComponent<UISprite>().transform.localPosition.x + fTempValue * 1.5f,
                star2.GetComponent<UISprite>().transform.localPosition.y,
                star2.GetComponent<UISprite>().transform.localPosition.z
            );

            star3.GetComponent<UISprite>().transform.localPosition = new Vector3(
                star0.GetComponent<UISprite>().transform.localPosition.x + fTempValue * 2.5f,
                star3.GetComponent<UISprite>().transform.localPosition.y,
                star3.GetComponent<UISprite>().transform.localPosition.z
            );

            //up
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
            color.GetComponent<UISprite>().spriteName = "IconFrame3";
            color.SetActive(true);

            star0.SetActive(false);
            star1.SetActive(true);
            star2.SetActive(true);
            star3.SetActive(true);
            star4.SetActive(false);

            // Three stars at offsets 35, 70 and 105, using star1 to star3.
            star1.GetComponent<UISprite>().transform.localPosition = new Vector3(
                star0.GetComponent<UISprite>().transform.localPosition.x + fTempValue * 1.0f,
                star1.GetComponent<UISprite>().transform.localPosition.y,
                star1.GetComponent<UISprite>().transform.localPosition.z
            );

            star2.GetComponent<UISprite>().transform.localPosition = new Vector3(
                star0.GetComponent<UISprite>().transform.localPosition.x + fTempValue * 2.0f,
                star2.GetComponent<UISprite>().transform.localPosition.y,
                star2.GetComponent<UISprite>().transform.localPosition.z
            );

            star3.GetComponent<UISprite>().transform.localPosition = new Vector3(
                star0.GetComponent<UISprite>().transform.localPosition.x + fTempValue * 3.0f,
                star3.GetComponent<UISprite>().transform.localPosition.y,
                star3.GetComponent<UISprite>().transform.localPosition.z
            );

            //up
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
            color.GetComponent<UISprite>().spriteName = "IconFrame4";
            color.SetActive(true);

            star0.SetActive(false);
            star1.SetActive(true);
            star2.SetActive(true);
            star3.SetActive(true);
            star4.SetActive(true);

            // Four stars at offsets 17.5, 52.5, 87.5 and 122.5, using star1 to star4.
            star1.GetComponent<UISprite>().transform.localPosition = new Vector3(
                star0.GetComponent<UISprite>().transform.localPosition.x + fTempValue * 0.5f,
                star1.GetComponent<UISprite>().transform.localPosition.y,
                star1.GetComponent<UISprite>().transform.localPosition.z
            );

            star2.GetComponent<UISprite>().transform.localPosition = new Vector3(
                star0.GetComponent<UISprite>().transform.localPosition.x + fTempValue * 1.5f,
                star2.GetComponent<UISprite>().transform.localPosition.y,
                star2.GetComponent<UISprite>().transform.localPosition.z
            );

            star3.GetComponent<UISprite>().transform.localPosition = new Vector3(
                star0.GetComponent<UISprite>().transform.localPosition.x + fTempValue * 2.5f,
                star3.GetComponent<UISprite>().transform.localPosition.y,
                star3.GetComponent<UISprite>().transform.localPosition.z
            );

            star4.GetComponent<UISprite>().transform.localPosition = new Vector3(
                star0.GetComponent<UISprite>().transform.localPosition.x + fTempValue * 3.5f,
                star4.GetComponent<UISprite>().transform.localPosition.y,
                star4.GetComponent<UISprite>().transform.localPosition.z
            );

            //up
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
            color.GetComponent<UISprite>().spriteName = "IconFrame5";
            color.SetActive(true);

            star0.SetActive(true);
            star1.SetActive(true);
            star2.SetActive(true);
            star3.SetActive(true);
            star4.SetActive(true);

            // All five stars are used, at offsets 0 to 140 from star0.
            star1.GetComponent<UISprite>().transform.localPosition = new Vector3(
                star0.GetComponent<UISprite>().transform.localPosition.x + fTempValue * 1.0f,
                star1.GetComponent<UISprite>().transform.localPosition.y,
                star1.GetComponent<UISprite>().transform.localPosition.z
            );

            star2.GetComponent<UISprite>().transform.localPosition = new Vector3(
                star0.GetComponent<UISprite>().transform.localPosition.x + fTempValue * 2.0f,
                star2.GetComponent<UISprite>().transform.localPosition.y,
                star2.GetComponent<UISprite>().transform.localPosition.z
            );

            star3.GetComponent<UISprite>().transform.localPosition = new Vector3(
                star0.GetComponent<UISprite>().transform.localPosition.x + fTempValue * 3.0f,
                star3.GetComponent<UISprite>().transform.localPosition.y,
                star3.GetComponent<UISprite>().transform.localPosition.z
            );

            star4.GetComponent<UISprite>().transform.localPosition = new Vector3(
                star0.GetComponent<UISprite>().transform.localPosition.x + fTempValue * 4.0f,
                star4.GetComponent<UISprite>().transform.localPosition.y,
                star4.GetComponent<UISprite>().transform.localPosition.z
            );

            //up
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
                star0.GetComponent<UISprite>().spriteName = "xx";
                star1.GetComponent<UISprite>().spriteName = "xx";
                star2.GetComponent<UISprite>().spriteName = "xx";
                star3.GetComponent<UISprite>().spriteName = "xx";
                star4.GetComponent<UISprite>().spriteName = "xx";
            }
        }
        else
        {
            // Any ability outside 1-5, including 0 or a negative value, shows frame 1 and only
            // star0 at its own unmoved position.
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
    /// Only stores the flag; Update reads it every frame to start or stop the pulse.
    /// </summary>
    public void SetSelect(bool bSelect)
    {
        m_bSelect = bSelect;
    }

    /// <summary>
    /// Tints the background, icon, frame and all five stars. The name, level and tier widgets are
    /// not tinted. The stored flag is ORed with the manager's assignment state, so an assigned pet
    /// is dimmed even when bGray is false.
    /// </summary>
    public void SetGray(bool bGray)
    {
        m_bGray = bGray;
        Color _color = Color.white;
        if (m_bGray)
        {
            // 0.3 on each channel multiplies the sprite colours down to about a third of their
            // brightness.
            _color = new Color(0.3f, 0.3f, 0.3f);
        }
        // Uses m_uuDBID, so the id must already be set. The in-team marker is shown only for pets
        // assigned to defend, not for pets that are merely grayed.
        if (Singleton<sdGuildMineMgr>.Instance.IsPetDefPet(m_uuDBID))
        {
            _color = new Color(0.3f, 0.3f, 0.3f);

            if (picInTeam)
            {
                picInTeam.SetActive(true);
            }
        }
        else
        {
            if (picInTeam)
            {
                picInTeam.SetActive(false);
            }
        }

        if (bg)
        {
            bg.GetComponent<UISprite>().color = _color;
        }

        if (icon)
        {
            icon.GetComponent<UISprite>().color = _color;
        }

        if (color)
        {
            color.GetComponent<UISprite>().color = _color;
        }
        if (star4)
        {
            star4.GetComponent<UISprite>().color = _color;
        }
        if (star3)
        {
            star3.GetComponent<UISprite>().color = _color;
        }
        if (star2)
        {
            star2.GetComponent<UISprite>().color = _color;
        }
        if (star1)
        {
            star1.GetComponent<UISprite>().color = _color;
        }
        if (star0)
        {
            star0.GetComponent<UISprite>().color = _color;
        }
    }
}
