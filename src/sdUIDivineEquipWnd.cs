/*
 * Drives a window of six equipment slot icons, a right-hand detail panel and twelve star objects.
 * ActiveDivineEquipWnd is the entry point, and its steps run in a set order. It finds the two slot
 * objects looked up by path and writes each slot's equip position into its icon. It then clears
 * every icon and refills the slots that have a worn item from sdGameItemMgr, marks one slot as
 * selected and rebuilds the right side. Position lookups compare against the m_iIndex values
 * written by SetDivineEquipType, so that step must come first. Update passes a per-frame star
 * effect flag to every slot and times the short wait between an icon's scale tween and its
 * placement effect.
 */
using UnityEngine;
using System.Collections;

public class sdUIDivineEquipWnd : MonoBehaviour {

    /// <summary>
    /// Holds the selected item's id; System.UInt64.MaxValue means nothing is selected, and
    /// SetEquipSelected, ReflashRightPropUI and ReflashRightPropUIOfEquipDetail each branch on that
    /// value before asking sdGameItemMgr for the item.
    /// </summary>
    public System.UInt64 m_uuSelectDBID = System.UInt64.MaxValue;
	public GameObject m_PropAllPnl;
	public GameObject m_Women;
	public GameObject m_EquipDetailPnl;
	public GameObject m_PropDetailPnl;

	public GameObject m_itempanel1;
	public GameObject m_EquipShowPnl;
	public GameObject m_WQEquipIcon;
	public GameObject m_SQEquipIcon;
	public GameObject m_DZEquipIcon;
	public GameObject m_ZHEquipIcon;
	/// <summary>
	/// These two slots are not assigned in the Inspector; Start or ActiveDivineEquipWnd finds them
	/// under equipShowPnl by child path.
	/// </summary>
	private GameObject m_HSEquipIcon;
	private GameObject m_KYEquipIcon;

	public GameObject m_BtnConcise;//简洁按钮
	public GameObject m_BtnAdvanced;//高级按钮
	public GameObject m_sqzlAll;//神器战力
	public GameObject m_SQkexin;

	/// <summary>
	/// star0 to star11 are reached through GetStarById with indices 0 to 11, and each needs
	/// children named "darkstar" and "lightstar".
	/// </summary>
	public GameObject star0;
	public GameObject star1;
	public GameObject star2;
	public GameObject star3;
	public GameObject star4;
	public GameObject star5;
	public GameObject star6;
	public GameObject star7;
	public GameObject star8;
	public GameObject star9;
	public GameObject star10;
	public GameObject star11;
	
	/// <summary>
	/// Static, so every instance shares it; SetEquipSelected overwrites it with the selected item's
	/// equipPos and falls back to it when nothing is selected.
	/// </summary>
	public static int m_iTabPos = 0;//点击的是什么部位要显示该部位的属性和星级

	/// <summary>
	/// Update sends true to the icons' star effect refresh only while m_BagOpen is false and
	/// m_SelfOpen is true.
	/// </summary>
	public static bool m_SelfOpen = true;

	public GameObject m_preWnd;//上一个界面
	
	public static bool m_BagOpen = false;

	private float intervalTime = 0;

	/// <summary>
	/// OnPlayDivineEquipAnm sets these three, and Update reads them to call OnPlayEquipAnm for
	/// iPlayPos once 0.6 seconds have passed.
	/// </summary>
	private bool bBeginPalyAnm = false;
	private float fPlayTime = 0f;
	private int iPlayPos = 0;

	//播放装备动画
	public GameObject equipDivineAnm;
	/// <summary>
	/// The one live copy of equipDivineAnm; OnPlayEquipAnm destroys the previous copy before it
	/// makes a new one, so repeated plays never stack effects.
	/// </summary>
	private GameObject equipDivineAnmCopy;
	public GameObject m_EquipIcon;
	public GameObject m_SingleEquipZL;

	public GameObject m_EquipName;
	public GameObject m_EquipDj;
	public GameObject m_EquipDesc;

