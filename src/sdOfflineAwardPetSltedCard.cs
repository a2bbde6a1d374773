/*
 * Renders one team slot of the offline-award selection window and lets the player fill or empty it
 * by clicking. The window's ReflashPetSelectedTeam gives each slot its index and calls
 * ReflashPetIconUI with the ID stored in the window's static m_uuSelectedList. A click writes
 * sdOfflineAwardSltWnd.m_uuSelectID, the grid pet picked through the window's OnSelectOneCard,
 * into that list entry, or clears the entry when nothing is picked, and then asks the window to
 * redraw grid and team. ulong.MaxValue marks an empty slot showing the add sign, while 0 hides the
 * card entirely.
 */
using UnityEngine;

public class sdOfflineAwardPetSltedCard : MonoBehaviour
{
	/// <summary>
	/// ID of the pet shown here. ulong.MaxValue means an empty slot, and 0 means
	/// ReflashPetIconUI(0) hid the card. OnClick compares against MaxValue to decide whether there
	/// is anything to remove.
	/// </summary>
	public ulong m_uuDBID = ulong.MaxValue;
	/// <summary>
	/// Position of this slot in sdOfflineAwardSltWnd.m_uuSelectedList. The window sets it to 0, 1
	/// or 2 before each refresh, and OnClick writes that entry.
	/// </summary>
	public int index;
	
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
	public GameObject add;
	public GameObject txtLevel;
	public GameObject tpBg;
	public GameObject tpNum;
	
	/// <summary>
	/// True while the icon carries the press offset, so repeated press-down events shift it only
	/// once and release restores it only once.
	/// </summary>
	bool bIsMove = false;
	// Use this for initialization
	void Awake()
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
	/// Does nothing unless the selection window is assigned, active and carries
	/// sdOfflineAwardSltWnd. Slot changes go straight into the static list and are drawn afterwards
	/// by the window's refresh calls.
	/// </summary>
	void OnClick()
	{
		if( gameObject != null )
		{
			if( sdOfflineAwardControl.m_UIOfflineAwardSltWnd != null &&
				sdOfflineAwardControl.m_UIOfflineAwardSltWnd.activeSelf )
			{
				GameObject objParent = sdOfflineAwardControl.m_UIOfflineAwardSltWnd;
				sdOfflineAwardSltWnd OASlt = objParent.GetComponent<sdOfflineAwardSltWnd>();
				if( OASlt != null )
				{		
					// No grid pet is picked, so a click either prompts (empty slot) or removes
					// this slot's pet.
					if( sdOfflineAwardSltWnd.m_uuSelectID == ulong.MaxValue ) // 没有选择
					{
						if( m_uuDBID == ulong.MaxValue ) // 没有添加的情况下,显示提示信息
						{
							Singleton<sdUICharacter>.Instance.ShowMsgLine( "請先在左側選擇將要加入探寶隊伍的戰魂！",MSGCOLOR.Yellow );

						}
						else
						{
							// Setting MaxValue empties the slot. ReflashPetSelectedTeam then
							// redraws this card with the add sign and recomputes the award labels.
							sdOfflineAwardSltWnd.m_uuSelectedList[index] = ulong.MaxValue;
							
							OASlt.ReflashPetBagValue ();
							OASlt.ReflashPetSelectedTeam ();
						}
					}
					else
					{
						// Overwrites whatever pet was in this slot with the picked one.
						// ReflashPetBagValue then resets m_uuSelectID to MaxValue and turns the
						// team glow off, so one pick is consumed by this one click.
						sdOfflineAwardSltWnd.m_uuSelectedList[index] = sdOfflineAwardSltWnd.m_uuSelectID;
						
						OASlt.ReflashPetBagValue ();
						OASlt.ReflashPetSelectedTeam ();
					}
				}
			}
		}

	}

