/*
 * Drives one pet card in a selection list: it fills the card from the pet data held by
 * sdNewPetMgr, tints it, and pulses its scale while it is selected. ReflashPetIconUI is the main
 * entry point. It lazily calls InitGUI to cache the child objects, then SetSelect, SetGray and
 * SetPetStar, which depend on those cached references. A click either removes the pet from the
 * attack set kept by sdGuildMineMgr, or asks the open sdGuildMineAtkWnd to select or clear this
 * card. Selection state lives in m_bSelect, which Update reads every frame to animate the card.
 */
using UnityEngine;

public class sdGuildMineAtkPet : MonoBehaviour
{
	private void Awake()
	{
	}

	private void Start()
	{
	}

	/// <summary>
	/// Pulses the card between 0.5 and 0.5 + num while selected, with a period of fScaleTime * 2
	/// measured in unscaled time, so it still animates when Time.timeScale is 0. With the defaults
	/// (0.35, 0.05), the scale is 0.5 at fTime 0, peaks at 0.55 at 0.35, and returns to 0.5 at 0.7,
	/// where fTime wraps to 0. bNeedSet makes sure the scale is restored to exactly 0.5 once after
	/// selection ends, rather than freezing mid-pulse.
	/// </summary>
	private void Update()
	{
		if (base.gameObject.activeSelf && this.m_bSelect)
		{
			if (this.fTime <= this.fScaleTime)
			{
				// Rising half: the factor fTime / fScaleTime grows from 0 to 1, e.g. fTime 0.175
				// gives 0.5 + 0.05 * 0.5 = 0.525.
				float scale = 0.5f + this.num * (this.fTime / this.fScaleTime);
				base.gameObject.transform.localScale = new Vector3(scale, scale, scale);
			}
			else if (this.fTime > this.fScaleTime && this.fTime <= this.fScaleTime * 2f)
			{
				// Falling half: the factor mirrors the rising half, going from 1 back to 0 as
				// fTime approaches fScaleTime * 2.
				float scale = 0.5f + this.num * ((this.fScaleTime * 2f - this.fTime) / this.fScaleTime);
				base.gameObject.transform.localScale = new Vector3(scale, scale, scale);
			}
			// Time is advanced after the scale is applied, so the first selected frame always
			// starts from the 0.5 base.
			this.fTime += Time.unscaledDeltaTime;
			if (this.fTime > this.fScaleTime * 2f)
			{
				this.fTime = 0f;
			}
			this.bNeedSet = true;
		}
		else if (this.bNeedSet)
		{
			this.bNeedSet = false;
			// Runs only on the first unselected frame after a pulse, so a deselected card is not
			// rewritten every frame.
			base.gameObject.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
		}
	}

	/// <summary>
	/// Click handler. A card whose id is ulong.MaxValue is an empty slot and ignores clicks.
	/// </summary>
	private void OnClick()
	{
		if (base.gameObject && this.m_uuDBID != 18446744073709551615UL)
		{
			// A pet already in the attack set is taken out directly. The card is then redrawn,
			// which also clears its selection and grey state, and the attack window is told to
			// refresh its list.
			if (Singleton<sdGuildMineMgr>.Instance.IsPetAtkPet(this.m_uuDBID))
			{
				Singleton<sdGuildMineMgr>.Instance.CancelAtkPet(this.m_uuDBID);
				this.ReflashPetIconUI(this.m_uuDBID);
				if (sdGuildMineControl.m_GuildMineAtkWnd != null)
				{
					sdGuildMineAtkWnd atkWnd = sdGuildMineControl.m_GuildMineAtkWnd.GetComponent<sdGuildMineAtkWnd>();
					if (atkWnd != null)
					{
						atkWnd.ReflashAtkPet();
					}
				}
			}
			else if (sdGuildMineControl.m_GuildMineAtkWnd != null)
			{
				sdGuildMineAtkWnd atkWnd = sdGuildMineControl.m_GuildMineAtkWnd.GetComponent<sdGuildMineAtkWnd>();
				// Otherwise selection is delegated to the window. This method does not set
				// m_bSelect itself, so the window decides which card ends up selected.
				if (atkWnd)
				{
					if (!this.m_bSelect)
					{
						atkWnd.OnSelectOneCard(this.m_uuDBID);
					}
					else
					{
						atkWnd.OnResetCardSelected();
					}
				}
			}
		}
	}

