/*
 * Runs the guild mine defence window. Once it is opened for a mine type, it fills the title,
 * reward icon and per-duration yields from the cave config. It lays out a grid of cards for each
 * owned pet that meets the cave's minimum level, then shows the four defender slots held in
 * sdGuildMineMgr and the yield bonus those pets give. Card clicks go through OnSelectOneCard,
 * which records the choice in the static m_uuSelectID and toggles the slot highlight, and
 * OnClickDefBtn sends the pick request for a chosen duration row. InitGUI has to run before the
 * refresh methods, because they skip any widget reference that is still null.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class sdGuildMineDefWnd : MonoBehaviour {
	/// <summary>
	/// Database ID of the currently selected pet card, where all bits set (~0) means nothing is
	/// selected. It is static, so every instance of this window shares the value.
	/// </summary>
	public static ulong m_uuSelectID = ~(ulong)0;
	/// <summary>
	/// Set by InitGUI. ActiveGuildMineDefWnd also re-runs InitGUI when title compares equal to
	/// null, so the child lookups are redone if the cached widgets are gone.
	/// </summary>
	private bool m_bInitGUI;
	GameObject m_preWnd	   = null;

	/// <summary>
	/// Compared against EnGuildMineType values and used as the key for every cave config lookup in
	/// this class.
	/// </summary>
	int m_iMineType	   = (int)1;
	
	private GameObject title;
	private GameObject petSmallCard;
	
	private GameObject lbAwardV;
	private GameObject picAward;
	
	private GameObject starPet0;
	private GameObject starPet1;
	private GameObject starPet2;
	private GameObject starPet3;
	
	private GameObject lbAwardAdd;
	
	private GameObject lbTime0;
	private GameObject lbTime1;
	private GameObject lbTime2;
	
	private GameObject lbCountV0;
	private GameObject lbCountV1;
	private GameObject lbCountV2;
	
	/// <summary>
	/// Pool of card components keyed by consecutive ints from 0, matching each card's index and
	/// grid slot. The pool only grows: cards beyond the current pet count are reset rather than
	/// destroyed.
	/// </summary>
	private Hashtable petIconList	   = new Hashtable();
	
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
	/// Caches widgets by fixed child paths. A path that FindChild cannot resolve throws on
	/// .gameObject, so the prefab hierarchy must contain every one of them.
	/// </summary>
	public void InitGUI()
	{
		title = gameObject.transform.FindChild("PopwndFrame/frame1/title/title").gameObject;
		petSmallCard = gameObject.transform.FindChild("mypetpanel/PetSmallCard").gameObject;
		lbAwardV = gameObject.transform.FindChild("panRight/rightTop/lbAwardV").gameObject;
		picAward = gameObject.transform.FindChild("panRight/rightTop/picAward").gameObject;
		
		starPet0 = gameObject.transform.FindChild("panRight/rightCenter/starPet0").gameObject;
		starPet1 = gameObject.transform.FindChild("panRight/rightCenter/starPet1").gameObject;
		starPet2 = gameObject.transform.FindChild("panRight/rightCenter/starPet2").gameObject;
		starPet3 = gameObject.transform.FindChild("panRight/rightCenter/starPet3").gameObject;
		lbAwardAdd = gameObject.transform.FindChild("panRight/rightCenter/lbAwardAdd").gameObject;
		
		lbTime0 = gameObject.transform.FindChild("panRight/rightDown/resource0/lbTime").gameObject;
		lbTime1 = gameObject.transform.FindChild("panRight/rightDown/resource1/lbTime").gameObject;
		lbTime2 = gameObject.transform.FindChild("panRight/rightDown/resource2/lbTime").gameObject;
		
		lbCountV0 = gameObject.transform.FindChild("panRight/rightDown/resource0/lbCountV").gameObject;
		lbCountV1 = gameObject.transform.FindChild("panRight/rightDown/resource1/lbCountV").gameObject;
		lbCountV2 = gameObject.transform.FindChild("panRight/rightDown/resource2/lbCountV").gameObject;
		
		m_bInitGUI = true;
	}
	
	/// <summary>
	/// Entry point for each opening. The manager's defender slots are reset before ReflashDefPet
	/// reads mLstMyDefPetDBID, and the pet bag refresh clears any earlier card selection.
	/// </summary>
	public void ActiveGuildMineDefWnd(GameObject PreWnd, int iMineType)
	{
		if(!m_bInitGUI || title == null)
		{
			InitGUI();
		}
		
		m_preWnd = PreWnd;
		m_iMineType = iMineType;
		Singleton<sdGuildMineMgr>.Instance.ResetDefPet();
		
		ReflashCfgUI();
		ReflashPetBag();
		ReflashDefPet();
	}
	
	public void ReflashCfgUI()
	{
		// Only the three listed mine types change the title sprite; any other type leaves the
		// previous sprite in place.
		if(m_iMineType == (int)EnGuildMineType.GuildMine_Cristal)
		{
			if(title != null)
				title.GetComponent<UISprite>().spriteName = "zyd21";
		}else if(m_iMineType == (int)EnGuildMineType.GuildMine_Coin)
		{
			if(title != null)
				title.GetComponent<UISprite>().spriteName = "zyd20";
		}else if(m_iMineType == (int)EnGuildMineType.GuildMine_Equip)
		{
			if(title != null)
				title.GetComponent<UISprite>().spriteName = "zyd19";
		}
		
		GuildMineCaveItem guildMineCaveItem = sdConfDataMgr.Instance().GetGuildMineCaveItem(m_iMineType);
		// Without a cave config entry for the type, the award, time and count labels keep their
		// previous text.
		if(guildMineCaveItem == null)
			return;
		
		sdItemProperty one = sdConfDataMgr.Instance().GetItemById(guildMineCaveItem.iItemTID);
		if(one != null)
		{
			if(lbAwardV != null)
				lbAwardV.GetComponent<UILabel>().text = one.ShowName;
		}else
		{
			if(lbAwardV != null)
				lbAwardV.GetComponent<UILabel>().text = "未知物品";
		}
		
		if(picAward != null)
		{
			UISprite header = picAward.GetComponent<UISprite>();
			if(m_iMineType == (int)EnGuildMineType.GuildMine_Cristal)
				Singleton<sdUICharacter>.Instance.LoadAtlas("UI/$skill/skillimg.prefab", header, "Tjnzj_x");
			else if(m_iMineType == (int)EnGuildMineType.GuildMine_Coin)
				Singleton<sdUICharacter>.Instance.LoadAtlas("UI/$common/common.prefab", header, "icon_jinb");
			else if(m_iMineType == (int)EnGuildMineType.GuildMine_Equip)
				Singleton<sdUICharacter>.Instance.LoadAtlas("UI/$rune/runeAtlas.prefab", header, "sq22");
		}
		
		// Each of the three duration rows is filled only if the config lists that many pick hours;
		// rows beyond that keep whatever text they had.
		if(lbTime0 != null && guildMineCaveItem.lstPickHour.Count > 0)
			lbTime0.GetComponent<UILabel>().text = guildMineCaveItem.lstPickHour[0].ToString() + "小時";
		if(lbTime1 != null && guildMineCaveItem.lstPickHour.Count > 1)
			lbTime1.GetComponent<UILabel>().text = guildMineCaveItem.lstPickHour[1].ToString() + "小時";
		if(lbTime2 != null && guildMineCaveItem.lstPickHour.Count > 2)
			lbTime2.GetComponent<UILabel>().text = guildMineCaveItem.lstPickHour[2].ToString() + "小時";
		
		// The yield shown is hours times the per-hour item count, e.g. 4 hours with iItemCount 25
		// displays 100.
		if(lbCountV0 != null && guildMineCaveItem.lstPickHour.Count > 0)
			lbCountV0.GetComponent<UILabel>().text = ((int)guildMineCaveItem.lstPickHour[0]*guildMineCaveItem.iItemCount).ToString();
		if(lbCountV1 != null && guildMineCaveItem.lstPickHour.Count > 1)
			lbCountV1.GetComponent<UILabel>().text = ((int)guildMineCaveItem.lstPickHour[1]*guildMineCaveItem.iItemCount).ToString();
		if(lbCountV2 != null && guildMineCaveItem.lstPickHour.Count > 2)
			lbCountV2.GetComponent<UILabel>().text = ((int)guildMineCaveItem.lstPickHour[2]*guildMineCaveItem.iItemCount).ToString();
	}
	
	/// <summary>
	/// Collects every owned pet at or above iMinPetLv, sorts them with PetGuildMineBagSort and
	/// binds them in order to the pooled cards.
	/// </summary>
	public void ReflashPetBag()
	{
		if(petSmallCard == null)
			return;
		
		GuildMineCaveItem guildMineCaveItem = sdConfDataMgr.Instance().GetGuildMineCaveItem(m_iMineType);
		if(guildMineCaveItem == null)
			return;
		
		int iLevel = guildMineCaveItem.iMinPetLv;
		
		Dictionary<ulong, sdPetProperty> mypets = Singleton<sdNewPetMgr>.Instance.GetPetList();
		List<SPetSmallClass> lstPets = new List<SPetSmallClass>();
		foreach(KeyValuePair<ulong, sdPetProperty> petInfo in mypets)
		{
			string key = petInfo.Key.ToString();
			sdPetProperty value = petInfo.Value as sdPetProperty;
			
			if(value != null)
			{
				if(value.Level >= iLevel)
				{
					SPetSmallClass petSmallClass = new SPetSmallClass();
					petSmallClass.uuPetDBID = value.DBID;
					petSmallClass.iTemplateID = value.TemplateID;
					petSmallClass.bIsCalled = true;
					petSmallClass.iTeamNum = Singleton<sdNewPetMgr>.Instance.GetIsInBattleTeam(value.DBID);
					petSmallClass.iBaseJob = value.BaseJob;
					petSmallClass.iTupo = value.Tupo;
					petSmallClass.iJinhua = value.Up;
					petSmallClass.iLevel = value.Level;
					
					lstPets.Add(petSmallClass);
				}
			}
		}
		lstPets.Sort(SPetSmallClass.PetGuildMineBagSort);
		
		int iPetCount = lstPets.Count;
		int iCurCount = petIconList.Count;
		// Only the shortfall is cloned. The template card itself is never bound, and each clone is
		// placed relative to the template's position.
		if(iPetCount > iCurCount)
		{
			iPetCount-=iCurCount;
			for(int i = 0; i < iPetCount; ++i)
			{
				GameObject go = UnityEngine.Object.Instantiate(petSmallCard) as GameObject;
				go.GetComponent<sdGuildMineDefPet>().index  = iCurCount;
			    go.transform.parent	   = petSmallCard.transform.parent;
				go.transform.localPosition	   = petSmallCard.transform.localPosition;
				go.transform.localScale	   = petSmallCard.transform.localScale;
				Vector3 temp = go.transform.localPosition;
				// Four columns at 110 units spacing: the card with index 5 lands in row 1 (y -
				// 110) and column 1 (x + 110).
				temp.y -=110*(iCurCount/4);
				int x = (iCurCount%4)*110;
				temp.x +=x;
				go.transform.localPosition = temp;
				petIconList.Add(petIconList.Count, go.GetComponent<sdGuildMineDefPet>());
				iCurCount++;
			}
		}
		
		// Pairs sorted pets with icons in the ascending order of their small integer keys.
		IDictionaryEnumerator enumerator = new SortedList(petIconList).GetEnumerator();
		int iIndex = 0;
		for(int i = 0; i < lstPets.Count; i++)
		{
			SPetSmallClass petSmallClass = lstPets[i] as SPetSmallClass;
			
			if(enumerator.MoveNext())
			{
				sdGuildMineDefPet petIcon = enumerator.Value as sdGuildMineDefPet;
				petIcon.ReflashPetIconUI(petSmallClass.uuPetDBID);
				
				iIndex++;
			}
		}
		
		// Cards left over after the pets run out are refreshed with ID 0 instead of a pet ID.
		while(enumerator.MoveNext())
		{
			sdGuildMineDefPet petIcon = enumerator.Value as sdGuildMineDefPet;
			petIcon.ReflashPetIconUI(0);
		}
		
		if(petSmallCard != null)
			petSmallCard.transform.parent.GetComponent<UIScrollView>().ResetPosition();
		
		// A rebuilt bag drops the previous selection, so the stored ID and the slot highlight are
		// cleared together.
		m_uuSelectID = ~(ulong)0;
		ShowTeamIconEffect(false);
	}
	
	public void ReflashDefPet()
	{
		if(lbAwardAdd != null)
			lbAwardAdd.GetComponent<UILabel>().text = string.Empty;
		
		if(starPet0)
		{
			sdGuildMineDefSltPet pIconComponents = starPet0.GetComponent<sdGuildMineDefSltPet>();
			if(pIconComponents)
			{
				// Both 0 and ~0 mark an empty slot and reach the slot widget as ~0; the second
				// argument is the slot index.
				if(Singleton<sdGuildMineMgr>.Instance.mLstMyDefPetDBID[0]==(ulong)0 || Singleton<sdGuildMineMgr>.Instance.mLstMyDefPetDBID[0]==~(ulong)0)
				{
					pIconComponents.ReflashPetIconUI(~(ulong)0, 0);
				}else
				{
				pIconComponents.ReflashPetIconUI(Singleton<sdGuildMineMgr>.Instance.mLstMyDefPetDBID[0], 0);
				}
			}
		}
		
		if(starPet1)
		{
			sdGuildMineDefSltPet pIconComponents = starPet1.GetComponent<sdGuildMineDefSltPet>();
			if(pIconComponents)
			{
				if(Singleton<sdGuildMineMgr>.Instance.mLstMyDefPetDBID[1]==(ulong)0 || Singleton<sdGuildMineMgr>.Instance.mLstMyDefPetDBID[1]==~(ulong)0)
				{
					pIconComponents.ReflashPetIconUI(~(ulong)0, 1);
				}else
				{
					pIconComponents.ReflashPetIconUI(Singleton<sdGuildMineMgr>.Instance.mLstMyDefPetDBID[1], 1);
				}
			}
		}
		
		if(starPet2)
		{
			sdGuildMineDefSltPet pIconComponents = starPet2.GetComponent<sdGuildMineDefSltPet>();
			if(pIconComponents)
			{
				if(Singleton<sdGuildMineMgr>.Instance.mLstMyDefPetDBID[2]==(ulong)0 || Singleton<sdGuildMineMgr>.Instance.mLstMyDefPetDBID[2]==~(ulong)0)
				{
					pIconComponents.ReflashPetIconUI(~(ulong)0, 2);
				}else
				{
					pIconComponents.ReflashPetIconUI(Singleton<sdGuildMineMgr>.Instance.mLstMyDefPetDBID[2], 2);
				}
			}
		}
		
		if(starPet3)
		{
			sdGuildMineDefSltPet pIconComponents = starPet3.GetComponent<sdGuildMineDefSltPet>();
			if(pIconComponents)
			{
				if(Singleton<sdGuildMineMgr>.Instance.mLstMyDefPetDBID[3]==(ulong)0 || Singleton<sdGuildMineMgr>.Instance.mLstMyDefPetDBID[3]==~(ulong)0)
				{
					pIconComponents.ReflashPetIconUI(~(ulong)0, 3);
				}else
				{
					pIconComponents.ReflashPetIconUI(Singleton<sdGuildMineMgr>.Instance.mLstMyDefPetDBID[3], 3);
				}
			}
		}

		// Without a cave config entry, the bonus label stays empty after the clear above.
		GuildMineCaveItem guildMineCaveItem = sdConfDataMgr.Instance().GetGuildMineCaveItem(m_iMineType);
		if(guildMineCaveItem == null)
			return;
		
		int iCount = 0;
		int iAddCount = 0;
		// Each filled slot whose pet is still known to sdNewPetMgr adds its Level, Up and Tupo
		// values, weighted by the cave's three parameters.
		for(int i = 0; i < Singleton<sdGuildMineMgr>.Instance.mLstMyDefPetDBID.Length; i++)
		{
			if(Singleton<sdGuildMineMgr>.Instance.mLstMyDefPetDBID[i] != ~(ulong)0 && Singleton<sdGuildMineMgr>.Instance.mLstMyDefPetDBID[i]!=(ulong)0)
			{
				sdPetProperty petInfo = Singleton<sdNewPetMgr>.Instance.GetPetInfo(Singleton<sdGuildMineMgr>.Instance.mLstMyDefPetDBID[i]);
				if(petInfo != null)
				{
					iAddCount+= (petInfo.Level*guildMineCaveItem.iPetLvPara + petInfo.Up*guildMineCaveItem.iPetUpPara + petInfo.Tupo*guildMineCaveItem.iPetBrPara);
					iCount++;
				}
			}
		}
		
		if(iAddCount > 0)
		{
			// Integer division by 100: a sum of 250 shows 2%, and sums from 1 to 99 show 0%.
			iAddCount/=100;
			if(lbAwardAdd != null)
				lbAwardAdd.GetComponent<UILabel>().text = "[ffb30f]可獲得[2dd212]" + iAddCount.ToString()+ "%[ffb30f]產量加成"; 
		}
	}
	
	
	/// <summary>
	/// If uuDBID is ~0, the cards are left as they are. If no card matches, every card is
	/// unhighlighted. In both cases the slot effect is switched off and m_uuSelectID stays
	/// unchanged.
	/// </summary>
	public void OnSelectOneCard(ulong uuDBID)
	{
		bool bTemp = false;
		if(uuDBID != ~(ulong)0)
		{
			foreach(DictionaryEntry item in petIconList)
			{
				sdGuildMineDefPet pIconCompts = item.Value as sdGuildMineDefPet;
				if(pIconCompts.m_uuDBID == uuDBID)
				{
					pIconCompts.SetSelect(true);
					m_uuSelectID = uuDBID;
					bTemp = true;
				}else
				{
					pIconCompts.SetSelect(false);
				}
			}
		}
		ShowTeamIconEffect(bTemp);
	}
		
	/// <summary>
	/// Clears the highlight on the cards, the stored selection and the slot effect.
	/// </summary>
	public void OnResetCardSelected()
	{
		foreach(DictionaryEntry item in petIconList)
		{
			sdGuildMineDefPet pIconCompts = item.Value as sdGuildMineDefPet;
			if((pIconCompts.m_uuDBID != ~(ulong)0) || (pIconCompts.m_uuDBID != (ulong)0))
			{
				pIconCompts.SetSelect(false);
			}
		}
		m_uuSelectID = ~(ulong)0;
		
		ShowTeamIconEffect(false);
	}

	/// <summary>
	/// Within this class, true is passed only after OnSelectOneCard has matched a card.
	/// </summary>
	public void ShowTeamIconEffect(bool bShow)
	{
		if(starPet0)
		{
			starPet0.GetComponent<sdGuildMineDefSltPet>().ShowIconEffect(bShow);
		}
		
		if(starPet1)
		{
			starPet1.GetComponent<sdGuildMineDefSltPet>().ShowIconEffect(bShow);
		}
		
		if(starPet2)
		{
			starPet2.GetComponent<sdGuildMineDefSltPet>().ShowIconEffect(bShow);
		}
		
		if(starPet3)
		{
			starPet3.GetComponent<sdGuildMineDefSltPet>().ShowIconEffect(bShow);
		}
	}
	
	public void OnClickDefBtn(int iIndex)
	{
		GuildMineCaveItem guildMineCaveItem = sdConfDataMgr.Instance().GetGuildMineCaveItem(m_iMineType);
		if(guildMineCaveItem == null)
			return;
		
		// The request is sent only when the config has a pick-hour entry at iIndex; the index is
		// sent as a byte.
		if(guildMineCaveItem.lstPickHour.Count > iIndex)
		{
			sdGuildMineMsg.Send_CS_GUILD_PICK_MINE_REQ(m_iMineType, (byte)iIndex);
		}
	}
}