	void Awake()
	{

	}
	// Use this for initialization
	void Start () {
		// The prefab must contain these child paths, because FindChild returning null would make
		// the .gameObject access throw.
		m_HSEquipIcon = gameObject.transform.FindChild("equipShowPnl/equipIcon5").gameObject;
		m_KYEquipIcon = gameObject.transform.FindChild("equipShowPnl/equipIcon6").gameObject;
	}
	
	// Update is called once per frame
    void Update()
    {
		//神兵装备动画中
		if(gameObject.activeSelf == true && bBeginPalyAnm == true)
		{
			// Counts scaled frame time since the tween started; the flag is cleared before
			// OnPlayEquipAnm runs, so the effect fires once per tween and not on every later
			// frame.
			fPlayTime += Time.deltaTime;
			if(fPlayTime >= 0.6f)
			{
				bBeginPalyAnm = false;
				fPlayTime = 0.0f;
				OnPlayEquipAnm(iPlayPos);
			}
		}

		// The flag is recomputed and pushed to every non-null slot on every frame, so a change to
		// either static is reflected on the next frame without any call from outside.
		if(m_BagOpen == false && m_SelfOpen == true)
		{
			if(m_WQEquipIcon != null)
			{
				m_WQEquipIcon.GetComponent<sdUIDivineEquipIcon>().ReflashDivineEquipStarFxList(true);
			}
			if(m_SQEquipIcon != null)
			{
				m_SQEquipIcon.GetComponent<sdUIDivineEquipIcon>().ReflashDivineEquipStarFxList(true);
			}
			if(m_DZEquipIcon != null)
			{
				m_DZEquipIcon.GetComponent<sdUIDivineEquipIcon>().ReflashDivineEquipStarFxList(true);
			}
			if(m_ZHEquipIcon != null)
			{
				m_ZHEquipIcon.GetComponent<sdUIDivineEquipIcon>().ReflashDivineEquipStarFxList(true);
			}
			if(m_HSEquipIcon != null)
			{
				m_HSEquipIcon.GetComponent<sdUIDivineEquipIcon>().ReflashDivineEquipStarFxList(true);
			}
			if(m_KYEquipIcon != null)
			{
				m_KYEquipIcon.GetComponent<sdUIDivineEquipIcon>().ReflashDivineEquipStarFxList(true);
			}
		}
		else
		{
			if(m_WQEquipIcon != null)
			{
				m_WQEquipIcon.GetComponent<sdUIDivineEquipIcon>().ReflashDivineEquipStarFxList(false);
			}
			if(m_SQEquipIcon != null)
			{
				m_SQEquipIcon.GetComponent<sdUIDivineEquipIcon>().ReflashDivineEquipStarFxList(false);
			}
			if(m_DZEquipIcon != null)
			{
				m_DZEquipIcon.GetComponent<sdUIDivineEquipIcon>().ReflashDivineEquipStarFxList(false);
			}
			if(m_ZHEquipIcon != null)
			{
				m_ZHEquipIcon.GetComponent<sdUIDivineEquipIcon>().ReflashDivineEquipStarFxList(false);
			}
			if(m_HSEquipIcon != null)
			{
				m_HSEquipIcon.GetComponent<sdUIDivineEquipIcon>().ReflashDivineEquipStarFxList(false);
			}
			if(m_KYEquipIcon != null)
			{
				m_KYEquipIcon.GetComponent<sdUIDivineEquipIcon>().ReflashDivineEquipStarFxList(false);
			}
		}
	
	}

	void OnClick()
	{

	}

	//播放神兵装备动画
	public void OnPlayDivineEquipAnm(int iEquipPos)
	{
		GameObject EquipIcon = GetDivineEquipIconByType(iEquipPos);
		if(EquipIcon != null)
		{
			// The timer in Update only starts when the icon carries a TweenScale, so an icon
			// without one gets no placement effect.
			TweenScale com = EquipIcon.GetComponent<TweenScale>();

			if(com != null )
			{
				// The icon shrinks from 8x to normal size over 0.3 s after a 0.2 s delay, ending
				// near 0.5 s, before the 0.6 s effect. Resetting tweenFactor to 0 makes
				// PlayForward start from the beginning even when the tween has run before.
				com.from = new Vector3(8.0f,8.0f,1.0f);
				com.to = new Vector3(1.0f,1.0f,1.0f);
				com.delay = 0.2f;
				com.duration = 0.3f;
				com.tweenFactor = 0.0f;
				com.PlayForward();

				bBeginPalyAnm = true;
				fPlayTime = 0f;
				iPlayPos = iEquipPos;
			}
		}
	}

