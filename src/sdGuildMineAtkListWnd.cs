/*
 * Drives a guild-mine attack window: it lists up to three searched enemies, shows the player's
 * four attack-pet slots with their summed attack, offers a scrolling pet picker, and sends search,
 * attack and buy-attempt requests. ActiveGuildMineAtkListWnd is the entry point; it finds the
 * child widgets once and then refreshes the enemy list, the pet slots and the picker from state
 * held in the sdGuildMineMgr and sdNewPetMgr singletons. The fight button's sprite and atlas
 * follow isCanSweep, and the atlas is loaded asynchronously and only when the wanted atlas
 * changes. Click handlers check cooldowns and remaining attempts locally before sending any
 * request.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class sdGuildMineAtkListWnd : MonoBehaviour
{
	/// <summary>
	/// Selected picker pet DBID, shared across instances; ulong.MaxValue means nothing is selected,
	/// and UnSelectAllChoosePets resets it to that.
	/// </summary>
	public static ulong m_uuSelectID = ulong.MaxValue;

	/// <summary>
	/// Set by InitGUI; while false, ActiveGuildMineAtkListWnd calls InitGUI before touching any
	/// widget.
	/// </summary>
	private bool m_bInitGUI;

	private GameObject m_preWnd;

	private GameObject resource0;

	private GameObject resource1;

	private GameObject resource2;

	private GameObject m_myScore;

	private GameObject lbAtkValue;

	private GameObject myPet0;

	private GameObject myPet1;

	private GameObject myPet2;

	private GameObject myPet3;

	/// <summary>
	/// Picker icons keyed by creation index 0, 1, 2…; entries are only added, so icons are reused
	/// across refreshes and never destroyed here.
	/// </summary>
	private Hashtable petIconList = new Hashtable();

	private UISprite btnRob;

	private GameObject petChosepanel;

	private GameObject petChoseItem;

	private GameObject petChoseArrow;

	private GameObject EmenyEmptyPnl;

	/// <summary>
	/// True when the picker panel should slide on screen; ReflashChoosePnlPosition reads it to pick
	/// the slide direction.
	/// </summary>
	private bool m_BeNeedPetChoosePnl;

	/// <summary>
	/// Mine type 1, 2 or 3 selects the crystal, coin or equip attempt counters; any other value
	/// leaves those counters at 0.
	/// </summary>
	private int m_iMineType = 1;

	/// <summary>
	/// Index of the selected enemy row, shared statically; ReflashAtkListUI sets it to 0 whenever
	/// at least one enemy is shown, and OnClickGoBtn attacks this index.
	/// </summary>
	public static int m_iAtkIndex;

	/// <summary>
	/// Guards against starting a second slide, but PlayMoveAnm clears it before returning, so it
	/// only holds within a single call.
	/// </summary>
	private bool bMoving;

	/// <summary>
	/// These two flags record which button atlas was last requested, and setting one clears the
	/// other, so a reload happens only when the wanted atlas changes.
	/// </summary>
	private bool mIsLoadCommon3Atlas;

	private bool mIsLoadGuild4Atlas;

	public bool GetBeNeedPetChoosePnl()
	{
		return m_BeNeedPetChoosePnl;
	}

	public void SetBeNeedPetChoosePnl(bool beNeedPetChoosePnl)
	{
		m_BeNeedPetChoosePnl = beNeedPetChoosePnl;
	}

	private void Awake()
	{
	}

	private void Start()
	{
	}

	private void Update()
	{
	}

	private void OnClick()
	{
	}

	/// <summary>
	/// Each path must exist under this object, because .gameObject is read straight off the
	/// FindChild result.
	/// </summary>
	public void InitGUI()
	{
		resource0 = base.gameObject.transform.FindChild("resource0").gameObject;
		resource1 = base.gameObject.transform.FindChild("resource1").gameObject;
		resource2 = base.gameObject.transform.FindChild("resource2").gameObject;
		lbAtkValue = base.gameObject.transform.FindChild("myPetPnl/atkBg/lbAtkValue").gameObject;
		myPet0 = base.gameObject.transform.FindChild("myPetPnl/myPet0").gameObject;
		myPet1 = base.gameObject.transform.FindChild("myPetPnl/myPet1").gameObject;
		myPet2 = base.gameObject.transform.FindChild("myPetPnl/myPet2").gameObject;
		myPet3 = base.gameObject.transform.FindChild("myPetPnl/myPet3").gameObject;
		btnRob = base.gameObject.transform.FindChild("btnFinalRob/Word").GetComponent<UISprite>();
		petChosepanel = base.gameObject.transform.FindChild("petChosepanel").gameObject;
		petChoseItem = base.gameObject.transform.FindChild("petChosepanel/dragpanel/petTep").gameObject;
		petChoseArrow = base.gameObject.transform.FindChild("petChosepanel/ArrowBar").gameObject;
		EmenyEmptyPnl = base.gameObject.transform.FindChild("EmenyEmptyPnl").gameObject;
		m_bInitGUI = true;
	}

	public void ActiveGuildMineAtkListWnd(GameObject PreWnd, int iEnemyType)
	{
		// The null check on resource0 makes InitGUI run again if the cached widgets have been
		// destroyed, even after a previous init.
		if (!m_bInitGUI || resource0 == null)
		{
			InitGUI();
		}
		m_preWnd = PreWnd;
		m_iMineType = iEnemyType;
		// The attack pets are reset before the refreshes below, so the slots, score and picker
		// order are all built from the cleared selection.
		Singleton<sdGuildMineMgr>.Instance.ResetAtkPet();
		ReflashAtkListUI();
		ReflashMyPetUI();
		ReflashPetChooseUI();
		ShowPetChosepanel(false);
	}

	public void ReflashMyAtkScore()
	{
		// Sums TotalAttack over the four attack slots; a slot whose DBID has no pet info adds
		// nothing. The total is shown and pushed to the manager as the player's fight force.
		if ((bool)lbAtkValue)
		{
			int num = 0;
			sdPetProperty petInfo = Singleton<sdNewPetMgr>.Instance.GetPetInfo(Singleton<sdGuildMineMgr>.Instance.mLstMyAtkPetDBID[0]);
			if (petInfo != null)
			{
				num += petInfo.TotalAttack;
			}
			petInfo = Singleton<sdNewPetMgr>.Instance.GetPetInfo(Singleton<sdGuildMineMgr>.Instance.mLstMyAtkPetDBID[1]);
			if (petInfo != null)
			{
				num += petInfo.TotalAttack;
			}
			petInfo = Singleton<sdNewPetMgr>.Instance.GetPetInfo(Singleton<sdGuildMineMgr>.Instance.mLstMyAtkPetDBID[2]);
			if (petInfo != null)
			{
				num += petInfo.TotalAttack;
			}
			petInfo = Singleton<sdNewPetMgr>.Instance.GetPetInfo(Singleton<sdGuildMineMgr>.Instance.mLstMyAtkPetDBID[3]);
			if (petInfo != null)
			{
				num += petInfo.TotalAttack;
			}
			lbAtkValue.GetComponent<UILabel>().text = "戰鬥力：" + num;
			Singleton<sdGuildMineMgr>.Instance.SetMyFightForce(num);
		}
	}

	public void ShowPetChosepanel(bool beShow)
	{
		if ((bool)petChosepanel)
		{
			petChosepanel.SetActive(beShow);
		}
	}

	/// <summary>
	/// Rebuilds the picker: every pet is sorted by Compare2, extra icons are cloned from the
	/// template only when there are more pets than icons, and then the icons are filled in index
	/// order.
	/// </summary>
	public void ReflashPetChooseUI()
	{
		if (petChosepanel == null)
		{
			return;
		}
		Dictionary<ulong, sdPetProperty> petList = Singleton<sdNewPetMgr>.Instance.GetPetList();
		List<SPetSmallClass> list = new List<SPetSmallClass>();
		foreach (KeyValuePair<ulong, sdPetProperty> item in petList)
		{
			sdPetProperty value = item.Value;
			if (value != null)
			{
				SPetSmallClass sPetSmallClass = new SPetSmallClass();
				sPetSmallClass.uuPetDBID = value.DBID;
				sPetSmallClass.iTemplateID = value.TemplateID;
				// Every entry is marked called and carries its team number and growth fields for
				// the icon; only the DBID is actually passed to the icons below.
				sPetSmallClass.bIsCalled = true;
				sPetSmallClass.iTeamNum = Singleton<sdNewPetMgr>.Instance.GetIsInBattleTeam(value.DBID);
				sPetSmallClass.iBaseJob = value.BaseJob;
				sPetSmallClass.iTupo = value.Tupo;
				sPetSmallClass.iJinhua = value.Up;
				sPetSmallClass.iLevel = value.Level;
				list.Add(sPetSmallClass);
			}
		}
		list.Sort(Compare2);
		int count = list.Count;
		int iconCount = petIconList.Count;
		// Only the shortfall is created. For example, with 9 pets and 6 existing icons, 3 clones
		// are made at indices 6, 7 and 8.
		if (count > iconCount)
		{
			count -= iconCount;
			for (int i = 0; i < count; i++)
			{
				GameObject gameObject = Object.Instantiate(petChoseItem) as GameObject;
				gameObject.transform.parent = petChoseItem.transform.parent;
				gameObject.transform.localPosition = petChoseItem.transform.localPosition;
				gameObject.transform.localScale = petChoseItem.transform.localScale;
				Vector3 localPosition = gameObject.transform.localPosition;
				// Each new icon takes the slot after the current count, laid out two per row: row
				// = iconCount / 2 moves it 150 down, column = iconCount % 2 moves it 110 right. For
				// example, the fifth icon (iconCount = 4) lands 300 down in the left column.
				localPosition.y -= 150 * (iconCount / 2);
				int num = iconCount % 2 * 110;
				localPosition.x += num;
				gameObject.transform.localPosition = localPosition;
				petIconList.Add(petIconList.Count, gameObject.GetComponent<sdGuildMinePetChooseIcon>());
				iconCount++;
			}
		}
		// Wrapping in a SortedList walks the icons by integer key, so icon i shows sorted pet i
		// regardless of the Hashtable's own order.
		System.Collections.IDictionaryEnumerator iDictionaryEnumerator = new SortedList(petIconList).GetEnumerator();
		for (int j = 0; j < list.Count; j++)
		{
			SPetSmallClass sortedPet = list[j];
			if (iDictionaryEnumerator.MoveNext())
			{
				sdGuildMinePetChooseIcon icon = iDictionaryEnumerator.Value as sdGuildMinePetChooseIcon;
				icon.ReflashPetIconUI(sortedPet.uuPetDBID);
			}
		}
		// Icons left over after the pets run out are given DBID 0, which clears them when the pet
		// count shrinks.
		while (iDictionaryEnumerator.MoveNext())
		{
			sdGuildMinePetChooseIcon icon = iDictionaryEnumerator.Value as sdGuildMinePetChooseIcon;
			icon.ReflashPetIconUI(0uL);
		}
		if (petChosepanel != null)
		{
			petChosepanel.transform.FindChild("dragpanel").gameObject.GetComponent<UIScrollView>().ResetPosition();
		}
		petChoseArrow.SetActive(false);
		// The scroll-hint arrow appears only when there are more than 7 pets.
		if (list.Count > 7)
		{
			petChoseArrow.SetActive(true);
		}
	}

	/// <summary>
	/// Slides the picker between x = -800 (off screen) and x = -446 (shown), after deselecting
	/// every picker icon. The current x is truncated to int and compared, so a panel already at its
	/// target does not slide again.
	/// </summary>
	public void ReflashChoosePnlPosition()
	{
		UnSelectAllChoosePets();
		Vector3 vecOld = new Vector3(-800f, -30f, 0f);
		Vector3 zero = new Vector3(-800f, -30f, 0f);
		if (petChosepanel != null)
		{
			if (m_BeNeedPetChoosePnl)
			{
				zero = new Vector3(-446f, -30f, 0f);
				if (!bMoving && (int)petChosepanel.transform.localPosition.x != -446)
				{
					ShowPetChosepanel(true);
					bMoving = true;
					PlayMoveAnm(vecOld, zero);
				}
				return;
			}
			// Hiding runs the same pair in reverse, -446 to -800; the panel is made active first
			// so that the tween is visible.
			zero = new Vector3(-446f, -30f, 0f);
			if (!bMoving && (int)petChosepanel.transform.localPosition.x != -800)
			{
				ShowPetChosepanel(true);
				bMoving = true;
				PlayMoveAnm(zero, vecOld);
			}
		}
	}

	/// <summary>
	/// The tween is skipped when both x values match or when the panel has no TweenPosition.
	/// </summary>
	public void PlayMoveAnm(Vector3 vecOld, Vector3 vecNow)
	{
		if (petChosepanel != null && vecOld.x != vecNow.x)
		{
			TweenPosition component = petChosepanel.GetComponent<TweenPosition>();
			if (component != null)
			{
				component.from = vecOld;
				component.to = vecNow;
				component.delay = 0f;
				// Duration scales with distance: the 354-unit slide between -800 and -446 gives
				// 354 × 0.0014 ≈ 0.50.
				component.duration = Mathf.Abs(vecNow.x - vecOld.x) * 0.0014f;
				component.tweenFactor = 0f;
				component.enabled = true;
				component.PlayForward();
			}
		}
		bMoving = false;
	}

	/// <summary>
	/// Refreshes the four attack slots from mLstMyAtkPetDBID and sums their attack the same way as
	/// ReflashMyAtkScore. A DBID of 0 or ulong.MaxValue is treated as an empty slot and always
	/// passed to the slot as ulong.MaxValue.
	/// </summary>
	public void ReflashMyPetUI()
	{
		int totalAttack = 0;
		if ((bool)myPet0)
		{
			sdGuildMineAtkSltPet slotPet = myPet0.GetComponent<sdGuildMineAtkSltPet>();
			if ((bool)slotPet)
			{
				if (Singleton<sdGuildMineMgr>.Instance.mLstMyAtkPetDBID[0] == 0L || Singleton<sdGuildMineMgr>.Instance.mLstMyAtkPetDBID[0] == ulong.MaxValue)
				{
					slotPet.ReflashPetIconUI(ulong.MaxValue, 0);
				}
				else
				{
					slotPet.ReflashPetIconUI(Singleton<sdGuildMineMgr>.Instance.mLstMyAtkPetDBID[0], 0);
				}
				sdPetProperty petInfo = Singleton<sdNewPetMgr>.Instance.GetPetInfo(Singleton<sdGuildMineMgr>.Instance.mLstMyAtkPetDBID[0]);
				if (petInfo != null)
				{
					totalAttack += petInfo.TotalAttack;
				}
			}
		}
		if ((bool)myPet1)
		{
			sdGuildMineAtkSltPet slotPet = myPet1.GetComponent<sdGuildMineAtkSltPet>();
			if ((bool)slotPet)
			{
				if (Singleton<sdGuildMineMgr>.Instance.mLstMyAtkPetDBID[1] == 0L || Singleton<sdGuildMineMgr>.Instance.mLstMyAtkPetDBID[1] == ulong.MaxValue)
				{
					slotPet.ReflashPetIconUI(ulong.MaxValue, 1);
				}
				else
				{
					slotPet.ReflashPetIconUI(Singleton<sdGuildMineMgr>.Instance.mLstMyAtkPetDBID[1], 1);
				}
				sdPetProperty petInfo = Singleton<sdNewPetMgr>.Instance.GetPetInfo(Singleton<sdGuildMineMgr>.Instance.mLstMyAtkPetDBID[1]);
				if (petInfo != null)
				{
					totalAttack += petInfo.TotalAttack;
				}
			}
		}
		if ((bool)myPet2)
		{
			sdGuildMineAtkSltPet slotPet = myPet2.GetComponent<sdGuildMineAtkSltPet>();
			if ((bool)slotPet)
			{
				if (Singleton<sdGuildMineMgr>.Instance.mLstMyAtkPetDBID[2] == 0L || Singleton<sdGuildMineMgr>.Instance.mLstMyAtkPetDBID[2] == ulong.MaxValue)
				{
					slotPet.ReflashPetIconUI(ulong.MaxValue, 2);
				}
				else
				{
					slotPet.ReflashPetIconUI(Singleton<sdGuildMineMgr>.Instance.mLstMyAtkPetDBID[2], 2);
				}
				sdPetProperty petInfo = Singleton<sdNewPetMgr>.Instance.GetPetInfo(Singleton<sdGuildMineMgr>.Instance.mLstMyAtkPetDBID[2]);
				if (petInfo != null)
				{
					totalAttack += petInfo.TotalAttack;
				}
			}
		}
		if ((bool)myPet3)
		{
			sdGuildMineAtkSltPet slotPet = myPet3.GetComponent<sdGuildMineAtkSltPet>();
			if ((bool)slotPet)
			{
				if (Singleton<sdGuildMineMgr>.Instance.mLstMyAtkPetDBID[3] == 0L || Singleton<sdGuildMineMgr>.Instance.mLstMyAtkPetDBID[3] == ulong.MaxValue)
				{
					slotPet.ReflashPetIconUI(ulong.MaxValue, 3);
				}
				else
				{
					slotPet.ReflashPetIconUI(Singleton<sdGuildMineMgr>.Instance.mLstMyAtkPetDBID[3], 3);
				}
				sdPetProperty petInfo = Singleton<sdNewPetMgr>.Instance.GetPetInfo(Singleton<sdGuildMineMgr>.Instance.mLstMyAtkPetDBID[3]);
				if (petInfo != null)
				{
					totalAttack += petInfo.TotalAttack;
				}
			}
		}
		// The label, the manager's fight force and the fight button are updated only when the
		// label widget exists.
		if (lbAtkValue != null)
		{
			lbAtkValue.GetComponent<UILabel>().text = "戰鬥力 " + totalAttack;
			Singleton<sdGuildMineMgr>.Instance.SetMyFightForce(totalAttack);
			ReflashFightButton();
		}
	}

	/// <summary>
	/// The sprite name is assigned right after the atlas load is requested; the atlas itself is set
	/// later in OnLoadAtlas.
	/// </summary>
	public void ReflashFightButton()
	{
		if (Singleton<sdGuildMineMgr>.Instance.isCanSweep())
		{
			LoadCommon3Icon();
			btnRob.spriteName = "Tsd";
		}
		else
		{
			LoadGuild4Icon();
			btnRob.spriteName = "zyd13";
		}
	}

	/// <summary>
	/// The load is skipped while this atlas is already the last one requested, so repeated
	/// refreshes with the same state cost nothing.
	/// </summary>
	protected void LoadCommon3Icon()
	{
		if (!mIsLoadCommon3Atlas)
		{
			ResLoadParams resLoadParams = new ResLoadParams();
			resLoadParams.info = "Common3";
			string path = "UI/$common3/common3.prefab";
			Singleton<sdResourceMgr>.Instance.LoadResource(path, OnLoadAtlas, resLoadParams, typeof(UIAtlas));
			mIsLoadCommon3Atlas = true;
			mIsLoadGuild4Atlas = false;
		}
	}

	protected void LoadGuild4Icon()
	{
		if (!mIsLoadGuild4Atlas)
		{
			ResLoadParams resLoadParams = new ResLoadParams();
			resLoadParams.info = "Guild4";
			string path = "UI/Guild/$Guild4/Guild4Atlas.prefab";
			Singleton<sdResourceMgr>.Instance.LoadResource(path, OnLoadAtlas, resLoadParams, typeof(UIAtlas));
			mIsLoadCommon3Atlas = false;
			mIsLoadGuild4Atlas = true;
		}
	}

	/// <summary>
	/// The info tag set when the load was requested tells which atlas arrived; both known tags
	/// assign the loaded atlas to the button sprite, and any other tag is ignored.
	/// </summary>
	protected void OnLoadAtlas(ResLoadParams kRes, Object kObj)
	{
		if (kRes.info == "Common3")
		{
			btnRob.atlas = (kObj as UIAtlas);
		}
		else if (kRes.info == "Guild4")
		{
			btnRob.atlas = (kObj as UIAtlas);
		}
	}

	public void UnSelectAllAckList()
	{
		if (resource0 != null)
		{
			sdGuildMineAtkListItem listItem = resource0.GetComponent<sdGuildMineAtkListItem>();
			if (listItem != null)
			{
				listItem.SetSelect(false);
			}
		}
		if (resource1 != null)
		{
			sdGuildMineAtkListItem listItem = resource1.GetComponent<sdGuildMineAtkListItem>();
			if (listItem != null)
			{
				listItem.SetSelect(false);
			}
		}
		if (resource2 != null)
		{
			sdGuildMineAtkListItem listItem = resource2.GetComponent<sdGuildMineAtkListItem>();
			if (listItem != null)
			{
				listItem.SetSelect(false);
			}
		}
	}

	/// <summary>
	/// Lays out the enemy rows by count: three rows sit at x = -380, 0 and 380; two rows at -250
	/// and 250; one row at the centre. Unused rows are hidden. Each shown row is filled from
	/// mLstSearchEnemy at the same index.
	/// </summary>
	public void ReflashAtkListUI()
	{
		int searchEnemyCount = Singleton<sdGuildMineMgr>.Instance.GetSearchEnemyCount();
		if (searchEnemyCount == 3)
		{
			if (resource0 != null)
			{
				resource0.SetActive(true);
				resource0.transform.localPosition = new Vector3(-380f, 63f, 0f);
				sdGuildMineAtkListItem listItem = resource0.GetComponent<sdGuildMineAtkListItem>();
				if (listItem != null)
				{
					listItem.ReflashAtkListUI(Singleton<sdGuildMineMgr>.Instance.mLstSearchEnemy[0], 0);
				}
			}
			if (resource1 != null)
			{
				resource1.SetActive(true);
				resource1.transform.localPosition = new Vector3(0f, 63f, 0f);
				sdGuildMineAtkListItem listItem = resource1.GetComponent<sdGuildMineAtkListItem>();
				if (listItem != null)
				{
					listItem.ReflashAtkListUI(Singleton<sdGuildMineMgr>.Instance.mLstSearchEnemy[1], 1);
				}
			}
			if (resource2 != null)
			{
				resource2.SetActive(true);
				resource2.transform.localPosition = new Vector3(380f, 63f, 0f);
				sdGuildMineAtkListItem listItem = resource2.GetComponent<sdGuildMineAtkListItem>();
				if (listItem != null)
				{
					listItem.ReflashAtkListUI(Singleton<sdGuildMineMgr>.Instance.mLstSearchEnemy[2], 2);
				}
			}
		}
		else if (searchEnemyCount == 2)
		{
			if (resource0 != null)
			{
				resource0.SetActive(true);
				resource0.transform.localPosition = new Vector3(-250f, 63f, 0f);
				sdGuildMineAtkListItem listItem = resource0.GetComponent<sdGuildMineAtkListItem>();
				if (listItem != null)
				{
					listItem.ReflashAtkListUI(Singleton<sdGuildMineMgr>.Instance.mLstSearchEnemy[0], 0);
				}
			}
			if (resource1 != null)
			{
				resource1.SetActive(true);
				resource1.transform.localPosition = new Vector3(250f, 63f, 0f);
				sdGuildMineAtkListItem listItem = resource1.GetComponent<sdGuildMineAtkListItem>();
				if (listItem != null)
				{
					listItem.ReflashAtkListUI(Singleton<sdGuildMineMgr>.Instance.mLstSearchEnemy[1], 1);
				}
			}
			if (resource2 != null)
			{
				resource2.SetActive(false);
				resource2.transform.localPosition = new Vector3(400f, 63f, 0f);
			}
		}
		else if (searchEnemyCount == 1)
		{
			if (resource0 != null)
			{
				resource0.SetActive(true);
				resource0.transform.localPosition = new Vector3(0f, 63f, 0f);
				sdGuildMineAtkListItem listItem = resource0.GetComponent<sdGuildMineAtkListItem>();
				if (listItem != null)
				{
					listItem.ReflashAtkListUI(Singleton<sdGuildMineMgr>.Instance.mLstSearchEnemy[0], 0);
				}
			}
			if (resource1 != null)
			{
				resource1.SetActive(false);
				resource1.transform.localPosition = new Vector3(0f, 63f, 0f);
			}
			if (resource2 != null)
			{
				resource2.SetActive(false);
				resource2.transform.localPosition = new Vector3(400f, 63f, 0f);
			}
		}
		else
		{
			if (resource0 != null)
			{
				resource0.SetActive(false);
				resource0.transform.localPosition = new Vector3(-400f, 0f, 0f);
			}
			if (resource1 != null)
			{
				resource1.SetActive(false);
				resource1.transform.localPosition = new Vector3(0f, 0f, 0f);
			}
			if (resource2 != null)
			{
				resource2.SetActive(false);
				resource2.transform.localPosition = new Vector3(400f, 0f, 0f);
			}
		}
		// After clearing every row, the first row is selected, and its pet attack becomes the
		// enemy fight force.
		UnSelectAllAckList();
		if (searchEnemyCount > 0)
		{
			if (resource0 != null)
			{
				sdGuildMineAtkListItem listItem = resource0.GetComponent<sdGuildMineAtkListItem>();
				if (listItem != null)
				{
					listItem.SetSelect(true);
					Singleton<sdGuildMineMgr>.Instance.SetEnemyFightForce(listItem.GetPetAttack());
					m_iAtkIndex = 0;
				}
			}
			ReflashFightButton();
			EmenyEmptyPnl.SetActive(false);
		}
		else
		{
			// With no enemies, the enemy fight force is zeroed and the button is forced to the
			// Guild4 sprite without consulting isCanSweep.
			Singleton<sdGuildMineMgr>.Instance.SetEnemyFightForce(0);
			LoadGuild4Icon();
			btnRob.spriteName = "zyd13";
			EmenyEmptyPnl.SetActive(true);
		}
	}

	/// <summary>
	/// Enforces a search cooldown measured from the last sent request. The difference stays 0 when
	/// the clock is not past the stamp, which keeps the unsigned subtraction from wrapping.
	/// </summary>
	public void OnClickResearchBtn()
	{
		ulong now = Singleton<sdGlobalDatabase>.Instance.ServerBeginTime + Singleton<sdGlobalDatabase>.Instance.TimeFromServerBeginTime;
		ulong elapsed = 0uL;
		if (now > Singleton<sdGuildMineMgr>.Instance.m_uuRobClickTimeStamp)
		{
			elapsed = now - Singleton<sdGuildMineMgr>.Instance.m_uuRobClickTimeStamp;
		}
		// For example, a stamp of 10000 and a current time of 25500 give 15500 / 1000 = 15; with
		// ms_ResearchTime 30, the message reports 15 remaining.
		elapsed /= 1000;
		if (elapsed < sdGuildMineMgr.ms_ResearchTime)
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine("搜索對手功能冷卻中，還需要等待" + (sdGuildMineMgr.ms_ResearchTime - elapsed) + "秒", MSGCOLOR.Yellow);
			return;
		}
		int iReflashType = 0;
		// When blacklist revenge is on, the revenge guild ID is sent; otherwise 0 is sent. The
		// refresh type is always 0.
		sdGuildMineMsg.Send_CS_GUILD_SEARCH_ENEMY_REQ(sdGuildMineMsg.g_iSearchEnemyType, Singleton<sdGuildMineMgr>.Instance.m_bGuildBlackListRevenge ? Singleton<sdGuildMineMgr>.Instance.m_bGuildBlackListRevengeGuildID : 0uL, iReflashType);
		// The stamp is updated only when a request is actually sent, so a refused click does not
		// restart the cooldown.
		Singleton<sdGuildMineMgr>.Instance.m_uuRobClickTimeStamp = now;
	}

	/// <summary>
	/// The argument is overwritten by the static m_iAtkIndex, so the attack always targets the row
	/// selected in the list.
	/// </summary>
	public void OnClickGoBtn(int iAtkIndex = 0)
	{
		if (Singleton<sdGuildMineMgr>.Instance.IsAtkPetNull())
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine("請至少選擇一個戰魂出戰!", MSGCOLOR.Yellow);
			return;
		}
		iAtkIndex = m_iAtkIndex;
		if (Singleton<sdGuildMineMgr>.Instance.mLstSearchEnemy[m_iAtkIndex] != null)
		{
			int num = 0;
			int num2 = sdConfDataMgr.Instance().GetGuildMineCaveItem(m_iMineType).iMaxPirateCount;
			int num3 = 0;
			int num4 = 0;
			if (m_iMineType == 1)
			{
				num3 = Singleton<sdGuildMineMgr>.Instance.m_RobTimes.m_CristalHasRobed;
				num4 = Singleton<sdGuildMineMgr>.Instance.m_RobTimes.m_CristalHasBuyed;
			}
			else if (m_iMineType == 2)
			{
				num3 = Singleton<sdGuildMineMgr>.Instance.m_RobTimes.m_CoinHasRobed;
				num4 = Singleton<sdGuildMineMgr>.Instance.m_RobTimes.m_CoinHasBuyed;
			}
			else if (m_iMineType == 3)
			{
				num3 = Singleton<sdGuildMineMgr>.Instance.m_RobTimes.m_EquipHasRobed;
				num4 = Singleton<sdGuildMineMgr>.Instance.m_RobTimes.m_EquipHasBuyed;
			}
			// Attempts left = configured maximum + purchased − already used. For example, a
			// maximum of 5, 1 bought and 6 used leaves 0, so no request is sent.
			num2 += num4;
			num = num2 - num3;
			if (num > 0)
			{
				// The row object is found by name, so indices 0 to 2 must match the children
				// resource0 to resource2. The fight force is refreshed from that row just before
				// the request.
				int petAttack = base.transform.FindChild("resource" + m_iAtkIndex).GetComponent<sdGuildMineAtkListItem>().GetPetAttack();
				Singleton<sdGuildMineMgr>.Instance.SetEnemyFightForce(petAttack);
				sdGuildMineMsg.Send_CS_GUILD_PIRATE_MINE_REQ(m_iAtkIndex);
			}
			else
			{
				int num5 = sdConfDataMgr.Instance().GetGuildMineCaveItem(m_iMineType).iMaxBuyPirateCount;
				num4 = 0;
				if (m_iMineType == 1)
				{
					num4 = Singleton<sdGuildMineMgr>.Instance.m_RobTimes.m_CristalHasBuyed;
				}
				else if (m_iMineType == 2)
				{
					num4 = Singleton<sdGuildMineMgr>.Instance.m_RobTimes.m_CoinHasBuyed;
				}
				else if (m_iMineType == 3)
				{
					num4 = Singleton<sdGuildMineMgr>.Instance.m_RobTimes.m_EquipHasBuyed;
				}
				// With no attempts left, reaching the purchase cap only shows a message; otherwise
				// a message is shown and the purchase flow opens.
				if (num4 >= num5)
				{
					Singleton<sdUICharacter>.Instance.ShowMsgLine("您的掠奪次數已達當天上限", MSGCOLOR.Yellow);
				}
				else
				{
					Singleton<sdUICharacter>.Instance.ShowMsgLine("您沒有足夠的掠奪次數", MSGCOLOR.Yellow);
					OnClickBuyRobTimes();
				}
			}
		}
	}

	/// <summary>
	/// Clears the static selection and deselects every picker icon; the loop is bounded by the icon
	/// count.
	/// </summary>
	public void UnSelectAllChoosePets()
	{
		m_uuSelectID = ulong.MaxValue;
		System.Collections.IDictionaryEnumerator iDictionaryEnumerator = petIconList.GetEnumerator();
		for (int i = 0; i < petIconList.Count; i++)
		{
			if (iDictionaryEnumerator.MoveNext())
			{
				sdGuildMinePetChooseIcon icon = iDictionaryEnumerator.Value as sdGuildMinePetChooseIcon;
				icon.SetSelect(false);
			}
		}
	}

	/// <summary>
	/// Sort order: pets in the attack team come before all others, and within each group a higher
	/// GetPetScore comes first. Returning 1 when item2 ranks higher puts item1 after it.
	/// </summary>
	private int Compare2(object item1, object item2)
	{
		SPetSmallClass sPetSmallClass = item1 as SPetSmallClass;
		SPetSmallClass sPetSmallClass2 = item2 as SPetSmallClass;
		if (Singleton<sdGuildMineMgr>.Instance.IsPetAtkPet(sPetSmallClass2.uuPetDBID) || Singleton<sdGuildMineMgr>.Instance.IsPetAtkPet(sPetSmallClass.uuPetDBID))
		{
			if (Singleton<sdGuildMineMgr>.Instance.IsPetAtkPet(sPetSmallClass2.uuPetDBID) && Singleton<sdGuildMineMgr>.Instance.IsPetAtkPet(sPetSmallClass.uuPetDBID))
			{
				if (sdConfDataMgr.Instance().GetPetScore(sPetSmallClass2.uuPetDBID) > sdConfDataMgr.Instance().GetPetScore(sPetSmallClass.uuPetDBID))
				{
					return 1;
				}
				if (sdConfDataMgr.Instance().GetPetScore(sPetSmallClass2.uuPetDBID) < sdConfDataMgr.Instance().GetPetScore(sPetSmallClass.uuPetDBID))
				{
					return -1;
				}
				return 0;
			}
			if (Singleton<sdGuildMineMgr>.Instance.IsPetAtkPet(sPetSmallClass2.uuPetDBID))
			{
				return 1;
			}
			return -1;
		}
		if (sdConfDataMgr.Instance().GetPetScore(sPetSmallClass2.uuPetDBID) > sdConfDataMgr.Instance().GetPetScore(sPetSmallClass.uuPetDBID))
		{
			return 1;
		}
		if (sdConfDataMgr.Instance().GetPetScore(sPetSmallClass2.uuPetDBID) < sdConfDataMgr.Instance().GetPetScore(sPetSmallClass.uuPetDBID))
		{
			return -1;
		}
		return 0;
	}

	/// <summary>
	/// The price is read from lstBuyPirateCostCash at the number already bought, so the first
	/// purchase uses entry 0 and the second uses entry 1. The cap check comes first so that the
	/// index stays below iMaxBuyPirateCount.
	/// </summary>
	public void OnClickBuyRobTimes()
	{
		int iMaxBuyPirateCount = sdConfDataMgr.Instance().GetGuildMineCaveItem(m_iMineType).iMaxBuyPirateCount;
		int num = 0;
		if (m_iMineType == 1)
		{
			num = Singleton<sdGuildMineMgr>.Instance.m_RobTimes.m_CristalHasBuyed;
		}
		else if (m_iMineType == 2)
		{
			num = Singleton<sdGuildMineMgr>.Instance.m_RobTimes.m_CoinHasBuyed;
		}
		else if (m_iMineType == 3)
		{
			num = Singleton<sdGuildMineMgr>.Instance.m_RobTimes.m_EquipHasBuyed;
		}
		if (num >= iMaxBuyPirateCount)
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine("掠奪次數每天只能購買" + iMaxBuyPirateCount + "次");
			return;
		}
		ulong num2 = (ulong)sdConfDataMgr.Instance().GetGuildMineCaveItem(m_iMineType).lstBuyPirateCostCash[num];
		// Cash and NonCash are added together, so either balance can cover the price.
		ulong num3 = Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.Cash + Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.NonCash;
		if (num3 < num2)
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine("本次購買需要" + num2 + "鑽,您的鑽石不足!", MSGCOLOR.Yellow);
		}
		else
		{
			// Nothing is sent here; the request is sent only when the confirmation dialog calls
			// back into BuyRobTime.
			Singleton<sdUICharacter>.Instance.ShowOkCanelMsg("是否需要花費" + num2 + "鑽購買掠奪次數?", BuyRobTime, null, 0, -710f);
		}
	}

	private void BuyRobTime()
	{
		int num = 0;
		if (m_iMineType == 1)
		{
			num = Singleton<sdGuildMineMgr>.Instance.m_RobTimes.m_CristalHasBuyed;
		}
		else if (m_iMineType == 2)
		{
			num = Singleton<sdGuildMineMgr>.Instance.m_RobTimes.m_CoinHasBuyed;
		}
		else if (m_iMineType == 3)
		{
			num = Singleton<sdGuildMineMgr>.Instance.m_RobTimes.m_EquipHasBuyed;
		}
		// The current purchase count for this mine type is sent, narrowed to a byte, together with
		// the type.
		sdGuildMineMsg.Send_CS_GUILD_PIRATE_MINE_BUY_TIMES_REQ(m_iMineType, (byte)num);
	}
}
