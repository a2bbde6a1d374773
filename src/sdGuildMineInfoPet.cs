/*
 * Fills one pet card of an NGUI panel from a server pet record. ReflashPetIconUI looks up the
 * pet's template by m_TID, then sets the icon sprite, name, level, the star row and the m_Br
 * badge. Child objects are found by path in InitGUI, which ReflashPetIconUI calls itself on first
 * use or after bg has been destroyed, so callers need not call InitGUI first. SetPetStar lays out
 * up to five star sprites around a fixed centre and picks the frame sprite from the star count. A
 * null record or a template miss blanks the card and clears m_dbPet.
 */
using UnityEngine;

public class sdGuildMineInfoPet : MonoBehaviour
{
	bool m_bInitGUI = false;
	public int index = -1;
	/// <summary>
	/// Last record shown; it is reset to null whenever the card is blanked, so it is non-null only
	/// while a pet with a known template is displayed.
	/// </summary>
	public HeaderProto.SDBPET m_dbPet = null;

	GameObject bg = null;
	GameObject icon = null;
	GameObject color = null;
	GameObject txtName = null;
	GameObject star0 = null;
	GameObject star1 = null;
	GameObject star2 = null;
	GameObject star3 = null;
	GameObject star4 = null;
	GameObject effect = null;
	GameObject add = null;
	GameObject txtLevel = null;
	GameObject tpBg = null;
	GameObject tpNum = null;

	void Awake()
	{

	}

	void Start()
	{

	}

	void Update()
	{

	}

	void OnClick()
	{

	}

	/// <summary>
	/// Caches the child objects by their paths under this transform. Each path must exist: a
	/// missing child makes FindChild return null, and the .gameObject access then throws before
	/// m_bInitGUI is set. color, txtName, the stars, txtLevel and tpBg all sit under icon, which is
	/// why hiding icon elsewhere hides them too.
	/// </summary>
	public void InitGUI()
	{
		bg = transform.FindChild("bg").gameObject;
		icon = transform.FindChild("icon").gameObject;
		color = transform.FindChild("icon/color").gameObject;
		txtName = transform.FindChild("icon/txtName").gameObject;
		star0 = transform.FindChild("icon/star0").gameObject;
		star1 = transform.FindChild("icon/star1").gameObject;
		star2 = transform.FindChild("icon/star2").gameObject;
		star3 = transform.FindChild("icon/star3").gameObject;
		star4 = transform.FindChild("icon/star4").gameObject;
		effect = transform.FindChild("effect").gameObject;
		add = transform.FindChild("add").gameObject;
		txtLevel = transform.FindChild("icon/levelBg/txtLevel").gameObject;
		tpBg = transform.FindChild("icon/tpBg").gameObject;
		tpNum = transform.FindChild("icon/tpBg/tuNum").gameObject;

		m_bInitGUI = true;
	}

	//刷新
	public void ReflashPetIconUI(HeaderProto.SDBPET dbPet)
	{
		// bg is checked as well because a destroyed Unity object compares equal to null, so the
		// children are looked up again even after an earlier successful InitGUI.
		if (!m_bInitGUI || null == bg)
		{
			InitGUI();
		}

		// Blanking path: only icon, effect and add are hidden, and the other children live under
		// icon, so everything except bg disappears.
		if (null == dbPet)
		{
			m_dbPet = null;
			if (icon)
				icon.SetActive(false);
			if (effect)
				effect.SetActive(false);
			if (null != add)
			{
				add.SetActive(false);
			}
			return;
		}
		m_dbPet = dbPet;
		// A template miss is handled exactly like a null record, so a pet whose m_TID has no
		// template is never half drawn.
		sdPetProperty petprop = sdConfDataMgr.Instance().GetPetTemplate( m_dbPet.m_TID );
		if ( null == petprop)
		{
			m_dbPet = null;
			if (icon)
				icon.SetActive(false);
			if (effect)
				effect.SetActive(false);
			if (null != add)
			{
				add.SetActive(false);
			}
			return;
		}
		if (icon)
		{
			icon.GetComponent<UISprite>().spriteName = petprop.Icon;
			icon.SetActive(true);
		}

		//设置宠物星级
		int iStar = sdNewPetMgr.Instance.GetPetStarFromUp(m_dbPet.m_UP);
		// The star count derived from m_UP drives both the star row and the name colour; the raw
		// m_UP is passed too, so SetPetStar can highlight stars for specific values within a tier.
		SetPetStar(iStar, (int)(m_dbPet.m_UP));
		if (txtName)
		{
			// The name colour is set from iStar before the text is assigned.
			sdNewPetMgr.SetLabelColorByAbility(iStar, txtName);
			txtName.GetComponent<UILabel>().text = petprop.Name;
		}
		// effect and add are hidden on every successful refresh; nothing in this class turns them
		// on.
		if (effect)
		{
			effect.SetActive(false);
		}
		if (add)
		{
			add.SetActive(false);
		}
		//等级
		if (txtLevel)
			txtLevel.GetComponent<UILabel>().text = m_dbPet.m_LV.ToString() + "級";
		//突破等级
		if (tpBg)
		{
			// tpBg is activated first and hidden again only for m_Br 0, so a hidden state left by
			// a blank or zero-m_Br refresh is undone.
			tpBg.SetActive(true);
			// m_Br picks the badge background in bands of three: 1 to 3 gives "a2", 4 to 6 "a3", 7
			// to 9 "a4", above 9 "a5"; for example, m_Br 5 gives "a3". For 0 the sprite is set to
			// "a1" just before hiding.
			if( m_dbPet.m_Br == 0 )
			{
				tpBg.GetComponent<UISprite>().spriteName ="a1";
				tpBg.SetActive(false);
			}
			else if ( m_dbPet.m_Br > 0 && m_dbPet. m_Br <= 3 )
			{
				tpBg.GetComponent<UISprite>().spriteName ="a2";
			}
			else if ( m_dbPet.m_Br > 3 && m_dbPet.m_Br <= 6 )
			{
				tpBg.GetComponent<UISprite>().spriteName ="a3";
			}
			else if ( m_dbPet.m_Br > 6 && m_dbPet.m_Br <= 9 )
			{
				tpBg.GetComponent<UISprite>().spriteName ="a4";
			}
			else if ( m_dbPet.m_Br > 9 )
			{
				tpBg.GetComponent<UISprite>().spriteName ="a5";
			}
		}
		if (tpNum)
		{
			if( m_dbPet.m_Br == 0 )
			{
				tpNum.SetActive(false);
			}
			else
			{
				// The number sprite is named directly from m_Br, for example m_Br 5 gives "t5", so
				// a matching sprite is needed for every non-zero value.
				string strSp = string.Format("t{0}", m_dbPet.m_Br);
				tpNum.GetComponent<UISprite>().spriteName = strSp;
				tpNum.SetActive(true);
			}
		}
	}
	
