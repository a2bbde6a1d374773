/*
 * Fills a pet card's child widgets from an SPetSmallClass record and animates its button text.
 * ReflashPetIconUI stores the record's template ID, DB ID and paper counts in fields, looks up the
 * pet template, and then takes one of two branches. A record with a real DB ID shows breakthrough,
 * level, experience, power and red-point state. A record whose DB ID is UInt64.MaxValue shows
 * paper progress and whether it can be born. Update reads the same fields every frame, so the
 * pulse on btnWORD starts or stops as soon as a refresh changes them.
 */
using System;
using UnityEngine;

public class sdUIPetCard : MonoBehaviour {
    public uint m_iTemplateID;
    /// <summary>
    /// UInt64.MaxValue is the "no DB ID" sentinel; it selects the paper/born branch of
    /// ReflashPetIconUI and is one condition for the pulse in Update.
    /// </summary>
    public UInt64 m_uuDBID = UInt64.MaxValue;
    /// <summary>
    /// The shown code only resets this to -1 when the card is cleared; it is never assigned from
    /// pet data here.
    /// </summary>
    public int index = -1;
    /// <summary>
    /// The current and maximum paper counts are copied from the record on each refresh. Update and
    /// the button sprites treat cur &gt;= max with max &gt; 0 as the "ready" state, so a max of 0
    /// is never ready.
    /// </summary>
    public int m_iCurPaperNum;
    public int m_iMaxPaperNum;

    public GameObject bg;
    public GameObject type;
    public GameObject team;
    public GameObject txtName;
    public GameObject txtDesc;
    public GameObject color;
    public GameObject icon;
    public GameObject star0;
    public GameObject star1;
    public GameObject star2;
    public GameObject star3;
    public GameObject star4;
    public GameObject tpBg;
    public GameObject tpNum;

    public GameObject expBar;
    public GameObject txtLevel;
    public GameObject paperBar;
    public GameObject txtNum;
    public GameObject born;
    public GameObject canborn;
    public GameObject notborn;

    public GameObject zlBg;
    public GameObject num5;
    public GameObject num4;
    public GameObject num3;
    public GameObject num2;
    public GameObject num1;
    public GameObject num0;

    public GameObject btnBG;
    public GameObject btnWORD;

    public GameObject redPoint;

    /// <summary>
    /// The pulse amplitude: the scale peaks at 1 + num, which is 1.2.
    /// </summary>
    private float num = 0.2f;
    /// <summary>
    /// The pulse phase in seconds, cycling from 0 to 1. It keeps its value when the pulse stops, so
    /// a later pulse resumes mid-cycle.
    /// </summary>
    private float fTime = 0f;
    /// <summary>
    /// This is set while pulsing so the scale is reset to one only once after the pulse condition
    /// ends, instead of every frame.
    /// </summary>
    private bool bNeedSet = false;
    // Use this for initialization
    void Awake () {
        
	}
	
	// Use this for initialization
	void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {
        // The pulse runs only for a card with no DB ID whose paper count has reached a nonzero
        // maximum, which is the same test that gives btnWORD its "Tzh" sprite.
        if (this.gameObject.activeSelf)
        {
            if (m_uuDBID == UInt64.MaxValue && m_iCurPaperNum >= m_iMaxPaperNum && m_iMaxPaperNum > 0)
            {
                bNeedSet = true;
                // The first half second grows the scale linearly from 1.0 to 1.2. For example,
                // fTime 0.25 gives 1 + 0.2 * 0.5 = 1.1.
                if (fTime <= 0.5f)
                {
                    float scale = 1.0f + num * (fTime / 0.5f);
                    btnWORD.transform.localScale = new Vector3(scale, scale, scale);
                }
                else if (fTime > 0.5f && fTime <= 1.0f)
                {
                    // The second half second shrinks it back. For example, fTime 0.75 gives 1 +
                    // 0.2 * (0.25 / 0.5) = 1.1, and fTime 1.0 gives 1.0.
                    float scale = 1.0f + num * ((1.0f - fTime) / 0.5f);
                    btnWORD.transform.localScale = new Vector3(scale, scale, scale);
                }

                // Unscaled time keeps the pulse moving even when Time.timeScale is 0.
                fTime += Time.unscaledDeltaTime;

                // The phase wraps after one second. A frame that overshoots past 1.0 applies no
                // scale for that frame, because neither branch above matches, and the next frame
                // starts again from 0.
                if (fTime > 1.0f)
                {
                    fTime = 0.0f;
                }
            }
            else
            {
                // This restores the normal size exactly once when the card leaves the pulsing
                // state, such as when it gains a DB ID or its paper count drops.
                if (bNeedSet)
                {
                    bNeedSet = false;
                    btnWORD.transform.localScale = Vector3.one;
                }
            }
        }
    }

