/*
 * Fills one pet slot card on the offline award screen from a pet database ID. ReflashPetIconUI
 * treats two IDs as markers: 0 hides the card, and all bits set shows an empty slot with the add
 * marker. Any other ID is looked up through the pet manager, and the pet's icon, name, level, Tupo
 * badge and stars are drawn. SetPetStar picks the frame sprite and lays out one to five star
 * sprites, centred on a five-slot row anchored at star0, and switches some of them to the
 * alternate sprite according to the up value. Clicking opens the pet selection window unless
 * clicking is turned off.
 */
using UnityEngine;

public class sdOfflineAwardPetCard : MonoBehaviour {

	public GameObject bg;
	public GameObject icon;
	public GameObject color;
	public GameObject txtName;

	/// <summary>
	/// Five star slots. star0 is never moved by SetPetStar; it is the left anchor for the x
	/// positions written to the other four.
	/// </summary>
	public GameObject star0;
	public GameObject star1;
	public GameObject star2;
	public GameObject star3;
	public GameObject star4;

	public GameObject txtLevel;
	
	public GameObject tpBg;
	public GameObject tpNum;

	public GameObject add;

	public int index;
	/// <summary>
	/// Starts with all bits set, the same marker ReflashPetIconUI uses for an empty slot. 0 marks a
	/// hidden card, and any other value is the shown pet's ID.
	/// </summary>
	public ulong m_uuDBID = 0xFFFFFFFFFFFFFFFF;

	/// <summary>
	/// When false, OnClick returns at once.
	/// </summary>
	public bool bCanClick = true;
	// Use this for initialization
	void Awake () {

	}
	
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnClick()
	{
		if(!bCanClick)
			return;
		// The selection window is opened with a null argument, so neither index nor m_uuDBID is
		// handed over here.
		Singleton<sdOfflineAwardControl>.Instance.ActiveOfflineAwardSltWnd(null);
	}

	public void ReflashPetIconUI(ulong uuID)
	{
		// ID 0 hides the whole card and returns before any lookup.
		if(uuID == 0)
		{
			m_uuDBID = 0;
			this.gameObject.SetActive(false);
            return;
		}
		else if(uuID == 0xFFFFFFFFFFFFFFFF)
		{
			m_uuDBID = 0xFFFFFFFFFFFFFFFF;
			this.gameObject.SetActive(true);
			if(icon)
			{
				icon.SetActive(false);
			}
			if(add)
			{
				add.SetActive(true);
			}
			return;
		}

		// The ID is stored before the lookup. If the manager returns no pet, the card keeps the
		// new ID while its visibility and contents stay as they were.
		m_uuDBID = uuID;

		sdPetProperty petInfo =  Singleton<sdNewPetMgr>.Instance.GetPetInfo(m_uuDBID);
		if(petInfo == null)
			return ;

		this.gameObject.SetActive(true);
		if(icon)
		{
			UISprite sprEx = icon.GetComponent<UISprite>();
			sprEx.spriteName = petInfo.Icon;
			icon.SetActive(true);
		}
		if(add)
		{
			add.SetActive(false);
		}

		// Ability decides the frame and how many stars show; Up decides which of them get the
		// alternate sprite.
		SetPetStar(petInfo.Ability, petInfo.Up);

		if(txtName)
		{
			// Colour is set before the text, through the pet manager's static helper keyed on
			// ability.
			sdNewPetMgr.SetLabelColorByAbility(petInfo.Ability, txtName);

			UILabel lb = txtName.GetComponent<UILabel>();
			lb.text = petInfo.Name;

		}

		if(txtLevel)
		{
			UILabel lb = txtLevel.GetComponent<UILabel>();
			string strLv = petInfo.Level.ToString() + "級";
			lb.text = strLv;
		}

		// The badge is shown first, then given a background by Tupo range: 0 sets a1 and hides it
		// again, 1 to 3 gives a2, 4 to 6 gives a3, 7 to 9 gives a4, and above 9 gives a5. A
		// negative value matches no branch, so the badge stays shown with its previous sprite.
		if(tpBg)
		{
			tpBg.SetActive(true);
			if(petInfo.Tupo == 0)
			{
				UISprite sptmp = tpBg.GetComponent<UISprite>();
				sptmp.spriteName = "a1";

				tpBg.SetActive(false);
			}
			else if((petInfo.Tupo > 0) && (petInfo.Tupo <= 3))
			{
				UISprite sptmp = tpBg.GetComponent<UISprite>();
				sptmp.spriteName = "a2";
			}
			else if((petInfo.Tupo > 3) && (petInfo.Tupo <= 6))
			{
				UISprite sptmp = tpBg.GetComponent<UISprite>();
				sptmp.spriteName = "a3";
			}
			else if((petInfo.Tupo > 6) && (petInfo.Tupo <= 9))
			{
				UISprite sptmp = tpBg.GetComponent<UISprite>();
				sptmp.spriteName = "a4";
			}
			else if(petInfo.Tupo > 9)
			{
				UISprite sptmp = tpBg.GetComponent<UISprite>();
				sptmp.spriteName = "a5";
			}
		}
		// The number sprite name is t followed by the Tupo value, so Tupo 5 gives t5. Tupo 0 hides
		// it.
		if(tpNum)
		{
			if(petInfo.Tupo == 0)
			{
				tpNum.SetActive(false);
			}
			else
			{
				string strName = string.Format("t{0}", petInfo.Tupo);

				UISprite sptmp = tpNum.GetComponent<UISprite>();
				sptmp.spriteName = strName;

				tpNum.SetActive(true);
			}
		}
	}