	/// <summary>
	/// Caches the child objects by fixed hierarchy paths. Each path must exist, because .gameObject
	/// is read straight from the find result. m_bInitGUI is set only after every lookup has run.
	/// </summary>
	public void InitGUI()
	{
		this.bg = base.gameObject.transform.FindChild("bg").gameObject;
		this.icon = base.gameObject.transform.FindChild("icon").gameObject;
		this.color = base.gameObject.transform.FindChild("icon/color").gameObject;
		this.txtName = base.gameObject.transform.FindChild("icon/txtName").gameObject;
		this.star0 = base.gameObject.transform.FindChild("icon/star0").gameObject;
		this.star1 = base.gameObject.transform.FindChild("icon/star1").gameObject;
		this.star2 = base.gameObject.transform.FindChild("icon/star2").gameObject;
		this.star3 = base.gameObject.transform.FindChild("icon/star3").gameObject;
		this.star4 = base.gameObject.transform.FindChild("icon/star4").gameObject;
		this.picInTeam = base.gameObject.transform.FindChild("icon/picInSelect").gameObject;
		this.txtLevel = base.gameObject.transform.FindChild("icon/levelBg/txtLevel").gameObject;
		this.goBg = base.gameObject.transform.FindChild("icon/goBg").gameObject;
		this.tpBg = base.gameObject.transform.FindChild("icon/tpBg").gameObject;
		this.tpNum = base.gameObject.transform.FindChild("icon/tpBg/tuNum").gameObject;
		this.m_bInitGUI = true;
	}

