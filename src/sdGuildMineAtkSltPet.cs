/*
 * Draws one attack slot in the guild mine attack window and handles clicks on it. A slot is
 * hidden, an empty "+" slot, or one pet's icon with its name, level, star frame and breakthrough
 * badge. ReflashPetIconUI picks the state from the id it is given, running InitGUI first to find
 * the child objects, and uses SetPetStar for the star row. Clicks read the static selection
 * sdGuildMineAtkListWnd.m_uuSelectID. With a pet selected, its id is written into sdGuildMineMgr's
 * mLstMyAtkPetDBID at this slot's index. Without one, a filled slot is cancelled and an empty slot
 * points the player to the chooser.
 */
using UnityEngine;

public class sdGuildMineAtkSltPet : MonoBehaviour {
	
	/// <summary>
	/// Set only by InitGUI; ReflashPetIconUI checks it to find the child objects before first use.
	/// </summary>
	private bool m_bInitGUI;
	
	/// <summary>
	/// Pet id shown in this slot: ulong.MaxValue means an empty "+" slot, 0 means the slot is
	/// hidden, any other value is a pet id passed to sdNewPetMgr.GetPetInfo.
	/// </summary>
	public ulong m_uuDBID = ulong.MaxValue;
	/// <summary>
	/// Position of this slot in sdGuildMineMgr.mLstMyAtkPetDBID, assigned by ReflashPetIconUI;
	/// OnClick uses it as the list index, so a refresh must have run before a click can place a
	/// pet.
	/// </summary>
	public int index = -1;

	//界面组件
	private GameObject bg;
	/// <summary>
	/// Child objects filled by InitGUI from fixed paths under this object; every display method
	/// reads them, and most of them null-check each one before use.
	/// </summary>
	private GameObject icon;
	private GameObject color;
	private GameObject txtName;	
	private GameObject star0;
	private GameObject star1;
	private GameObject star2;
	private GameObject star3;
	private GameObject star4;	
	private GameObject effect;
	private GameObject add;
	private GameObject txtLevel;	
	private GameObject tpBg;
	private GameObject tpNum;

	void Awake () 
	{		
		
	}

	void Start () 
	{
	}

	// Update is called once per frame
	void Update () 
	{
		
	}	
	