	public void OnPlayEquipAnm(int iEquipPos)
	{
		// Removes any earlier effect copy so that only one exists at a time.
		if(equipDivineAnmCopy)
		{
			GameObject.Destroy(equipDivineAnmCopy);
		}
		equipDivineAnmCopy = null;
		
		// GetDivineEquipIconByType reads all six slot fields without null checks, so every slot
		// must be assigned before this runs.
		GameObject equipIcon = GetDivineEquipIconByType(iEquipPos);
		if (equipDivineAnm)
		{
			// The copy shares the template's parent, so its local position is measured in the same
			// space as the template's.
			equipDivineAnmCopy = GameObject.Instantiate(equipDivineAnm) as GameObject;
			equipDivineAnmCopy.transform.parent = equipDivineAnm.transform.parent.transform;
			if(equipIcon != null)
			{
				// Sits at the slot's local position shifted by (1,4,0); when iEquipPos matches no
				// slot, the copy is placed at the parent's origin.
				equipDivineAnmCopy.transform.localPosition = equipIcon.transform.localPosition + new Vector3(1,4,0);
			}
			else
			{
				equipDivineAnmCopy.transform.localPosition = new Vector3(0,0,0);
			}
			equipDivineAnmCopy.transform.localScale = equipDivineAnm.transform.localScale;
			equipDivineAnmCopy.SetActive(true);
			
			
			// The sound plays only when a template exists, because it sits inside the
			// equipDivineAnm check.
			Singleton<sdUICharacter>.Instance.PlayAudio("$UI_sound_3/xiangqian.wav", 1.0f, 0);
		}
		
	}

    /// <summary>
    /// 有几个按钮需要点击的时候重置布局
    /// 一个是强化按钮
    /// 一个是进阶按钮
    /// 一个是神铸按钮
    /// 一个是神兵按钮
    /// </summary>
	public void ActiveDivineEquipWnd(GameObject PreWnd)
	{
		//把上一个界面保存一下
		m_preWnd = PreWnd;

		// Repeats the lookup from Start because this method can run before Start, for example when
		// the window is activated in the same frame it was enabled.
		if(m_HSEquipIcon == null)
		{
			m_HSEquipIcon = gameObject.transform.FindChild("equipShowPnl/equipIcon5").gameObject;
		}
		if(m_KYEquipIcon == null)
		{
			m_KYEquipIcon = gameObject.transform.FindChild("equipShowPnl/equipIcon6").gameObject;
		}

		//设置装备按钮的打造类型
		SetDivineEquipType();
		//根据蓝色数据刷新装备栏
		ReflashDivineEquip();
		//设置中间的选择状态
		SetAllEquipUnSelected();
		// Every slot is cleared before one is marked, so only one slot stays highlighted.
		SetEquipSelected();
		
		//设置右边的显示
		ReflashRightPropUI();
	}

    /// <summary>
    /// 给装备按钮存放一下打造类型,随后好查找其他部位
    /// </summary>
	protected void SetDivineEquipType()
	{
		if(m_WQEquipIcon != null)
		{
			// Each slot is bound to one EquipPos_Enum value: four normal positions and two divine
			// ones. Both lookup methods and ReflashDivineEquip match item positions against these
			// values.
			m_WQEquipIcon.GetComponent<sdUIDivineEquipIcon>().m_iIndex = (int)sdConfDataMgr.EquipPos_Enum.Equip_WuQi;
		}
		if(m_SQEquipIcon != null)
		{
			m_SQEquipIcon.GetComponent<sdUIDivineEquipIcon>().m_iIndex = (int)sdConfDataMgr.EquipPos_Enum.Equip_YiFu;
		}
		if(m_DZEquipIcon != null)
		{
			m_DZEquipIcon.GetComponent<sdUIDivineEquipIcon>().m_iIndex = (int)sdConfDataMgr.EquipPos_Enum.Equip_YuYi;
		}
		if(m_ZHEquipIcon != null)
		{
			m_ZHEquipIcon.GetComponent<sdUIDivineEquipIcon>().m_iIndex = (int)sdConfDataMgr.EquipPos_Enum.Equip_TouKui;
		}
		if(m_HSEquipIcon != null)
		{
			m_HSEquipIcon.GetComponent<sdUIDivineEquipIcon>().m_iIndex = (int)sdConfDataMgr.EquipPos_Enum.Equip_Divine_WuQi;
		}
		if(m_KYEquipIcon != null)
		{
			m_KYEquipIcon.GetComponent<sdUIDivineEquipIcon>().m_iIndex = (int)sdConfDataMgr.EquipPos_Enum.Equip_Divine_YiFu;
		}
	}