	/// <summary>
	/// Redraws the card for a pet id. An id of 0 hides the card, and ulong.MaxValue shows it with
	/// the icon hidden. Any other id is looked up in sdNewPetMgr; if the lookup returns null, the
	/// method returns and leaves the card's visuals as they were. A found pet makes the card
	/// active, unselected and re-tinted, and then its icon, stars, name, level and tier badge are
	/// filled in.
	/// </summary>
	public void ReflashPetIconUI(ulong uuID)
	{
		// bg being null forces a fresh lookup even after a previous InitGUI, for example when the
		// cached children were destroyed.
		if (!this.m_bInitGUI || this.bg == null)
		{
			this.InitGUI();
		}
		if (uuID == 0UL)
		{
			this.m_uuDBID = 0UL;
			base.gameObject.SetActive(false);
			return;
		}
		// There is no return in this branch, so the id is still stored and looked up below. If
		// that lookup finds nothing, the card stays visible with its icon hidden.
		if (uuID == 18446744073709551615UL)
		{
			this.m_uuDBID = ulong.MaxValue;
			base.gameObject.SetActive(true);
			if (this.icon)
			{
				this.icon.SetActive(false);
			}
		}
		this.m_uuDBID = uuID;
		sdPetProperty petInfo = Singleton<sdNewPetMgr>.Instance.GetPetInfo(this.m_uuDBID);
		if (petInfo == null)
		{
			return;
		}
		base.gameObject.SetActive(true);
		this.SetSelect(false);
		// SetGray(false) still greys the card when sdGuildMineMgr reports this pet as already
		// assigned, so cards of assigned pets come out dimmed here.
		this.SetGray(false);
		if (this.icon)
		{
			this.icon.GetComponent<UISprite>().spriteName = petInfo.Icon;
			this.icon.SetActive(true);
		}
		// Frame colour and star layout are driven by Ability and Up; see SetPetStar.
		this.SetPetStar(petInfo.Ability, petInfo.Up);
		if (this.txtName)
		{
			sdNewPetMgr.SetLabelColorByAbility(petInfo.Ability, this.txtName);
			this.txtName.GetComponent<UILabel>().text = petInfo.Name;
		}
		if (this.txtLevel)
		{
			this.txtLevel.GetComponent<UILabel>().text = petInfo.Level.ToString() + "級";
		}
		// Tupo is mapped to a badge sprite in bands: 0 hides the badge, 1–3, 4–6 and 7–9 each get
		// their own sprite, and anything above 9 shares one. A negative Tupo matches no branch, so
		// the badge stays active with whatever sprite it had before.
		if (this.tpBg)
		{
			this.tpBg.SetActive(true);
			if (petInfo.Tupo == 0)
			{
				this.tpBg.GetComponent<UISprite>().spriteName = "a1";
				this.tpBg.SetActive(false);
			}
			else if (petInfo.Tupo > 0 && petInfo.Tupo <= 3)
			{
				this.tpBg.GetComponent<UISprite>().spriteName = "a2";
			}
			else if (petInfo.Tupo > 3 && petInfo.Tupo <= 6)
			{
				this.tpBg.GetComponent<UISprite>().spriteName = "a3";
			}
			else if (petInfo.Tupo > 6 && petInfo.Tupo <= 9)
			{
				this.tpBg.GetComponent<UISprite>().spriteName = "a4";
			}
			else if (petInfo.Tupo > 9)
			{
				this.tpBg.GetComponent<UISprite>().spriteName = "a5";
			}
		}
		if (this.tpNum)
		{
			if (petInfo.Tupo == 0)
			{
				this.tpNum.SetActive(false);
			}
			else
			{
				// The number sprite name is built directly from Tupo, e.g. Tupo 5 gives "t5". Any
				// non-zero value, including a negative one, shows it.
				string spriteName = string.Format("t{0}", petInfo.Tupo);
				this.tpNum.GetComponent<UISprite>().spriteName = spriteName;
				this.tpNum.SetActive(true);
			}
		}
		if (this.goBg != null)
		{
			this.goBg.SetActive(false);
		}
	}

