/*
 * A battle-slot card for pets. ReflashPetIconUI sets what the card shows from a pet ID: 0 hides
 * the card, ulong.MaxValue shows an empty or level-locked slot, and any other ID loads that pet's
 * icon, frame, stars, name, level and Tupo badges. That ID is kept in m_uuDBID, which OnClick
 * reads later. OnClick is gated by the main character's level against iEnableLevel, then sends a
 * set-battle-pet request with this slot's index and a pet ID. OnPress nudges the icon while the
 * card is held down, and ShowIconEffect toggles the highlight effect under the same level gate.
 */
using UnityEngine;

public class sdUIPetWarSelectCard : MonoBehaviour {
	
	/// <summary>
	/// Minimum main-character level for this slot. Below it, OnClick refuses with a message, an
	/// empty slot shows a level tip instead of the add marker, and ShowIconEffect keeps the effect
	/// hidden.
	/// </summary>
	public int iEnableLevel;
	
	public GameObject bg;
	public GameObject icon;
	public GameObject color;
	public GameObject txtName;
	public GameObject star0;
	public GameObject star1;
	public GameObject star2;
	public GameObject star3;
	public GameObject star4;
	public GameObject effect;
	public GameObject txtTip;
	public GameObject add;
	
	public GameObject txtLevel;
	public GameObject tpBg;
	public GameObject tpNum;
	
	/// <summary>
	/// Pet ID currently shown, written only by ReflashPetIconUI. ulong.MaxValue means an empty
	/// slot, both at start and after a refresh with MaxValue. It becomes 0 after a removal refresh.
	/// </summary>
	public ulong m_uuDBID = ulong.MaxValue;
    /// <summary>
    /// Slot index sent with every set-battle-pet request from OnClick. It defaults to -1.
    /// </summary>
    public int index = -1;
    /// <summary>
    /// True while the icon carries the press offset, so the offset is added once per press and
    /// removed once per release.
    /// </summary>
    private bool bIsMove;
		
	// Use this for initialization
	void Awake () {		
	}

	// Use this for initialization
	void Start () {		
	}
	
	// Update is called once per frame
	void Update () {
	}
	
    /// <summary>
    /// Checks run in order: level gate first, then which ID to send. The panel's current selection
    /// takes priority over the pet already in this slot.
    /// </summary>
    void OnClick()
	{
		if(gameObject)
		{
			// Example: with iEnableLevel 20 and a level 15 character, a yellow message naming
			// level 20 is shown and no request is sent.
			int iLevel = Singleton<sdGlobalDatabase>.Instance.mainChar.Property.Level;
			if(iLevel < iEnableLevel)
			{
				string msg = "該出戰位將在" + iEnableLevel.ToString() + "級後開啟！";
				Singleton<sdUICharacter>.Instance.ShowMsgLine(msg, MSGCOLOR.Yellow);
				return;
			}
			
			// ulong.MaxValue in the panel means nothing is picked on the left. In that case the
			// card falls back to its own pet, and if it has none the player is told to pick one
			// first.
			if (sdUIPetWarPnl.m_uuSelectID == ulong.MaxValue)
			{
				if (m_uuDBID == ulong.MaxValue)
				{
					Singleton<sdUICharacter>.Instance.ShowMsgLine("請先在左側選擇將要出戰的戰魂！", MSGCOLOR.Yellow);
					return;
				}
				sdPetMsg.Send_CS_SET_BATTLE_PET_REQ(index, m_uuDBID); // 将选中的这个战魂设置成出战状态
				return;
			}	
		
			// A pet is selected in the panel, so it is sent for this slot whatever the slot
			// currently holds.
			sdPetMsg.Send_CS_SET_BATTLE_PET_REQ(index, sdUIPetWarPnl.m_uuSelectID); // 将被选中的战魂放入出战卡槽中			
		}			
	}
	
