/*
 * Drives the window in which the player builds a three-pet team for the offline treasure award
 * from a grid of owned pets. ActiveOfflineAwardSltWnd is the entry point: it clears the pick,
 * copies the current team from sdOfflineAwardMgr, builds the grid and draws the team. Two statics
 * hold the shared state: m_uuSelectID is the grid pet currently picked (ulong.MaxValue when none),
 * and m_uuSelectedList holds the three team slots, which sdOfflineAwardPetSltedCard.OnClick also
 * writes. After a change, ReflashPetBagValue and ReflashPetSelectedTeam redraw grid and slots and
 * recompute the award labels.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class sdOfflineAwardSltWnd : MonoBehaviour 
{
	public GameObject m_preWnd;      //返回的上级画布
	/// <summary>
	/// Grid filter: 0 shows every pet, and any other value shows only pets whose iBaseJob equals
	/// it. ActiveOfflineAwardSltWnd resets it to 0.
	/// </summary>
	public int m_iBagType;
	
	#region 已选择的显示坐标排序
	public GameObject m_starPet0;
	public GameObject m_starPet1;
	public GameObject m_starPet2;
	#endregion

	#region 已选宠物属性ui
	public GameObject m_lbAward0;
	public GameObject m_lbAward1;
	public GameObject m_lbAward2;
	public GameObject m_lbAward3;
	public GameObject m_lbDesc;
	
	#endregion
	
	#region 宠物背包
	/// <summary>
	/// Template card cloned for the grid. Its parent holds the UIScrollView that ReflashPetBag
	/// resets.
	/// </summary>
	public GameObject m_PetCard;
	/// <summary>
	/// Grid cards keyed by int 0, 1, 2... in creation order. Cards are only ever added, never
	/// removed; unused ones are hidden.
	/// </summary>
	private Hashtable petIconList = new Hashtable();            //宠物头像列表

	#endregion
	
	#region 实现一个仅保存自身数据一个实例 且存于整个游戏运行周期内的数据格式
	public static ulong m_uuSelectID = ulong.MaxValue;
	public static ulong[] m_uuSelectedList = new ulong[]{ ulong.MaxValue, ulong.MaxValue, ulong.MaxValue };
	
	#endregion

	// Use this for initialization
	void Awake () 
	{


	}
	
	void Start()
	{

	}
	// Update is called once per frame
	void Update () 
	{

	}
	
	public void Init()
	{


	}
	
	void OnClick()
	{

	}

	/// <summary>
	/// Order matters here. The team must be copied from sdOfflineAwardMgr before
	/// ReflashPetSelectedTeam draws it, and m_iBagType is set to 0 to match the "RbOAAll" button
	/// that is activated before the grid is built.
	/// </summary>
	public void ActiveOfflineAwardSltWnd( GameObject PreWnd )
	{
		m_preWnd = PreWnd;

		m_uuSelectID = ulong.MaxValue;
		m_iBagType = 0;
		CreateDescUI ();

		GetSelectPetID ();
		OnActivePnlSetRadioButton ();

		ReflashPetBag();
		ReflashPetSelectedTeam ();
	}

	public void CreateDescUI()
	{
		if( m_lbDesc != null )
		{
			m_lbDesc.GetComponent<UILabel>().text = "Tips:派遣戰魂等級達到" + sdConfDataMgr.Instance().GetPtTreasurePetLevel().ToString() + "級,有幾率探得額外獎勵";
		}
	}

	// 得到已经选择加入探寶的宠物
	public void GetSelectPetID()
	{
		// Copies as many entries as both arrays hold. If the manager's array is shorter, the later
		// slots keep their previous values.
		for( int i = 0; i < m_uuSelectedList.Length && i < Singleton<sdOfflineAwardMgr>.Instance.m_uuSelectPetID.Length; i++ )
		{
			m_uuSelectedList[i] = Singleton<sdOfflineAwardMgr>.Instance.m_uuSelectPetID[i];
		}
	}

	/// <summary>
	/// ulong.MaxValue is never reported as selected, even though empty slots hold it.
	/// </summary>
	public static bool IsPetSelected ( ulong uuDBID )
	{
		for( int i = 0; i < m_uuSelectedList.Length; i++ )
		{
			if( m_uuSelectedList[i] == uuDBID && uuDBID != ulong.MaxValue )
			{
				return true;
			}
		}
		return false;
	}

	public static bool IsSelectPetIDNull()
	{
		for( int i = 0; i < m_uuSelectedList.Length; i++)
		{
			if(m_uuSelectedList[i] != ulong.MaxValue)
			{
				return false;
			}
		}
		return true;
	}

	public void OnActivePnlSetRadioButton()
	{
		// Only the first child named "RbOAAll" is activated and reported to sdUICharacter.
		sdRadioButton[] rbList = GetComponentsInChildren<sdRadioButton>();
		
		foreach( sdRadioButton rb in rbList ) 
		{
			if( rb.gameObject.name == "RbOAAll" ) 
			{
				rb.Active(true);
				Singleton<sdUICharacter>.Instance.ActiceRadioBtn(rb);
				break;
			}
		}
	}

	/// <summary>
	/// Rebuilds the grid. It copies each pet from sdNewPetMgr into an SPetSmallClass entry, sorts
	/// with PetTreasureBagSort and filters by m_iBagType. It then clones cards until there are
	/// enough, fills them in order and hides the rest.
	/// </summary>
	public void ReflashPetBag()
	{
		if( m_PetCard == null )
		{
			return ;
		}

		Dictionary<ulong, sdPetProperty> tmpPetList = Singleton<sdNewPetMgr>.Instance.GetPetList();
		
		List<SPetSmallClass> tmpSortList = new List<SPetSmallClass>();
		foreach( KeyValuePair<ulong, sdPetProperty> iter in tmpPetList )
		{
			string strKey = iter.Key.ToString();
			
			sdPetProperty tmpPetInfo = iter.Value;
			if( tmpPetInfo != null )
			{
				SPetSmallClass tmpSmall = new SPetSmallClass();
				
				tmpSmall.uuPetDBID = tmpPetInfo.DBID;
				tmpSmall.iTemplateID = tmpPetInfo.TemplateID;
				tmpSmall.iLevel = tmpPetInfo.Level;
				tmpSmall.iJinhua = tmpPetInfo.Up;
				tmpSmall.iTupo = tmpPetInfo.Tupo;
				tmpSmall.iBaseJob = tmpPetInfo.BaseJob;
				
				tmpSortList.Add( tmpSmall );
			}
		}
		
		tmpSortList.Sort(SPetSmallClass.PetTreasureBagSort);
		//////////////////////////////////////////////////////////////////////////
		List<SPetSmallClass> shownPets = null;
		if( m_iBagType == 0 )
		{
			shownPets = tmpSortList;
		}
		else 
		{
			// FindAll keeps the sorted order.
			shownPets = tmpSortList.FindAll( delegate( SPetSmallClass p ) 
			                                  { 
				return p.iBaseJob == m_iBagType; 
			} );
		}
		//////////////////////////////////////////////////////////////////////////
		int cardsCount = shownPets.Count;
		int petsCountInHashtable = petIconList.Count;
		// Cards are cloned only for the shortfall; for example, 10 shown pets and 6 existing cards
		// create cards 6 to 9.
		if(cardsCount > petsCountInHashtable)
		{	
			cardsCount = cardsCount - petsCountInHashtable;
			for(int i=0 ; i<cardsCount ; i++)
			{
				GameObject card = Instantiate( m_PetCard ) as GameObject;
				card.GetComponent<sdOfflineAwardPetSltCard>().index = petsCountInHashtable;
				card.transform.parent = m_PetCard.transform.parent;
				card.transform.localPosition = m_PetCard.transform.localPosition;
				card.transform.localScale = m_PetCard.transform.localScale;
				card.name = "ptTreasureCard" + petsCountInHashtable.ToString();
				Vector3 t = card.transform.localPosition;
				// Cards sit four per row, 110 units apart. Card 5 goes to row 5/4 = 1 (110 down)
				// and column 5%4 = 1 (110 right) of the template.
				t.y = t.y - 110*(petsCountInHashtable/4);
				int x = ( petsCountInHashtable % 4 ) * 110;
				t.x += x;
				card.transform.localPosition = t;
				
				petIconList.Add( petIconList.Count, card.GetComponent<sdOfflineAwardPetSltCard>() );
				
				++petsCountInHashtable;
			}
		}
		
		int petsCount = 0;
		// 设置显示
		int cardIdx = 0;
		for( int i=0; i<shownPets.Count; i++ )
		{
			SPetSmallClass tmpPet = shownPets[i];

			if( cardIdx < petIconList.Count )
			{
				sdOfflineAwardPetSltCard iconCard = petIconList[cardIdx] as sdOfflineAwardPetSltCard;
				++cardIdx;
				iconCard.ReflashPetIconUI(tmpPet.uuPetDBID);
				
				++petsCount;
			}
		}
		// 剩余那些位置为空，要清空头像
		while( cardIdx < petIconList.Count )
		{
			sdOfflineAwardPetSltCard iconCard = petIconList[cardIdx] as sdOfflineAwardPetSltCard;
			++cardIdx;
			// ID 0 hides cards left over from a previous, longer list.
			iconCard.ReflashPetIconUI(0);
		}
		// 到左面
		if( m_PetCard != null )
		{
			m_PetCard.transform.parent.GetComponent<UIScrollView>().ResetPosition();
		}

		// A rebuild drops any pick and turns the team glow off.
		m_uuSelectID = ulong.MaxValue;
		ShowTeamIconEffect(false);
	}

	/// <summary>
	/// Redraws, each with its own ID, only the cards holding a pet, skipping ulong.MaxValue and
	/// hidden cards with 0. Nothing is re-sorted or re-filtered, and the pick is cleared
	/// afterwards.
	/// </summary>
	public void ReflashPetBagValue()
	{
		IDictionaryEnumerator ie = petIconList.GetEnumerator();
		while(ie.MoveNext())
		{
			sdOfflineAwardPetSltCard iconCard = ie.Value as sdOfflineAwardPetSltCard;
			if(iconCard.m_uuDBID != ulong.MaxValue && iconCard.m_uuDBID != 0)
			{
				iconCard.ReflashPetIconUI(iconCard.m_uuDBID);
			}
		}
		
		m_uuSelectID = ulong.MaxValue;
		ShowTeamIconEffect(false);
	}

	public void ReflashPetSelectedTeam()
	{
		// 已加入探寶宠物
		if( m_starPet0 )
		{
			sdOfflineAwardPetSltedCard PTSCard = m_starPet0.GetComponent<sdOfflineAwardPetSltedCard>();
			if( PTSCard )
			{
				// Each slot's index is reassigned before the refresh, so its OnClick writes the
				// matching m_uuSelectedList entry.
				PTSCard.index = 0;
				PTSCard.ReflashPetIconUI( m_uuSelectedList[0] );
			}
		}
		if( m_starPet1 )
		{
			sdOfflineAwardPetSltedCard PTSCard = m_starPet1.GetComponent<sdOfflineAwardPetSltedCard>();
			if( PTSCard )
			{
				PTSCard.index = 1;
				PTSCard.ReflashPetIconUI( m_uuSelectedList[1] );
			}
		}
		if( m_starPet2 )
		{
			sdOfflineAwardPetSltedCard PTSCard = m_starPet2.GetComponent<sdOfflineAwardPetSltedCard>();
			if( PTSCard )
			{
				PTSCard.index = 2;
				PTSCard.ReflashPetIconUI( m_uuSelectedList[2] );
			}
		}
		
		// Labels are cleared first, so a shorter list leaves no old text behind.
		ClearPetAwardLabelTxt();
		int awardCount = 0;
		int realCount = 0;
		int sumPetValue = 0;

		GameObject award = null;

		for( int i = 0; i < m_uuSelectedList.Length; i++ )
		{
			if( m_uuSelectedList[i] != ulong.MaxValue ) 
			{
				sdPetProperty tempPetInfo = Singleton<sdNewPetMgr>.Instance.GetPetInfo( m_uuSelectedList[i] );
				if( tempPetInfo != null )
				{
					// Each found pet adds Level*iParamLevel + Up*iParamJinhua + Tupo*iParamTupo
					// from config. For example, Level 30 with iParamLevel 10 plus Up 2 with
					// iParamJinhua 50 adds 400, later shown as 4%.
					sumPetValue += tempPetInfo.Level * sdConfDataMgr.Instance().m_PtTreasureAwardEx.iParamLevel +
								   tempPetInfo.Up * sdConfDataMgr.Instance().m_PtTreasureAwardEx.iParamJinhua +
								   tempPetInfo.Tupo * sdConfDataMgr.Instance().m_PtTreasureAwardEx.iParamTupo;

									
					string strAward = sdConfDataMgr.Instance().GetPtTreasurePetAwardString( (int)tempPetInfo.TemplateID, tempPetInfo.Level );
					// Only pets with a non-empty award string take a label, so labels fill in
					// order without gaps.
					if( strAward != string.Empty )
					{
						award = GetPetAwardLabelByIndex(awardCount);
					    if( award != null )
					    {
							award.GetComponent<UILabel>().text = strAward;
							++awardCount;
					    }
					}
					// realCount counts pets found in sdNewPetMgr, whether or not they had an award
					// string.
					++realCount;
				}
			}
		}

		if( !IsSelectPetIDNull() )
		{
			if(realCount > 0)
			{
				// Integer division truncates, so a total of 399 shows 3%. If no slot's pet was
				// found, the total stays 0 and 0% is shown.
				sumPetValue /= 100;
			}
			// The bonus line takes the label after the last award; with three awards it lands on
			// m_lbAward3.
			award = GetPetAwardLabelByIndex(awardCount);
			if( award != null )
			{
				award.GetComponent<UILabel>().text = "[ffb30f]可額外獲得[2dd212]" + sumPetValue.ToString() + "%[ffb30f]探寶基礎獎勵產出量";	
			}
		}
	}
	
	/// <summary>
	/// Marks the grid card holding uuDBID as picked, unmarks all others and stores the pick. The
	/// team slots glow only when a matching card was found. For ulong.MaxValue no card is touched,
	/// and for either that or an ID on no card, m_uuSelectID keeps its old value.
	/// </summary>
	public void OnSelectOneCard( ulong uuDBID )
	{
		bool bChooseFlg = false;
		if( uuDBID != ulong.MaxValue )
		{
			// 更新右边界面
			foreach( DictionaryEntry iconCardKV in petIconList )
			{
				sdOfflineAwardPetSltCard iconCard = iconCardKV.Value as sdOfflineAwardPetSltCard;
				if( iconCard.m_uuDBID == uuDBID )
				{
					iconCard.SetSelect( true );
					m_uuSelectID = uuDBID;
					
					bChooseFlg = true;
				}
				else
				{
					iconCard.SetSelect( false );
				}
			}
		}
		
		ShowTeamIconEffect( bChooseFlg );
	}

	/// <summary>
	/// Clears only the first slot holding uuDBID. Nothing is redrawn here.
	/// </summary>
	public void CancelSelectedCard( ulong uuDBID )
	{

			// 在队伍中找到选择的宠物
			for( int i = 0; i < m_uuSelectedList.Length; i++ )
			{
				if( uuDBID == m_uuSelectedList[i] && uuDBID != ulong.MaxValue )
				{
					m_uuSelectedList[i] = ulong.MaxValue;
					break;
				}
			}

	}

	public void OnResetCardSelected()
	{
		foreach( DictionaryEntry iconCardKV in petIconList )
		{
			sdOfflineAwardPetSltCard iconCard = iconCardKV.Value as sdOfflineAwardPetSltCard;
			// Hidden cards holding 0 are deselected too; only cards holding ulong.MaxValue are
			// skipped.
			if( iconCard.m_uuDBID != ulong.MaxValue )
			{
				iconCard.SetSelect( false );
			}
		}
		
		m_uuSelectID = ulong.MaxValue;

		ShowTeamIconEffect(false);
	}

	public void ShowTeamIconEffect( bool bShow )
	{
		if( m_starPet0 )
		{
			m_starPet0.GetComponent<sdOfflineAwardPetSltedCard>().ShowIconEffect(bShow);
		}
		if( m_starPet1 )
		{
			m_starPet1.GetComponent<sdOfflineAwardPetSltedCard>().ShowIconEffect(bShow);
		}
		if( m_starPet2 )
		{
			m_starPet2.GetComponent<sdOfflineAwardPetSltedCard>().ShowIconEffect(bShow);
		}
	}

	public void ClearPetAwardLabelTxt()
	{
		if( m_lbAward0 != null )
		{
			m_lbAward0.GetComponent<UILabel>().text = string.Empty;
		}
		if( m_lbAward1 != null )
		{
			m_lbAward1.GetComponent<UILabel>().text = string.Empty;
		}
		if( m_lbAward2 != null )
		{
			m_lbAward2.GetComponent<UILabel>().text = string.Empty;
		}
		if( m_lbAward3 != null )
		{
			m_lbAward3.GetComponent<UILabel>().text = string.Empty;
		}
	}

	/// <summary>
	/// Any index other than 0-2, including negatives, returns m_lbAward3, so extra lines overwrite
	/// the last label.
	/// </summary>
	public GameObject GetPetAwardLabelByIndex( int iIndex )
	{
		if( iIndex == 0 )
		{
			return m_lbAward0;
		}
		else if( iIndex == 1 )
		{
			return m_lbAward1;
		}
		else if( iIndex == 2 )
		{
			return m_lbAward2;
		}
		else if( iIndex == 3 )
		{
			return m_lbAward3;
		}
		else 
		{
			return m_lbAward3;
		}
	}

}