    /// <summary>
    /// 通过装备部位返回对应神兵打造类型的GameObject
    /// </summary>
	public GameObject GetDivineEquipIconByType(int iPos)
	{
		GameObject gameObj = null;
		// Compares in field order and returns the first slot whose m_iIndex equals iPos, or null
		// when none does.
		if(iPos == m_WQEquipIcon.GetComponent<sdUIDivineEquipIcon>().m_iIndex)
		{
			gameObj = m_WQEquipIcon;
		}
		else if(iPos == m_SQEquipIcon.GetComponent<sdUIDivineEquipIcon>().m_iIndex)
		{
			gameObj = m_SQEquipIcon;
		}
		else if(iPos == m_DZEquipIcon.GetComponent<sdUIDivineEquipIcon>().m_iIndex)
		{
			gameObj = m_DZEquipIcon;
		}
		else if(iPos == m_ZHEquipIcon.GetComponent<sdUIDivineEquipIcon>().m_iIndex)
		{
			gameObj = m_ZHEquipIcon;
		}
		else if(iPos == m_HSEquipIcon.GetComponent<sdUIDivineEquipIcon>().m_iIndex)
		{
			gameObj = m_HSEquipIcon;
		}
		else if(iPos == m_KYEquipIcon.GetComponent<sdUIDivineEquipIcon>().m_iIndex)
		{
			gameObj = m_KYEquipIcon;
		}
		return gameObj;
	}

	//刷新神兵装备栏
	public void ReflashDivineEquip()
	{
		//先把所有的兵器隐藏
		UnShowAllDivineEquip();

		//显示有穿戴的神兵装备
		Hashtable EquipList = Singleton<sdGameItemMgr>.Instance.GetAllDivineEquipItem((int)sdConfDataMgr.ItemPosType_Enum.ItemPos_Equip, -1);
		// Each value is read as an sdGameItem; an item whose equipPos matches no slot is skipped,
		// so its slot stays empty from the earlier clear.
		foreach (DictionaryEntry kv in EquipList)
		{
			sdGameItem equip = kv.Value as sdGameItem;
			GameObject divinePos = GetDivineIconByType(equip.equipPos);
			if(divinePos != null)
			{
				// The slot's own m_iIconType is passed back in, unlike the clear step, which
				// passes 0.
				int iGUIType = divinePos.GetComponent<sdUIDivineEquipIcon>().m_iIconType;
				divinePos.GetComponent<sdUIDivineEquipIcon>().SetInfo(equip.instanceID,iGUIType);
				divinePos.GetComponent<sdUIDivineEquipIcon>().m_bEquipped = true;
			}	
		}

		//显示总体战力
		if(m_sqzlAll)
		{
			// The total is written even when nothing is worn; the panel is then hidden when the
			// list is empty.
			int iAllValue = Singleton<sdGameItemMgr>.Instance.GetAllDivineEquipBattleValue();
			m_sqzlAll.GetComponent<sdUIDivineEquipZlPnl>().SetNumber(iAllValue);
		}

		if(EquipList.Count > 0)
		{
			if(m_sqzlAll)
			{
				m_sqzlAll.SetActive(true);
			}
		}
		else
		{
			if(m_sqzlAll)
			{
				m_sqzlAll.SetActive(false);
			}
		}
	}

