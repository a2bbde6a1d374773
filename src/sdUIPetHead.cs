/*
 * Fills a pet portrait widget from pet data: an icon, a frame chosen by the pet's ability, a row
 * of up to five stars with upgrade highlights, a level label, an optional name label, and a badge
 * for the Tupo value. The three public setters get the pet data in different ways: by DBID from
 * sdNewPetMgr, by template ID from sdNewPetMgr, or from a caller-supplied sdPetProperty. All three
 * then run the same display steps. Each hides the whole widget when given an empty value and shows
 * it otherwise. SetPetAbility sets the frame and stars for all three and can also be called alone.
 */
using UnityEngine;

/// <summary>
/// Every widget reference is checked for null before use. When one is set, the code expects it to
/// carry a UISprite (icon, color, stars, tpBg, tpNum) or a UILabel (txtLevel, txtName), fetched
/// with GetComponent on each refresh.
/// </summary>
public class sdUIPetHead : MonoBehaviour {

    /// <summary>
    /// Template ID last shown. SetPetHeadByTmpID and SetPetHeadByInfo write it and reset it to 0 on
    /// empty input; SetPetHead leaves it unchanged.
    /// </summary>
    public uint m_iTemplateID = 0;
    /// <summary>
    /// Database ID last shown. SetPetHead and SetPetHeadByInfo write it and reset it to 0 on empty
    /// input. SetPetHeadByTmpID leaves it unchanged, so after that call it can still hold an
    /// earlier pet's ID.
    /// </summary>
    public ulong DBID = 0;

    /// <summary>
    /// Copied from the bShowName argument of each setter and used only to toggle txtName. It is
    /// forced to false whenever the widget is hidden.
    /// </summary>
    public bool m_bShowName = false;

    /// <summary>
    /// Frame sprite; SetPetAbility sets its name to an IconFrame variant chosen from the ability
    /// value.
    /// </summary>
    public GameObject color;
    public GameObject icon;
    /// <summary>
    /// Five star slots. star0's local x is the anchor for placing the others; SetPetAbility moves
    /// star1 to star4 along x and keeps their y and z.
    /// </summary>
    public GameObject star0;
    public GameObject star1;
    public GameObject star2;
    public GameObject star3;
    public GameObject star4;
    public GameObject txtLevel;
    /// <summary>
    /// Badge background and number sprites, shown only when Tupo is above zero.
    /// </summary>
    public GameObject tpBg;
    public GameObject tpNum;
    public GameObject txtName;

	// Use this for initialization
	void Awake () {
	
	}

    void Start()
    {

    }
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnClick()
    {

    }

