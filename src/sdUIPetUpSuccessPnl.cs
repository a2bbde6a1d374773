/*
 * Shows the result panel after a pet's up level rises, comparing the pet before and after. The
 * caller sets the static fields and then calls ActivePetUpSuccessPnl. OnShowPanel fills the old
 * and new head frames, the power numbers, the growth text and any skill unlocked at the new up
 * level. OnPlayTweenAnimation then restarts the child tweens, and Update plays a sound once, 1.3
 * seconds of unscaled time later. Both heads are drawn through one shared set of child references,
 * which SetPetAbility reads, so each head's lookups must come right before its SetPetAbility call.
 */
using UnityEngine;

/// <summary>
/// sdUIPetUpSuccessPnl.cs
/// 神将突破界面，包括方框、星星处理
/// </summary>

public class sdUIPetUpSuccessPnl : MonoBehaviour {

	public GameObject m_preWnd;

	/// <summary>
	/// Pet database id that OnShowPanel passes to GetPetInfo; if no pet is found, the whole panel
	/// is left unchanged.
	/// </summary>
	public static ulong m_uuDBID = 0;
	/// <summary>
	/// Power values before and after, handed unchanged to the sdUIPetZlNumber components on
	/// m_oldNum and m_newNum.
	/// </summary>
	public static int m_iZl_Old  = 0;
	public static int m_iZl_New  = 0;

	/// <summary>
	/// Star count picks the frame sprite and how many stars show; up level picks the "+N" name
	/// suffix, the highlighted stars, the config row and the unlocked skill.
	/// </summary>
	public static int m_iStar_Old = 1;
	public static int m_iUp_Old = 1;
	public static int m_iStar_New = 1;
	public static int m_iUp_New = 1;

	public GameObject m_headOld = null;
	public GameObject m_headNew = null;
	public GameObject m_newNum = null;
	public GameObject m_oldNum = null;
	public GameObject m_txtsm_old = null;
	public GameObject m_txtsm_new = null;
	public GameObject m_txtTitle = null;
	public GameObject m_skillEffect = null;
	public GameObject m_skill1 = null;
	public GameObject m_skill2 = null;
	public GameObject m_txtSkillName = null;
	public GameObject m_txtSkillDesc = null;

	/// <summary>
	/// Working references to one head's children: OnShowPanel points them at the old head, then at
	/// the new head, and SetPetAbility draws into whichever set is current.
	/// </summary>
	GameObject txtName = null;
	GameObject color = null;
	GameObject icon = null;
	GameObject star0 = null;
	GameObject star1 = null;
	GameObject star2 = null;
	GameObject star3 = null;
	GameObject star4 = null;

	/// <summary>
	/// Unscaled seconds since activation, used to delay the sound; bHasPlay keeps it from playing
	/// more than once per activation.
	/// </summary>
	float fSoundTime = 0.0f;
	bool bHasPlay = false;