	//隐藏所有的神兵装备
	public void UnShowAllDivineEquip()
	{
		if(m_WQEquipIcon != null)
		{
			// MaxValue is the same "no item" id that m_uuSelectDBID uses.
			m_WQEquipIcon.GetComponent<sdUIDivineEquipIcon>().SetInfo(System.UInt64.MaxValue,0);
		}
		if(m_SQEquipIcon != null)
		{
			m_SQEquipIcon.GetComponent<sdUIDivineEquipIcon>().SetInfo(System.UInt64.MaxValue,0);
		}
		if(m_DZEquipIcon != null)
		{
			m_DZEquipIcon.GetComponent<sdUIDivineEquipIcon>().SetInfo(System.UInt64.MaxValue,0);
		}
		if(m_ZHEquipIcon != null)
		{
			m_ZHEquipIcon.GetComponent<sdUIDivineEquipIcon>().SetInfo(System.UInt64.MaxValue,0);
		}
		if(m_HSEquipIcon != null)
		{
			m_HSEquipIcon.GetComponent<sdUIDivineEquipIcon>().SetInfo(System.UInt64.MaxValue,0);
		}
		if(m_KYEquipIcon != null)
		{
			m_KYEquipIcon.GetComponent<sdUIDivineEquipIcon>().SetInfo(System.UInt64.MaxValue,0);
		}
	}

	/// <summary>
	/// 根据部位得到对应的神兵部件
	/// </summary>
	/// <param name="type"></param>
	/// <returns></returns>
	public GameObject GetDivineIconByType(int type)
	{
		GameObject gameObj=null;
		// Uses the same matching as GetDivineEquipIconByType; ReflashDivineEquip calls this copy.
		if(type == m_WQEquipIcon.GetComponent<sdUIDivineEquipIcon>().m_iIndex)
		{
			gameObj=m_WQEquipIcon;
		}
		else if(type == m_SQEquipIcon.GetComponent<sdUIDivineEquipIcon>().m_iIndex)
		{
			gameObj=m_SQEquipIcon;
		}
		else if(type == m_DZEquipIcon.GetComponent<sdUIDivineEquipIcon>().m_iIndex)
		{
			gameObj=m_DZEquipIcon;
		}
		else if(type == m_ZHEquipIcon.GetComponent<sdUIDivineEquipIcon>().m_iIndex)
		{
			gameObj=m_ZHEquipIcon;
		}
		else if(type == m_HSEquipIcon.GetComponent<sdUIDivineEquipIcon>().m_iIndex)
		{
			gameObj=m_HSEquipIcon;
		}
		else if(type == m_KYEquipIcon.GetComponent<sdUIDivineEquipIcon>().m_iIndex)
		{
			gameObj=m_KYEquipIcon;
		}
		return gameObj;
	}