	/// <summary>
	/// NGUI click handler; what it does depends on whether the list window has a pet selected and
	/// on what this slot holds.
	/// </summary>
	private void OnClick()
	{
		// A hidden slot (after ReflashPetIconUI was given 0) ignores clicks.
		if (this.gameObject.activeSelf == false)
			return;
		
		// ulong.MaxValue in the shared selection means no pet is chosen on the left.
		if (sdGuildMineAtkListWnd.m_uuSelectID == ulong.MaxValue)
		{
			// Nothing to cancel here, so the chooser panel is opened and scrolled into view, and a
			// hint is shown instead.
			if (this.m_uuDBID == ulong.MaxValue || this.m_uuDBID == 0)
			{
				//是颗空心还没派出战魂，点击一下，自动滚动到左侧战魂选择条
				GameObject findObj = sdGuildMineControl.m_GuildMineAtkListWnd;
				
				// The window object is read from sdGuildMineControl without a null check, unlike
				// the other two branches, which check it first.
				sdGuildMineAtkListWnd atkListWnd = findObj.GetComponent<sdGuildMineAtkListWnd>();
				
				if (atkListWnd != null)
				{
					atkListWnd.SetBeNeedPetChoosePnl(true);
					atkListWnd.ReflashChoosePnlPosition();
				}

				Singleton<sdUICharacter>.Instance.ShowMsgLine("請先在左側選擇將要派出的戰魂！", MSGCOLOR.Yellow);
				
				return;
			}
			else
			{
				// Filled slot clicked with no selection: the pet is removed from the attack set,
				// and this slot is redrawn at once as an empty "+" at the same index.
				Singleton<sdGuildMineMgr>.Instance.CancelAtkPet(this.m_uuDBID);
				this.ReflashPetIconUI(ulong.MaxValue, this.index);
				
				// Both panels are refreshed so the cancelled pet shows as available again in the
				// chooser and in the player's list.
				if (sdGuildMineControl.m_GuildMineAtkListWnd != null)
				{
					sdGuildMineAtkListWnd atkListWnd = sdGuildMineControl.m_GuildMineAtkListWnd.GetComponent<sdGuildMineAtkListWnd>();
					
					if (atkListWnd != null)
					{
						atkListWnd.ReflashPetChooseUI();
						atkListWnd.ReflashMyPetUI();
					}
				}
			}
		}
		else
		{
			//已出战，不要重复出战
			if ( Singleton<sdGuildMineMgr>.Instance.IsPetAtkPet(sdGuildMineAtkListWnd.m_uuSelectID ) == true )
			{
				// A pet that is already attacking may not fill a second slot; the selection is
				// left as it is so the player can pick another slot or pet.
				Singleton<sdUICharacter>.Instance.ShowMsgLine("該戰魂已出戰！", MSGCOLOR.Yellow );
				return;
			}
			else
			{
				//把选中的战魂放在这颗星上啦
				Singleton<sdGuildMineMgr>.Instance.mLstMyAtkPetDBID[this.index] = sdGuildMineAtkListWnd.m_uuSelectID;
				// The selection is cleared before the refresh calls below, so they run with no pet
				// pending and the next click goes back to the cancel/hint path.
				sdGuildMineAtkListWnd.m_uuSelectID = ulong.MaxValue;
				
				if (sdGuildMineControl.m_GuildMineAtkListWnd != null)
				{
					sdGuildMineAtkListWnd atkListWnd = sdGuildMineControl.m_GuildMineAtkListWnd.GetComponent<sdGuildMineAtkListWnd>();
					
					if (atkListWnd != null)
					{
						atkListWnd.ReflashPetChooseUI();
						atkListWnd.ReflashMyPetUI();
						atkListWnd.UnSelectAllChoosePets();
					}
				}
			}
		}	
	}
	
	/// <summary>
	/// Records that the icon is shifted for press feedback, so repeated press events do not add the
	/// offset twice and a release only resets an icon that was moved.
	/// </summary>
	private bool bIsMove = false;
	
