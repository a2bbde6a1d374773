/*
 * Shows one creature as a tappable card in the offline-award selection window: icon, name, level,
 * star frame and breakthrough badge. ReflashPetIconUI fills the card from a DB id looked up in
 * sdNewPetMgr, then calls SetPetStar for the star row, and SetSelect and SetGray to reset state
 * and tint. OnClick sends taps to the sdOfflineAwardSltWnd held by sdOfflineAwardControl. Update
 * makes the card pulse in scale while m_bSelect is set. SetGray reads m_uuDBID, so the id must be
 * assigned before it runs.
 */
using UnityEngine;

public class sdOfflineAwardPetSltCard : MonoBehaviour {
	//Object
	public GameObject bg;
	public GameObject icon;
	public GameObject color;
	public GameObject txtName;
	public GameObject star0;
	public GameObject star1;
	public GameObject star2;
	public GameObject star3;
	public GameObject star4;
	public GameObject picInSelect;
	public GameObject txtLevel;
	public GameObject goBg;
	public GameObject tpBg;
	public GameObject tpNum;

	//data
	public ulong m_uuDBID = ulong.MaxValue;
	/// <summary>
	/// Read by Update to run the pulse. SetSelect only writes it and changes no sprite.
	/// </summary>
	public bool m_bSelect = false;
	public bool m_bGray = false;
	public int index = -1;

	/// <summary>
	/// Length in seconds of one half of the pulse. A full grow-and-shrink cycle takes twice this.
	/// </summary>
	public float fScaleTime = 0.35f;
	/// <summary>
	/// How far the scale grows above its 0.5 base at the top of the pulse.
	/// </summary>
	public float num = 0.05f;
	/// <summary>
	/// Position within the current pulse cycle. It is advanced with unscaled time, so the pulse
	/// keeps running while Time.timeScale is 0.
	/// </summary>
	float fTime = 0.0f;
	/// <summary>
	/// Set while pulsing so the base scale is restored only once after the card stops being
	/// selected.
	/// </summary>
	bool bNeedSet = false;


	void Awake( ) {}
	void Start () {
	}

	/// <summary>
	/// While the card is active and selected, the scale rises from 0.5 to 0.5+num over fScaleTime,
	/// then falls back. With the defaults it reaches 0.55 at 0.35 s and returns to 0.5 at 0.7 s,
	/// after which the cycle restarts.
	/// </summary>
	void Update () {
		if(gameObject.activeSelf && m_bSelect)
		{
			if(fTime <= fScaleTime)
			{
				// Rising half. For example, fTime 0.175 gives 0.5 + 0.05 × 0.5 = 0.525.
				float fl = 0.50f + num*(fTime/fScaleTime);
				gameObject.transform.localScale = new Vector3(fl, fl, fl);
			}
			else if(fTime > fScaleTime && fTime <= (fScaleTime*2))
			{
				// Falling half, mirrored. For example, fTime 0.525 gives 0.5 + 0.05 × (0.175 /
				// 0.35) = 0.525.
				float fl = 0.50f + num*(((fScaleTime*2) - fTime)/fScaleTime);
				gameObject.transform.localScale = new Vector3(fl, fl, fl);
			}
			// The time is advanced after the scale is applied, so each frame shows the previous
			// frame's phase.
			fTime += Time.unscaledDeltaTime;
			if(fTime > fScaleTime*2)
			{
				fTime = 0.0f;
			}
			
			bNeedSet = true;
		}
		else if(bNeedSet)
		{
			// fTime is not cleared here, so a later selection resumes the pulse from the phase
			// where it stopped.
			bNeedSet = false;
			gameObject.transform.localScale = new Vector3(0.50f, 0.50f, 0.50f);
			
		}
	}