	/// <summary>
	/// 把所有的神兵装备都设为非选择状态
	/// </summary>
	public void SetAllEquipUnSelected()
	{
		if(m_WQEquipIcon != null)
		{
			m_WQEquipIcon.GetComponent<sdUIDivineEquipIcon>().SetSelected(false);
			m_WQEquipIcon.GetComponent<sdUIDivineEquipIcon>().SetStarPicture(false);
			// Every non-null slot is unhighlighted and has its star picture and 12 star flags
			// turned off.
			m_WQEquipIcon.GetComponent<sdUIDivineEquipIcon>().SetStarsActive(12,false);
		}
		if(m_SQEquipIcon != null)
		{
			m_SQEquipIcon.GetComponent<sdUIDivineEquipIcon>().SetSelected(false);
			m_SQEquipIcon.GetComponent<sdUIDivineEquipIcon>().SetStarPicture(false);
			m_SQEquipIcon.GetComponent<sdUIDivineEquipIcon>().SetStarsActive(12,false);
		}
		if(m_DZEquipIcon != null)
		{
			m_DZEquipIcon.GetComponent<sdUIDivineEquipIcon>().SetSelected(false);
			m_DZEquipIcon.GetComponent<sdUIDivineEquipIcon>().SetStarPicture(false);
			m_DZEquipIcon.GetComponent<sdUIDivineEquipIcon>().SetStarsActive(12,false);
		}
		if(m_ZHEquipIcon != null)
		{
			m_ZHEquipIcon.GetComponent<sdUIDivineEquipIcon>().SetSelected(false);
			m_ZHEquipIcon.GetComponent<sdUIDivineEquipIcon>().SetStarPicture(false);
			m_ZHEquipIcon.GetComponent<sdUIDivineEquipIcon>().SetStarsActive(12,false);
		}
		if(m_HSEquipIcon != null)
		{
			m_HSEquipIcon.GetComponent<sdUIDivineEquipIcon>().SetSelected(false);
			m_HSEquipIcon.GetComponent<sdUIDivineEquipIcon>().SetStarPicture(false);
			m_HSEquipIcon.GetComponent<sdUIDivineEquipIcon>().SetStarsActive(12,false);
		}
		if(m_KYEquipIcon != null)
		{
			m_KYEquipIcon.GetComponent<sdUIDivineEquipIcon>().SetSelected(false);
			m_KYEquipIcon.GetComponent<sdUIDivineEquipIcon>().SetStarPicture(false);
			m_KYEquipIcon.GetComponent<sdUIDivineEquipIcon>().SetStarsActive(12,false);
		}
	}
	
	/// <summary>
	/// 设置当前打造类型对应的神兵打造装备栏为选择状态
	/// </summary>
	public void SetEquipSelected()
	{
		// With no selection, the slot for m_iTabPos is highlighted with its star picture off and
		// the method stops there.
		if(m_uuSelectDBID == System.UInt64.MaxValue)
		{
			GameObject EquipObj = GetDivineEquipIconByType(m_iTabPos);
			if(EquipObj != null)
			{
				EquipObj.GetComponent<sdUIDivineEquipIcon>().SetSelected(true);
				EquipObj.GetComponent<sdUIDivineEquipIcon>().SetStarPicture(false);
			}
			return;
		}
		
		sdGameItem pItem = Singleton<sdGameItemMgr>.Instance.getItem(m_uuSelectDBID);
		if(pItem != null)
		{
			// If the id no longer resolves to an item, the previous m_iTabPos is kept, so the old
			// slot is highlighted again.
			m_iTabPos = pItem.equipPos;
		}
		
		GameObject EquipObj2 = GetDivineEquipIconByType(m_iTabPos);
		if(EquipObj2 != null)
		{
			EquipObj2.GetComponent<sdUIDivineEquipIcon>().SetSelected(true);
			EquipObj2.GetComponent<sdUIDivineEquipIcon>().ReflashDivineEquipStarPic();
		}
	}


	/// <summary>
	/// 刷新右面的UI
	/// </summary>
	public void ReflashRightPropUI()
	{
		// With no selection, the property panel is hidden and m_Women is shown in its place; with
		// a selection the two are swapped.
		if(m_uuSelectDBID == System.UInt64.MaxValue)
		{
			if(m_PropAllPnl)
			{
				m_PropAllPnl.SetActive(false);
			}
			
			
			if(m_Women)
			{
				m_Women.SetActive(true);
			}
			return;
		}

		if(m_PropAllPnl)
		{
			m_PropAllPnl.SetActive(true);
		}
		
		
		if(m_Women)
		{
			m_Women.SetActive(false);
		}
		
		// m_EquipDetailPnl is only checked for presence here; the refresh writes into the name,
		// icon, value, level and description fields.
		if(m_EquipDetailPnl)
		{
			ReflashRightPropUIOfEquipDetail();
		}
		
		if(m_itempanel1)
		{
			m_itempanel1.GetComponent<sdUIDivineEquipPropPnl>().CreatePropUI(m_uuSelectDBID,true);
		}	
	}
	