	/// <summary>
	/// Gives pressed feedback by nudging the icon 10 units right and up while the pointer is down.
	/// </summary>
	void OnPress(bool isDown)
	{  
		if(isDown)
		{
			if(!bIsMove)
			{
				icon.transform.localPosition = new Vector3(icon.transform.localPosition.x + 10,icon.transform.localPosition.y + 10,icon.transform.localPosition.z);
				bIsMove = true;
			}
		}
		else
		{
			if(bIsMove)
			{
				// Release returns the icon to the local origin rather than to its pre-press
				// position, so the icon must rest at (0,0,0). ReflashPetIconUI relies on the same
				// origin.
				icon.transform.localPosition = Vector3.zero;
				bIsMove = false;
			}
		}

	}

	/// <summary>
	/// Draws the card for uuID: 0 hides it, ulong.MaxValue shows an empty slot, and any other value
	/// is looked up in sdNewPetMgr to fill icon, stars, name, level and breakthrough marks. The
	/// press offset is cleared first, so a refresh during a press leaves no shifted icon.
	/// </summary>
	public void ReflashPetIconUI( ulong uuID )
	{
		bIsMove = false;
		icon.transform.localPosition = Vector3.zero;

		if( uuID == 0 )
		{
			m_uuDBID = 0;
			gameObject.SetActive( false );
			return ;
		}
		else if( uuID == ulong.MaxValue )
		{
			// An empty slot keeps the card visible with only the add sign. Name, star and level
			// objects are not touched here.
			m_uuDBID = ulong.MaxValue;
			
			gameObject.SetActive( true );
			
			if( icon )			icon.SetActive( false );
			if( effect )			effect.SetActive( false );
			if( add != null )			add.SetActive( true );
			
			return ;
		}
		
		m_uuDBID = uuID;
		
		
		sdPetProperty tempPetInfo = Singleton<sdNewPetMgr>.Instance.GetPetInfo( m_uuDBID );
		
		
		// Unknown ID: m_uuDBID is already stored, but the card keeps whatever it showed before and
		// its active state.
		if( tempPetInfo == null )
		{
			return ;
		}
		
		gameObject.SetActive( true );
		
		// 设置宠物头像
		if( icon )
		{
			icon.GetComponent<UISprite>().spriteName = tempPetInfo.Icon;
			icon.SetActive( true );
		}
		
		// Ability picks the frame and star count, and Up picks how many stars get the highlighted
		// sprite.
		SetPetStar( tempPetInfo.Ability, tempPetInfo.Up );
		
		// 设置宠物名称
		if( txtName )
		{
			sdNewPetMgr.SetLabelColorByAbility( tempPetInfo.Ability,txtName );
			txtName.GetComponent<UILabel>().text = tempPetInfo.Name;
		}
		
		// 发光
		if( effect )
		{
			// A filled slot shows neither glow nor add sign after a refresh. The glow comes back
			// only through ShowIconEffect.
			effect.SetActive( false );
		}
		if( add )
		{
			add.SetActive( false );
		}
		
		// 设置等级
		if( txtLevel )
		{
			// For example, Level 12 shows "12級".
			txtLevel.GetComponent<UILabel>().text = tempPetInfo.Level + "級";
		}
		
		// 突破
		if( tpBg )
		{
			tpBg.SetActive( true );
			// Tupo bands choose the background: 0 hides it, 1-3 uses "a2", 4-6 "a3", 7-9 "a4" and
			// above 9 "a5". A negative value matches no branch and leaves it active with its
			// previous sprite.
			if( tempPetInfo.Tupo == 0 )
			{
				tpBg.GetComponent<UISprite>().spriteName = "a1";
				tpBg.SetActive( false );
			}
			else if( tempPetInfo.Tupo > 0 && tempPetInfo.Tupo <= 3 )
			{
				tpBg.GetComponent<UISprite>().spriteName = "a2";
			}
			else if( tempPetInfo.Tupo > 3 && tempPetInfo.Tupo <= 6 )
			{
				tpBg.GetComponent<UISprite>().spriteName = "a3";
			}
			else if( tempPetInfo.Tupo > 6 && tempPetInfo.Tupo <= 9 )
			{
				tpBg.GetComponent<UISprite>().spriteName = "a4";
			}
			else if( tempPetInfo.Tupo > 9 )
			{
				tpBg.GetComponent<UISprite>().spriteName = "a5";
			}
		}
		if( tpNum )
		{
			if( tempPetInfo.Tupo == 0 )
			{
				tpNum.SetActive( false );
			}
			else
			{
				// The number sprite is named after Tupo, so Tupo 5 gives "t5".
				string strTP = string.Format("t{0}", tempPetInfo.Tupo);
				tpNum.GetComponent<UISprite>().spriteName = strTP;
				tpNum.SetActive( true );
			}
		}

	}
	