    void OnClick()
    {
        
    }
    /// <summary>
    /// This is the only entry point that loads data into the card. A null record clears the fields
    /// and hides the card. Otherwise the fields are stored before anything else, so Update sees the
    /// new state even if the template lookup then fails.
    /// </summary>
    public void ReflashPetIconUI(SPetSmallClass petData)
    {
        if (null == petData)
        {
            // Resetting the counts to 0 makes the pulse test in Update false, because max > 0
            // fails, so a hidden card never animates.
            m_iTemplateID = 0;
            m_uuDBID = UInt64.MaxValue;
            index = -1;
            m_iCurPaperNum = 0;
            m_iMaxPaperNum = 0;

            this.gameObject.SetActive(false);
            return;
        }
        m_iTemplateID = petData.iTemplateID;
        m_uuDBID = petData.uuPetDBID;
        m_iCurPaperNum = petData.iCurPaperNum;
        m_iMaxPaperNum = petData.iMaxPaperNum;

        this.gameObject.SetActive(true);

        // If no template exists for the ID, the method returns with the card active but with every
        // widget still showing the previous record's values.
        sdPetProperty tpData = sdConfDataMgr.Instance().GetPetTemplate(m_iTemplateID);
        if (null == tpData)
        {
            return;
        }
        if (type)
        {
            // BaseJob values 1 to 4 each pick a sprite; any other value hides the type icon.
            int iType = tpData.BaseJob;
            if (iType == 1)
            {
                type.GetComponent<UISprite>().spriteName = "zzs";
                type.SetActive(true);
            }
            else if (iType == 2)
            {
                type.GetComponent<UISprite>().spriteName = "zfs";
                type.SetActive(true);
            }
            else if (iType == 3)
            {
                type.GetComponent<UISprite>().spriteName = "zyx";
                type.SetActive(true);
            }
            else if (iType == 4)
            {
                type.GetComponent<UISprite>().spriteName = "zms";
                type.SetActive(true);
            }
            else
            {
                type.SetActive(false);
            }
        }
        

        if (team)
        {
            // The team mark is hidden first, so it shows only for an owned record with bIsCalled
            // set and a battle-team state of 0 to 3. States 0 and 1 share one sprite, and states 2
            // and 3 share another.
            team.SetActive(false);
            if (m_uuDBID != UInt64.MaxValue && petData.bIsCalled)
            {
                int iState = Singleton<sdNewPetMgr>.Instance.GetIsInBattleTeam(m_uuDBID);
                if (iState == 0 || iState == 1)
                {
                    team.GetComponent<UISprite>().spriteName = "cz";
                    team.SetActive(true);
                }
                else if (iState == 2 || iState == 3)
                {
                    team.GetComponent<UISprite>().spriteName = "cz2";
                    team.SetActive(true);
                }
            }
        }
        if (txtName)
        {
            // The name colour comes from the ability value. The "+N" suffix comes from
            // GetPetAddNumFromUp of iJinhua, so a name "A" with 3 becomes "A+3", and 0 or less
            // shows the bare name.
            sdNewPetMgr.SetLabelColorByAbility(petData.iAbility, txtName);

            int iAddNum = Singleton<sdNewPetMgr>.Instance.GetPetAddNumFromUp(petData.iJinhua);
            if (iAddNum > 0)
            {
                txtName.GetComponent<UILabel>().text = petData.strName + "+" + iAddNum.ToString();
            }
            else
            {
                txtName.GetComponent<UILabel>().text = petData.strName;
            }
        }
        

        if (txtDesc)
        {
            txtDesc.GetComponent<UILabel>().text = petData.strDesc;
        }
        

        // The star row and frame depend only on iAbility and iJinhua, so they are set for both the
        // owned and the unowned branch.
        SetPetAbility(petData.iAbility, petData.iJinhua);

        if (icon)
        {
            icon.GetComponent<UISprite>().spriteName = tpData.Icon;
        }
        
        // From here the card splits on the DB ID: a real ID selects the owned layout, and the
        // sentinel selects the paper layout. Each branch explicitly shows or hides every optional
        // widget so a reused card holds nothing from its previous state.
        if (petData.uuPetDBID != UInt64.MaxValue)
        {
            if (icon)
            {
                icon.GetComponent<UISprite>().color = Color.white;
            }

            if (tpBg)
            {
                // iTupo buckets: 0 gives a1, 1–3 give a2, 4–6 give a3, 7–9 give a4, and above 9
                // gives a5. A negative value matches no bucket, so it keeps the old sprite but is
                // still shown.
                if (petData.iTupo == 0)
                {
                    tpBg.GetComponent<UISprite>().spriteName = "a1";
                }
                else if (petData.iTupo > 0 && petData.iTupo <= 3)
                {
                    tpBg.GetComponent<UISprite>().spriteName = "a2";
                }
                else if (petData.iTupo > 3 && petData.iTupo <= 6)
                {
                    tpBg.GetComponent<UISprite>().spriteName = "a3";
                }
                else if (petData.iTupo > 6 && petData.iTupo <= 9)
                {
                    tpBg.GetComponent<UISprite>().spriteName = "a4";
                }
                else if (petData.iTupo > 9)
                {
                    tpBg.GetComponent<UISprite>().spriteName = "a5";
                }
                tpBg.SetActive(true);
            }
            if (tpNum)
            {
                // The number sprite is named from the raw value, so iTupo 5 gives "t5". Zero hides
                // it.
                if (petData.iTupo == 0)
                {
                    tpNum.SetActive(false);
                }
                else
                {
                    string strPicName = String.Format("t{0}", petData.iTupo);
                    tpNum.GetComponent<UISprite>().spriteName = strPicName;
                    tpNum.SetActive(true);
                }
            }

            if (expBar)
            {
                if (txtLevel)
                {
                    txtLevel.GetComponent<UILabel>().text = "Lv." + petData.iLevel.ToString();
                }

                UInt64 iCurExp = petData.uuCurExp;
                // The bar fill is the current experience over the amount this level needs, capped
                // at 1. For example, 150 / 200 fills 0.75. A need of 0 leaves the bar full instead
                // of dividing by zero.
                UInt64 iNextLevel = Singleton<sdNewPetMgr>.Instance.GetPetCurLevelNeedExp(petData.iTemplateID, petData.iLevel);

                float fValue = 1.0f;
                if (iNextLevel > 0)
                {
                    fValue = (float)iCurExp / (float)iNextLevel;
                }
                
                if (fValue > 1.0f)
                {
                    fValue = 1.0f;
                }

                if (expBar != null)
                {
                    expBar.GetComponent<UISlider>().value = fValue;
                }
                expBar.SetActive(true);
            }

            // Paper progress and the born markers belong only to unowned records, so they are
            // hidden here.
            if (paperBar)
            {
                paperBar.SetActive(false);
            }
            
            if (born)
            {
                born.SetActive(false);
            }

            
            if (zlBg)
            {
                zlBg.SetActive(true);
                // The power score is looked up by DB ID rather than taken from the record, and
                // then drawn as digit sprites.
                int iZhanli = sdConfDataMgr.Instance().GetPetScore(m_uuDBID);
                SetPetPowerValue(iZhanli);
            }
            // For owned pets the button uses the "btn" background and "Tts" text sprite.
            if (btnBG)
            {
                btnBG.GetComponent<UISprite>().spriteName = "btn";
            }
            if (btnWORD)
            {
                btnWORD.GetComponent<UISprite>().spriteName = "Tts";
            }

            if (redPoint)
            {
                // The checks run in order and stop at the first true one: IsPetCanTupo, then
                // IsPetCanJinhua, then better equipment. The equipment check applies only when the
                // pet is called and in a battle-team state from 0 to 3.
                bool bShowRed = false;

                bShowRed = Singleton<sdNewPetMgr>.Instance.IsPetCanTupo(m_uuDBID);

                if (!bShowRed)
                {
                    bShowRed = Singleton<sdNewPetMgr>.Instance.IsPetCanJinhua(m_uuDBID);
                }


                if (!bShowRed)
                {
                    if (m_uuDBID != UInt64.MaxValue && petData.bIsCalled)
                    {
                        int iState = Singleton<sdNewPetMgr>.Instance.GetIsInBattleTeam(m_uuDBID);
                        if (iState == 0 || iState == 1 || iState == 2 || iState == 3)
                        {
                            bShowRed = Singleton<sdNewPetMgr>.Instance.IsPetHasBetterEquip(m_uuDBID);
                        }
                    }
                }
                redPoint.SetActive(bShowRed);
            }            
        }
        else
        {
            if (icon)
            {
                // Unowned pets draw their icon tinted to RGB 100/255, about 0.39 of full
                // brightness.
                icon.GetComponent<UISprite>().color = new Color(100.0f / 255, 100.0f / 255, 100.0f / 255, 1.0f);
            }

            if (tpBg)
            {
                
                // The breakthrough frame is reset to "a1" before hiding, so a later owned refresh
                // that fails every bucket test still starts from a1.
                tpBg.GetComponent<UISprite>().spriteName = "a1";
                tpBg.SetActive(false);
            }
            if (tpNum)
            {
                tpNum.SetActive(false);
            }

            if (expBar)
            {
                expBar.SetActive(false);
            }
           
            // The label shows "cur/max". The fill is cur / max capped at 1, so 3 of 10 fills 0.3
            // and 12 of 10 fills 1.0, while a max of 0 shows empty. The tail child's
            // sdUIPetSourceEvent item ID is set to 7000 plus the template ID.
            if (paperBar)
            {
                int iCurPaperNum = m_iCurPaperNum;
                int iMaxPaperNum = m_iMaxPaperNum;
                if (txtNum)
                {
                    txtNum.GetComponent<UILabel>().text = m_iCurPaperNum.ToString() + "/" + m_iMaxPaperNum.ToString();
                }
                float fValue = 1.0f;
                if (iMaxPaperNum > 0)
                {
                    fValue = (float)iCurPaperNum / (float)iMaxPaperNum;
                }
                else
                {
                    fValue = 0.0f;
                }

                if (fValue > 1.0f)
                {
                    fValue = 1.0f;
                }

                if (paperBar != null)
                {
                    paperBar.GetComponent<UISlider>().value = fValue;
                }
                paperBar.SetActive(true);

                ((paperBar.transform.FindChild("tail"))).gameObject.GetComponent<sdUIPetSourceEvent>().m_iItemID = 7000 + (int)m_iTemplateID;
            }
            

            // The born markers are touched only when all three objects exist. canborn and notborn
            // are exclusive and use the same ready test as Update's pulse.
            if (born != null && canborn != null && notborn != null)
            {
                if (m_iCurPaperNum >= m_iMaxPaperNum && m_iMaxPaperNum > 0)
                {
                    canborn.SetActive(true);
                    notborn.SetActive(false);
                }
                else
                {
                    canborn.SetActive(false);
                    notborn.SetActive(true);
                }
                born.SetActive(true);
            }

            // Power digits apply only to owned pets.
            if (zlBg)
            {
                zlBg.SetActive(false);
            }
            // A ready unowned pet gets the "btn_3" / "Tzh" pair, which is the state Update pulses.
            // Otherwise it gets "btn" / "Tck".
            if (m_iCurPaperNum >= m_iMaxPaperNum && m_iMaxPaperNum > 0)
            {

                if (btnBG)
                {
                    btnBG.GetComponent<UISprite>().spriteName = "btn_3";
                }
                if (btnWORD)
                {
                    btnWORD.GetComponent<UISprite>().spriteName = "Tzh";
                }
            }
            else
            {
                if (btnBG)
                {
                    btnBG.GetComponent<UISprite>().spriteName = "btn";
                }
                if (btnWORD)
                {
                    btnWORD.GetComponent<UISprite>().spriteName = "Tck";
                }
            }

            // The red point never shows for unowned pets.
            if (redPoint)
            {
                redPoint.SetActive(false);
            }
            
        }

    }
    /// <summary>
    /// This draws the frame and up to five stars. It needs the frame and all five star objects, or
    /// it returns without changing anything. Visible stars are placed at multiples of star0's
    /// sprite width from star0's x, centred on 2 widths. For iStar 3, for example, stars 1–3 sit at
    /// 1, 2 and 3 widths. Every branch rewrites all five sprite names, so no highlight survives
    /// from an earlier call.
    /// </summary>
    public void SetPetAbility(int iStar, int iUp)
    {
        if (color == null || star0 == null || star1 == null || star2 == null || star3 == null || star4 == null)
        {
            return;
        }

        float dis = star0.GetComponent<UISprite>().width * 1.0f;
        // One star: only star2 shows, at 2 widths, which is the centre of the row.
        if (iStar == 1)
        {
            color.GetComponent<UISprite>().spriteName = "IconFrame1";
            color.SetActive(true);

            star0.SetActive(false);
            star1.SetActive(false);
            star2.SetActive(true);
            star3.SetActive(false);
            star4.SetActive(false);
            star2.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + (dis * 2), star2.GetComponent<UISprite>().transform.localPosition.y, star2.GetComponent<UISprite>().transform.localPosition.z);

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
            star2.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + (dis * 1.5f), star2.GetComponent<UISprite>().transform.localPosition.y, star2.GetComponent<UISprite>().transform.localPosition.z);
            star3.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + (dis * 2.5f), star3.GetComponent<UISprite>().transform.localPosition.y, star3.GetComponent<UISprite>().transform.localPosition.z);
            // Two stars sit at 1.5 and 2.5 widths. iUp 2 marks the left visible star with "xx2";
            // any other iUp leaves both stars plain.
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
            star1.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + dis, star1.GetComponent<UISprite>().transform.localPosition.y, star1.GetComponent<UISprite>().transform.localPosition.z);
            star2.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + (dis * 2), star2.GetComponent<UISprite>().transform.localPosition.y, star2.GetComponent<UISprite>().transform.localPosition.z);
            star3.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + (dis * 3), star3.GetComponent<UISprite>().transform.localPosition.y, star3.GetComponent<UISprite>().transform.localPosition.z);

            // Three stars sit at 1, 2 and 3 widths. iUp 4 marks star1, iUp 5 marks star1 and
            // star2, and other values mark none.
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

            star1.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + (dis * 0.5f), star1.GetComponent<UISprite>().transform.localPosition.y, star1.GetComponent<UISprite>().transform.localPosition.z);
            star2.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + (dis * 1.5f), star2.GetComponent<UISprite>().transform.localPosition.y, star2.GetComponent<UISprite>().transform.localPosition.z);
            star3.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + (dis * 2.5f), star3.GetComponent<UISprite>().transform.localPosition.y, star3.GetComponent<UISprite>().transform.localPosition.z);
            star4.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + (dis * 3.5f), star4.GetComponent<UISprite>().transform.localPosition.y, star4.GetComponent<UISprite>().transform.localPosition.z);

            // Four stars sit at 0.5 to 3.5 widths. iUp 7, 8 and 9 mark one, two or three stars
            // starting from star1, and other values mark none.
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
            star1.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + (dis * 1.0f), star1.GetComponent<UISprite>().transform.localPosition.y, star1.GetComponent<UISprite>().transform.localPosition.z);
            star2.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + (dis * 2.0f), star2.GetComponent<UISprite>().transform.localPosition.y, star2.GetComponent<UISprite>().transform.localPosition.z);
            star3.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + (dis * 3.0f), star3.GetComponent<UISprite>().transform.localPosition.y, star3.GetComponent<UISprite>().transform.localPosition.z);
            star4.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + (dis * 4.0f), star4.GetComponent<UISprite>().transform.localPosition.y, star4.GetComponent<UISprite>().transform.localPosition.z);

            // Five stars fill 0 to 4 widths. iUp 11 to 15 mark the first iUp − 10 stars from
            // star0, so iUp 13 marks star0 to star2. Other values mark none.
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
            // Any iStar outside 1–5, including 0 or a negative value, shows star0 alone at its own
            // position with the first frame sprite.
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
    /// Writes the value with its most significant digit in num5, then fills toward num0, and hides
    /// the slots past the last digit. For example, 4321 puts 4, 3, 2 and 1 in num5 to num2 and
    /// hides num1 and num0. A negative value is drawn as 0. A value of 1,000,000 or more shows six
    /// 9s.
    /// </summary>
    public void SetPetPowerValue(int iValue)
    {
        if (iValue < 0)
        {
            iValue = 0;
        }
        if (iValue < 10)
        {
            SetPicNum(num5, iValue);
            SetPicUnVisible(num4);
            SetPicUnVisible(num3);
            SetPicUnVisible(num2);
            SetPicUnVisible(num1);
            SetPicUnVisible(num0);
        }
        else if (iValue >= 10 && iValue < 100)
        {
            int g = iValue / 10;
            int h = iValue % 10;
            SetPicNum(num5, g);
            SetPicNum(num4, h);
            SetPicUnVisible(num3);
            SetPicUnVisible(num2);
            SetPicUnVisible(num1);
            SetPicUnVisible(num0);
        }
        else if (iValue >= 100 && iValue < 1000)
        {
            int g = iValue / 100;
            int h = iValue % 100;
            int i = h / 10;
            int j = h % 10;
            SetPicNum(num5, g);
            SetPicNum(num4, i);
            SetPicNum(num3, j);
            SetPicUnVisible(num2);
            SetPicUnVisible(num1);
            SetPicUnVisible(num0);
        }
        else if (iValue >= 1000 && iValue < 10000)
        {
            // The digits are peeled off by dividing by the next lower power of ten and keeping the
            // remainder. For example, 4321 gives o = 4 and p = 321, then q = 3 and p = 21, then r
            // = 2 and s = 1.
            int o = iValue / 1000;
            int p = iValue % 1000;
            int q = p / 100;
            p = p % 100;
            int r = p / 10;
            int s = p % 10;
            SetPicNum(num5, o);
            SetPicNum(num4, q);
            SetPicNum(num3, r);
            SetPicNum(num2, s);
            SetPicUnVisible(num1);
            SetPicUnVisible(num0);
        }
        else if (iValue >= 10000 && iValue < 100000)
        {
            int g = iValue / 10000;
            int a = iValue % 10000;
            int b = a / 1000;
            a = a % 1000;
            int c = a / 100;
            a = a % 100;
            int d = a / 10;
            int e = a % 10;
            SetPicNum(num5, g);
            SetPicNum(num4, b);
            SetPicNum(num3, c);
            SetPicNum(num2, d);
            SetPicNum(num1, e);
            SetPicUnVisible(num0);
        }
        else if (iValue >= 100000 && iValue < 1000000)
        {
            int g = iValue / 100000;
            int a = iValue % 100000;
            int b = a / 10000;
            a = a % 10000;
            int c = a / 1000;
            a = a % 1000;
            int d = a / 100;
            a = a % 100;
            int e = a / 10;
            int f = a % 10;
            SetPicNum(num5, g);
            SetPicNum(num4, b);
            SetPicNum(num3, c);
            SetPicNum(num2, d);
            SetPicNum(num1, e);
            SetPicNum(num0, f);
        }
        else
        {
            SetPicNum(num5, 9);
            SetPicNum(num4, 9);
            SetPicNum(num3, 9);
            SetPicNum(num2, 9);
            SetPicNum(num1, 9);
            SetPicNum(num0, 9);
        }
    }
    /// <summary>
    /// The sprite name is "zl" followed by the digit. A null object or a value outside 0–9 is
    /// ignored, leaving that slot's previous sprite and visibility unchanged.
    /// </summary>
    public void SetPicNum(GameObject obj, int iNum)
    {
        if (obj != null && iNum >= 0 && iNum <= 9)
        {
            string spriteName = String.Format("zl{0}", iNum);
            obj.GetComponent<UISprite>().spriteName = spriteName;
            obj.SetActive(true);
        }
    }
    /// <summary>
    /// Hides a digit slot; a null object is skipped.
    /// </summary>
    public void SetPicUnVisible(GameObject obj)
    {
        if (obj != null)
        {
            obj.SetActive(false);
        }
    }
}