	/// <summary>
	/// 刷新右面属性数据UI
	/// </summary>
	public void ReflashRightPropUIOfEquipDetail()
	{
		// Repeats the guard because this method is public and can be called on its own.
		if(m_uuSelectDBID == System.UInt64.MaxValue)
		{
			return;
		}
		sdGameItem pItem = Singleton<sdGameItemMgr>.Instance.getItem(m_uuSelectDBID);
		
		int iUpLevel = 0;
		int iQualityLevel = 0;
		
		// If the item or its template config is not found, every label keeps whatever it showed
		// before.
		if(pItem != null)
		{
			iUpLevel = pItem.upLevel;
			iQualityLevel = pItem.quility;
			sdItemProperty itemCnf = null;
			itemCnf = sdConfDataMgr.Instance().GetItemById(pItem.templateID);
			if(itemCnf != null)
			{
				//名字
				string sColor = sdConfDataMgr.Instance().GetColorTxtByAbility(itemCnf.Quility);
				if(m_EquipName)
				{
					UILabel ItemName = m_EquipName.GetComponent<UILabel>();
					// The colour text from GetColorTxtByAbility is prefixed directly to the name
					// string.
					ItemName.text = sColor+itemCnf.ShowName;
				}


				if(m_EquipIcon)
				{
					sdUIDivineEquipIcon itemIcon = m_EquipIcon.GetComponent<sdUIDivineEquipIcon>();
					itemIcon.SetInfo(m_uuSelectDBID,0);
				}
				
				if(m_SingleEquipZL)
				{
					// This shows one item's battle value, unlike the all-items total that
					// ReflashDivineEquip writes.
					int iValue = Singleton<sdGameItemMgr>.Instance.GetDivineEquipBattleValue(pItem);
					UILabel EquipZL = m_SingleEquipZL.GetComponent<UILabel>();
					EquipZL.text = "戰力: " + iValue.ToString();
				}
				
				if(m_EquipDj)
				{
					UILabel DjLabel = m_EquipDj.GetComponent<UILabel>();
					int iDengji = itemCnf.NeedLevel;
					DjLabel.text = "等級: " + iDengji.ToString();
				}
				if(m_EquipDesc)
				{
					UILabel DescLabel =  m_EquipDesc.GetComponent<UILabel>();
					DescLabel.text = itemCnf.Description;
				}
				
				//根据强化设置升级图标
				ReflashDivineEquipStarPic(iUpLevel);
			}
		}
	}

	/// <summary>
	/// 根据强化刷新星星图标
	/// </summary>
	/// <param name="iUpLevel"></param>
	public void ReflashDivineEquipStarPic(int iUpLevel)
	{
		// Every star is first reset to dark, then lightstar is turned on for the first iUpLevel
		// stars. For iUpLevel 3, stars 0, 1 and 2 light; at 15, GetStarById returns null past
		// index 11, so only 12 light; at 0 or below, none light.
		SetAllStarPictureUnShow();
		
		for(int i=0;i<iUpLevel;++i)
		{
			GameObject star = GetStarById(i);
			if(star != null)
			{
				star.transform.FindChild("lightstar").gameObject.SetActive(true);
			}
		}
	}

	/// <summary>
	/// 把所有星星的图片都设置为不可见
	/// </summary>
	public void SetAllStarPictureUnShow()
	{
		for(int i=0;i<12;++i)
		{
			GameObject star = GetStarById(i);
			if(star != null)
			{
				// darkstar stays active under lightstar when a star is lit, because
				// ReflashDivineEquipStarPic only turns lightstar on.
				star.transform.FindChild("darkstar").gameObject.SetActive(true);
				star.transform.FindChild("lightstar").gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// 根据Id得到星星
	/// </summary>
	public GameObject GetStarById(int index)
	{
		GameObject star;
		// Any index outside 0 to 11 returns null, and callers skip a null star.
		switch (index)
		{
		case 0:
			star = star0;
			break;
		case 1:
			star = star1;
			break;
		case 2:
			star = star2;
			break;
		case 3:
			star = star3;
			break;
		case 4:
			star = star4;
			break;
		case 5:
			star = star5;
			break;
		case 6:
			star = star6;
			break;
		case 7:
			star = star7;
			break;
		case 8:
			star = star8;
			break;
		case 9:
			star = star9;
			break;
		case 10:
			star = star10;
			break;
		case 11:
			star = star11;
			break;
		default:
			star = null;
			break;
		}
		return star;
	}
}