	void OnClick ()
	{
		// Acts only when the card holds a real id and the selection window exists and is active.
		if(gameObject && m_uuDBID!=ulong.MaxValue && m_uuDBID!=0 && sdOfflineAwardControl.m_UIOfflineAwardSltWnd!=null
		   && sdOfflineAwardControl.m_UIOfflineAwardSltWnd.activeSelf)
		{
			sdOfflineAwardSltWnd script = sdOfflineAwardControl.m_UIOfflineAwardSltWnd.GetComponent<sdOfflineAwardSltWnd>();
			if(script!=null)
			{
				// A creature already sent on treasure cannot be picked. The player sees a yellow
				// message line and nothing else changes.
				if(sdOfflineAwardMgr.Instance.IsPetStartedTreasure(m_uuDBID))
				{
					sdUICharacter.Instance.ShowMsgLine("該戰魂已經在探寶途中！", MSGCOLOR.Yellow);
					return;
				}
				
				// IsPetSelected is static, so it checks the window's shared selection. A creature
				// already in it is removed, and the bag count and team display are refreshed.
				if(sdOfflineAwardSltWnd.IsPetSelected(m_uuDBID))
				{
					script.CancelSelectedCard(m_uuDBID);
					script.ReflashPetBagValue();// 刷新戰魂袋里的數量
					script.ReflashPetSelectedTeam();
				}
				else
				{
					// Otherwise the tap toggles: an unhighlighted card is offered to the window,
					// and a highlighted one resets the window's current pick.
					if(m_bSelect == false)
					{
						script.OnSelectOneCard(m_uuDBID);
					}
					else
					{
						script.OnResetCardSelected();
					}
				}
			}
		}
	}

	//接口
	public void ReflashPetIconUI (ulong uuID ) {
		// Fills the card from an id. An id of 0 hides the card. ulong.MaxValue shows a blank slot.
		// Any other id is looked up in sdNewPetMgr to draw the creature.
		if(uuID == 0) {
			m_uuDBID = 0;
			gameObject.SetActive (false);
			return;
		}
		
		// An empty slot shows the card with its icon and creature details hidden.
		if( uuID == ulong.MaxValue ) {
			m_uuDBID = ulong.MaxValue;
			gameObject.SetActive(true);
			if(icon)
			{
				icon.SetActive(false);
			}		
			// m_uuDBID is set to the sentinel first, so SetGray's treasure and selection checks
			// query that sentinel rather than a previous creature's id.
			SetSelect (false);
			SetGray (false);
			if(color) color.SetActive(false);
			if(star0) star0.SetActive(false);
			if(star1) star1.SetActive(false);
			if(star2) star2.SetActive(false);
			if(star3) star3.SetActive(false);
			if(star4) star4.SetActive(false);
			if(txtName) txtName.GetComponent<UILabel>().text = "";
			if(txtLevel) txtLevel.GetComponent<UILabel>().text = "";
			if(tpBg) tpBg.SetActive(false);
			if(tpNum) tpNum.SetActive(false);
			return;
		}
		
		// The id is stored before the lookup. If the lookup fails, the method returns with the new
		// id but leaves the earlier visuals and active state unchanged.
		m_uuDBID = uuID;
		
		sdPetProperty petInfo = sdNewPetMgr.Instance.GetPetInfo (m_uuDBID);
		if (petInfo == null) 
		{
			return;
		}		//end if
		
		gameObject.SetActive (true);
		
		// The selection is cleared and the tint recomputed for the new id. SetGray still turns the
		// card gray when the creature is on treasure or already selected.
		SetSelect (false);
		SetGray (false);
		
		if (icon) 
		{
			icon.GetComponent<UISprite>().spriteName = petInfo.Icon;
			icon.SetActive (true);
		}		//end if
		
		// Ability picks the frame and the number of stars. Up picks how many of them use the
		// alternate sprite.
		SetPetStar (petInfo.Ability, petInfo.Up);
		
		if(txtName)
		{
			// The label colour is set from the ability, then the text is written.
			sdNewPetMgr.SetLabelColorByAbility( petInfo.Ability, txtName );
			txtName.GetComponent<UILabel>().text = petInfo.Name;
		}		//end if
		
		if (txtLevel) 
		{
			txtLevel.GetComponent<UILabel>().text = petInfo.Level.ToString ()+"級";
		}	//end if
		
		//更新突破
		if( tpBg )
		{
			// Maps the breakthrough count to a badge: 0 hides it, 1–3 uses a2, 4–6 uses a3, 7–9
			// uses a4, and 10 or more uses a5. For example, Tupo 5 uses a3.
			tpBg.SetActive(true);
			
			if(petInfo.Tupo == 0)
			{
				tpBg.GetComponent<UISprite>().spriteName = "a1";
				tpBg.SetActive(false);
			}
			else if (petInfo.Tupo>0 && petInfo.Tupo<=3)
			{
				tpBg.GetComponent<UISprite>().spriteName = "a2" ;
			}
			else if (petInfo.Tupo>3 && petInfo.Tupo<=6)
			{
				tpBg.GetComponent<UISprite>().spriteName = "a3" ;	
			}
			else if (petInfo.Tupo>6 && petInfo.Tupo<=9)
			{	
				tpBg.GetComponent<UISprite>().spriteName = "a4" ;	
			}
			else if (petInfo.Tupo>9)
			{	
				tpBg.GetComponent<UISprite>().spriteName = "a5" ;	
			}
		}	
		
		if( tpNum )
		{
			if( petInfo.Tupo == 0 )
				tpNum.SetActive(false);
			else
			{
				// The number sprite is named after the count. For example, Tupo 7 uses "t7".
				string spriteName = string.Format("t{0}",petInfo.Tupo.ToString());	
				tpNum.GetComponent<UISprite>().spriteName = spriteName;
				tpNum.SetActive(true);		
			}	
		}
	}