	//按鈕狀態(false, true)時的處理
	void OnPress(bool isDown)
	{
		// Repeated down events do not stack the offset, because bIsMove is already true after the
		// first one.
		if(isDown)
		{
			if(bIsMove == false)
			{
				// Shifts the icon 10 units right and 10 up from where it is.
				icon.transform.localPosition = new Vector3(icon.transform.localPosition.x + 10, icon.transform.localPosition.y + 10, icon.transform.localPosition.z);
				bIsMove = true;
			}
		}
		else
		{
			if(bIsMove == true)
			{
				// Release snaps the icon to the local origin rather than to its pre-press
				// position, so the icon's resting place is assumed to be zero.
				icon.transform.localPosition = Vector3.zero;
				bIsMove = false;
			}
		}
	}
	
	/// <summary>
	/// Three cases by uuID: 0 removes and hides the card, ulong.MaxValue shows an empty or locked
	/// slot, and anything else is looked up as a pet.
	/// </summary>
	public void ReflashPetIconUI(ulong uuID)
	{
        // Clears any press offset first, so a refresh during a press leaves neither a shifted icon
        // nor a stale flag.
        bIsMove = false;
        icon.transform.localPosition = Vector3.zero; 
		if(uuID == 0ul) // 当是删除这个卡槽的时候
		{
			m_uuDBID = 0ul;
			gameObject.SetActive(false);
			
			return;
		}
        
		// Icon and effect are hidden. The tip and add marker are updated only if both exist: both
		// are hidden, then exactly one is shown.
		if(uuID == ulong.MaxValue) // 自身有被锁住
		{
			m_uuDBID = ulong.MaxValue;
			gameObject.SetActive(true);
			
			if(icon)
			{
                icon.SetActive(false);
			}
			if(effect)
            {
                effect.SetActive(false);
			}
						
			if(txtTip!=null && add!=null)
			{
				txtTip.SetActive(false);
				add.SetActive(false);
				
				int iLevel = Singleton<sdGlobalDatabase>.Instance.mainChar.Property.Level;
				// Example: iEnableLevel 30 with a level 25 character shows the tip with 30 and the
				// level suffix. At level 30 or above the add marker appears instead.
				if(iLevel < iEnableLevel)
				{
					this.txtTip.GetComponent<UILabel>().text = iEnableLevel.ToString()+"級開啟";
					txtTip.SetActive(true);
				}else{
					add.SetActive(true);
				}
			}
			
			return;
		}

		// Stored before the lookup. If the pet is not found, the method returns with the new ID
		// kept but the card's visibility and widgets left as they were.
		m_uuDBID = uuID;
		
		sdPetProperty pet = Singleton<sdNewPetMgr>.Instance.GetPetInfo(m_uuDBID);
		
		if(pet == null)
			return;
			
		gameObject.SetActive(true);
		
		if(icon)
		{
			icon.GetComponent<UISprite>().spriteName = pet.Icon;
			icon.SetActive(true);
		}
		
		// Frame colour and star layout come from the pet's Ability and Up values.
		SetPetStar(pet.Ability, pet.Up);
		
		if(txtName)
		{
			// The name label's colour is set from Ability before its text is written.
			sdNewPetMgr.SetLabelColorByAbility(pet.Ability, txtName);
			txtName.GetComponent<UILabel>().text = pet.Name;
		}
		
		if(effect)
		{
			effect.SetActive(false);
		}
		
		if(txtTip)
		{
			txtTip.SetActive(false);
		}
		
		if(add)
		{
			add.SetActive(false);
		}
		
		if(txtLevel)
		{
			txtLevel.GetComponent<UILabel>().text = pet.Level.ToString()+"級";
		}
		
		if(tpBg)
		{
			//0-3階藍色，4-6階紫色，7-9階金色，10及以上，發光金色。 
			
			tpBg.SetActive(true);
			
			if(pet.Tupo == 0)
			{
				tpBg.GetComponent<UISprite>().spriteName = "a1";				
				tpBg.SetActive(false);
			}
			else if(pet.Tupo > 0 && pet.Tupo <= 3)
			{
				tpBg.GetComponent<UISprite>().spriteName = "a2";				
			}
			else if(pet.Tupo > 3 && pet.Tupo <= 6)
			{
				tpBg.GetComponent<UISprite>().spriteName = "a3";				
			}
			else if(pet.Tupo > 6 && pet.Tupo <= 9)
			{
				tpBg.GetComponent<UISprite>().spriteName =  "a4";				
			}
			else if(pet.Tupo > 9)
			{
				tpBg.GetComponent<UISprite>().spriteName = "a5";				
			}
		}				
		if(tpNum)
		{
			if(pet.Tupo == 0)
			{
				tpNum.SetActive(false);
			}
			else{
				// Badge sprite name is "t" followed by the Tupo number, for example Tupo 7 gives
				// "t7".
				string str = string.Format("t{0}", pet.Tupo);
			
				tpNum.GetComponent<UISprite>().spriteName = str;
				tpNum.SetActive(true);
			}
		}
	}