    /// <summary>
    /// Looks the pet up by database ID in sdNewPetMgr and fills every assigned widget from the
    /// result. bShowName decides whether the name label is visible; the label text is filled either
    /// way.
    /// </summary>
    public void SetPetHead(ulong uuDBID,bool bShowName = false)
    {
        // Both 0 and ulong.MaxValue count as no pet. The IDs reset and the whole widget is hidden,
        // and the child widgets are not touched.
        if( uuDBID == 0 || uuDBID == ulong.MaxValue )
        {
            DBID = 0;
            m_bShowName = false;
            gameObject.SetActive( false );
            return;
        }

        DBID = uuDBID;
        m_bShowName = bShowName;
        // The widget is activated before the lookup. If the manager returns null, the widget stays
        // visible with whatever sprites and text the previous call left.
        gameObject.SetActive( true );

        sdPetProperty petInfo = Singleton<sdNewPetMgr>.Instance.GetPetInfo(DBID);
        if (petInfo == null)
            return;


        if( null != icon )
        {
            UISprite iiii = icon.GetComponent<UISprite>();
            iiii.spriteName = petInfo.Icon;
        }

        // Frame and stars use Ability as the star count and Up as the upgrade step; SetPetAbility
        // maps the pair.
        SetPetAbility( petInfo.Ability,petInfo.Up );


        if( null != txtName )
        {
            // Colour is set from Ability before the text. The colour call receives only the
            // GameObject, so any component it needs must be on txtName.
            sdNewPetMgr.SetLabelColorByAbility(petInfo.Ability, txtName);

            // Up is also turned into a "+N" suffix. If the manager returns 3 for a pet named Rex,
            // the label reads "Rex+3"; a result of 0 or below shows the bare name.
            int addnum = Singleton<sdNewPetMgr>.Instance.GetPetAddNumFromUp(petInfo.Up);
            if (addnum > 0)
            {
                txtName.GetComponent<UILabel>().text = petInfo.Name + "+" + addnum.ToString();
            }
            else
            {
                txtName.GetComponent<UILabel>().text = petInfo.Name;
            }

            // The text is written before this toggle, so a hidden label still holds the current
            // pet's name.
            if( m_bShowName )
                txtName.SetActive(true);
            else
                txtName.SetActive(false);

        }

        if( null != txtLevel )
        {
            txtLevel.GetComponent<UILabel>().text = petInfo.Level.ToString();
        }

        //tupo
        if (null != tpBg)
        {
            // Tupo is bucketed into five background sprites: 0 gives "a1", 1–3 "a2", 4–6 "a3", 7–9
            // "a4", and above 9 "a5". For example, Tupo 5 fails the first two tests and stops at
            // "a3". A negative value matches no branch and leaves the sprite as it was.
            if (petInfo.Tupo == 0)
            {
                UISprite bg = tpBg.GetComponent<UISprite>();
                bg.spriteName = "a1";
            }
            else if (petInfo.Tupo > 0 && petInfo.Tupo <= 3)
            {
                UISprite bg = tpBg.GetComponent<UISprite>();
                bg.spriteName = "a2";
            }
            else if (petInfo.Tupo > 3 && petInfo.Tupo <= 6)
            {
                UISprite bg = tpBg.GetComponent<UISprite>();
                bg.spriteName = "a3";
            }
            else if (petInfo.Tupo > 6 && petInfo.Tupo <= 9)
            {
                UISprite bg = tpBg.GetComponent<UISprite>();
                bg.spriteName = "a4";
            }
            else if (petInfo.Tupo > 9)
            {
                UISprite bg = tpBg.GetComponent<UISprite>();
                bg.spriteName = "a5";
            }

            // The background is shown only for a positive Tupo, so the "a1" set for zero sits on a
            // hidden object.
            if (petInfo.Tupo > 0)
                tpBg.SetActive(true);
            else
                tpBg.SetActive(false);
        }

        if (null != tpNum)
        {
            // Zero hides the number. Any other value is shown as the sprite "t" followed by the
            // number, so Tupo 7 selects "t7"; the atlas needs one sprite for each value in use.
            if (petInfo.Tupo == 0)
                tpNum.SetActive(false);
            else
            {
                string NumStr = string.Format("t{0}", petInfo.Tupo);
                UISprite tpNumber = tpNum.GetComponent<UISprite>();
                tpNumber.spriteName = NumStr;
                tpNum.SetActive(true);
            }
        }



    }