	/// <summary>
	/// NGUI press handler: on press the icon moves 10 units right and 10 up, and on release it goes
	/// back to the local origin.
	/// </summary>
	private void OnPress(bool isDown)
	{
		if (isDown == true)
		{
			if (bIsMove == false)
			{
				icon.transform.localPosition = new Vector3(icon.transform.localPosition.x + 10, 
					           														icon.transform.localPosition.y + 10,
					           														icon.transform.localPosition.z);
				bIsMove = true;
			}
		}
		else
		{
			if (bIsMove == true)
			{
				// The reset goes to Vector3.zero and not the earlier position, so the icon must
				// rest at the origin; ReflashPetIconUI places it there as well.
				icon.transform.localPosition = Vector3.zero;
				bIsMove = false;
			}
		}
	}
	
	
	/// <summary>
	/// Looks up each child by path; if a path is missing, Transform.FindChild returns null and the
	/// .gameObject access throws, so the prefab must contain all of these children.
	/// </summary>
	public void InitGUI()
	{		
		bg = this.gameObject.transform.FindChild("bg").gameObject;
		icon = this.gameObject.transform.FindChild("icon").gameObject;
		color = this.gameObject.transform.FindChild("icon/color").gameObject;
		txtName = this.gameObject.transform.FindChild("icon/txtName").gameObject;
		star0 = this.gameObject.transform.FindChild("icon/star0").gameObject;
		star1 = this.gameObject.transform.FindChild("icon/star1").gameObject;
		star2 = this.gameObject.transform.FindChild("icon/star2").gameObject;
		star3 = this.gameObject.transform.FindChild("icon/star3").gameObject;
		star4 = this.gameObject.transform.FindChild("icon/star4").gameObject;
		effect = this.gameObject.transform.FindChild("effect").gameObject;
		add = this.gameObject.transform.FindChild("add").gameObject;
		txtLevel = this.gameObject.transform.FindChild("icon/levelBg/txtLevel").gameObject;
		tpBg = this.gameObject.transform.FindChild("icon/tpBg").gameObject;
		tpNum = this.gameObject.transform.FindChild("icon/tpBg/tuNum").gameObject;
		
		m_bInitGUI = true;
	}
	
	
	/// <summary>
	/// Sets this slot's state from uuID and records iDataIndex as its list index: 0 hides it,
	/// ulong.MaxValue shows the "+" marker, and any other id shows that pet.
	/// </summary>
	public void ReflashPetIconUI(ulong uuID, int iDataIndex)
	{
		// Runs the lookup again when bg is gone too, so the child references are rebuilt if the
		// cached objects are destroyed.
		if (m_bInitGUI == false || bg == null)
		{
			this.InitGUI();
		}	
		
		// Cancels any press offset still applied, because a refresh can arrive between press and
		// release.
		bIsMove = false;
		icon.transform.localPosition = Vector3.zero;		
		
		// The index is stored before any early return, so even a hidden slot keeps the list
		// position it was given.
		this.index = iDataIndex;
		
		if (uuID == 0)
		{
			//不显示，
			this.m_uuDBID = 0;			
			this.gameObject.SetActive(false);
			return;
		}
		
		// Empty slot: only the "+" marker stays visible; the icon child holds the name, stars,
		// level and badge, so hiding it hides all of them.
		if (uuID == ulong.MaxValue)
		{
			//空星星，显示+
			this.m_uuDBID = ulong.MaxValue;	
			this.gameObject.SetActive(true);
			
			if (icon)
				icon.SetActive(false);
			
			if (effect)
				effect.SetActive(false);
			
			if (add != null)
				add.SetActive(true);
		}
		else
		{
			this.m_uuDBID = uuID;	
			// If the pet cannot be found, the method returns after setting m_uuDBID, without
			// changing the slot's visibility or its old icon.
			sdPetProperty petInfo = Singleton<sdNewPetMgr>.Instance.GetPetInfo(m_uuDBID);
			
			if (petInfo == null)
				return;
			
			this.gameObject.SetActive(true);
						
			if (icon)
			{
				icon.GetComponent<UISprite>().spriteName = petInfo.Icon;
				icon.SetActive(true);				
			}
			
			// Ability chooses the frame and the number of stars; Up chooses how many of them use
			// the "xx2" sprite.
			SetPetStar(petInfo.Ability, petInfo.Up);
			
			if (txtName)
			{
				sdNewPetMgr.SetLabelColorByAbility(petInfo.Ability, txtName);
				txtName.GetComponent<UILabel>().text = petInfo.Name;
			}
			
			// The effect is always turned off on refresh; ShowIconEffect(true) must be called
			// after this method to keep it visible.
			if (effect)
				effect.SetActive(false);
			
			if (add)
				add.SetActive(false);
			
			// The level is shown with "級" appended, e.g. Level 12 becomes "12級".
			if (txtLevel)		
				txtLevel.GetComponent<UILabel>().text = petInfo.Level.ToString() + "級";
			
			//突破...
			if (tpBg)
			{
				// The badge is activated first and turned off again only for Tupo 0, so any value
				// above 0 leaves it visible with a sprite picked by range.
				tpBg.SetActive(true);
				
				// Tupo 0 → "a1" and hidden; 1–3 → "a2"; 4–6 → "a3"; 7–9 → "a4"; above 9 → "a5".
				// For example, Tupo 5 gives "a3".
				if ( petInfo.Tupo == 0)
				{
					tpBg.GetComponent<UISprite>().spriteName = "a1";
					tpBg.SetActive(false);
				}
				else if ( petInfo.Tupo > 0 && petInfo.Tupo <= 3)
					tpBg.GetComponent<UISprite>().spriteName = "a2";
				else if ( petInfo.Tupo > 3 && petInfo.Tupo <= 6)
					tpBg.GetComponent<UISprite>().spriteName = "a3";
				else if ( petInfo.Tupo > 6 && petInfo.Tupo <= 9)
					tpBg.GetComponent<UISprite>().spriteName = "a4";
				else if ( petInfo.Tupo > 9 )
					tpBg.GetComponent<UISprite>().spriteName = "a5";
			}
			
			if (tpNum)
			{
				if (petInfo.Tupo == 0)
					tpNum.SetActive(false);
				else
				{
					// The number sprite is named from the raw value, e.g. Tupo 5 → "t5", so a
					// sprite has to exist for every Tupo value that can occur.
					string strName = string.Format("t{0}", petInfo.Tupo);
					tpNum.GetComponent<UISprite>().spriteName = strName;
					tpNum.SetActive(true);
				}
			}
		}
	}