	/// <summary>
	/// Shows iStar stars and the matching frame sprite IconFrame1 to IconFrame5. star0 is never
	/// moved. Each other visible star is placed at star0's x plus a multiple of fWidth (35), and
	/// the multiples centre every row on star0.x + 70: one star at +70, two at +52.5 and +87.5,
	/// three at +35, +70 and +105, four at +17.5 to +122.5, five at 0 to +140. The y and z of each
	/// star are kept.
	/// </summary>
	public void SetPetStar(int iStar, int iUp)
	{
		// Returns without changes if any of the six sprites is missing, so the star row keeps
		// whatever it showed before.
		if (null == color || null == star0 || null == star1 || null == star2 || null == star3 || null == star4)
			return;		
		float fWidth = 35f;		
		// A single star uses star2, the middle slot, at the shared centre star0.x + 70.
		if (1 == iStar )
		{
			color.GetComponent<UISprite>().spriteName = "IconFrame1";
			color.SetActive(true);
			star0.SetActive(false);
			star1.SetActive(false);
			star2.SetActive(true);
			star3.SetActive(false);
			star4.SetActive(false);
			
			star2.GetComponent<UISprite>().transform.localPosition = new Vector3( star0.GetComponent<UISprite>().transform.localPosition.x+fWidth*2, 
			                                                                      star2.GetComponent<UISprite>().transform.localPosition.y , 
			                                                                      star2.GetComponent<UISprite>().transform.localPosition.z);						
			
			// All five sprite names are reset to "xx", so an "xx2" highlight from an earlier
			// refresh does not linger on a reused card.
			star0.GetComponent<UISprite>().spriteName = "xx";
			star1.GetComponent<UISprite>().spriteName = "xx";
			star2.GetComponent<UISprite>().spriteName = "xx";
			star3.GetComponent<UISprite>().spriteName = "xx";
			star4.GetComponent<UISprite>().spriteName = "xx";
		}else if (2 == iStar )
		{
			color.GetComponent<UISprite>().spriteName = "IconFrame2";
			color.SetActive(true);
			star0.SetActive(false);
			star1.SetActive(false);
			star2.SetActive(true);
			star3.SetActive(true);
			star4.SetActive(false);
			
			star2.GetComponent<UISprite>().transform.localPosition = new Vector3( star0.GetComponent<UISprite>().transform.localPosition.x+fWidth*1.5f, 
			                                                                      star2.GetComponent<UISprite>().transform.localPosition.y , 
			                                                                      star2.GetComponent<UISprite>().transform.localPosition.z);			
			
			star3.GetComponent<UISprite>().transform.localPosition = new Vector3( star0.GetComponent<UISprite>().transform.localPosition.x+fWidth*2.5f, 
			                                                                      star3.GetComponent<UISprite>().transform.localPosition.y , 
			                                                                      star3.GetComponent<UISprite>().transform.localPosition.z);						
						
			// Only iUp 2 marks the left visible star (star2) with "xx2"; any other iUp in this
			// tier marks none.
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
		}else if (3 == iStar )
		{
			color.GetComponent<UISprite>().spriteName = "IconFrame3";
			color.SetActive(true);
			star0.SetActive(false);
			star1.SetActive(true);
			star2.SetActive(true);
			star3.SetActive(true);
			star4.SetActive(false);
			
			// Three stars use slots 1 to 3 at +35, +70 and +105.
			star1.GetComponent<UISprite>().transform.localPosition = new Vector3( star0.GetComponent<UISprite>().transform.localPosition.x+fWidth*1f, 
			                                                                      star1.GetComponent<UISprite>().transform.localPosition.y , 
			                                                                      star1.GetComponent<UISprite>().transform.localPosition.z);						
			
			star2.GetComponent<UISprite>().transform.localPosition = new Vector3( star0.GetComponent<UISprite>().transform.localPosition.x+fWidth*2, 
			                                                                      star2.GetComponent<UISprite>().transform.localPosition.y , 
			                                                                      star2.GetComponent<UISprite>().transform.localPosition.z);						
			
			star3.GetComponent<UISprite>().transform.localPosition = new Vector3( star0.GetComponent<UISprite>().transform.localPosition.x+fWidth*3, 
			                                                                      star3.GetComponent<UISprite>().transform.localPosition.y , 
			                                                                      star3.GetComponent<UISprite>().transform.localPosition.z);
						
			// Highlights count up from the leftmost visible star, star1: iUp 4 marks one star and
			// iUp 5 marks two; other values mark none.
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
		}else if (4 == iStar )
		{
			color.GetComponent<UISprite>().spriteName = "IconFrame4";
			color.SetActive(true);	
			star0.SetActive(false);
			star1.SetActive(true);
			star2.SetActive(true);
			star3.SetActive(true);
			star4.SetActive(true);
			
			// Four stars use half-step offsets (+17.5, +52.5, +87.5, +122.5) so the even-sized row
			// stays centred.
			star1.GetComponent<UISprite>().transform.localPosition = new Vector3( star0.GetComponent<UISprite>().transform.localPosition.x+fWidth*0.5f, 
			                                                                      star1.GetComponent<UISprite>().transform.localPosition.y , 
			                                                                      star1.GetComponent<UISprite>().transform.localPosition.z);						
			
			star2.GetComponent<UISprite>().transform.localPosition = new Vector3( star0.GetComponent<UISprite>().transform.localPosition.x+fWidth*1.5f, 
			                                                                      star2.GetComponent<UISprite>().transform.localPosition.y , 
			                                                                      star2.GetComponent<UISprite>().transform.localPosition.z);						
						
			star3.GetComponent<UISprite>().transform.localPosition = new Vector3( star0.GetComponent<UISprite>().transform.localPosition.x+fWidth*2.5f, 
			                                                                      star3.GetComponent<UISprite>().transform.localPosition.y , 
			                                                                      star3.GetComponent<UISprite>().transform.localPosition.z);						
			
			star4.GetComponent<UISprite>().transform.localPosition = new Vector3( star0.GetComponent<UISprite>().transform.localPosition.x+fWidth*3.5f, 
			                                                                      star4.GetComponent<UISprite>().transform.localPosition.y , 
			                                                                      star4.GetComponent<UISprite>().transform.localPosition.z);
			
			// The same pattern over four stars: iUp 7, 8 and 9 mark star1, star1 to star2, and
			// star1 to star3 with "xx2"; any other value marks none.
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
		}else if (5 == iStar )
		{
			color.GetComponent<UISprite>().spriteName = "IconFrame5";
			color.SetActive(true);
			// Five stars is the only tier in which star0 is shown.
			star0.SetActive(true);
			star1.SetActive(true);
			star2.SetActive(true);		
			star3.SetActive(true);
			star4.SetActive(true);
			
			star1.GetComponent<UISprite>().transform.localPosition = new Vector3( star0.GetComponent<UISprite>().transform.localPosition.x+fWidth*1, 
			                                                                      star1.GetComponent<UISprite>().transform.localPosition.y , 
			                                                                      star1.GetComponent<UISprite>().transform.localPosition.z);						
			
			star2.GetComponent<UISprite>().transform.localPosition = new Vector3( star0.GetComponent<UISprite>().transform.localPosition.x+fWidth*2, 
			                                                                      star2.GetComponent<UISprite>().transform.localPosition.y , 
			                                                                      star2.GetComponent<UISprite>().transform.localPosition.z);						
						
			star3.GetComponent<UISprite>().transform.localPosition = new Vector3( star0.GetComponent<UISprite>().transform.localPosition.x+fWidth*3, 
			                                                                      star3.GetComponent<UISprite>().transform.localPosition.y , 
			                                                                      star3.GetComponent<UISprite>().transform.localPosition.z);						
			
			star4.GetComponent<UISprite>().transform.localPosition = new Vector3( star0.GetComponent<UISprite>().transform.localPosition.x+fWidth*4, 
			                                                                      star4.GetComponent<UISprite>().transform.localPosition.y , 
			                                                                      star4.GetComponent<UISprite>().transform.localPosition.z);						
			
			// iUp 11 to 15 mark one to five stars counting from star0; for example, iUp 13 marks
			// star0 to star2, and any other value marks none.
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
		}else
		{
			// Any other iStar, such as 0 or a value above 5, shows star0 alone at its own
			// position, with IconFrame1 and no highlight.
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
}