	/// <summary>
	/// Lays out iStar stars (1–5) centred on the same point, star0.x + 70, using a spacing of 35.
	/// For example, iStar 2 places stars at +52.5 and +87.5, and iStar 4 places them at +17.5,
	/// +52.5, +87.5 and +122.5. star0 itself is never moved and serves as the anchor. iUp switches
	/// the leftmost visible stars to the alternate "xx2" sprite; the count is iUp minus a per-tier
	/// offset (1, 3, 6 or 10 for iStar 2, 3, 4 or 5). Values of iUp outside each tier's handled set
	/// leave every star plain. An iStar outside 1–5 shows only star0 with the first frame.
	/// </summary>
	public void SetPetStar(int iStar, int iUp)
	{
		// Returns without changing anything if InitGUI has not found every star and the frame, so
		// callers must initialise first.
		if (this.color == null || this.star0 == null || this.star1 == null || this.star2 == null || this.star3 == null || this.star4 == null)
		{
			return;
		}
		float num = 35f;
		if (iStar == 1)
		{
			this.color.GetComponent<UISprite>().spriteName = "IconFrame1";
			this.color.SetActive(true);
			this.star0.SetActive(false);
			this.star1.SetActive(false);
			this.star2.SetActive(true);
			this.star3.SetActive(false);
			this.star4.SetActive(false);
			this.star2.GetComponent<UISprite>().transform.localPosition = new Vector3(this.star0.GetComponent<UISprite>().transform.localPosition.x + num * 2f, this.star2.GetComponent<UISprite>().transform.localPosition.y, this.star2.GetComponent<UISprite>().transform.localPosition.z);
			this.star0.GetComponent<UISprite>().spriteName = "xx";
			this.star1.GetComponent<UISprite>().spriteName = "xx";
			this.star2.GetComponent<UISprite>().spriteName = "xx";
			this.star3.GetComponent<UISprite>().spriteName = "xx";
			this.star4.GetComponent<UISprite>().spriteName = "xx";
		}
		else if (iStar == 2)
		{
			this.color.GetComponent<UISprite>().spriteName = "IconFrame2";
			this.color.SetActive(true);
			this.star0.SetActive(false);
			this.star1.SetActive(false);
			this.star2.SetActive(true);
			this.star3.SetActive(true);
			this.star4.SetActive(false);
			this.star2.GetComponent<UISprite>().transform.localPosition = new Vector3(this.star0.GetComponent<UISprite>().transform.localPosition.x + num * 1.5f, this.star2.GetComponent<UISprite>().transform.localPosition.y, this.star2.GetComponent<UISprite>().transform.localPosition.z);
			this.star3.GetComponent<UISprite>().transform.localPosition = new Vector3(this.star0.GetComponent<UISprite>().transform.localPosition.x + num * 2.5f, this.star3.GetComponent<UISprite>().transform.localPosition.y, this.star3.GetComponent<UISprite>().transform.localPosition.z);
			// For two stars, only iUp 2 is handled, and it marks the first visible star (star2).
			if (iUp == 2)
			{
				this.star0.GetComponent<UISprite>().spriteName = "xx";
				this.star1.GetComponent<UISprite>().spriteName = "xx";
				this.star2.GetComponent<UISprite>().spriteName = "xx2";
				this.star3.GetComponent<UISprite>().spriteName = "xx";
				this.star4.GetComponent<UISprite>().spriteName = "xx";
			}
			else
			{
				this.star0.GetComponent<UISprite>().spriteName = "xx";
				this.star1.GetComponent<UISprite>().spriteName = "xx";
				this.star2.GetComponent<UISprite>().spriteName = "xx";
				this.star3.GetComponent<UISprite>().spriteName = "xx";
				this.star4.GetComponent<UISprite>().spriteName = "xx";
			}
		}
		else if (iStar == 3)
		{
			this.color.GetComponent<UISprite>().spriteName = "IconFrame3";
			this.color.SetActive(true);
			this.star0.SetActive(false);
			this.star1.SetActive(true);
			this.star2.SetActive(true);
			this.star3.SetActive(true);
			this.star4.SetActive(false);
			this.star1.GetComponent<UISprite>().transform.localPosition = new Vector3(this.star0.GetComponent<UISprite>().transform.localPosition.x + num * 1f, this.star1.GetComponent<UISprite>().transform.localPosition.y, this.star1.GetComponent<UISprite>().transform.localPosition.z);
			this.star2.GetComponent<UISprite>().transform.localPosition = new Vector3(this.star0.GetComponent<UISprite>().transform.localPosition.x + num * 2f, this.star2.GetComponent<UISprite>().transform.localPosition.y, this.star2.GetComponent<UISprite>().transform.localPosition.z);
			this.star3.GetComponent<UISprite>().transform.localPosition = new Vector3(this.star0.GetComponent<UISprite>().transform.localPosition.x + num * 3f, this.star3.GetComponent<UISprite>().transform.localPosition.y, this.star3.GetComponent<UISprite>().transform.localPosition.z);
			// iUp 4 marks one star and iUp 5 marks two, starting from star1.
			if (iUp == 4)
			{
				this.star0.GetComponent<UISprite>().spriteName = "xx";
				this.star1.GetComponent<UISprite>().spriteName = "xx2";
				this.star2.GetComponent<UISprite>().spriteName = "xx";
				this.star3.GetComponent<UISprite>().spriteName = "xx";
				this.star4.GetComponent<UISprite>().spriteName = "xx";
			}
			else if (iUp == 5)
			{
				this.star0.GetComponent<UISprite>().spriteName = "xx";
				this.star1.GetComponent<UISprite>().spriteName = "xx2";
				this.star2.GetComponent<UISprite>().spriteName = "xx2";
				this.star3.GetComponent<UISprite>().spriteName = "xx";
				this.star4.GetComponent<UISprite>().spriteName = "xx";
			}
			else
			{
				this.star0.GetComponent<UISprite>().spriteName = "xx";
				this.star1.GetComponent<UISprite>().spriteName = "xx";
				this.star2.GetComponent<UISprite>().spriteName = "xx";
				this.star3.GetComponent<UISprite>().spriteName = "xx";
				this.star4.GetComponent<UISprite>().spriteName = "xx";
			}
		}
		else if (iStar == 4)
		{
			this.color.GetComponent<UISprite>().spriteName = "IconFrame4";
			this.color.SetActive(true);
			this.star0.SetActive(false);
			this.star1.SetActive(true);
			this.star2.SetActive(true);
			this.star3.SetActive(true);
			this.star4.SetActive(true);
			this.star1.GetComponent<UISprite>().transform.localPosition = new Vector3(this.star0.GetComponent<UISprite>().transform.localPosition.x + num * 0.5f, this.star1.GetComponent<UISprite>().transform.localPosition.y, this.star1.GetComponent<UISprite>().transform.localPosition.z);
			this.star2.GetComponent<UISprite>().transform.localPosition = new Vector3(this.star0.GetComponent<UISprite>().transform.localPosition.x + num * 1.5f, this.star2.GetComponent<UISprite>().transform.localPosition.y, this.star2.GetComponent<UISprite>().transform.localPosition.z);
			this.star3.GetComponent<UISprite>().transform.localPosition = new Vector3(this.star0.GetComponent<UISprite>().transform.localPosition.x + num * 2.5f, this.star3.GetComponent<UISprite>().transform.localPosition.y, this.star3.GetComponent<UISprite>().transform.localPosition.z);
			this.star4.GetComponent<UISprite>().transform.localPosition = new Vector3(this.star0.GetComponent<UISprite>().transform.localPosition.x + num * 3.5f, this.star4.GetComponent<UISprite>().transform.localPosition.y, this.star4.GetComponent<UISprite>().transform.localPosition.z);
			// iUp 7, 8 and 9 mark one, two and three stars, starting from star1. star4 is never
			// marked in this tier.
			if (iUp == 7)
			{
				this.star0.GetComponent<UISprite>().spriteName = "xx";
				this.star1.GetComponent<UISprite>().spriteName = "xx2";
				this.star2.GetComponent<UISprite>().spriteName = "xx";
				this.star3.GetComponent<UISprite>().spriteName = "xx";
				this.star4.GetComponent<UISprite>().spriteName = "xx";
			}
			else if (iUp == 8)
			{
				this.star0.GetComponent<UISprite>().spriteName = "xx";
				this.star1.GetComponent<UISprite>().spriteName = "xx2";
				this.star2.GetComponent<UISprite>().spriteName = "xx2";
				this.star3.GetComponent<UISprite>().spriteName = "xx";
				this.star4.GetComponent<UISprite>().spriteName = "xx";
			}
			else if (iUp == 9)
			{
				this.star0.GetComponent<UISprite>().spriteName = "xx";
				this.star1.GetComponent<UISprite>().spriteName = "xx2";
				this.star2.GetComponent<UISprite>().spriteName = "xx2";
				this.star3.GetComponent<UISprite>().spriteName = "xx2";
				this.star4.GetComponent<UISprite>().spriteName = "xx";
			}
			else
			{
				this.star0.GetComponent<UISprite>().spriteName = "xx";
				this.star1.GetComponent<UISprite>().spriteName = "xx";
				this.star2.GetComponent<UISprite>().spriteName = "xx";
				this.star3.GetComponent<UISprite>().spriteName = "xx";
				this.star4.GetComponent<UISprite>().spriteName = "xx";
			}
		}
		else if (iStar == 5)
		{
			this.color.GetComponent<UISprite>().spriteName = "IconFrame5";
			this.color.SetActive(true);
			this.star0.SetActive(true);
			this.star1.SetActive(true);
			this.star2.SetActive(true);
			this.star3.SetActive(true);
			this.star4.SetActive(true);
			this.star1.GetComponent<UISprite>().transform.localPosition = new Vector3(this.star0.GetComponent<UISprite>().transform.localPosition.x + num * 1f, this.star1.GetComponent<UISprite>().transform.localPosition.y, this.star1.GetComponent<UISprite>().transform.localPosition.z);
			this.star2.GetComponent<UISprite>().transform.localPosition = new Vector3(this.star0.GetComponent<UISprite>().transform.localPosition.x + num * 2f, this.star2.GetComponent<UISprite>().transform.localPosition.y, this.star2.GetComponent<UISprite>().transform.localPosition.z);
			this.star3.GetComponent<UISprite>().transform.localPosition = new Vector3(this.star0.GetComponent<UISprite>().transform.localPosition.x + num * 3f, this.star3.GetComponent<UISprite>().transform.localPosition.y, this.star3.GetComponent<UISprite>().transform.localPosition.z);
			this.star4.GetComponent<UISprite>().transform.localPosition = new Vector3(this.star0.GetComponent<UISprite>().transform.localPosition.x + num * 4f, this.star4.GetComponent<UISprite>().transform.localPosition.y, this.star4.GetComponent<UISprite>().transform.localPosition.z);
			// Every star is visible here, and iUp 11 to 15 marks from one up to all five stars,
			// left to right.
			if (iUp == 11)
			{
				this.star0.GetComponent<UISprite>().spriteName = "xx2";
				this.star1.GetComponent<UISprite>().spriteName = "xx";
				this.star2.GetComponent<UISprite>().spriteName = "xx";
				this.star3.GetComponent<UISprite>().spriteName = "xx";
				this.star4.GetComponent<UISprite>().spriteName = "xx";
			}
			else if (iUp == 12)
			{
				this.star0.GetComponent<UISprite>().spriteName = "xx2";
				this.star1.GetComponent<UISprite>().spriteName = "xx2";
				this.star2.GetComponent<UISprite>().spriteName = "xx";
				this.star3.GetComponent<UISprite>().spriteName = "xx";
				this.star4.GetComponent<UISprite>().spriteName = "xx";
			}
			else if (iUp == 13)
			{
				this.star0.GetComponent<UISprite>().spriteName = "xx2";
				this.star1.GetComponent<UISprite>().spriteName = "xx2";
				this.star2.GetComponent<UISprite>().spriteName = "xx2";
				this.star3.GetComponent<UISprite>().spriteName = "xx";
				this.star4.GetComponent<UISprite>().spriteName = "xx";
			}
			else if (iUp == 14)
			{
				this.star0.GetComponent<UISprite>().spriteName = "xx2";
				this.star1.GetComponent<UISprite>().spriteName = "xx2";
				this.star2.GetComponent<UISprite>().spriteName = "xx2";
				this.star3.GetComponent<UISprite>().spriteName = "xx2";
				this.star4.GetComponent<UISprite>().spriteName = "xx";
			}
			else if (iUp == 15)
			{
				this.star0.GetComponent<UISprite>().spriteName = "xx2";
				this.star1.GetComponent<UISprite>().spriteName = "xx2";
				this.star2.GetComponent<UISprite>().spriteName = "xx2";
				this.star3.GetComponent<UISprite>().spriteName = "xx2";
				this.star4.GetComponent<UISprite>().spriteName = "xx2";
			}
			else
			{
				this.star0.GetComponent<UISprite>().spriteName = "xx";
				this.star1.GetComponent<UISprite>().spriteName = "xx";
				this.star2.GetComponent<UISprite>().spriteName = "xx";
				this.star3.GetComponent<UISprite>().spriteName = "xx";
				this.star4.GetComponent<UISprite>().spriteName = "xx";
			}
		}
		else
		{
			this.color.GetComponent<UISprite>().spriteName = "IconFrame1";
			this.color.SetActive(true);
			this.star0.SetActive(true);
			this.star1.SetActive(false);
			this.star2.SetActive(false);
			this.star3.SetActive(false);
			this.star4.SetActive(false);
			this.star0.GetComponent<UISprite>().spriteName = "xx";
			this.star1.GetComponent<UISprite>().spriteName = "xx";
			this.star2.GetComponent<UISprite>().spriteName = "xx";
			this.star3.GetComponent<UISprite>().spriteName = "xx";
			this.star4.GetComponent<UISprite>().spriteName = "xx";
		}
	}