    /// <summary>
    /// iStar sets the frame and the number of shown stars; iUp sets how many of them use the
    /// alternate sprite. Shown stars sit at multiples of 35 from star0.x, and every group of one to
    /// five is centred at star0.x + 70, the middle of a five-slot row running from 0 to 140.
    /// </summary>
    public void SetPetStar(int iStar, int iUp)
    {
        // All six objects are required. If any of them is null, the method returns without
        // changing anything.
        if (color == null)
            return;

        if (star0 == null)
            return;

        if (star1 == null)
            return;

        if (star2 == null)
            return;

        if (star3 == null)
            return;

        if (star4 == null)
            return;

		// Slot width in local units; every offset below is a multiple of it.
		float spriteWidth = (float)35.0f;
        if (iStar == 1)
        {
			UISprite spr = color.GetComponent<UISprite>();
			spr.spriteName = "IconFrame1";
			color.SetActive(true);

			// One star: star2 is placed at star0.x + 70, the centre slot, and every star uses the
			// plain sprite whatever iUp is.
			star0.SetActive(false);
			star1.SetActive(false);
			star2.SetActive(true);
			star3.SetActive(false);
			star4.SetActive(false);


			//居中显示
			star2.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + spriteWidth * 2, 
				star2.GetComponent<UISprite>().transform.localPosition.y,
				star2.GetComponent<UISprite>().transform.localPosition.z);

			star0.GetComponent<UISprite>().spriteName = "xx";
			star1.GetComponent<UISprite>().spriteName = "xx";
			star2.GetComponent<UISprite>().spriteName = "xx";
			star3.GetComponent<UISprite>().spriteName = "xx";
			star4.GetComponent<UISprite>().spriteName = "xx";
		}
		else if (iStar == 2)
		{
			UISprite spr = color.GetComponent<UISprite>();
			spr.spriteName = "IconFrame2";
			color.SetActive(true);
			
			star0.SetActive(false);
			star1.SetActive(false);
			star2.SetActive(true);
			star3.SetActive(true);
			star4.SetActive(false);
			
			// Two stars at offsets 52.5 and 87.5, half a slot either side of the centre at 70.
			star2.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + spriteWidth * 1.5f, 
			                                                                     star2.GetComponent<UISprite>().transform.localPosition.y,
			                                                                     star2.GetComponent<UISprite>().transform.localPosition.z);
			star3.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + spriteWidth * 2.5f, 
			                                                                     star3.GetComponent<UISprite>().transform.localPosition.y,
			                                                                     star3.GetComponent<UISprite>().transform.localPosition.z);
			
			// Only iUp 2 switches a star, the left one (star2); any other value leaves both plain.
			if(iUp == 2)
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
			UISprite spr = color.GetComponent<UISprite>();
			spr.spriteName = "IconFrame3";
			color.SetActive(true);
			
			star0.SetActive(false);
			star1.SetActive(true);
			star2.SetActive(true);
			star3.SetActive(true);
			star4.SetActive(false);
			
			// Three stars at offsets 35, 70 and 105, filling slots 1 to 3.
			star1.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + spriteWidth * 1.0f, 
				star1.GetComponent<UISprite>().transform.localPosition.y,
				star1.GetComponent<UISprite>().transform.localPosition.z);
			star2.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + spriteWidth * 2f, 
			                                                                     star2.GetComponent<UISprite>().transform.localPosition.y,
			                                                                     star2.GetComponent<UISprite>().transform.localPosition.z);
			star3.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + spriteWidth * 3f, 
			                                                                     star3.GetComponent<UISprite>().transform.localPosition.y,
			                                                                     star3.GetComponent<UISprite>().transform.localPosition.z);
			
			// iUp 4 switches star1, and iUp 5 switches star1 and star2, filling from the left;
			// other values leave all plain.
			if(iUp == 4)
			{
				star0.GetComponent<UISprite>().spriteName = "xx";
				star1.GetComponent<UISprite>().spriteName = "xx2";
				star2.GetComponent<UISprite>().spriteName = "xx";
				star3.GetComponent<UISprite>().spriteName = "xx";
				star4.GetComponent<UISprite>().spriteName = "xx";
			}
			else if(iUp == 5)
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
			UISprite spr = color.GetComponent<UISprite>();
			spr.spriteName = "IconFrame4";
			color.SetActive(true);
			
			star0.SetActive(false);
			star1.SetActive(true);
			star2.SetActive(true);
			star3.SetActive(true);
			star4.SetActive(true);
			
			// Four stars at offsets 17.5, 52.5, 87.5 and 122.5, centred on 70.
			star1.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + spriteWidth * 0.5f, 
				star1.GetComponent<UISprite>().transform.localPosition.y,
				star1.GetComponent<UISprite>().transform.localPosition.z);
			star2.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + spriteWidth * 1.5f, 
			                                                                     star2.GetComponent<UISprite>().transform.localPosition.y,
			                                                                     star2.GetComponent<UISprite>().transform.localPosition.z);
			star3.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + spriteWidth * 2.5f, 
			                                                                     star3.GetComponent<UISprite>().transform.localPosition.y,
			                                                                     star3.GetComponent<UISprite>().transform.localPosition.z);
			star4.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + spriteWidth * 3.5f, 
			                                                                     star4.GetComponent<UISprite>().transform.localPosition.y,
			                                                                     star4.GetComponent<UISprite>().transform.localPosition.z);
			
			// iUp 7, 8 and 9 switch one, two and three stars from the left, starting at star1, so
			// star4 never gets the alternate sprite in this case.
			if(iUp == 7)
			{
				star0.GetComponent<UISprite>().spriteName = "xx";
				star1.GetComponent<UISprite>().spriteName = "xx2";
				star2.GetComponent<UISprite>().spriteName = "xx";
				star3.GetComponent<UISprite>().spriteName = "xx";
				star4.GetComponent<UISprite>().spriteName = "xx";
			}
			else if(iUp == 8)
			{
				star0.GetComponent<UISprite>().spriteName = "xx";
				star1.GetComponent<UISprite>().spriteName = "xx2";
				star2.GetComponent<UISprite>().spriteName = "xx2";
				star3.GetComponent<UISprite>().spriteName = "xx";
				star4.GetComponent<UISprite>().spriteName = "xx";
			}
			else if(iUp == 9)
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
			UISprite spr = color.GetComponent<UISprite>();
			spr.spriteName = "IconFrame5";
			color.SetActive(true);
			
			star0.SetActive(true);
			star1.SetActive(true);
			star2.SetActive(true);
			star3.SetActive(true);
			star4.SetActive(true);
			
			// Five stars at offsets 0, 35, 70, 105 and 140. star0 keeps its own position, so the
			// row starts at the anchor.
			star1.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + spriteWidth * 1f, 
				star1.GetComponent<UISprite>().transform.localPosition.y,
				star1.GetComponent<UISprite>().transform.localPosition.z);
			star2.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + spriteWidth * 2f, 
			                                                                     star2.GetComponent<UISprite>().transform.localPosition.y,
			                                                                     star2.GetComponent<UISprite>().transform.localPosition.z);
			star3.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + spriteWidth * 3f, 
			                                                                     star3.GetComponent<UISprite>().transform.localPosition.y,
			                                                                     star3.GetComponent<UISprite>().transform.localPosition.z);
			star4.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + spriteWidth * 4f, 
			                                                                     star4.GetComponent<UISprite>().transform.localPosition.y,
			                                                                     star4.GetComponent<UISprite>().transform.localPosition.z);
			
			// iUp 11 to 15 switch one to five stars from the left; for example, iUp 13 gives
			// star0, star1 and star2 the alternate sprite. Any other value leaves all five plain.
			if(iUp == 11)
			{
				star0.GetComponent<UISprite>().spriteName = "xx2";
				star1.GetComponent<UISprite>().spriteName = "xx";
				star2.GetComponent<UISprite>().spriteName = "xx";
				star3.GetComponent<UISprite>().spriteName = "xx";
				star4.GetComponent<UISprite>().spriteName = "xx";
			}
			else if(iUp == 12)
			{
				star0.GetComponent<UISprite>().spriteName = "xx2";
				star1.GetComponent<UISprite>().spriteName = "xx2";
				star2.GetComponent<UISprite>().spriteName = "xx";
				star3.GetComponent<UISprite>().spriteName = "xx";
				star4.GetComponent<UISprite>().spriteName = "xx";
			}
			else if(iUp == 13)
			{
				star0.GetComponent<UISprite>().spriteName = "xx2";
				star1.GetComponent<UISprite>().spriteName = "xx2";
				star2.GetComponent<UISprite>().spriteName = "xx2";
				star3.GetComponent<UISprite>().spriteName = "xx";
				star4.GetComponent<UISprite>().spriteName = "xx";
			}
			else if(iUp == 14)
			{
				star0.GetComponent<UISprite>().spriteName = "xx2";
				star1.GetComponent<UISprite>().spriteName = "xx2";
				star2.GetComponent<UISprite>().spriteName = "xx2";
				star3.GetComponent<UISprite>().spriteName = "xx2";
				star4.GetComponent<UISprite>().spriteName = "xx";
			}
			else if(iUp == 15)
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
			// Any iStar outside 1 to 5, such as 0 or 6, shows only star0 with the first frame. No
			// positions are rewritten in this case, so star0 stays at its anchor position.
			UISprite spr = color.GetComponent<UISprite>();
			spr.spriteName = "IconFrame1";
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
