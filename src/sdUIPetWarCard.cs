/*
 * Draws one pet card in the battle-pet picker grid and reacts to clicks on it. ReflashPetIconUI
 * fills the icon, name, level, star frame and breakthrough badges from sdNewPetMgr, then clears
 * selection and gray state. A click does one of two things. If the pet is already placed in the
 * battle team, the card sends a set-battle-pet request. Otherwise it asks the open sdUIPetWarPnl
 * to select it or to clear the selection. While selected, Update pulses the card's scale around
 * its 0.6 base and restores that base once the selection ends.
 */
using UnityEngine;

public class sdUIPetWarCard : MonoBehaviour {
	
	/// <summary>
	/// Holds the pet shown on the card. ulong.MaxValue marks an empty card, which OnClick ignores.
	/// 0 marks a card that ReflashPetIconUI has hidden.
	/// </summary>
	public ulong				 m_uuDBID = ulong.MaxValue;
	public GameObject			 bg;
	public GameObject			 icon;
	
	public GameObject			 color;
	
	public GameObject			 txtName;
	public GameObject			 star0;
	public GameObject			 star1;
	public GameObject			 star2;
	public GameObject			 star3;
	public GameObject			 star4;
	
	public GameObject			 picInTeam;
	
	public GameObject			 txtLevel;
	
	public GameObject			 tpBg;
	public GameObject			 tpNum;
	
	/// <summary>
	/// Only SetSelect writes this flag, and Update reads it every frame to drive the pulse.
	/// </summary>
	public bool 				 m_bSelect = false;
	public bool					 m_bGray = false;
	public int					 index = -1;
	
	/// <summary>
	/// fScaleTime is the time in seconds for the scale to go up and also the time to come back
	/// down, so a full pulse lasts twice this. num is how far the scale grows above the 0.6 base.
	/// </summary>
	public float				 fScaleTime = 0.35f;
	public float				 num = 0.05f;
	
	/// <summary>
	/// fTime is the position within the current pulse, and it survives deselection. bNeedSet
	/// records that Update changed the scale, so the base scale is written back once and not on
	/// every idle frame.
	/// </summary>
	private float				 fTime = 0.0f;
	private bool				 bNeedSet = false;
	