	/// <summary>
	/// iStar picks the frame sprite IconFrame1 to IconFrame5 and how many of the five star objects
	/// show. iUp picks which visible stars use the "xx2" sprite. All five sprite names are
	/// rewritten on every call, so an earlier "xx2" never lingers. Nothing happens if the frame or
	/// any star object is missing.
	/// </summary>
	public void SetPetStar(int iStar, int iUp)
	{
		if(color==null || star0==null || star1==null || star2==null || star3==null || star4==null)
			return;
	
		// Stars are placed at multiples of this spacing from star0's x. For 1 to 5 stars the row's
		// middle always lands at star0.x + 70, so the row stays centred.
		float fInterVal = 35; //35
			
		// One star: only star2 shows, at star0.x + 70.
		if(iStar == 1)
		{
			color.GetComponent<UISprite>().spriteName = "IconFrame1";
			color.SetActive(true);
			
			star0.SetActive(false);
			star1.SetActive(false);
			star2.SetActive(true);
			star3.SetActive(false);
			star4.SetActive(false);

			star2.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fInterVal*2, star2.GetComponent<UISprite>().transform.localPosition.y, star2.GetComponent<UISprite>().transform.localPosition.z);
			
			star0.GetComponent<UISprite>().spriteName = "xx";
			star1.GetComponent<UISprite>().spriteName = "xx";
			star2.GetComponent<UISprite>().spriteName = "xx";
			star3.GetComponent<UISprite>().spriteName = "xx";
			star4.GetComponent<UISprite>().spriteName = "xx";								
		}
		else if(iStar == 2)
		{
			color.GetComponent<UISprite>().spriteName = "IconFrame2";
			color.SetActive(true);
			
			star0.SetActive(false);
			star1.SetActive(false);
			star2.SetActive(true);
			star3.SetActive(true);
			star4.SetActive(false);
			
			// Two stars at +52.5 and +87.5, centred on +70.
			star2.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fInterVal*1.5f, star2.GetComponent<UISprite>().transform.localPosition.y, star2.GetComponent<UISprite>().transform.localPosition.z);
			star3.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fInterVal*2.5f, star3.GetComponent<UISprite>().transform.localPosition.y, star3.GetComponent<UISprite>().transform.localPosition.z);
			
			// Only Up 2 marks a star here; any other Up leaves both plain.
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
		else if(iStar == 3)
		{
			color.GetComponent<UISprite>().spriteName = "IconFrame3";
			color.SetActive(true);
			
			star0.SetActive(false);
			star1.SetActive(true);
			star2.SetActive(true);
			star3.SetActive(true);
			star4.SetActive(false);
			
			// Three stars at +35, +70 and +105.
			star1.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fInterVal*1, star1.GetComponent<UISprite>().transform.localPosition.y, star1.GetComponent<UISprite>().transform.localPosition.z);
			star2.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fInterVal*2, star2.GetComponent<UISprite>().transform.localPosition.y, star2.GetComponent<UISprite>().transform.localPosition.z);
			star3.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fInterVal*3, star3.GetComponent<UISprite>().transform.localPosition.y, star3.GetComponent<UISprite>().transform.localPosition.z);
			
			// Up 4 marks the first visible star and Up 5 the first two; other values mark none.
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
			}else{
			star0.GetComponent<UISprite>().spriteName = "xx";
			star1.GetComponent<UISprite>().spriteName = "xx";
			star2.GetComponent<UISprite>().spriteName = "xx";
			star3.GetComponent<UISprite>().spriteName = "xx";
			star4.GetComponent<UISprite>().spriteName = "xx";	
			}
		}
		else if(iStar == 4)
		{
			color.GetComponent<UISprite>().spriteName = "IconFrame4";
			color.SetActive(true);
			
			star0.SetActive(false);
			star1.SetActive(true);
			star2.SetActive(true);
			star3.SetActive(true);
			star4.SetActive(true);
			
			// Four stars at +17.5, +52.5, +87.5 and +122.5, again centred on +70.
			star1.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fInterVal*0.5f, star1.GetComponent<UISprite>().transform.localPosition.y, star1.GetComponent<UISprite>().transform.localPosition.z);
			star2.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fInterVal*1.5f, star2.GetComponent<UISprite>().transform.localPosition.y, star2.GetComponent<UISprite>().transform.localPosition.z);
			star3.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fInterVal*2.5f, star3.GetComponent<UISprite>().transform.localPosition.y, star3.GetComponent<UISprite>().transform.localPosition.z);
			star4.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fInterVal*3.5f, star4.GetComponent<UISprite>().transform.localPosition.y, star4.GetComponent<UISprite>().transform.localPosition.z);
			
			// Up 7, 8 and 9 mark one, two and three stars from the left; star4 is never marked
			// here.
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
			}else{
			star0.GetComponent<UISprite>().spriteName = "xx";
			star1.GetComponent<UISprite>().spriteName = "xx";
			star2.GetComponent<UISprite>().spriteName = "xx";
			star3.GetComponent<UISprite>().spriteName = "xx";
			star4.GetComponent<UISprite>().spriteName = "xx";	
			}
		}
		else if(iStar == 5)
		{
			color.GetComponent<UISprite>().spriteName = "IconFrame5";
			color.SetActive(true);
			
			star0.SetActive(true);
			star1.SetActive(true);
			star2.SetActive(true);
			star3.SetActive(true);
			star4.SetActive(true);
			
			// Five stars fill +0 to +140. star0 keeps its own position as the anchor.
			star1.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fInterVal*1, star1.GetComponent<UISprite>().transform.localPosition.y, star1.GetComponent<UISprite>().transform.localPosition.z);
			star2.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fInterVal*2, star2.GetComponent<UISprite>().transform.localPosition.y, star2.GetComponent<UISprite>().transform.localPosition.z);
			star3.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fInterVal*3, star3.GetComponent<UISprite>().transform.localPosition.y, star3.GetComponent<UISprite>().transform.localPosition.z);
			star4.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fInterVal*4, star4.GetComponent<UISprite>().transform.localPosition.y, star4.GetComponent<UISprite>().transform.localPosition.z);
			
			// Up 11 to 15 mark one to five stars counting from star0; any other Up leaves all
			// plain.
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
			}else{
				star0.GetComponent<UISprite>().spriteName = "xx";
				star1.GetComponent<UISprite>().spriteName = "xx";
				star2.GetComponent<UISprite>().spriteName = "xx";
				star3.GetComponent<UISprite>().spriteName = "xx";
				star4.GetComponent<UISprite>().spriteName = "xx";	
			}
		}
		else
		{
			// Any other iStar, such as 0, a negative value or more than 5, uses the first frame
			// and shows only star0 at its current position.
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
	/// The effect shows only when bShow is true and the main character has reached iEnableLevel;
	/// every other case hides it.
	/// </summary>
	public void ShowIconEffect(bool bShow)
	{
		if(bShow)
		{
			int iLevel = Singleton<sdGlobalDatabase>.Instance.mainChar.Property.Level;
			if(iLevel < iEnableLevel)
			{
				if(effect)
				{
					effect.SetActive(false);
				}
				
				return;
			}
	
			if(effect)
			{
				effect.SetActive(true);
			}
		}
		else
		{
			if(effect)
			{
				effect.SetActive(false);
			}
		}
	}
	
}