	void Awake () {
	
	}

	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
		// Unscaled delta keeps the delay running even when Time.timeScale is 0; at 60 frames per
		// second the sound plays after about 78 frames.
		if(!bHasPlay && fSoundTime < 1.3f) {
			fSoundTime += Time.unscaledDeltaTime;
			
			if(fSoundTime >= 1.3f) {
				Singleton<sdUICharacter>.Instance.PlayAudio("$UI_sound_2/evolve_sound.wav", 1.0f, 0);
				
				fSoundTime = 0.0f;
				// Once this is set, the condition above fails on every later frame until
				// ActivePetUpSuccessPnl clears it.
				bHasPlay = true;
			}
		}
	}

	void OnClick()
	{
	}

	public void ActivePetUpSuccessPnl(GameObject PreWnd)
	{
		// Stored only; nothing in this class reads it back.
		m_preWnd = PreWnd;

		// OnShowPanel must run first, because OnPlayTweenAnimation reads m_txtTitle.activeSelf,
		// which OnShowPanel sets, to choose the close button timing.
		OnShowPanel();
		OnPlayTweenAnimation();

		// Resetting here makes the sound play again 1.3 seconds after each activation, even if the
		// panel was shown before.
		fSoundTime = 0.0f;
		bHasPlay = false;
	}

	public void OnShowPanel()
	{
		// Everything below needs the pet's name, icon, template id and skill slots, so a failed
		// lookup leaves the panel as it was.
		sdPetProperty petProperty = Singleton<sdNewPetMgr>.Instance.GetPetInfo(m_uuDBID);
		
		if(petProperty == null)
		{
			return;
		}

		//更换显示状态
		if(m_headOld)
		{
			// Points the shared references at the old head's children, so that SetPetAbility on
			// the next lines draws into this head.
			txtName = m_headOld.transform.FindChild("txtName").gameObject;
			color = m_headOld.transform.FindChild("color").gameObject;
			icon = m_headOld.transform.FindChild("iconOld").gameObject;
			star0 = m_headOld.transform.FindChild("star0").gameObject;
			star1 = m_headOld.transform.FindChild("star1").gameObject;
			star2 = m_headOld.transform.FindChild("star2").gameObject;
			star3 = m_headOld.transform.FindChild("star3").gameObject;
			star4 = m_headOld.transform.FindChild("star4").gameObject;

			if(txtName)
			{
				sdNewPetMgr.SetLabelColorByAbility(m_iStar_Old, txtName);
				// GetPetAddNumFromUp turns the up level into a display number; if it returns 3,
				// the label reads the name followed by " +3", and 0 or less shows the bare name.
				int iNum = Singleton<sdNewPetMgr>.Instance.GetPetAddNumFromUp(m_iUp_Old);
				if(iNum > 0)
				{
					txtName.GetComponent<UILabel>().text = petProperty.Name + " +" + iNum.ToString();
				}
				else
				{
					txtName.GetComponent<UILabel>().text = petProperty.Name;
				}
			}
			
			// Uses the star and color references found just above; calling it before those lookups
			// would draw into the wrong head.
			SetPetAbility(m_iStar_Old, m_iUp_Old);

			if(icon)
				icon.GetComponent<UISprite>().spriteName = petProperty.Icon;
	
	}

		// Same steps for the new head; this overwrites the shared references, so the old head is
		// no longer reachable through them.
		if(m_headNew)
		{
			txtName = m_headNew.transform.FindChild("txtName").gameObject;
			color = m_headNew.transform.FindChild("color").gameObject;
			icon = m_headNew.transform.FindChild("iconOld").gameObject;
			star0 = m_headNew.transform.FindChild("star0").gameObject;
			star1 = m_headNew.transform.FindChild("star1").gameObject;
			star2 = m_headNew.transform.FindChild("star2").gameObject;
			star3 = m_headNew.transform.FindChild("star3").gameObject;
			star4 = m_headNew.transform.FindChild("star4").gameObject;

			if(txtName)
			{
				sdNewPetMgr.SetLabelColorByAbility(m_iStar_New, txtName);
				int iNum = Singleton<sdNewPetMgr>.Instance.GetPetAddNumFromUp(m_iUp_New);
				if(iNum > 0)
				{
					txtName.GetComponent<UILabel>().text = petProperty.Name + " +" + iNum.ToString();
				}
				else
				{
					txtName.GetComponent<UILabel>().text = petProperty.Name;
				}
			}
			
			SetPetAbility(m_iStar_New, m_iUp_New);

			if(icon)
				icon.GetComponent<UISprite>().spriteName = petProperty.Icon;
		}

		if(m_oldNum)
		{
			// Each number widget formats its own power value.
			m_oldNum.GetComponent<sdUIPetZlNumber>().SetPetPowerValue(m_iZl_Old);
		}

		if(m_newNum)
		{
			m_newNum.GetComponent<sdUIPetZlNumber>().SetPetPowerValue(m_iZl_New);
		}

		//设置文字
		int iOldUpID = (int)petProperty.TemplateID * 100 + m_iUp_Old;
		// Config rows are keyed as template id times 100 plus up level; for example template 1203
		// at up level 5 gives 120305.
		int iNewUpID = (int)petProperty.TemplateID * 100 + m_iUp_New;
		sdHashtable hashTable = null;
		hashTable = sdConfDataMgr.Instance().GetPetUp(iOldUpID);
		// UpCoe is parsed as an integer and divided by 1000 with integer division, so 2500
		// displays as 2; the old label gets a text prefix, while the new label shows the bare
		// number.
		if(hashTable != null && hashTable["UpCoe"].ToString() != string.Empty)
		{
			int iCur = int.Parse(hashTable["UpCoe"].ToString());
			iCur = iCur/1000;
			m_txtsm_old.GetComponent<UILabel>().text = "戰魂成長率：" + iCur.ToString(); 
		}
		hashTable = sdConfDataMgr.Instance().GetPetUp(iNewUpID);
		if(hashTable != null && hashTable["UpCoe"].ToString() != string.Empty)
		{
			int iCur = int.Parse(hashTable["UpCoe"].ToString());
			iCur = iCur/1000;
			m_txtsm_new.GetComponent<UILabel>().text = iCur.ToString(); 
		}

		//技能效果
		int iTempSkill = 0;

		// Takes the first of the five skill slots whose unlock level equals the new up level; only
		// slot 4 counts as an awaken skill and goes to m_skill2. If no slot matches, iTempSkill
		// stays 0 and every skill widget is hidden below.
		bool bAwaken = false;
		if(petProperty.SkillInfo0_GetUpLevel == m_iUp_New)
		{
			iTempSkill = petProperty.SkillInfo0_SkillID;
		}
		else if(petProperty.SkillInfo1_GetUpLevel == m_iUp_New)
		{
			iTempSkill = petProperty.SkillInfo1_SkillID;
		}
		else if(petProperty.SkillInfo2_GetUpLevel == m_iUp_New)
		{
			iTempSkill = petProperty.SkillInfo2_SkillID;
		}
		else if(petProperty.SkillInfo3_GetUpLevel == m_iUp_New)
		{
			iTempSkill = petProperty.SkillInfo3_SkillID;
		}
		else if(petProperty.SkillInfo4_GetUpLevel == m_iUp_New)
		{
			iTempSkill = petProperty.SkillInfo4_SkillID;
			bAwaken = true;
		}

		if(iTempSkill > 0)
		{
			// Both skill holders are hidden first, so at most one is visible afterwards.
			m_skill1.SetActive(false);
			m_skill2.SetActive(false);

			// Looked up with an "as" cast, so an entry of another type gives null and leaves both
			// icons hidden.
			sdSkillProperty skillProperty = sdConfDataMgr.Instance().m_MonsterSkillInfo[iTempSkill] as sdSkillProperty;
			if(bAwaken)
			{
				if(skillProperty != null)
				{
					m_skill2.transform.FindChild("skillicon").gameObject.GetComponent<UISprite>().spriteName = skillProperty.icon;
					m_skill2.SetActive(true);
					
				}
			}
			else
			{
				if(skillProperty != null)
				{
					m_skill1.transform.FindChild("skillicon").gameObject.GetComponent<UISprite>().spriteName = skillProperty.icon;
					m_skill1.SetActive(true);
				}
			}

			if(m_txtSkillName)
			{
				m_txtSkillName.gameObject.GetComponent<UILabel>().text = skillProperty.strName;
				m_txtSkillName.SetActive(true);
			}

			if(m_txtSkillDesc)
			{
				m_txtSkillDesc.gameObject.GetComponent<UILabel>().text = skillProperty.Description;
				m_txtSkillDesc.SetActive(true);
			}

			// This title's active state is also read by OnPlayTweenAnimation to delay the close
			// button.
			m_txtTitle.SetActive(true);
			m_skillEffect.SetActive(true);
		}
		else
		{
			// No skill was unlocked at this up level, so every skill-related object is hidden.
			m_skill1.SetActive(false);
			m_skill2.SetActive(false);
			m_txtSkillName.SetActive(false);
			m_txtSkillDesc.SetActive(false);
			m_txtTitle.SetActive(false);
			m_skillEffect.SetActive(false);
		}
	}

	/// <summary>
	/// Draws the frame and star row into the current shared references, and returns without changes
	/// if any of them is missing. Visible stars are placed relative to star0's x and sprite width,
	/// so the row stays centered on star0.x + 2 widths: one star at 2w, two at 1.5w and 2.5w, three
	/// at 1w to 3w, four at 0.5w to 3.5w, five at 0w to 4w. A star count outside 1 to 5 shows only
	/// star0, at its current position.
	/// </summary>
	public void SetPetAbility(int iStar, int iUp)
	{
		if(color == null || star0 == null || star1 == null || star2 == null || star3 == null || star4 == null)
		{
			return;
		}

		// Converted to float so the half-width offsets below are not truncated.
		float fWidth = star0.GetComponent<UISprite>().width * 1.0f;

		//设置方框
		if(iStar == 1)
		{
			color.GetComponent<UISprite>().spriteName = "IconFrame1";
			color.SetActive(true);
			
			star0.SetActive(false);
			star1.SetActive(false);
			star2.SetActive(true);
			star3.SetActive(false);
			star4.SetActive(false);
			
			// Only the x is changed; each star keeps its own y and z.
			star2.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fWidth * 2.0f, star2.GetComponent<UISprite>().transform.localPosition.y, star2.GetComponent<UISprite>().transform.localPosition.z);
			
			// Every call resets all five sprite names, because the same star objects may still
			// hold sprites set for a different head or level.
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
			
			star2.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fWidth * 1.5f, star2.GetComponent<UISprite>().transform.localPosition.y, star2.GetComponent<UISprite>().transform.localPosition.z);
			star3.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fWidth * 2.5f, star3.GetComponent<UISprite>().transform.localPosition.y, star3.GetComponent<UISprite>().transform.localPosition.z);
			
			// Within each star count, up levels past a base turn that many visible stars from the
			// left to "xx2": base 1 for two stars, 3 for three, 6 for four and 10 for five. Three
			// stars at up level 5 gives two "xx2" stars, and any up level not listed leaves every
			// star "xx".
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
			
			star1.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fWidth * 1.0f, star1.GetComponent<UISprite>().transform.localPosition.y, star1.GetComponent<UISprite>().transform.localPosition.z);
			star2.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fWidth * 2.0f, star2.GetComponent<UISprite>().transform.localPosition.y, star2.GetComponent<UISprite>().transform.localPosition.z);
			star3.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fWidth * 3.0f, star3.GetComponent<UISprite>().transform.localPosition.y, star3.GetComponent<UISprite>().transform.localPosition.z);
			
			// Up 4 and 5 highlight one and two of the three visible stars, starting from star1.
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
		else if(iStar == 4)
		{
			color.GetComponent<UISprite>().spriteName = "IconFrame4";
			color.SetActive(true);
			
			star0.SetActive(false);
			star1.SetActive(true);
			star2.SetActive(true);
			star3.SetActive(true);
			star4.SetActive(true);

			star1.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fWidth * 0.5f, star1.GetComponent<UISprite>().transform.localPosition.y, star1.GetComponent<UISprite>().transform.localPosition.z);
			star2.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fWidth * 1.5f, star2.GetComponent<UISprite>().transform.localPosition.y, star2.GetComponent<UISprite>().transform.localPosition.z);
			star3.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fWidth * 2.5f, star3.GetComponent<UISprite>().transform.localPosition.y, star3.GetComponent<UISprite>().transform.localPosition.z);
			star4.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fWidth * 3.5f, star4.GetComponent<UISprite>().transform.localPosition.y, star4.GetComponent<UISprite>().transform.localPosition.z);
			
			// Up 7 to 9 highlight one to three of the four visible stars, starting from star1.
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
		else if(iStar == 5)
		{
			color.GetComponent<UISprite>().spriteName = "IconFrame5";
			color.SetActive(true);
			
			star0.SetActive(true);
			star1.SetActive(true);
			star2.SetActive(true);
			star3.SetActive(true);
			star4.SetActive(true);
			
			star1.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fWidth * 1.0f, star1.GetComponent<UISprite>().transform.localPosition.y, star1.GetComponent<UISprite>().transform.localPosition.z);
			star2.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fWidth * 2.0f, star2.GetComponent<UISprite>().transform.localPosition.y, star2.GetComponent<UISprite>().transform.localPosition.z);
			star3.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fWidth * 3.0f, star3.GetComponent<UISprite>().transform.localPosition.y, star3.GetComponent<UISprite>().transform.localPosition.z);
			star4.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fWidth * 4.0f, star4.GetComponent<UISprite>().transform.localPosition.y, star4.GetComponent<UISprite>().transform.localPosition.z);
			
			// Up 11 to 15 highlight one to five stars, starting from star0, which is visible only
			// in this case.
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
			// Fallback for star counts outside 1 to 5: the first frame sprite and star0 alone.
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
	/// Restarts every position, alpha and scale tween on this object's children from the beginning.
	/// Tweens in group 0 are snapped to their start values before playing, so the first frame does
	/// not show the previous run's end state. GetComponentsInChildren without arguments skips
	/// inactive objects, so tweens on hidden skill widgets are not restarted here.
	/// </summary>
	public void OnPlayTweenAnimation()
	{		
		TweenPosition[] components = this.gameObject.GetComponentsInChildren<TweenPosition>();		
		TweenAlpha[] compAlpha = this.gameObject.GetComponentsInChildren<TweenAlpha>();
		TweenScale[] compScale = this.gameObject.GetComponentsInChildren<TweenScale>();

		
		for (int i = 0; i < components.Length; i++) 
		{
			// The close button's position tween runs longer when a skill is shown (3.8 seconds
			// instead of 3.0), so it finishes after the skill display.
			if(components[i].gameObject.name == "btnPetUpClose")//有技能时需要延长关闭的btn播放动画后才响应click事件
			{
				if(m_txtTitle.activeSelf)//有技能
					components[i].duration = 3.8f;
				else
					components[i].duration = 3.0f;
			}

			// Setting the factor to 0 makes PlayForward start from the beginning instead of
			// resuming from where the last run stopped.
			components[i].tweenFactor = 0.0f;
			if(components[i].tweenGroup == 0) 
				components[i].gameObject.transform.localPosition = components[i].from;
			components[i].PlayForward ();
		}
		
		for (int j = 0; j < compAlpha.Length; j++) 
		{			
			compAlpha[j].tweenFactor = 0.0f;
			if (compAlpha[j].tweenGroup == 0)
			{
				// The start alpha is written to whichever of a label or sprite the object carries,
				// and to both if it has both.
				UILabel tmpLable = compAlpha[j].gameObject.GetComponent<UILabel>();
				if(tmpLable != null)
				{
					tmpLable.alpha = compAlpha[j].from;
				}
				
				UISprite tmpSprite = compAlpha[j].gameObject.GetComponent<UISprite>();
				if(tmpSprite != null)
				{
					tmpSprite.alpha = compAlpha[j].from;
				}
			}
			compAlpha[j].PlayForward ();
		}

		for (int k = 0; k < compScale.Length; k++) 
		{
			// For scale tweens the close button gets a start delay instead of a longer duration:
			// 3.8 seconds with a skill, 3.0 without.
			if(compScale[k].gameObject.name == "btnPetUpClose")//有技能时需要延长关闭的btn播放动画后才响应click事件
			{
				if(m_txtTitle.activeSelf)//有技能
					compScale[k].delay = 3.8f;
				else
					compScale[k].delay = 3.0f;
			}
			
			compScale[k].tweenFactor = 0.0f;
			if (compScale[k].tweenGroup == 0)
				compScale[k].gameObject.transform.localScale = Vector3.zero;
			compScale[k].PlayForward ();
		}
	}
}
