/*
 * Runs the battle-pet picker: a scrolling grid of sdUIPetWarCard clones for the pet bag, plus four
 * slot cards for one battle team. ActivePetWarPnl is the entry point; it stores the team, resets
 * the filter and radio button, then rebuilds the bag and the team slots. Bag cards call back into
 * OnSelectOneCard and OnResetCardSelected. Selecting a card highlights the four team slots, and
 * any refresh clears the selection.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class sdUIPetWarPnl : MonoBehaviour {
	
	/// <summary>
	/// This field is static, so the selection is shared by every panel instance and can be read
	/// without a reference. ulong.MaxValue means nothing is selected.
	/// </summary>
	public static ulong				m_uuSelectID = ulong.MaxValue;
	
	/// <summary>
	/// Keys are ints 0, 1, 2… in creation order, matching grid positions. Cards are never removed,
	/// so the grid only grows, and unused cards are hidden.
	/// </summary>
	private Hashtable				petIconList = new Hashtable();
	
	public GameObject				m_preWnd;
	public GameObject				m_warCard0;
	public GameObject				m_warCard1;
	public GameObject				m_warCard2;
	public GameObject				m_warCard3;
	public GameObject				m_PetWarCard;
	
	/// <summary>
	/// mCurTeamIndex picks which block of four entries in mPetAllTeam the slots show. In
	/// ReflashPetBag, a m_iBagType of 0 lists every pet and any other value keeps only pets whose
	/// BaseJob equals it.
	/// </summary>
	public int						mCurTeamIndex;
	
	public int						m_iBagType;
	
	
	// Use this for initialization
	void Awake () {
	}
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	public void Init()
	{
	}
	
	// Click UI
	void OnClick()
	{
	}
	
	public void ActivePetWarPnl(GameObject PreWnd, int TeamIdx)
	{
		m_preWnd = PreWnd;
		m_uuSelectID = ulong.MaxValue;
		
		// A negative TeamIdx falls back to the manager's current team.
		if (TeamIdx < 0)
		{
			mCurTeamIndex = sdNewPetMgr.Instance.mPetCurTeam;
		}
		else
		{
			mCurTeamIndex = TeamIdx;
		}
		
		m_iBagType = 0;
		
		OnActivePnlSetRadioButton();
		
		ReflashPetBag();
		
		ReflashPetBattleTeam();
	}
	
	public void OnActivePnlSetRadioButton()
	{
		// This activates the first child radio button with that name and registers it with
		// sdUICharacter.
		var radios = GetComponentsInChildren<sdRadioButton>();
		
		foreach (var radio in radios)
		{
			if (radio.gameObject.name == "RbWZhAll")
			{
				radio.Active(true);
				sdUICharacter.Instance.ActiceRadioBtn(radio);
				break;
			}
		}
	}
	
	public void ReflashPetBag()
	{
		if (m_PetWarCard == null)
		{
			return;
		}
		
		var petAllList = sdNewPetMgr.Instance.GetPetList();
		
		List<SPetSmallClass> petSmallList = new List<SPetSmallClass>();
		
		foreach (var p in petAllList)
		{
			string idStr = p.Key.ToString();
			
			var pet = p.Value;
			
			if (pet != null)
			{
				SPetSmallClass temp = new SPetSmallClass();
				
				temp.uuPetDBID = pet.DBID;
				temp.iTemplateID = pet.TemplateID;
				temp.bIsCalled = true;
				temp.iTeamNum = sdNewPetMgr.Instance.GetIsInBattleTeam(pet.DBID);
				temp.iBaseJob = pet.BaseJob;
				temp.iTupo = pet.Tupo;
				temp.iJinhua = pet.Up;
				temp.iLevel = pet.Level;
				
				petSmallList.Add(temp);
			}
		}
		
		// The list is sorted before filtering, and FindAll preserves that order.
		petSmallList.Sort(SPetSmallClass.PetBagSort);
		
		List<SPetSmallClass> petFindList = null;
		
		if (m_iBagType == 0)
		{
			petFindList = petSmallList;
		}
		else
		{
			petFindList = petSmallList.FindAll(p => p.iBaseJob == m_iBagType);
		}
		
		int iBagNum = petFindList.Count;
		int iUINum = petIconList.Count;
		
		// Only the shortfall is cloned from the template. Card i goes to row i / 5 and column i %
		// 5. For example, card 7 lands 135 lower and 240 to the right of the template.
		if (iBagNum > iUINum)
		{
			iBagNum -= iUINum;
			
			for (int i = 0; i < iBagNum; i++)
			{
				GameObject go = (GameObject)Instantiate(m_PetWarCard);
				
				go.GetComponent<sdUIPetWarCard>().index = iUINum;
				
				go.transform.parent = m_PetWarCard.transform.parent;
				go.transform.localPosition = m_PetWarCard.transform.localPosition;
				go.transform.localScale = m_PetWarCard.transform.localScale;
				
				Vector3 vTemp = go.transform.localPosition;
				vTemp.y -= 135 * (iUINum / 5);
				int iX = (iUINum % 5) * 120;
				vTemp.x += iX;
				go.transform.localPosition = vTemp;
				
				petIconList.Add(petIconList.Count, go.GetComponent<sdUIPetWarCard>());
				iUINum ++;
			}
		}
		
		int iCount = 0;
		// Cards are filled in key order, which matches their grid position and the sorted list.
		for (int i = 0; i < petFindList.Count; i++)
		{
			var temp = petFindList[i];
			
			if (i < petIconList.Count)
			{
				var icon = petIconList[i] as sdUIPetWarCard;
				icon.ReflashPetIconUI(temp.uuPetDBID);
				iCount ++;
			}
		}
		
		// Cards beyond the current list are hidden with id 0, so they keep their place for later
		// growth.
		for (int i = petFindList.Count; i < petIconList.Count; i++)
		{
			var icon = petIconList[i] as sdUIPetWarCard;
			
			icon.ReflashPetIconUI(0ul);
		}
		
		if (m_PetWarCard != null)
		{
			// This expects the template's parent to carry a UIScrollView.
			m_PetWarCard.transform.parent.GetComponent<UIScrollView>().ResetPosition();
		}
		
		m_uuSelectID = ulong.MaxValue;
		ShowTeamIconEffect(false);
	}
	
	/// <summary>
	/// Redraws cards that already hold a pet from fresh manager data, without re-sorting,
	/// re-filtering or changing the card count.
	/// </summary>
	public void ReflashPetBagValue()
	{
		IDictionaryEnumerator enumerator = petIconList.GetEnumerator();
		while (enumerator.MoveNext())
		{
			var icon = enumerator.Value as sdUIPetWarCard;
			
			if (icon.m_uuDBID != ulong.MaxValue && icon.m_uuDBID != 0)
			{
				icon.ReflashPetIconUI(icon.m_uuDBID);
			}
		}
		
		m_uuSelectID = ulong.MaxValue;
		ShowTeamIconEffect(false);
	}
	
	/// <summary>
	/// Slot k shows mPetAllTeam[mCurTeamIndex * 4 + k], so team 2 reads entries 8 to 11.
	/// </summary>
	public void ReflashPetBattleTeam()
	{
		if (m_warCard0)
		{
			var warCard = m_warCard0.GetComponent<sdUIPetWarSelectCard>();
			if (warCard)
			{
				warCard.index = 0;
				warCard.ReflashPetIconUI(sdNewPetMgr.Instance.mPetAllTeam[mCurTeamIndex * 4 + 0]);
			}
		}
		
		if (m_warCard1)
		{
			var warCard = m_warCard1.GetComponent<sdUIPetWarSelectCard>();
			if (warCard)
			{
				warCard.index = 1;
				warCard.ReflashPetIconUI(sdNewPetMgr.Instance.mPetAllTeam[mCurTeamIndex * 4 + 1]);
			}
		}
		
		if (m_warCard2)
		{
			var warCard = m_warCard2.GetComponent<sdUIPetWarSelectCard>();
			if (warCard)
			{
				warCard.index = 2;
				warCard.ReflashPetIconUI(sdNewPetMgr.Instance.mPetAllTeam[mCurTeamIndex * 4 + 2]);
			}
		}
		
		if (m_warCard3)
		{
			var warCard = m_warCard3.GetComponent<sdUIPetWarSelectCard>();
			if (warCard)
			{
				warCard.index = 3;
				warCard.ReflashPetIconUI(sdNewPetMgr.Instance.mPetAllTeam[mCurTeamIndex * 4 + 3]);
			}
		}
	}
	
	/// <summary>
	/// Every card holding uuDBID is selected and all others are deselected. Passing ulong.MaxValue
	/// clears the selection and hides the slot effect.
	/// </summary>
	public void OnSelectOneCard(ulong uuDBID)
	{
		bool bShowEffect = false;
		
		m_uuSelectID = ulong.MaxValue;
		foreach (DictionaryEntry pet in petIconList)
		{
			sdUIPetWarCard icon = pet.Value as sdUIPetWarCard;
			
			if (uuDBID != ulong.MaxValue && icon.m_uuDBID == uuDBID)
			{
				icon.SetSelect(true);
				m_uuSelectID = uuDBID;
				bShowEffect = true;
			}
			else
			{
				icon.SetSelect(false);
			}
		}
		
		ShowTeamIconEffect(bShowEffect);
	}
	
	/// <summary>
	/// Cards with no pet are skipped.
	/// </summary>
	public void OnResetCardSelected()
	{
		foreach (DictionaryEntry pet in petIconList)
		{
			sdUIPetWarCard icon = pet.Value as sdUIPetWarCard;
			
			if (icon.m_uuDBID != ulong.MaxValue)
			{
				icon.SetSelect(false);
			}
		}
		
		m_uuSelectID = ulong.MaxValue;
		ShowTeamIconEffect(false);
	}
	
	public void ShowTeamIconEffect(bool bShow)
	{
		if (m_warCard0)
		{
			var warCard = m_warCard0.GetComponent<sdUIPetWarSelectCard>();
			warCard.ShowIconEffect(bShow);
		}
		
		if (m_warCard1)
		{
			var warCard = m_warCard1.GetComponent<sdUIPetWarSelectCard>();
			warCard.ShowIconEffect(bShow);
		}
		
		if (m_warCard2)
		{
			var warCard = m_warCard2.GetComponent<sdUIPetWarSelectCard>();
			warCard.ShowIconEffect(bShow);
		}
		
		if (m_warCard3)
		{
			var warCard = m_warCard3.GetComponent<sdUIPetWarSelectCard>();
			warCard.ShowIconEffect(bShow);
		}
	}
}