	/// <summary>
	/// Sets frame sprite "IconFrameN" and shows iStar stars (1-5), fLen apart and centred on
	/// star0.x + 2*fLen, which is 70 units, the midpoint of a five-star row. star0's position is
	/// never changed and serves as the anchor. iUp decides how many visible stars, counted from the
	/// left, use "xx2" instead of "xx". Every branch rewrites all five sprite names, so a reused
	/// card keeps no highlight from an earlier pet.
	/// </summary>
	public void SetPetStar( int iStar, int iUp )
	{
		// All six objects are required. If any is unassigned, the method returns and the previous
		// look stays.
		if( (color == null) || (star0 == null) || (star1 == null) || (star2 == null) || (star3 == null) || (star4 == null) )
			return ;
		
		// Horizontal spacing between adjacent stars.
		float fLen = 35f;

			
		if( iStar == 1 )
		{
			color.GetComponent<UISprite>().spriteName = "IconFrame1";
			color.SetActive( true );
			star0.SetActive( false );
			star1.SetActive( false );
			star2.SetActive( true );
			star3.SetActive( false );
			star4.SetActive( false );
			
			// A single star sits at the row's middle: star0.x + 35*2 = 70.
			star2.GetComponent<UISprite>().transform.localPosition =
				new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fLen * 2.0f, star2.GetComponent<UISprite>().transform.localPosition.y, star2.GetComponent<UISprite>().transform.localPosition.z );

			star0.GetComponent<UISprite>().spriteName = "xx";
			star1.GetComponent<UISprite>().spriteName = "xx";
			star2.GetComponent<UISprite>().spriteName = "xx";
			star3.GetComponent<UISprite>().spriteName = "xx";
			star4.GetComponent<UISprite>().spriteName = "xx";
						

		}
		else if( iStar == 2 )
		{
			color.GetComponent<UISprite>().spriteName = "IconFrame2";
			color.SetActive( true );
			star0.SetActive( false );
			star1.SetActive( false );
			star2.SetActive( true );
			star3.SetActive( true );
			star4.SetActive( false );
			
			// Two stars, at 52.5 and 87.5 from star0, straddle the 70 midpoint.
			star2.GetComponent<UISprite>().transform.localPosition =
				new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fLen * 1.5f, star2.GetComponent<UISprite>().transform.localPosition.y, star2.GetComponent<UISprite>().transform.localPosition.z );
			star3.GetComponent<UISprite>().transform.localPosition =
				new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fLen * 2.5f, star3.GetComponent<UISprite>().transform.localPosition.y, star3.GetComponent<UISprite>().transform.localPosition.z );

			// Only iUp 2 highlights, lighting the left visible star; any other Up value draws
			// plain stars.
			if( iUp == 2 )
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
		else if( iStar == 3 )
		{
			color.GetComponent<UISprite>().spriteName = "IconFrame3";
			color.SetActive( true );
			star0.SetActive( false );
			star1.SetActive( true );
			star2.SetActive( true );
			star3.SetActive( true );
			star4.SetActive( false );
			
			
			// Three stars at 35, 70 and 105 from star0.
			star1.GetComponent<UISprite>().transform.localPosition =
				new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fLen, star1.GetComponent<UISprite>().transform.localPosition.y, star1.GetComponent<UISprite>().transform.localPosition.z );
			star2.GetComponent<UISprite>().transform.localPosition =
				new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fLen * 2.0f, star2.GetComponent<UISprite>().transform.localPosition.y, star2.GetComponent<UISprite>().transform.localPosition.z );
			star3.GetComponent<UISprite>().transform.localPosition =
				new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fLen * 3.0f, star3.GetComponent<UISprite>().transform.localPosition.y, star3.GetComponent<UISprite>().transform.localPosition.z );
			
			// iUp 4 lights star1, and iUp 5 lights star1 and star2; other values light none.
			if( iUp == 4 )
			{

				star0.GetComponent<UISprite>().spriteName = "xx";
				star1.GetComponent<UISprite>().spriteName = "xx2";
				star2.GetComponent<UISprite>().spriteName = "xx";
				star3.GetComponent<UISprite>().spriteName = "xx";
				star4.GetComponent<UISprite>().spriteName = "xx";
			}
			else if( iUp == 5 )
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
		else if( iStar == 4 )
		{
			color.GetComponent<UISprite>().spriteName = "IconFrame4";
			color.SetActive( true );
			star0.SetActive( false );
			star1.SetActive( true );
			star2.SetActive( true );
			star3.SetActive( true );
			star4.SetActive( true );
			
			// Four stars at 17.5, 52.5, 87.5 and 122.5 from star0, again centred on 70.
			star1.GetComponent<UISprite>().transform.localPosition =
				new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fLen * 0.5f, star1.GetComponent<UISprite>().transform.localPosition.y, star1.GetComponent<UISprite>().transform.localPosition.z );
			star2.GetComponent<UISprite>().transform.localPosition =
				new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fLen * 1.5f, star2.GetComponent<UISprite>().transform.localPosition.y, star2.GetComponent<UISprite>().transform.localPosition.z );
			star3.GetComponent<UISprite>().transform.localPosition =
				new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fLen * 2.5f, star3.GetComponent<UISprite>().transform.localPosition.y, star3.GetComponent<UISprite>().transform.localPosition.z );
			star4.GetComponent<UISprite>().transform.localPosition =
				new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fLen * 3.5f, star4.GetComponent<UISprite>().transform.localPosition.y, star4.GetComponent<UISprite>().transform.localPosition.z );
			
			// iUp 7, 8 and 9 light one, two and three stars starting at star1; for example, iUp 8
			// gives xx2 on star1 and star2.
			if( iUp == 7 )
			{

				star0.GetComponent<UISprite>().spriteName = "xx";
				star1.GetComponent<UISprite>().spriteName = "xx2";
				star2.GetComponent<UISprite>().spriteName = "xx";
				star3.GetComponent<UISprite>().spriteName = "xx";
				star4.GetComponent<UISprite>().spriteName = "xx";
			}
			else if( iUp == 8 )
			{

				star0.GetComponent<UISprite>().spriteName = "xx";
				star1.GetComponent<UISprite>().spriteName = "xx2";
				star2.GetComponent<UISprite>().spriteName = "xx2";
				star3.GetComponent<UISprite>().spriteName = "xx";
				star4.GetComponent<UISprite>().spriteName = "xx";
			}
			else if( iUp == 9 )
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
		else if( iStar == 5 )
		{
			color.GetComponent<UISprite>().spriteName = "IconFrame5";
			color.SetActive( true );
			star0.SetActive( true );
			star1.SetActive( true );
			star2.SetActive( true );
			star3.SetActive( true );
			star4.SetActive( true );
			
			// All five stars at 0, 35, 70, 105 and 140 from star0.
			star1.GetComponent<UISprite>().transform.localPosition =
				new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fLen * 1.0f, star1.GetComponent<UISprite>().transform.localPosition.y, star1.GetComponent<UISprite>().transform.localPosition.z );
			star2.GetComponent<UISprite>().transform.localPosition =
				new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fLen * 2.0f, star2.GetComponent<UISprite>().transform.localPosition.y, star2.GetComponent<UISprite>().transform.localPosition.z );
			star3.GetComponent<UISprite>().transform.localPosition =
				new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fLen * 3.0f, star3.GetComponent<UISprite>().transform.localPosition.y, star3.GetComponent<UISprite>().transform.localPosition.z );
			star4.GetComponent<UISprite>().transform.localPosition =
				new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fLen * 4.0f, star4.GetComponent<UISprite>().transform.localPosition.y, star4.GetComponent<UISprite>().transform.localPosition.z );
			
			// iUp 11 to 15 light one to five stars starting at star0; for example, iUp 13 lights
			// star0, star1 and star2.
			if( iUp == 11 )
			{

				star0.GetComponent<UISprite>().spriteName = "xx2";
				star1.GetComponent<UISprite>().spriteName = "xx";
				star2.GetComponent<UISprite>().spriteName = "xx";
				star3.GetComponent<UISprite>().spriteName = "xx";
				star4.GetComponent<UISprite>().spriteName = "xx";
			}
			else if( iUp == 12 )
			{
				star0.GetComponent<UISprite>().spriteName = "xx2";
				star1.GetComponent<UISprite>().spriteName = "xx2";
				star2.GetComponent<UISprite>().spriteName = "xx";
				star3.GetComponent<UISprite>().spriteName = "xx";
				star4.GetComponent<UISprite>().spriteName = "xx";
			}
			else if( iUp == 13 )
			{

				star0.GetComponent<UISprite>().spriteName = "xx2";
				star1.GetComponent<UISprite>().spriteName = "xx2";
				star2.GetComponent<UISprite>().spriteName = "xx2";
				star3.GetComponent<UISprite>().spriteName = "xx";
				star4.GetComponent<UISprite>().spriteName = "xx";
			}
			else if( iUp == 14 )
			{

				star0.GetComponent<UISprite>().spriteName = "xx2";
				star1.GetComponent<UISprite>().spriteName = "xx2";
				star2.GetComponent<UISprite>().spriteName = "xx2";
				star3.GetComponent<UISprite>().spriteName = "xx2";
				star4.GetComponent<UISprite>().spriteName = "xx";
			}
			else if( iUp == 15 )
			{

				star0.GetComponent<UISprite>().spriteName = "xx2";
				star1.GetComponent<UISprite>().spriteName = "xx2";
				star2.GetComponent<UISprite>().spriteName = "xx2";
				star3.GetComponent<UISprite>().spriteName = "xx2";
				star4.GetComponent<UISprite>().spriteName = "xx2";
			}else 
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
			// Any other iStar, such as 0 or 6, falls back to IconFrame1 with only star0 shown at
			// its unchanged position.
			color.GetComponent<UISprite>().spriteName = "IconFrame1";
			color.SetActive( true );
			star0.SetActive( true );
			star1.SetActive( false );
			star2.SetActive( false );
			star3.SetActive( false );
			star4.SetActive( false );
			
			star0.GetComponent<UISprite>().spriteName = "xx";
			star1.GetComponent<UISprite>().spriteName = "xx";
			star2.GetComponent<UISprite>().spriteName = "xx";
			star3.GetComponent<UISprite>().spriteName = "xx";
			star4.GetComponent<UISprite>().spriteName = "xx";
		}
	}
	
	/// <summary>
	/// Toggles the glow object when it is assigned. sdOfflineAwardSltWnd.ShowTeamIconEffect calls
	/// this on all three slots to show whether a grid pet is currently picked.
	/// </summary>
	public void ShowIconEffect( bool bShow )
	{
		if( bShow )
		{
			if( effect )
			{
				effect.SetActive( true );
			}
		}
		else
		{
			if( effect )
			{
				effect.SetActive( false );
			}
		}
	}
}