	/// <summary>
	/// Sets the frame sprite "IconFrame"+iStar, shows iStar stars centred on one point, and marks
	/// some of them with "xx2" depending on iUp.
	/// </summary>
	public void SetPetStar(int iStar, int iUp)
	{
		// Does nothing unless InitGUI found the frame and all five star objects.
		if (color == null || star0 == null || star1 == null || star2 == null || star3 == null || star4 == null)
			return;
		
		// Gap between star centres. star0 is never moved and is the anchor: every layout is
		// centred on star0.x + 2×35 = 70. Two stars sit at +52.5 and +87.5, three at +35/+70/+105,
		// four at +17.5 to +122.5, and five at +0 to +140.
		float fGab = 35.0f;

		if (iStar == 1)
		{
			//1星，
			color.GetComponent<UISprite>().spriteName = "IconFrame1";
			color.SetActive(true);			
			star0.SetActive(false);
			star1.SetActive(false);
			star2.SetActive(true);
			star3.SetActive(false);
			star4.SetActive(false);					
			star2.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fGab * 2,  
				                                                                     star2.GetComponent<UISprite>().transform.localPosition.y,   	
				                                                                     star2.GetComponent<UISprite>().transform.localPosition.z);
			
			// Hidden stars get "xx" as well, so an "xx2" left from a pet drawn earlier in this
			// slot cannot show up when stars are shown again.
			star0.GetComponent<UISprite>().spriteName = "xx";
			star1.GetComponent<UISprite>().spriteName = "xx";
			star2.GetComponent<UISprite>().spriteName = "xx";
			star3.GetComponent<UISprite>().spriteName = "xx";
			star4.GetComponent<UISprite>().spriteName = "xx";
		}		
		else if (iStar == 2)
		{
			//2星
			color.GetComponent<UISprite>().spriteName = "IconFrame2";
			color.SetActive(true);			
			star0.SetActive(false);
			star1.SetActive(false);
			star2.SetActive(true);
			star3.SetActive(true);
			star4.SetActive(false);
			
			star2.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fGab * 1.5f,  
				                                                                     star2.GetComponent<UISprite>().transform.localPosition.y,   	
				                                                                     star2.GetComponent<UISprite>().transform.localPosition.z);
			
