/*
 * Drives the pet list panel: it fills a row of cloned card objects from the pet manager's bag,
 * optionally filtered by job, and plays a showcase sequence for one pet. RefreshPetListPage and
 * ReflashPetListForLearnning grow the card pool from the m_PetCard template, then walk the cards
 * in key order and hand each card a pet or null. LoadPetModel starts two asynchronous loads. Their
 * callbacks build a 3D model under the level's pet camera and an effect under m_effect1.
 * OnPetModelLoaded then shows m_panAnm, replays its tweens and arms a delayed voice that Update
 * plays. OnCloseEffectPanel undoes the showcase, and ActivePetListPnl also runs it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class sdUIPetListPnl : MonoBehaviour
{
	public GameObject  m_preWnd;		//上一個UI窗口
	
	public GameObject m_txtnum0;		// 包裡已使用頁面label
	public GameObject m_txtnum1;		// 包裡未使用頁面label
	
	public GameObject m_panAnm = null;	// 強化動畫窗口面板: Panel
	public GameObject txtRes;			// 強化動畫顯示寵物ID: Text 
	
	public GameObject m_effect1 = null;	// 強化特效窗口面板: 特效 Panel			
	
	public GameObject btnPetAnmClose;	// 關閉強化動畫面板
	
	/// <summary>
	/// Template card that stays outside petIconList. Each clone is placed 310 units further along x
	/// than the previous one, and ResetDragPnlPos uses the UIScrollView on its parent.
	/// </summary>
	public GameObject m_PetCard;		// 戰魂卡牌（用於複製創建其他新卡牌）
	
	/// <summary>
	/// Filter used by both refresh methods: 0 shows every pet, and any other value keeps only pets
	/// whose iBaseJob equals it. The count labels are written only for 0.
	/// </summary>
	public int        m_iBagType;		// 戰魂所屬包裡類別（0：全部；1：道士；2：醫生；3：工程師；4：獵人）
	
	
	/// <summary>
	/// Cloned cards keyed by creation index 0, 1, 2 and so on. The keys stay contiguous because
	/// each new card is added with key Count. The refresh methods copy the table into a SortedList
	/// so cards are visited left to right, which Hashtable order alone does not give.
	/// </summary>
	private Hashtable petIconList = new Hashtable();  // 戰魂顯示面版list
	
	
	//-------------------------------------------------
	// Model 和 Effect 容器
	
	public static uint m_iNowSelectID = 0;				// 當前選中的戰魂ID, 0 表示沒有被選中的  
	
	/// <summary>
	/// Static, so the one showcase model is shared by every instance of this panel. DestroyPetModel
	/// and OnPetModelLoaded replace it.
	/// </summary>
	private static GameObject m_PetModel = null;		// 戰魂動畫模型窗(在強化時，模型需要放在摄像机3D層上)
	
	public GameObject m_StrongEffect = null;			// 強化特效窗
	public GameObject m_EffectBg = null;				// 強化文字底板波動特效窗
	public GameObject m_EffectBgCopy = null;			// 強化文字底板波動特效窗複製
	//-------------------------------------------------
	// 動畫相關 
	private bool m_bNeedPlayVoice = false;
	/// <summary>
	/// Unscaled seconds waited so far before the pet voice. Update plays the voice once this
	/// reaches 1.
	/// </summary>
	private float m_fPlayVoiceDelay = 0;
	/// <summary>
	/// Template ID parsed back from the load request's info string and passed to PlayPetVoice.
	/// </summary>
	private uint m_iVoicePetID = 0;
	
	//-------------------------------------------------
	// 函数
	void Awake()
	{

	}
	
	// Use this for initialization
	void Start()
	{

	}
	
	// Update is called once per frame
	void Update()
	{
		// Uses unscaled time, so the one-second wait still elapses when Time.timeScale is 0. After
		// playing, the flag and timer are cleared, so the voice plays once per showcase.
		if (m_bNeedPlayVoice)
		{
			if (m_fPlayVoiceDelay >= 1)
			{
				Singleton<sdUICharacter>.Instance.PlayPetVoice(m_iVoicePetID, false);
				m_bNeedPlayVoice = false;
				m_fPlayVoiceDelay = 0;
			}
			else
			{
				m_fPlayVoiceDelay += Time.unscaledDeltaTime;
			}
		}
	}

	void OnClick()
	{
	}
	
	// 激活戰魂列表面板
	public void ActivePetListPnl(GameObject PreWnd)
	{
		// Resets the filter and selection before refreshing, so the list opens on the all-pets
		// tab. Closing the effect panel and clearing the voice fields drops any showcase left from
		// a previous visit.
		m_preWnd = PreWnd;				// 記錄上一個UI窗口
		m_iBagType = 0;					// 設置默認戰魂頁面為全部戰魂
		m_iNowSelectID = 0;				// 沒有戰魂被選中
		
		OnActivePnlSetRadioButton();	// 激活戰魂列表面板tag明細頁
		RefreshPetListPage();			// 刷新戰魂列表
		ResetDragPnlPos();				// 重置戰魂列表到初始坐標
		OnCloseEffectPanel();
		DestoryEffectBgCopy();
		Singleton<sdUICharacter>.Instance.PlayAudio("$UI_sound_3/pet_sound.wav", 1f, 0);
		m_bNeedPlayVoice = false;
		m_fPlayVoiceDelay = 0;
		m_iVoicePetID = 0;
	}

	/// <summary>
	/// 戰魂列表面板明細頁Tag配置
	/// </summary>
	public void OnActivePnlSetRadioButton()
	{
		// 激活對應tag廣播
		sdRadioButton[] broadcast = GetComponentsInChildren<sdRadioButton>();
		foreach (sdRadioButton mcItem in broadcast)
		{
			// Only the first radio button named RbZhAll is activated, matching the m_iBagType 0
			// that ActivePetListPnl sets.
			if (mcItem.gameObject.name == "RbZhAll")
			{
				mcItem.Active(true);
				Singleton<sdUICharacter>.Instance.ActiceRadioBtn(mcItem);
				break;
			}
		}
	}

	/// <summary>
	/// 刷新戰魂列表，重新考正戰魂列表
	/// </summary>
	public void RefreshPetListPage()
	{
		// Without the template no cards can be cloned, so the whole refresh, including the count
		// labels, is skipped.
		if (m_PetCard == null)
		{
			return;
		}
		
		// 從背包中取得戰魂列表, 並建立一份排序好了的本地戰魂列表快照, 用於接下來的處理
		List<SPetSmallClass>  petBag = Singleton<sdNewPetMgr>.Instance.m_petBagList;
		// Sorts the manager's own list in place, not a copy. With m_iBagType 0 the loops below
		// iterate that same list.
		petBag.Sort(SPetSmallClass.PetBagSort);
		
		// 提取按指定職業種類顯示的戰魂列表
		List<SPetSmallClass> subPetList = null;
		if (m_iBagType == 0)
		{
			subPetList = petBag;
		}
		else
		{
			// FindAll builds a new list, so filtering leaves the bag itself unchanged.
			subPetList = petBag.FindAll(p => p.iBaseJob==m_iBagType);
		}
		
		//背包
		int iPetCount = subPetList.Count;		// 獲得戰魂總數
		int iPetLenght = petIconList.Count;		// 戰魂顯示卡牌總數
		
		// 如果顯式中的卡牌不夠, 就要創建出足夠的了
		if(iPetCount > iPetLenght)
		{
			// Only the shortfall is created, and the pool never shrinks here. For example, 5 cards
			// and 8 pets creates 3 new cards with indices 5, 6 and 7.
			iPetCount -= iPetLenght;
			for (int i=0; i<iPetCount; ++i)
			{
				// 複製一個新的卡牌顯式複製品
				GameObject petIcon = Instantiate(m_PetCard) as GameObject;
				petIcon.name = "PetCard" + iPetLenght;
				petIcon.GetComponent<sdUIPetCard>().index = iPetLenght;
				
				// 設置複製品的位置（序號：1、2、3...的順序）
				petIcon.transform.parent = m_PetCard.transform.parent;
				petIcon.transform.localPosition = m_PetCard.transform.localPosition;
				petIcon.transform.localScale = m_PetCard.transform.localScale;
				
				Vector3 vec = petIcon.transform.localPosition;
				// Example: the clone with index 3 sits 930 units to the right of the template.
				int iPose = iPetLenght * 310;
				vec.x += iPose;
				petIcon.transform.localPosition = vec;	// 設置複製體位置於序號：1、2、3...
				petIconList.Add(petIconList.Count, petIcon.GetComponent<sdUIPetCard>());
				
				++iPetLenght;
			}
		}
		
		//
		// 開始刷新顯式面板
		//
		int	 btnCount = 0;							// 快捷列表index
		int  hasCalledNum = 0;						// 統計已出征戰魂數量
		// Both passes below share this enumerator, so the second pass continues on the cards the
		// first pass left unused.
		IDictionaryEnumerator iterP  = new SortedList(petIconList).GetEnumerator();
		int index;
		
		// 先刷新可以出征的戰魂：即沒有出征且文書數量滿足出征要求的戰魂
		index = 0;
		for (int i=0; i<subPetList.Count; ++i)
		{
			SPetSmallClass  tmpPet = subPetList[i];		// 該項戰魂快照數據
			
			// 發現有可以出征的戰魂，且還有可用的戰魂卡牌
			if (!tmpPet.bIsCalled && tmpPet.iCurPaperNum >= tmpPet.iMaxPaperNum
				&& iterP.MoveNext())
			{
				// MoveNext sits last in the condition, so a card is consumed only for a pet that
				// passes the check.
				sdUIPetCard petIcon = iterP.Value as sdUIPetCard;					// 下一個可用的戰魂卡牌
				petIcon.gameObject.name = "PetCard_CanCalled" + index.ToString();	// 命名
				petIcon.ReflashPetIconUI(tmpPet);									// 根據當前戰魂快照數據，刷新卡牌狀態
				// The first four cards filled across both passes are written to the shared
				// sdUIPetControl.btns paths. Later cards only increase btnCount.
				if (btnCount < 4)
				{
					sdUIPetControl.btns[btnCount] = "mypetpanel/" + petIcon.gameObject.name;	// 設置快捷欄顯式
				}
				++btnCount;
				++index;
			}
		}
		
		// 再刷新已出征戰魂
		index = 0;
		int hasCallIndex = 0;
		for (int i=0; i<subPetList.Count; ++i)
		{
			SPetSmallClass  tmpPet = subPetList[i];
			// Skips exactly the pets the first pass filled, so every pet in subPetList gets one
			// card.
			if (!tmpPet.bIsCalled && tmpPet.iCurPaperNum >= tmpPet.iMaxPaperNum)
			{
				continue;
			}
			
			if (iterP.MoveNext())
			{
				sdUIPetCard petIcon = iterP.Value as sdUIPetCard;
				petIcon.ReflashPetIconUI(tmpPet);
				
				// Pets that reach the else branch are uncalled with a paper count below the
				// maximum. They are named WaitCalled using their own counter.
				if (tmpPet.bIsCalled == true)
				{
					petIcon.gameObject.name = "PetCard_HasCalled" + hasCallIndex.ToString();
					if (btnCount < 4)
					{
						sdUIPetControl.btns[btnCount] = "mypetpanel/" + petIcon.gameObject.name;
					}
					++hasCalledNum;
					++hasCallIndex;
				}
				else
				{
					petIcon.gameObject.name = "PetCard_WaitCalled" + index.ToString();
					if (btnCount < 4)
					{
						sdUIPetControl.btns[btnCount] = "mypetpanel/" + petIcon.gameObject.name;
					}
					++index;
				}
				
				++btnCount;
			}
		}
		
		// 將剩餘的戰魂卡牌設為灰暗
		while (iterP.MoveNext())
		{
			sdUIPetCard petIcon = iterP.Value as sdUIPetCard;
			petIcon.gameObject.name = "PetCard_Disabled";
			petIcon.ReflashPetIconUI(null);
		}
		
		//刷新戰魂頁數
		if (m_iBagType == 0)
		{
			// Labels are updated only on the all-pets tab: m_txtnum0 gets the called count and
			// m_txtnum1 the rest. For example, 12 pets with 3 called shows 3 and 9.
			if (m_txtnum0 != null)
			{
				m_txtnum0.GetComponent<UILabel>().text = hasCalledNum.ToString();
			}
			
			if (m_txtnum1 != null)
			{
				int iNum = subPetList.Count;
				iNum -= hasCalledNum;
				m_txtnum1.GetComponent<UILabel>().text = iNum.ToString();
			}
		}
	}
	
	/// <summary>
	/// Variant of RefreshPetListPage that puts every pet whose template ID equals the job-chosen
	/// value first, named PetCard_First, then fills the rest in the same summonable-then-other
	/// order. It leaves sdUIPetControl.btns and the count labels alone and resets the scroll
	/// position at the end.
	/// </summary>
	public void ReflashPetListForLearnning()
	{
		if (m_PetCard == null)
		{
			return;
		}
		
		HeaderProto.ERoleJob job = Singleton<sdGlobalDatabase>.Instance.mainChar.GetJob();
		// Template ID to pin at the front: 301 for Warrior or Minister characters, 102 for any
		// other job.
		int first = 102;
		if(job == HeaderProto.ERoleJob.ROLE_JOB_Warrior || job == HeaderProto.ERoleJob.ROLE_JOB_Minister)
			first = 301;
		
		List<SPetSmallClass>  petBag = Singleton<sdNewPetMgr>.Instance.m_petBagList;
		petBag.Sort(SPetSmallClass.PetBagSort);
		
		List<SPetSmallClass> subPetList = null;
		if (m_iBagType == 0)
		{
			subPetList = petBag;
		}
		else
		{
			subPetList = petBag.FindAll(p => p.iBaseJob==m_iBagType);
		}
		//背包
		int iPetCount = subPetList.Count;
		int iPetLenght = petIconList.Count;
		if(iPetCount > iPetLenght)
		{
			iPetCount -= iPetLenght;
			for(int i = 0; i < iPetCount; ++i)
			{
				GameObject petIcon = Instantiate(m_PetCard) as GameObject;
				petIcon.name = "PetCard" + iPetLenght;
				petIcon.GetComponent<sdUIPetCard>().index = iPetLenght;
				petIcon.transform.parent = m_PetCard.transform.parent;
				petIcon.transform.localPosition = m_PetCard.transform.localPosition;
				petIcon.transform.localScale = m_PetCard.transform.localScale;
				
				Vector3 vec = petIcon.transform.localPosition;
				int iPose = iPetLenght * 310;
				vec.x += iPose;
				petIcon.transform.localPosition = vec;
				petIconList.Add(petIconList.Count, petIcon.GetComponent<sdUIPetCard>());
				++iPetLenght;
			}
		}
		
		IDictionaryEnumerator iterP  = new SortedList(petIconList).GetEnumerator();
		for (int i=0; i<subPetList.Count; ++i)
		{
			SPetSmallClass tmpItem = subPetList[i];
			// Every matching pet gets its own card, so several pets of that template all show as
			// PetCard_First.
			if((long)tmpItem.iTemplateID == first)
			{
				if (iterP.MoveNext())
				{
					sdUIPetCard petIcon = iterP.Value as sdUIPetCard;
					petIcon.gameObject.name = "PetCard_First";
					petIcon.ReflashPetIconUI(tmpItem);
				}
			}
		}
		
		
		//背包
		int index = 0;
		for (int i=0; i<subPetList.Count; ++i)
		{
			SPetSmallClass tmpItem = subPetList[i];
			// Pinned pets are skipped in both later passes, so none is shown twice.
			if((long)tmpItem.iTemplateID == first)
				continue;
			if (!tmpItem.bIsCalled && tmpItem.iCurPaperNum >= tmpItem.iMaxPaperNum)
			{
				if (iterP.MoveNext())
				{
					sdUIPetCard petIcon = iterP.Value as sdUIPetCard;
					petIcon.gameObject.name = "PetCard_CanCalled" + index.ToString();
					petIcon.ReflashPetIconUI(tmpItem);
					index++;
				}
			}
		}
		
		index = 0;
		int hasCallIndex = 0;
		for (int i=0; i<subPetList.Count; ++i)
		{
			SPetSmallClass tmpItem = subPetList[i];
			if((long)tmpItem.iTemplateID == first)
				continue;
			if (!tmpItem.bIsCalled && tmpItem.iCurPaperNum >= tmpItem.iMaxPaperNum)
			{
				continue;
			}
			
			if (iterP.MoveNext())
			{
				sdUIPetCard petIcon = iterP.Value as sdUIPetCard;
				petIcon.ReflashPetIconUI(tmpItem);
				if(tmpItem.bIsCalled == true)
				{
					petIcon.gameObject.name = "PetCard_HasCalled" + hasCallIndex.ToString();
					hasCallIndex++;
				}
				else
				{
					petIcon.gameObject.name = "PetCard_WaitCalled" + index.ToString();
					index++;
				}
			}
		}
		
		while (iterP.MoveNext())
		{
			sdUIPetCard petIcon = iterP.Value as sdUIPetCard;
			petIcon.gameObject.name = "PetCard_Disabled";
			petIcon.ReflashPetIconUI(null);
		}
		ResetDragPnlPos();
	}
	
	public void ResetDragPnlPos()
	{
		// Assumes the template's parent holds a UIScrollView. The call is skipped only when the
		// template is missing.
		if(m_PetCard != null)
			m_PetCard.transform.parent.GetComponent<UIScrollView>().ResetPosition();
	}
	
	public void DestoryAllPetCard()
	{
		// Destroys every clone and empties the pool. The template itself is not in petIconList and
		// survives, so the next refresh rebuilds cards from index 0.
		IDictionaryEnumerator iterP  = petIconList.GetEnumerator();
		while (iterP.MoveNext())
		{
			sdUIPetCard petIcon = iterP.Value as sdUIPetCard;
			Destroy(petIcon.gameObject);
		}
		petIconList.Clear();
		CommonMemmory.ClearResource();
	}
		
	
	// ----------------------------------------------------
	// Model and Effect 容器
	
	// 加載指定的戰魂模型
	public void LoadPetModel(uint iPetID)
	{
		// 開啟強化動畫功能
		if (iPetID > 0)
		{
			// 檢查指定的 petID 在 SPetPropertyTemplate 中,是否已配置
			sdPetProperty petCfg = sdConfDataMgr.Instance().GetPetTemplate(iPetID);
			// An unknown ID returns before the existing model is destroyed, leaving any current
			// showcase in place.
			if (petCfg == null)
			{
				return;
			}

			// 删除已存在的戰魂模型
			DestroyPetModel();
			
			// 設置戰魂名稱
			if (txtRes)
			{
				txtRes.GetComponent<UILabel>().text = "[ffb30f]" + petCfg.Name;
			}
					
			// 請求异步加載 指定的戰魂模型資源, 該資源加載完成後, 會自動調用OnPetModelLoaded方法
			ResLoadParams param = new ResLoadParams();
			// The ID travels as a string in info and is parsed back in OnPetModelLoaded to pick
			// the voice.
			param.info = iPetID.ToString();
					
			// Loads the UI variant of the model prefab, e.g. Pet/a.prefab becomes Pet/a_UI.prefab.
			string strRes = petCfg.Res.Replace(".prefab", "_UI.prefab");
			Singleton<sdResourceMgr>.Instance.LoadResourceImmediately(strRes, OnPetModelLoaded, param);
			
			// The effect load is requested after the model load. Each has its own callback, and
			// neither waits for the other.
			LoadStrongEffect();  // 加載強化特效
		}
	}
	
	public void OnPetModelLoaded(ResLoadParams param, UnityEngine.Object obj)
	{
		if (obj == null)
		{
			return;
		}
		
		// 销毁之前存在的戰魂模型
		if (sdGameLevel.instance.petStrongCamera.transform.FindChild("PetStrongModel") != null)
		{
			// DestroyImmediate removes the old child within this frame, before the new copy takes
			// the same name under the camera.
			DestroyImmediate(sdGameLevel.instance.petStrongCamera.transform.FindChild("PetStrongModel").gameObject);
		}
		
		//復制模型
		m_PetModel = Instantiate(obj) as GameObject;
		m_PetModel.name = "PetStrongModel";		// rename
		m_PetModel.transform.parent        = sdGameLevel.instance.petStrongCamera.transform;
		// Placed 5 units in front of the camera and 1 below, turned 180 degrees about Y, and
		// scaled to 1.5 times the prefab's own scale.
		m_PetModel.transform.localPosition = new Vector3(0, -1, 5);		
		m_PetModel.transform.localRotation = Quaternion.AngleAxis(180, Vector3.up);
		m_PetModel.transform.localScale   *= 1.5f;
		if (m_PetModel)
		{
			m_PetModel.SetActive(true);
		}
		
		// 播放戰魂模型的默認動畫,強化和升級都一樣的
		sdConfDataMgr.Instance().OnModelPlayIdleAnm(m_PetModel); 
		
		// 設置模型層為 PetStrongNode 層,該層被強化攝影機機捕獲
		int layer = LayerMask.NameToLayer("PetStrongNode");
		// GetComponentsInChildren<Transform> includes the root, so every object of the model moves
		// to the PetStrongNode layer.
		Transform[] allChildren = m_PetModel.GetComponentsInChildren<Transform>();
		foreach (Transform child in allChildren)
		{
			child.gameObject.layer = layer;
		}
		
		// 將攝影機捕獲的貼圖設置給UI面板
		m_panAnm.transform.FindChild("PetView").GetComponent<UITexture>().mainTexture = sdGameLevel.instance.petStrongTexture;
		
		// show 強化UI 強化動畫面板
		m_panAnm.SetActive(true);
		// The camera stays enabled until OnCloseEffectPanel turns it off.
		sdGameLevel.instance.petStrongCamera.enabled = true;
		// 播放 tween UI動畫
		OnPlayTweenAnimation();
		
		// Created after the tweens are reset, so any tweens on the copy are not touched by
		// OnPlayTweenAnimation.
		CloneEffectBg();	// 創建強化文字底板
		
		// 播放動作	
		sdConfDataMgr.Instance().OnModelPlayAnm(m_PetModel, "cheer02");
		
		//戰魂强化音效
		Singleton<sdUICharacter>.Instance.PlayAudio("$UI_sound_3/summon_sound.wav", 1f, 0);
		
		//戰魂强化时播放战魂音效
		m_bNeedPlayVoice = true;
		m_fPlayVoiceDelay = 0;
		// Arms Update's voice delay. info must hold the numeric ID set by LoadPetModel, or
		// uint.Parse throws.
		m_iVoicePetID = uint.Parse(param.info);
	}

	// 销毁戰魂模型
	public void DestroyPetModel()
	{
		// Unity's Destroy is deferred to the end of the frame, while the field is nulled now so
		// later checks see no model.
		if (m_PetModel)
		{
			Destroy(m_PetModel);
		}
		m_PetModel = null;
		CommonMemmory.ClearResource();
	}
	
	// 複製一份EffectBg物件
	public void CloneEffectBg()
	{
		// Any previous copy is destroyed first, so m_EffectBgCopy holds at most one copy.
		DestoryEffectBgCopy(); // 先清除背景物件
		
		if (m_EffectBg)
		{
			m_EffectBgCopy = Instantiate(m_EffectBg) as GameObject;
			
			// 強化文字底板波動特效
			m_EffectBgCopy.transform.parent        = m_panAnm.transform;
			m_EffectBgCopy.transform.localPosition = new Vector3(0, 0, 0);
			// The copy starts at zero scale, so it is invisible until something scales it up.
			m_EffectBgCopy.transform.localScale    = new Vector3(0, 0, 0);
			m_EffectBgCopy.SetActive(true);
		}
	}
	
	// 销毁強化文字底板波動特效的複製品
	public void DestoryEffectBgCopy()
	{
		if (m_EffectBgCopy)
		{
			Destroy(m_EffectBgCopy);
		}
		CommonMemmory.ClearResource();
		m_EffectBgCopy = null;
	}
	
	// 加載强化特效
	public void LoadStrongEffect()
	{
		// 先销毁之前的强化特效
		if (m_StrongEffect)
		{
			Destroy(m_StrongEffect);
			CommonMemmory.ClearResource();
		}
		m_StrongEffect = null;
		
		// 请求加載强化特效
		string path = "Effect/MainChar/FX_UI/$Fx_Qidao/Fx_Qidao_001.prefab";
		
		ResLoadParams param = new ResLoadParams();
		// Tag checked in OnLoadStrongPrefab. A callback carrying any other info creates nothing.
		param.info = "StrongEffect";
		
		Singleton<sdResourceMgr>.Instance.LoadResourceImmediately(path, OnLoadStrongPrefab, param);
	}
	
	// 强化特效加載完畢然后调用此函数
	public void OnLoadStrongPrefab(ResLoadParams param, UnityEngine.Object obj)
	{
		if (obj == null)
		{
			return;
		}
		
		// 创建强化特效窗
		if (param.info == "StrongEffect")
		{ 
			// Created at this panel's world pose, then reparented under m_effect1 and moved to a
			// fixed local offset with a scale of 200.
			m_StrongEffect = Instantiate(obj, gameObject.transform.position, gameObject.transform.transform.rotation) as GameObject;
			m_StrongEffect.transform.parent		   = m_effect1.transform;
			m_StrongEffect.transform.localPosition = new Vector3(0, -140, -200);
			m_StrongEffect.transform.localScale    = new Vector3(200, 200, 200);
			m_StrongEffect.SetActive(true);
		}
	}
	
	
	// 关闭UI強化界面 (設置Panel不显示)
	public void OnCloseEffectPanel()
	{
		// Tears down the model, the effect and the camera but leaves m_EffectBgCopy, which
		// ActivePetListPnl destroys separately.
		DestroyPetModel();					// 先销毁戰魂模型
		
		if (m_StrongEffect)
		{
			Destroy(m_StrongEffect);
		}
		m_StrongEffect = null;
		CommonMemmory.ClearResource();
		
		sdGameLevel.instance.petStrongCamera.enabled = false;
		// m_panAnm must be assigned, since it is deactivated without a check.
		m_panAnm.SetActive(false);			// 再關閉戰魂強化面板
	}

	
	//--------------------------
	// UI動畫設置
	
	// 设置强化动画成功界面动画(tween参数修改位置,tween,并修改游戏对象属性)
	public void OnPlayTweenAnimation()
	{
		// show panel animation
		TweenPosition[] positionTweens = m_panAnm.GetComponentsInChildren<TweenPosition>();
		TweenAlpha[] alphaTweens   = m_panAnm.GetComponentsInChildren<TweenAlpha>();
		TweenScale[] scaleTweens   = m_panAnm.GetComponentsInChildren<TweenScale>();				
		
		if (positionTweens != null)
		{
			for (int i = 0; i < positionTweens.Length; i++)
			{
				// Each tween is rewound to factor 0 and its target reset to the start value before
				// PlayForward, so repeated showcases always play from the beginning.
				positionTweens[i].tweenFactor = 0.0f;
				positionTweens[i].gameObject.transform.localPosition = positionTweens[i].from;
				positionTweens[i].PlayForward();	// 执行Tween : from --> to
			}
		}
		
		if (alphaTweens != null)
		{
			for (int i = 0; i < alphaTweens.Length; i++)
			{
				alphaTweens[i].tweenFactor  = 0.0f;
				
				// 针对屬性進行不同的设置
				UILabel label = alphaTweens[i].gameObject.GetComponent<UILabel>();
				// Alpha is set on whichever of UILabel or UISprite the object carries. Other
				// widget types only get the factor reset.
				if (label != null)
				{
					label.alpha = alphaTweens[i].from;
				}
				
				UISprite sprite = alphaTweens[i].gameObject.GetComponent<UISprite>();
				if (sprite != null)
				{
					sprite.alpha = alphaTweens[i].from;
				}
				
				alphaTweens[i].PlayForward();	// 执行Tween : from --> to
			}
		}
		
		if (scaleTweens != null)
		{
			for (int i = 0; i < scaleTweens.Length; i++)
			{
				scaleTweens[i].tweenFactor = 0.0f;
				// Scale tweens restart from zero rather than from their own from value.
				scaleTweens[i].gameObject.transform.localScale = Vector3.zero;
				scaleTweens[i].PlayForward();
			}
		}
	}
}