	public void SetSelect(bool bSelect)
	{
		this.m_bSelect = bSelect;
	}

	/// <summary>
	/// Applies a dark tint (0.3 grey) to the background, icon, frame and stars. The name and level
	/// labels are not tinted. A pet that sdGuildMineMgr reports as already assigned is always
	/// dimmed and shows the in-team marker, whatever bGray is. m_bGray therefore records the
	/// requested flag, not the tint that is actually applied.
	/// </summary>
	public void SetGray(bool bGray)
	{
		this.m_bGray = bGray;
		Color color = Color.white;
		if (this.m_bGray)
		{
			color = new Color(0.3f, 0.3f, 0.3f, 1f);
		}
		if (Singleton<sdGuildMineMgr>.Instance.IsPetAtkPet(this.m_uuDBID))
		{
			color = new Color(0.3f, 0.3f, 0.3f, 1f);
			if (this.picInTeam)
			{
				this.picInTeam.SetActive(true);
			}
		}
		else if (this.picInTeam)
		{
			this.picInTeam.SetActive(false);
		}
		if (this.bg)
		{
			this.bg.GetComponent<UISprite>().color = color;
		}
		if (this.icon)
		{
			this.icon.GetComponent<UISprite>().color = color;
		}
		if (this.color)
		{
			this.color.GetComponent<UISprite>().color = color;
		}
		if (this.star4)
		{
			this.star4.GetComponent<UISprite>().color = color;
		}
		if (this.star3)
		{
			this.star3.GetComponent<UISprite>().color = color;
		}
		if (this.star2)
		{
			this.star2.GetComponent<UISprite>().color = color;
		}
		if (this.star1)
		{
			this.star1.GetComponent<UISprite>().color = color;
		}
		if (this.star0)
		{
			this.star0.GetComponent<UISprite>().color = color;
		}
	}