			star3.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fGab * 2.5f,  
				                                                                     star3.GetComponent<UISprite>().transform.localPosition.y,   	
				                                                                     star3.GetComponent<UISprite>().transform.localPosition.z);
			
			// With two stars, only iUp 2 marks one star, the leftmost visible one (star2).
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
			//3星
			color.GetComponent<UISprite>().spriteName = "IconFrame3";
			color.SetActive(true);			
			star0.SetActive(false);
			star1.SetActive(true);
			star2.SetActive(true);
			star3.SetActive(true);
			star4.SetActive(false);
			
			star1.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fGab * 1,  
				                                                                     star1.GetComponent<UISprite>().transform.localPosition.y,   	
				                                                                     star1.GetComponent<UISprite>().transform.localPosition.z);
			
			star2.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fGab * 2,  
				                                                                     star2.GetComponent<UISprite>().transform.localPosition.y,   	
				                                                                     star2.GetComponent<UISprite>().transform.localPosition.z);
			
			star3.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fGab * 3,  
				         
				                                                                     star3.GetComponent<UISprite>().transform.localPosition.y,   	
				                                                                     star3.GetComponent<UISprite>().transform.localPosition.z);
			
			// With three stars, iUp 4 marks star1 and iUp 5 marks star1 and star2, counting from
			// the left; the number of marked stars is iUp − 3.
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
			//4星
			color.GetComponent<UISprite>().spriteName = "IconFrame4";
			color.SetActive(true);			
			star0.SetActive(false);
			star1.SetActive(true);
			star2.SetActive(true);
			star3.SetActive(true);
			star4.SetActive(true);
			
			star1.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fGab * 0.5f,  
				                                                                     star1.GetComponent<UISprite>().transform.localPosition.y,   	
				                                                                     star1.GetComponent<UISprite>().transform.localPosition.z);
			
			star2.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fGab * 1.5f,  
				                                                                     star2.GetComponent<UISprite>().transform.localPosition.y,   	
				                                                                     star2.GetComponent<UISprite>().transform.localPosition.z);
			
			star3.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fGab * 2.5f,  
				                                                                     star3.GetComponent<UISprite>().transform.localPosition.y,   	
				                                                                     star3.GetComponent<UISprite>().transform.localPosition.z);
			
			star4.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fGab * 3.5f,  
				                                                                     star4.GetComponent<UISprite>().transform.localPosition.y,   	
				                                                                     star4.GetComponent<UISprite>().transform.localPosition.z);
			
			// With four stars, iUp 7, 8 and 9 mark one, two and three stars from the left,
			// starting at star1; the count is iUp − 6, and star4 is never marked.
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
			//5星
			color.GetComponent<UISprite>().spriteName = "IconFrame5";
			color.SetActive(true);			
			star0.SetActive(true);
			star1.SetActive(true);
			star2.SetActive(true);
			star3.SetActive(true);
			star4.SetActive(true);
			
			star1.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fGab * 1,  
				                                                                     star1.GetComponent<UISprite>().transform.localPosition.y,   	
				                                                                     star1.GetComponent<UISprite>().transform.localPosition.z);
			
			star2.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fGab * 2,  
				                                                                     star2.GetComponent<UISprite>().transform.localPosition.y,   	
				                                                                     star2.GetComponent<UISprite>().transform.localPosition.z);
			
			star3.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fGab * 3,  
				                                                                     star3.GetComponent<UISprite>().transform.localPosition.y,   	
				                                                                     star3.GetComponent<UISprite>().transform.localPosition.z);
			
			star4.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fGab * 4,  
				                                                                     star4.GetComponent<UISprite>().transform.localPosition.y,   	
				                                                                     star4.GetComponent<UISprite>().transform.localPosition.z);			
			// With five stars, iUp 11 to 15 mark iUp − 10 stars from star0 onward; for example,
			// iUp 13 marks star0, star1 and star2. Any other iUp leaves them all plain.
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
			//0星啦？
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
	/// Turns the highlight effect on or off when the child exists. The effect is also turned off by
	/// every ReflashPetIconUI call, so calls to show it must come after a refresh.
	/// </summary>
	public void ShowIconEffect(bool bShow)
	{
		if (bShow == true)
		{
			if (effect)
				effect.SetActive(true);
		}
		else
		{
			if (effect)
				effect.SetActive(false);
		}
	}
}