	public void SetPetStar( int iStar, int iUp )
	{
		// Needs the frame and all five stars. If any is missing, nothing changes. Each branch sets
		// the frame sprite, shows the stars needed, places them by x offsets from star0 in steps
		// of fOneStart, and renames all five sprites so hidden stars keep no earlier name.
		if( color==null || star0==null || star1==null || star2==null || star3==null || star4==null )
			return;
		
		// Spacing between star centres, in the parent's local units.
		float fOneStart = 35;
		if (iStar == 1) 
		{
			color.GetComponent<UISprite>().spriteName = "IconFrame1";
			color.SetActive (true);
			star0.SetActive (false);
			star1.SetActive (false);
			star2.SetActive (true); //(注意位置的不同)
			star3.SetActive (false);
			star4.SetActive (false);
			
			// A single star sits at star0 + 70. For abilities 1 to 5, the visible stars always
			// centre on star0 + 70: (52.5+87.5)/2, (35+105)/2, (17.5+122.5)/2 and (0+140)/2 all
			// equal 70.
			star2.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x+(fOneStart*2),star2.GetComponent<UISprite>().transform.localPosition.y,star2.GetComponent<UISprite>().transform.localPosition.z);//(注意位置的不同)
			
			star0.GetComponent<UISprite>().spriteName = "xx";
			star1.GetComponent<UISprite>().spriteName = "xx";
			star2.GetComponent<UISprite>().spriteName = "xx";
			star3.GetComponent<UISprite>().spriteName = "xx";
			star4.GetComponent<UISprite>().spriteName = "xx";
		}
		else if (iStar == 2) 
		{
			color.GetComponent<UISprite>().spriteName = "IconFrame2";
			color.SetActive (true);
			star0.SetActive (false);
			star1.SetActive (false);
			star2.SetActive (true);
			star3.SetActive (true);
			star4.SetActive (false);
			
			star2.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x+(fOneStart*1.5f),star2.GetComponent<UISprite>().transform.localPosition.y,star2.GetComponent<UISprite>().transform.localPosition.z);//(注意位置的不同)
			star3.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x+(fOneStart*2.5f),star3.GetComponent<UISprite>().transform.localPosition.y,star3.GetComponent<UISprite>().transform.localPosition.z);//(注意位置的不同)
			
			// With two stars, only Up 2 marks the first visible star with xx2. Any other Up leaves
			// both plain.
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
		else if (iStar == 3) 
		{
			color.GetComponent<UISprite>().spriteName = "IconFrame3";
			color.SetActive (true);
			star0.SetActive (false);
			star1.SetActive (true);
			star2.SetActive (true);
			star3.SetActive (true);
			star4.SetActive (false);
			
			star1.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x+(fOneStart),star1.GetComponent<UISprite>().transform.localPosition.y,star1.GetComponent<UISprite>().transform.localPosition.z);//(注意位置的不同)
			star2.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x+(fOneStart*2),star2.GetComponent<UISprite>().transform.localPosition.y,star2.GetComponent<UISprite>().transform.localPosition.z);//(注意位置的不同)
			star3.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x+(fOneStart*3),star3.GetComponent<UISprite>().transform.localPosition.y,star3.GetComponent<UISprite>().transform.localPosition.z);//(注意位置的不同)
			
			// With three stars, Up 4 marks star1 and Up 5 marks star1 and star2.
			if( iUp==4 )
			{
				star0.GetComponent<UISprite>().spriteName = "xx";
				star1.GetComponent<UISprite>().spriteName = "xx2";
				star2.GetComponent<UISprite>().spriteName = "xx";
				star3.GetComponent<UISprite>().spriteName = "xx";
				star4.GetComponent<UISprite>().spriteName = "xx";
			}
			else if( iUp==5 )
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
			color.SetActive (true);
			star0.SetActive (false);
			star1.SetActive (true);
			star2.SetActive (true);
			star3.SetActive (true);
			star4.SetActive (true);
			
			star1.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x+(fOneStart*0.5f),star1.GetComponent<UISprite>().transform.localPosition.y,star1.GetComponent<UISprite>().transform.localPosition.z);//(注意位置的不同)
			star2.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x+(fOneStart*1.5f),star2.GetComponent<UISprite>().transform.localPosition.y,star2.GetComponent<UISprite>().transform.localPosition.z);//(注意位置的不同)
			star3.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x+(fOneStart*2.5f),star3.GetComponent<UISprite>().transform.localPosition.y,star3.GetComponent<UISprite>().transform.localPosition.z);//(注意位置的不同)
			star4.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x+(fOneStart*3.5f),star4.GetComponent<UISprite>().transform.localPosition.y,star4.GetComponent<UISprite>().transform.localPosition.z);//(注意位置的不同)
			
			// With four stars, Up 7, 8 and 9 mark one, two or three stars from the left. For
			// example, Up 8 gives star1 and star2 xx2, and star3 and star4 xx.
			if( iUp == 7)
			{
				star0.GetComponent<UISprite>().spriteName = "xx";
				star1.GetComponent<UISprite>().spriteName = "xx2";
				star2.GetComponent<UISprite>().spriteName = "xx";
				star3.GetComponent<UISprite>().spriteName = "xx";
				star4.GetComponent<UISprite>().spriteName = "xx";
			}
			else if( iUp == 8)
			{
				star0.GetComponent<UISprite>().spriteName = "xx";
				star1.GetComponent<UISprite>().spriteName = "xx2";
				star2.GetComponent<UISprite>().spriteName = "xx2";
				star3.GetComponent<UISprite>().spriteName = "xx";
				star4.GetComponent<UISprite>().spriteName = "xx";
			}
			else if( iUp == 9)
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
			color.SetActive (true);
			star0.SetActive (true);
			star1.SetActive (true);
			star2.SetActive (true);
			star3.SetActive (true);
			star4.SetActive (true);
			
			star1.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x+(fOneStart*1f),star1.GetComponent<UISprite>().transform.localPosition.y,star1.GetComponent<UISprite>().transform.localPosition.z);//(注意位置的不同)
			star2.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x+(fOneStart*2f),star2.GetComponent<UISprite>().transform.localPosition.y,star2.GetComponent<UISprite>().transform.localPosition.z);//(注意位置的不同)
			star3.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x+(fOneStart*3f),star3.GetComponent<UISprite>().transform.localPosition.y,star3.GetComponent<UISprite>().transform.localPosition.z);//(注意位置的不同)
			star4.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x+(fOneStart*4f),star4.GetComponent<UISprite>().transform.localPosition.y,star4.GetComponent<UISprite>().transform.localPosition.z);//(注意位置的不同)
			
			// With five stars, Up 11 to 15 mark one to five stars from star0, so Up minus 10 is
			// the count. Any other Up leaves all five plain.
			if ( iUp == 11 )
			{
				star0.GetComponent<UISprite>().spriteName = "xx2";
				star1.GetComponent<UISprite>().spriteName = "xx";
				star2.GetComponent<UISprite>().spriteName = "xx";
				star3.GetComponent<UISprite>().spriteName = "xx";
				star4.GetComponent<UISprite>().spriteName = "xx";
			}
			else if ( iUp == 12 )
			{
				star0.GetComponent<UISprite>().spriteName = "xx2";
				star1.GetComponent<UISprite>().spriteName = "xx2";
				star2.GetComponent<UISprite>().spriteName = "xx";
				star3.GetComponent<UISprite>().spriteName = "xx";
				star4.GetComponent<UISprite>().spriteName = "xx";
			}
			else if ( iUp == 13 )
			{
				star0.GetComponent<UISprite>().spriteName = "xx2";
				star1.GetComponent<UISprite>().spriteName = "xx2";
				star2.GetComponent<UISprite>().spriteName = "xx2";
				star3.GetComponent<UISprite>().spriteName = "xx";
				star4.GetComponent<UISprite>().spriteName = "xx";
			}
			else if ( iUp == 14 )
			{
				star0.GetComponent<UISprite>().spriteName = "xx2";
				star1.GetComponent<UISprite>().spriteName = "xx2";
				star2.GetComponent<UISprite>().spriteName = "xx2";
				star3.GetComponent<UISprite>().spriteName = "xx2";
				star4.GetComponent<UISprite>().spriteName = "xx";
			}
			else if ( iUp == 15 )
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
			// Any ability outside 1–5 shows only star0, with frame 1, and moves no star.
			color.GetComponent<UISprite>().spriteName = "IconFrame1";
			color.SetActive (true);
			star0.SetActive (true);
			star1.SetActive (false);
			star2.SetActive (false);
			star3.SetActive (false);
			star4.SetActive (false);
			
			star0.GetComponent<UISprite>().spriteName = "xx";
			star1.GetComponent<UISprite>().spriteName = "xx";
			star2.GetComponent<UISprite>().spriteName = "xx";
			star3.GetComponent<UISprite>().spriteName = "xx";
			star4.GetComponent<UISprite>().spriteName = "xx";
		}		//end if
	}

	public void SetSelect( bool bSelect )
	{
		// Only stores the flag. Tint and overlays are changed by SetGray, and the pulse by Update.
		m_bSelect = bSelect;				
	}

	public void SetGray( bool bGray )
	{
		// Starts with white, or gray when bGray is set. A creature on treasure, or one already in
		// the window's selection, is tinted gray whatever bGray says.
		m_bGray = bGray;		
		
		Color setColor = Color.white;
		if(m_bGray)
		{
			setColor = new Color(0.3f,0.3f,0.3f,1.0f);
		}		
	
		// 是否已经在探宝
		if((sdOfflineAwardMgr.Instance.IsPetStartedTreasure(m_uuDBID)))
		{
			// On treasure: show goBg and hide the selected marker.
			setColor = new Color(0.3f,0.3f,0.3f,1.0f);
			
			if(goBg!=null)
			{
				goBg.SetActive(true);
			}
			if(picInSelect!=null)
			{
				picInSelect.SetActive(false);
			}
		}
		else
		{
			// 取消選擇判斷
			if(sdOfflineAwardSltWnd.IsPetSelected(m_uuDBID))
			{
				// Selected but not on treasure: hide goBg and show the selected marker.
				setColor = new Color(0.3f,0.3f,0.3f,1.0f);
				if(goBg!=null)
				{
					goBg.SetActive(false);
				}
				if(picInSelect!=null)
				{
					picInSelect.SetActive(true);
				}
			}
			else
			{
				// Neither on treasure nor selected: both overlays are hidden.
				if(goBg!=null)
				{
					goBg.SetActive(false);
				}
				if(picInSelect!=null)
				{
					picInSelect.SetActive(false);
				}
			}
		}
		
		if(bg != null)
		{
			// The tint goes to the background, icon, frame and all five stars. The name, level and
			// breakthrough badge keep their own colours.
			bg.GetComponent<UISprite>().color = setColor;
		}		//end if
		
		if(icon != null)
		{
			icon.GetComponent<UISprite>().color = setColor;
		}		//end if
		
		if(color != null)
		{
			color.GetComponent<UISprite>().color = setColor;
		}		//end if
		
		if(star4!= null)
		{
			star4.GetComponent<UISprite>().color = setColor;
		}	//end if
		
		if(star3 != null)
		{
			star3.GetComponent<UISprite>().color = setColor;
		}		//end if
		
		if(star2 != null)
		{
			star2.GetComponent<UISprite>().color = setColor;
		}		//end if
		
		if(star1 != null)
		{
			star1.GetComponent<UISprite>().color = setColor;
		}		//end if
		
		if(star0 != null)
		{
			star0.GetComponent<UISprite>().color = setColor;
		}		//end if
	}
}