	// Use this for initialization
	void Awake () {
	}
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// The scale rises linearly and then falls. With 0.35 and 0.05: at fTime 0.175 the scale is
		// 0.6 + 0.05 × 0.5 = 0.625. At 0.35 it peaks at 0.65. At 0.525 it is 0.6 + 0.05 × (0.7 −
		// 0.525) / 0.35 = 0.625 again.
		if (gameObject.activeSelf == true && m_bSelect == true)
		{
			if (fTime <= fScaleTime)
			{
				float scale = 0.6f + num * (fTime / fScaleTime);
				gameObject.transform.localScale = new Vector3(scale, scale, scale);
			}
			else if (fTime > fScaleTime && fTime <= fScaleTime * 2.0f)
			{
				float scale = 0.6f + num * ((fScaleTime * 2.0f - fTime) / fScaleTime);
				gameObject.transform.localScale = new Vector3(scale, scale, scale);
			}
			
			// Unscaled time keeps the pulse running at normal speed when Time.timeScale is slowed
			// or set to 0.
			fTime += Time.unscaledDeltaTime;
			
			if (fTime > fScaleTime * 2.0f)
			{
				// Any time past the end of the cycle is dropped, so the next pulse starts exactly
				// at the base scale.
				fTime = 0.0f;
			}
			
			bNeedSet = true;
		}
		else if (bNeedSet == true)
		{
			bNeedSet = false;
			// fTime is not reset here, so a later selection resumes the pulse from wherever it
			// stopped.
			gameObject.transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
		}
	}
	
	// Click UI
	void OnClick()
	{
		if (gameObject && m_uuDBID != ulong.MaxValue)
		{
			// A result below 4 is the same test SetGray uses to dim the card and show picInTeam.
			// Such a card bypasses the selection logic and goes straight to the battle-team
			// request.
			if (sdNewPetMgr.Instance.GetIsInBattleTeam(m_uuDBID) < 4)
			{
				// A negative team position means no slot was found, so no request is sent.
				int iTempPos = sdNewPetMgr.Instance.GetPetTeamPosByDBID(m_uuDBID);
				if (iTempPos >= 0)
				{
					sdPetMsg.Send_CS_SET_BATTLE_PET_REQ(iTempPos, m_uuDBID);
				}
			}
			else
			{
				// Clicking an unselected card selects it through the panel, which deselects every
				// other card. Clicking the selected card clears the selection for all cards.
				if (sdUIPetControl.m_UIPetWarPnl != null)
				{
					var petWarPnl = sdUIPetControl.m_UIPetWarPnl.GetComponent<sdUIPetWarPnl>();
					if (petWarPnl)
					{
						if (m_bSelect == false)
						{
							petWarPnl.OnSelectOneCard(m_uuDBID);
						}
						else
						{
							petWarPnl.OnResetCardSelected();
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// An id of 0 hides the card and stops. ulong.MaxValue shows the card with its icon hidden but
	/// does not return, so it still continues to the pet lookup below. Any other id is looked up
	/// and drawn in full.
	/// </summary>
	public void ReflashPetIconUI(ulong uuID)
	{
		if (uuID == 0ul)
		{
			m_uuDBID = 0ul;
			gameObject.SetActive(false);
			return;
		}
		
		if (uuID == ulong.MaxValue)
		{
			m_uuDBID = ulong.MaxValue;
			gameObject.SetActive(true);
			if (icon)
			{
				icon.SetActive(false);
			}
		}
		
		m_uuDBID = uuID;
		
		sdPetProperty pet = sdNewPetMgr.Instance.GetPetInfo(m_uuDBID);
		// A missing pet returns here with m_uuDBID already updated and the visible contents left
		// as they were.
		if (pet == null)
		{
			return;
		}
		
		gameObject.SetActive(true);
		
		// These calls must come after m_uuDBID is assigned, because SetGray checks that id's team
		// status to choose the tint and the picInTeam marker.
		SetSelect(false);
		SetGray(false);
		
		if (icon)
		{
			icon.GetComponent<UISprite>().spriteName = pet.Icon;
			icon.SetActive(true);
		}
		
		SetPetStar(pet.Ability, pet.Up);
		
		if (txtName)
		{
			sdNewPetMgr.SetLabelColorByAbility(pet.Ability, txtName);
			txtName.GetComponent<UILabel>().text = pet.Name;
		}
		
		if (txtLevel)
		{
			// The level label is the number followed by a fixed suffix, for example 12 becomes
			// "12級".
			txtLevel.GetComponent<UILabel>().text = pet.Level.ToString() + "級";
		}
		
		// Badge tiers by Tupo: 0 hides the badge, 1–3 uses "a2", 4–6 "a3", 7–9 "a4", and 10 and
		// above "a5". For example, Tupo 5 gives "a3". A negative Tupo matches no branch and leaves
		// the badge visible with its previous sprite.
		if (tpBg)
		{
			tpBg.SetActive(true);
			if (pet.Tupo == 0)
			{
				tpBg.GetComponent<UISprite>().spriteName = "a1";
				tpBg.SetActive(false);
			}
			else if (pet.Tupo > 0 && pet.Tupo <= 3)
			{
				tpBg.GetComponent<UISprite>().spriteName = "a2";
			}
			else if (pet.Tupo > 3 && pet.Tupo <= 6)
			{
				tpBg.GetComponent<UISprite>().spriteName = "a3";
			}
			else if (pet.Tupo > 6 && pet.Tupo <= 9)
			{
				tpBg.GetComponent<UISprite>().spriteName = "a4";
			}
			else if (pet.Tupo > 9)
			{
				tpBg.GetComponent<UISprite>().spriteName = "a5";
			}
		}
		
		if (tpNum)
		{
			if (pet.Tupo == 0)
			{
				tpNum.SetActive(false);
			}
			else
			{
				// The number sprite is "t" followed by Tupo, so Tupo 7 selects "t7".
				string str = string.Format("t{0}", pet.Tupo);
				tpNum.GetComponent<UISprite>().spriteName = str;
				tpNum.SetActive(true);
			}
		}
	}
	
	/// <summary>
	/// iStar (1–5) chooses the IconFrameN frame sprite and how many of the five star slots are
	/// shown. Any other value shows only star0 with IconFrame1. iUp turns some stars into the "xx2"
	/// sprite. If any of the six references is unset, nothing changes.
	/// </summary>
	public void SetPetStar(int iStar, int iUp)
	{
		if (color == null || star0 == null || star1 == null || star2 == null || star3 == null || star4 == null)
		{
			return;
		}
		
		// Slots are spaced 35 apart, measured from star0's x position, and every count from 1 to 5
		// is centred on star0.x + 70. One star sits at +70. Two sit at +52.5 and +87.5. Four span
		// +17.5 to +122.5, and five span 0 to +140.
		float fXX = 35.0f;
		
		if (iStar == 1)
		{
			color.GetComponent<UISprite>().spriteName = "IconFrame1";
			color.SetActive(true);
			
			star0.SetActive(false);
			star1.SetActive(false);
			star2.SetActive(true);
			star3.SetActive(false);
			star4.SetActive(false);
			
			// star0 is never moved by this method, so its position is the anchor for every other
			// slot.
			star2.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fXX * 2,
				star2.GetComponent<UISprite>().transform.localPosition.y, star2.GetComponent<UISprite>().transform.localPosition.z);
			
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
			
			star2.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fXX * 1.5f,
				star2.GetComponent<UISprite>().transform.localPosition.y, star2.GetComponent<UISprite>().transform.localPosition.z);
			star3.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fXX * 2.5f,
				star3.GetComponent<UISprite>().transform.localPosition.y, star3.GetComponent<UISprite>().transform.localPosition.z);
			
			// With two stars, iUp 2 marks the left one, and every other value leaves both plain.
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
			
			star1.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fXX * 1,
				star1.GetComponent<UISprite>().transform.localPosition.y, star1.GetComponent<UISprite>().transform.localPosition.z);
			star2.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fXX * 2,
				star2.GetComponent<UISprite>().transform.localPosition.y, star2.GetComponent<UISprite>().transform.localPosition.z);
			star3.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fXX * 3,
				star3.GetComponent<UISprite>().transform.localPosition.y, star3.GetComponent<UISprite>().transform.localPosition.z);
			
			// With three stars, iUp 4 marks the leftmost and 5 marks the first two, counting from
			// the left.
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
			
			star1.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fXX * 0.5f,
				star1.GetComponent<UISprite>().transform.localPosition.y, star1.GetComponent<UISprite>().transform.localPosition.z);
			star2.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fXX * 1.5f,
				star2.GetComponent<UISprite>().transform.localPosition.y, star2.GetComponent<UISprite>().transform.localPosition.z);
			star3.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fXX * 2.5f,
				star3.GetComponent<UISprite>().transform.localPosition.y, star3.GetComponent<UISprite>().transform.localPosition.z);
			star4.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fXX * 3.5f,
				star4.GetComponent<UISprite>().transform.localPosition.y, star4.GetComponent<UISprite>().transform.localPosition.z);
			
			// With four stars, iUp 7, 8 and 9 mark one, two and three stars, counting from the
			// left.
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
			
			star1.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fXX * 1,
				star1.GetComponent<UISprite>().transform.localPosition.y, star1.GetComponent<UISprite>().transform.localPosition.z);
			star2.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fXX * 2,
				star2.GetComponent<UISprite>().transform.localPosition.y, star2.GetComponent<UISprite>().transform.localPosition.z);
			star3.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fXX * 3,
				star3.GetComponent<UISprite>().transform.localPosition.y, star3.GetComponent<UISprite>().transform.localPosition.z);
			star4.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fXX * 4,
				star4.GetComponent<UISprite>().transform.localPosition.y, star4.GetComponent<UISprite>().transform.localPosition.z);
			
			// With five stars, iUp 11 through 15 mark one through five stars starting at star0.
			// For example, 13 marks star0 to star2.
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
			// This fallback also covers iStar 0 or a negative value. star0 stays at its own
			// position rather than the centred offset.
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
	/// This only stores the flag, and Update picks up the change on the next frame.
	/// </summary>
	public void SetSelect(bool bSelect)
	{
		m_bSelect = bSelect;
	}
	
	/// <summary>
	/// The card is tinted 0.3 gray when bGray is true. It is also tinted when GetIsInBattleTeam
	/// gives a value below 4, which likewise shows picInTeam. Because of that second case,
	/// SetGray(false) still leaves a team card dimmed. The tint covers the background, icon, frame
	/// and all five stars, but not the name or level labels.
	/// </summary>
	public void SetGray(bool bGray)
	{
		m_bGray = bGray;
		
		var tempColor = Color.white;
		
		if (m_bGray == true)
		{
			tempColor = new Color(0.3f, 0.3f, 0.3f, 1.0f);
		}
		
		// This check still runs for the 0 and ulong.MaxValue sentinel ids.
		if (sdNewPetMgr.Instance.GetIsInBattleTeam(m_uuDBID) < 4)
		{
			tempColor = new Color(0.3f, 0.3f, 0.3f, 1.0f);
			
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
			bg.GetComponent<UISprite>().color = tempColor;
		}
		
		if (icon)
		{
			icon.GetComponent<UISprite>().color = tempColor;
		}
		
		if (color)
		{
			color.GetComponent<UISprite>().color = tempColor;
		}
		
		if (star4)
		{
			star4.GetComponent<UISprite>().color = tempColor;
		}
		
		if (star3)
		{
			star3.GetComponent<UISprite>().color = tempColor;
		}
		
		if (star2)
		{
			star2.GetComponent<UISprite>().color = tempColor;
		}
		
		if (star1)
		{
			star1.GetComponent<UISprite>().color = tempColor;
		}
		
		if (star0)
		{
			star0.GetComponent<UISprite>().color = tempColor;
		}
	}
}