    /// <summary>
    /// Runs the same display steps as SetPetHead, but the pet data comes from sdNewPetMgr by
    /// template ID. Only 0 counts as empty here.
    /// </summary>
    public void SetPetHeadByTmpID(uint iTmpID,bool bShowName)
    {
        if (iTmpID == 0)
        {
            m_iTemplateID = 0;
            m_bShowName = false;
            gameObject.SetActive(false);
            return;
        }

        m_iTemplateID = iTmpID;
        m_bShowName = bShowName;
        gameObject.SetActive(true);
        // The three extra arguments are fixed at 0, 1 and 0 on every call. The returned Level, Up
        // and Tupo depend on how the manager uses them.
        sdPetProperty petInfo = Singleton<sdNewPetMgr>.Instance.GetPetInfoByTemplateID(iTmpID, 0, 1, 0);

        // As in SetPetHead, a failed lookup returns after the widget is already active, so earlier
        // contents stay in place.
        if (petInfo == null)
            return;


        if (null != icon)
        {
            UISprite iiii = icon.GetComponent<UISprite>();
            iiii.spriteName = petInfo.Icon;
        }

        SetPetAbility(petInfo.Ability, petInfo.Up);


        if (null != txtName)
        {
            sdNewPetMgr.SetLabelColorByAbility(petInfo.Ability, txtName);

            int addnum = Singleton<sdNewPetMgr>.Instance.GetPetAddNumFromUp(petInfo.Up);
            if (addnum > 0)
            {
                txtName.GetComponent<UILabel>().text = petInfo.Name + "+" + addnum.ToString();
            }
            else
            {
                txtName.GetComponent<UILabel>().text = petInfo.Name;
            }

            if (m_bShowName)
                txtName.SetActive(true);
            else
                txtName.SetActive(false);

        }

        if (null != txtLevel)
        {
            txtLevel.GetComponent<UILabel>().text = petInfo.Level.ToString();
        }

        //tupo
        if (null != tpBg)
        {
            if (petInfo.Tupo == 0)
            {
                UISprite bg = tpBg.GetComponent<UISprite>();
                bg.spriteName = "a1";
            }
            else if (petInfo.Tupo > 0 && petInfo.Tupo <= 3)
            {
                UISprite bg = tpBg.GetComponent<UISprite>();
                bg.spriteName = "a2";
            }
            else if (petInfo.Tupo > 3 && petInfo.Tupo <= 6)
            {
                UISprite bg = tpBg.GetComponent<UISprite>();
                bg.spriteName = "a3";
            }
            else if (petInfo.Tupo > 6 && petInfo.Tupo <= 9)
            {
                UISprite bg = tpBg.GetComponent<UISprite>();
                bg.spriteName = "a4";
            }
            else if (petInfo.Tupo > 9)
            {
                UISprite bg = tpBg.GetComponent<UISprite>();
                bg.spriteName = "a5";
            }

            if (petInfo.Tupo > 0)
                tpBg.SetActive(true);
            else
                tpBg.SetActive(false);
        }

        if (null != tpNum)
        {
            if (petInfo.Tupo == 0)
                tpNum.SetActive(false);
            else
            {
                string NumStr = string.Format("t{0}", petInfo.Tupo);
                UISprite tpNumber = tpNum.GetComponent<UISprite>();
                tpNumber.spriteName = NumStr;
                tpNum.SetActive(true);
            }
        }

    }


    /// <summary>
    /// Fills the widget straight from a caller-supplied sdPetProperty, so no manager lookup is made
    /// except for the "+N" name suffix. Both IDs are copied from the object, keeping m_iTemplateID
    /// and DBID in step with what is displayed.
    /// </summary>
    public void SetPetHeadByInfo(sdPetProperty petInfo,bool bShowName)
    {
        // Null is the only empty case. Both IDs and the name flag are cleared before hiding.
        if( petInfo == null )
        {
            m_iTemplateID = 0;
            DBID = 0;
            m_bShowName = false;
            gameObject.SetActive( false );
            return;
        }

        m_iTemplateID = petInfo.TemplateID;
        DBID = petInfo.DBID;
        m_bShowName = bShowName;
        gameObject.SetActive(true);

        if (null != icon)
        {
            UISprite iiii = icon.GetComponent<UISprite>();
            iiii.spriteName = petInfo.Icon;
        }

        SetPetAbility(petInfo.Ability, petInfo.Up);


        if (null != txtName)
        {
            sdNewPetMgr.SetLabelColorByAbility(petInfo.Ability, txtName);


            int addnum = Singleton<sdNewPetMgr>.Instance.GetPetAddNumFromUp(petInfo.Up);
            if (addnum > 0)
            {
                txtName.GetComponent<UILabel>().text = petInfo.Name + "+" + addnum.ToString();
            }
            else
            {
                txtName.GetComponent<UILabel>().text = petInfo.Name;
            }

            if (m_bShowName)
                txtName.SetActive(true);
            else
                txtName.SetActive(false);

        }

        if (null != txtLevel)
        {
            txtLevel.GetComponent<UILabel>().text = petInfo.Level.ToString();
        }


        //tupo
        if (null != tpBg)
        {
            if (petInfo.Tupo == 0)
            {
                UISprite bg = tpBg.GetComponent<UISprite>();
                bg.spriteName = "a1";
            }
            else if (petInfo.Tupo > 0 && petInfo.Tupo <= 3)
            {
                UISprite bg = tpBg.GetComponent<UISprite>();
                bg.spriteName = "a2";
            }
            else if (petInfo.Tupo > 3 && petInfo.Tupo <= 6)
            {
                UISprite bg = tpBg.GetComponent<UISprite>();
                bg.spriteName = "a3";
            }
            else if (petInfo.Tupo > 6 && petInfo.Tupo <= 9)
            {
                UISprite bg = tpBg.GetComponent<UISprite>();
                bg.spriteName = "a4";
            }
            else if (petInfo.Tupo > 9)
            {
                UISprite bg = tpBg.GetComponent<UISprite>();
                bg.spriteName = "a5";
            }

            if (petInfo.Tupo > 0)
                tpBg.SetActive(true);
            else
                tpBg.SetActive(false);
        }

        if (null != tpNum)
        {
            if ( petInfo.Tupo == 0 )
                tpNum.SetActive(false);
            else
            {
                string NumStr = string.Format("t{0}", petInfo.Tupo);
                UISprite tpNumber = tpNum.GetComponent<UISprite>();
                tpNumber.spriteName = NumStr;
                tpNum.SetActive(true);
            }

        }

    }