	/// <summary>
	/// Set once InitGUI has run. ReflashPetIconUI checks it together with bg to decide whether to
	/// re-run the lookups.
	/// </summary>
	private bool m_bInitGUI;

	/// <summary>
	/// Pet id shown by this card. ulong.MaxValue marks an empty, unclickable slot, and 0 means the
	/// card is hidden.
	/// </summary>
	public ulong m_uuDBID = ulong.MaxValue;

	public int index = -1;

	private GameObject bg;

	private GameObject icon;

	private GameObject color;

	private GameObject txtName;

	private GameObject star0;

	private GameObject star1;

	private GameObject star2;

	private GameObject star3;

	private GameObject star4;

	private GameObject picInTeam;

	private GameObject txtLevel;

	private GameObject goBg;

	private GameObject tpBg;

	private GameObject tpNum;

	/// <summary>
	/// Read by Update every frame to drive the pulse. It is written by SetSelect, and
	/// ReflashPetIconUI clears it.
	/// </summary>
	public bool m_bSelect;

	public bool m_bGray;

	/// <summary>
	/// Duration in seconds of each half of the pulse, so a full cycle lasts twice this value.
	/// </summary>
	public float fScaleTime = 0.35f;

	/// <summary>
	/// Position within the current pulse cycle in unscaled seconds, kept between 0 and fScaleTime *
	/// 2.
	/// </summary>
	private float fTime;

	/// <summary>
	/// Pulse amplitude added on top of the 0.5 base scale at the peak.
	/// </summary>
	public float num = 0.05f;

	/// <summary>
	/// True while a pulse may have left the scale away from 0.5. Update uses it to restore the base
	/// scale once.
	/// </summary>
	private bool bNeedSet;
}