    /// <summary>
    /// Sets the frame sprite from iStar, then shows iStar stars centred in a five-slot row and
    /// marks some of them with the "xx2" sprite according to iUp. The frame and stars are handled
    /// separately, so the frame is updated even when a star slot is unassigned.
    /// </summary>
    public void SetPetAbility(int iStar,int iUp )
    {
        if (color != null )
        {
            // The frame object is always switched on here, even if an earlier state hid it.
            color.SetActive(true);
            UISprite ss = color.GetComponent<UISprite>();
            // The branch depends on the frame's current sprite name. A name shorter than 5
            // characters gets a clamped mapping: 1–4 give IconFrame1–4 and anything else gives
            // IconFrame5. A longer name, such as "IconFrame2" from an earlier call, takes the else
            // branch, which appends iStar as given, so iStar 0 there yields "IconFrame0".
            if (ss.spriteName.Length<5)
            {
                if (iStar == 1)
                    ss.spriteName = "IconFrame1";
                else if (iStar == 2)
                    ss.spriteName = "IconFrame2";
                else if (iStar == 3)
                    ss.spriteName = "IconFrame3";
                else if (iStar == 4)
                    ss.spriteName = "IconFrame4";
                else
                    ss.spriteName = "IconFrame5";
            }
            else
            {
                ss.spriteName = "IconFrame" + iStar;
            }
                
        }

        // Stars are laid out only when all five slots are assigned; one missing slot skips the
        // whole star row.
        if( star0 == null || star1 == null || star2 == null || star3 == null || star4 == null )
            return;

        // Slot spacing in local units; every star's x is star0's x plus a multiple of this value.
        // With five stars the slots sit at offsets 0, 20, 40, 60 and 80, so the row's centre is at
        // +40, and each case below centres its stars on that point.
        float fadd = 20;
        if (iStar == 1)
        {
            // One star: only star2 is shown, placed at +40, the row centre.
            star0.SetActive(false);
            star1.SetActive(false);
            star2.SetActive(true);
            star3.SetActive(false);
            star4.SetActive(false);

            // The x written here stays on the transform. Each case rewrites the x of every star it
            // shows, so the visible stars never depend on earlier calls.
            star2.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fadd * 2, star2.GetComponent<UISprite>().transform.localPosition.y, star2.GetComponent<UISprite>().transform.localPosition.z);

            // All five sprites, hidden ones included, are reset to "xx" so highlights from a
            // previous call do not carry over.
            star0.GetComponent<UISprite>().spriteName = "xx";
            star1.GetComponent<UISprite>().spriteName = "xx";
            star2.GetComponent<UISprite>().spriteName = "xx";
            star3.GetComponent<UISprite>().spriteName = "xx";
            star4.GetComponent<UISprite>().spriteName = "xx";
        }
        else if (iStar == 2)
        {
            // Two stars: star2 and star3 sit at +30 and +50, 20 apart around +40.
            star0.SetActive(false);
            star1.SetActive(false);
            star2.SetActive(true);
            star3.SetActive(true);
            star4.SetActive(false);


            star2.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fadd * 1.5f, star2.GetComponent<UISprite>().transform.localPosition.y, star2.GetComponent<UISprite>().transform.localPosition.z);
            star3.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fadd * 2.5f, star3.GetComponent<UISprite>().transform.localPosition.y, star3.GetComponent<UISprite>().transform.localPosition.z);
            
            // At this level only Up 2 gives a highlight, and it marks the left star (star2). Any
            // other iUp leaves both stars plain.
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
            // Three stars: star1 to star3 sit at +20, +40 and +60.
            star0.SetActive(false);
            star1.SetActive(true);
            star2.SetActive(true);
            star3.SetActive(true);
            star4.SetActive(false);

            star1.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fadd * 1f, star1.GetComponent<UISprite>().transform.localPosition.y, star1.GetComponent<UISprite>().transform.localPosition.z);
            star2.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fadd * 2f, star2.GetComponent<UISprite>().transform.localPosition.y, star2.GetComponent<UISprite>().transform.localPosition.z);
            star3.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fadd * 3f, star3.GetComponent<UISprite>().transform.localPosition.y, star3.GetComponent<UISprite>().transform.localPosition.z);

            // Up 4 highlights star1, and Up 5 highlights star1 and star2; highlights fill from the
            // leftmost visible star.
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
            // Four stars: star1 to star4 sit at +10, +30, +50 and +70. star0 is hidden but still
            // supplies the anchor x.
            star0.SetActive(false);
            star1.SetActive(true);
            star2.SetActive(true);
            star3.SetActive(true);
            star4.SetActive(true);

            star1.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fadd * 0.5f, star1.GetComponent<UISprite>().transform.localPosition.y, star1.GetComponent<UISprite>().transform.localPosition.z);
            star2.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fadd * 1.5f, star2.GetComponent<UISprite>().transform.localPosition.y, star2.GetComponent<UISprite>().transform.localPosition.z);
            star3.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fadd * 2.5f, star3.GetComponent<UISprite>().transform.localPosition.y, star3.GetComponent<UISprite>().transform.localPosition.z);
            star4.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fadd * 3.5f, star4.GetComponent<UISprite>().transform.localPosition.y, star4.GetComponent<UISprite>().transform.localPosition.z);


            // Up 7, 8 and 9 highlight one, two and three stars starting at star1; any other value
            // shows all stars plain.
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
            // Five stars: all slots are shown at +0 to +80. star0 stays where it is, because the
            // anchor is never moved.
            star0.SetActive(true);
            star1.SetActive(true);
            star2.SetActive(true);
            star3.SetActive(true);
            star4.SetActive(true);

            star1.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fadd * 1f, star1.GetComponent<UISprite>().transform.localPosition.y, star1.GetComponent<UISprite>().transform.localPosition.z);
            star2.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fadd * 2f, star2.GetComponent<UISprite>().transform.localPosition.y, star2.GetComponent<UISprite>().transform.localPosition.z);
            star3.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fadd * 3f, star3.GetComponent<UISprite>().transform.localPosition.y, star3.GetComponent<UISprite>().transform.localPosition.z);
            star4.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fadd * 4f, star4.GetComponent<UISprite>().transform.localPosition.y, star4.GetComponent<UISprite>().transform.localPosition.z);



            // Up 11 to 15 highlight one to five stars starting at star0, so Up 13 marks star0,
            // star1 and star2. Other values, such as 10 or 16, show all stars plain.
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
            // Any iStar outside 1–5, such as 0 or 6, shows only star0 with the plain sprite. The
            // other stars are hidden but keep the positions set by the last call that moved them.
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
}
