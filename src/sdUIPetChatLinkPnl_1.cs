/*
 * Shows one pet's details in a panel: a left column with job icon, name, stars, breakthrough
 * badge, power digits and basic stats; a skill tab with per-level descriptions; four equipment
 * slots; and twelve book slots. There are two entry points. ActivePetChatLinkPnl uses only the
 * stats stored on the given sdPetProperty. ActivePetPanelInfo also builds a copy of a property
 * prefab, initialises its sdGameMonster with the pet, applies buffs from equipment, books and
 * unlocked skills, and stores the result in m_PetRealProp. The HP, attack and defence getters then
 * prefer m_PetRealProp. The 3D model lives in a static field, so every instance shares one model.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class sdUIPetChatLinkPnl_1 : MonoBehaviour
{
	/// <summary>
	/// Source data for everything shown. Both Active methods set it, and most refresh methods
	/// return early or fail when it is null.
	/// </summary>
	public sdPetProperty m_PetInfo;
	/// <summary>
	/// Stats computed by the sdGameMonster on the prefab copy. InitPetChatLinkPanel (and so
	/// PropUIShow) resets it to null, after which GetPetHP, GetPetDEF and GetPetAtkValue fall back
	/// to m_PetInfo.
	/// </summary>
	public sdPetProperty m_PetRealProp;
	/// <summary>
	/// Set by LoadPetModel and used by OnClick to pick which pet voice to play.
	/// </summary>
	public uint m_nPetTemplateID;
	/// <summary>
	/// Selected skill slot, 0 to 4. Slots 0-3 map to m_skill0..m_skill3 and slot 4 maps to
	/// m_skillBig. It also indexes m_PetInfo.Skill in ReflashSkillDesc.
	/// </summary>
	public int m_iCurSelectSkillIndex;
	public GameObject m_preWnd;
	/// <summary>
	/// Static, so LoadPetModel, DestroyPetModel or OnDrag on any instance acts on the same model
	/// object.
	/// </summary>
	private static GameObject m_PetModel = null;
	public GameObject m_propModelLeft;
	public GameObject m_picJob;
	public GameObject m_lbName;
	public GameObject m_pstar0;
	public GameObject m_pstar1;
	public GameObject m_pstar2;
	public GameObject m_pstar3;
	public GameObject m_pstar4;
	public GameObject m_picCz;
	public GameObject m_zlBg;
	/// <summary>
	/// Power digits are filled from m_num5 (leading digit) toward m_num0; see SetPetPowerValue.
	/// </summary>
	public GameObject m_num5;
	public GameObject m_num4;
	public GameObject m_num3;
	public GameObject m_num2;
	public GameObject m_num1;
	public GameObject m_num0;
	public GameObject m_tpicon;
	public GameObject m_tpnum;
	public GameObject m_lbLevel2;
	public GameObject m_lbAttack2;
	public GameObject m_lbDef2;
	public GameObject m_lbHp2;
	public GameObject m_lbDesc2;
	public GameObject m_skill0;
	public GameObject m_skill1;
	public GameObject m_skill2;
	public GameObject m_skill3;
	public GameObject m_skillBig;
	public GameObject m_lbCurName;
	public GameObject m_lbCurDesc;
	public GameObject m_SkillPanel;
	public GameObject m_skillItem1;
	public GameObject m_skillItem2;
	public GameObject m_skillItem3;
	public GameObject m_skillItem4;
	public GameObject m_skillItem5;
	public GameObject m_skillItem6;
	public GameObject m_skillItem7;
	public GameObject m_skillItem8;
	public GameObject m_skillItem9;
	public GameObject m_panSkill;
	public GameObject m_panEquip;
	public GameObject m_panHy;
	public GameObject m_panSx;
	public GameObject m_btnSkill;
	public GameObject m_btnEquip;
	public GameObject m_btnHy;
	public GameObject m_btnSx;
	/// <summary>
	/// Slot data filled by ReflashPetEquipData from item Character values 3, 1, 0 and 2 into slots
	/// 0 to 3 respectively. A slot is null when no matching item is equipped.
	/// </summary>
	public HeaderProto.SXITEM m_equipData0;
	public HeaderProto.SXITEM m_equipData1;
	public HeaderProto.SXITEM m_equipData2;
	public HeaderProto.SXITEM m_equipData3;
	public GameObject m_equip0;
	public GameObject m_equip1;
	public GameObject m_equip2;
	public GameObject m_equip3;
	public GameObject m_equipProp;
	/// <summary>
	/// Slot 0-3 whose data is pushed to m_equipProp in ReflashPetEquipUI. Any other value leaves
	/// every icon unselected.
	/// </summary>
	public int m_iEquipSelectedIndex;
	/// <summary>
	/// Template that is cloned. The clone is parented under this template's parent, and the clone
	/// carries the sdGameMonster used to compute m_PetRealProp.
	/// </summary>
	public GameObject m_Pet_Property_Prefab;
	private GameObject m_Pet_Property_Prefab_Copy;
	public GameObject m_lb0_1;
	public GameObject m_lb1_1;
	public GameObject m_lb2_1;
	public GameObject m_lb3_1;
	public GameObject m_lb4_1;
	public GameObject m_lb5_1;
	public GameObject m_lb6_1;
	public GameObject m_lb7_1;
	public GameObject m_lb8_1;
	public GameObject m_lb9_1;
	public GameObject m_lb10_1;
	public GameObject m_lb11_1;
	public GameObject m_lb12_1;
	public GameObject m_lb13_1;
	public GameObject m_lb14_1;
	public GameObject m_lb15_1;
	public GameObject m_lb16_1;
	public GameObject m_lb17_1;
	/// <summary>
	/// Chooses how attack is shown. InfoType shows the computed average, while ChatType always
	/// shows m_PetInfo.AtkDmgMax.
	/// </summary>
	public PetInfoType myPetInfoType = PetInfoType.InfoType;
	/// <summary>
	/// Every one of the 12 entries must be assigned with an sdUIPetEquipIcon, because
	/// ReflashPetBookUsedUI dereferences each element without checking.
	/// </summary>
	public GameObject[] m_BookObjList = new GameObject[12];
	private void Awake()
	{
	}
	private void Start()
	{
	}
	private void Update()
	{
	}
	/// <summary>
	/// UI click message. It reacts only on the object named "propModelLeft" and only while the
	/// shared chat-link panel is active. It plays a random animation on the shared model and this
	/// component's pet voice.
	/// </summary>
	private void OnClick()
	{
		if (base.gameObject.name == "propModelLeft" && sdUIPetControl.m_UIPetChatLinkPnl != null && sdUIPetControl.m_UIPetChatLinkPnl.activeSelf)
		{
			sdUIPetChatLinkPnl_1 component = sdUIPetControl.m_UIPetChatLinkPnl.GetComponent<sdUIPetChatLinkPnl_1>();
			if (component)
			{
				// The model comes from the panel's component, but since m_PetModel is static it is
				// the same object as this instance's.
				sdConfDataMgr.Instance().OnModelClickRandomPlayAnm(component.GetPetModel());
				Singleton<sdUICharacter>.Instance.PlayPetVoice(this.m_nPetTemplateID, false);
			}
		}
	}
	public GameObject GetPetModel()
	{
		return sdUIPetChatLinkPnl_1.m_PetModel;
	}
	/// <summary>
	/// Rebuilds the four equipment slots from m_PetInfo.m_Equip.m_Items. The slots are cleared
	/// first so data from a previously shown pet cannot remain. Items whose template is not found,
	/// or whose Character is outside 0-3, are skipped. If two items share a Character, the later
	/// one wins.
	/// </summary>
	public void ReflashPetEquipData()
	{
		this.m_equipData0 = null;
		this.m_equipData1 = null;
		this.m_equipData2 = null;
		this.m_equipData3 = null;
		if (this.m_PetInfo == null)
		{
			return;
		}
		// The equip tab button is shown whenever there is pet info and hidden only when the pet
		// has no equipment container.
		if (this.m_btnEquip)
		{
			this.m_btnEquip.SetActive(true);
		}
		if (this.m_PetInfo.m_Equip != null)
		{
			for (ushort index = 0; index < this.m_PetInfo.m_Equip.m_ItemCount; index += 1)
			{
				int tID = (int)this.m_PetInfo.m_Equip.m_Items[(int)index].m_TID;
				sdItemProperty itemById = sdConfDataMgr.Instance().GetItemById((uint)tID);
				if (itemById != null)
				{
					if (itemById.Character == 3)
					{
						this.m_equipData0 = this.m_PetInfo.m_Equip.m_Items[(int)index];
					}
					else if (itemById.Character == 1)
					{
						this.m_equipData1 = this.m_PetInfo.m_Equip.m_Items[(int)index];
					}
					else if (itemById.Character == 0)
					{
						this.m_equipData2 = this.m_PetInfo.m_Equip.m_Items[(int)index];
					}
					else if (itemById.Character == 2)
					{
						this.m_equipData3 = this.m_PetInfo.m_Equip.m_Items[(int)index];
					}
				}
			}
		}
		else if (this.m_btnEquip)
		{
			this.m_btnEquip.SetActive(false);
		}
	}
	/// <summary>
	/// Toggles the equip, Hy and Sx tab buttons together. The skill tab button is not touched, so
	/// it stays available in both modes.
	/// </summary>
	public void ShowPetInfoBtn(bool Bshow)
	{
		if (this.m_btnEquip)
		{
			this.m_btnEquip.SetActive(Bshow);
		}
		if (this.m_btnHy)
		{
			this.m_btnHy.SetActive(Bshow);
		}
		if (this.m_btnSx)
		{
			this.m_btnSx.SetActive(Bshow);
		}
	}
	/// <summary>
	/// Chat mode: fills the left column and skill tab from the stored stats only. It does not load
	/// a model. The mode, previous window and pet are assigned before the null check, so they
	/// change even when petProp is null.
	/// </summary>
	public void ActivePetChatLinkPnl(GameObject PreWnd, sdPetProperty petProp)
	{
		this.myPetInfoType = PetInfoType.ChatType;
		this.m_preWnd = PreWnd;
		this.m_PetInfo = petProp;
		if (this.m_PetInfo == null)
		{
			return;
		}
		this.InitPetChatLinkPanel();
		this.ShowPetInfoBtn(false);
		this.DestroyPetModel();
		this.ReflashPetLeftUI();
		this.ReflashSkillUI();
		// Opens the skill tab (index 2). This also resets m_PetRealProp to null via
		// InitPetChatLinkPanel.
		this.PropUIShow(2);
	}
	/// <summary>
	/// Info mode: computes real stats and fills every tab. The order matters. InitPetChatLinkPanel
	/// clears m_PetRealProp, InitPetPropertyObject builds and buffs the monster copy, and
	/// ReflashPetPropertyUI stores the computed property. Only after that does ReflashPetLeftUI
	/// read HP, defence and attack through the getters.
	/// </summary>
	public void ActivePetPanelInfo(GameObject PreWnd, sdPetProperty petProp)
	{
		this.myPetInfoType = PetInfoType.InfoType;
		this.m_preWnd = PreWnd;
		this.m_PetInfo = petProp;
		if (this.m_PetInfo == null)
		{
			return;
		}
		this.InitPetChatLinkPanel();
		// Must run before ReflashPetPropertyUI, which dereferences the copy this creates.
		this.InitPetPropertyObject();
		this.ReflashPetEquipData();
		this.ReflashPetPropertyUI();
		this.ShowPetInfoBtn(true);
		this.DestroyPetModel();
		this.ReflashSkillUI();
		// Reads the slot data that ReflashPetEquipData filled just above.
		this.ReflashPetEquipUI();
		this.ReflashPetLeftUI();
		this.ReflashPetBookUsedUI();
		this.PropUIShow(2);
	}
	/// <summary>
	/// Replaces any previous clone with a fresh one from m_Pet_Property_Prefab, then configures it
	/// through ReflashPetPropertyValue. Object.Destroy is deferred by Unity until the end of the
	/// frame, so the old clone may still exist briefly alongside the new one.
	/// </summary>
	public void InitPetPropertyObject()
	{
		if (this.m_Pet_Property_Prefab_Copy != null)
		{
			UnityEngine.Object.Destroy(this.m_Pet_Property_Prefab_Copy);
			this.m_Pet_Property_Prefab_Copy = null;
		}
		if (this.m_Pet_Property_Prefab != null)
		{
			this.m_Pet_Property_Prefab_Copy = (UnityEngine.Object.Instantiate(this.m_Pet_Property_Prefab) as GameObject);
			this.ReflashPetPropertyValue();
		}
	}
	/// <summary>
	/// Lazily finds the four tab panes by child name when they are not assigned in the inspector,
	/// then hides all of them. It also clears m_PetRealProp, so every caller loses the computed
	/// stats until ReflashPetPropertyUI runs again.
	/// </summary>
	protected void InitPetChatLinkPanel()
	{
		this.m_PetRealProp = null;
		if (this.m_panSkill == null && base.transform.FindChild("panSkill"))
		{
			this.m_panSkill = base.transform.FindChild("panSkill").gameObject;
		}
		if (this.m_panEquip == null && base.transform.FindChild("panEquip"))
		{
			this.m_panEquip = base.transform.FindChild("panEquip").gameObject;
		}
		if (this.m_panHy == null && base.transform.FindChild("panHy"))
		{
			this.m_panHy = base.transform.FindChild("panHy").gameObject;
		}
		if (this.m_panSx == null && base.transform.FindChild("panSx"))
		{
			this.m_panSx = base.transform.FindChild("panSx").gameObject;
		}
		if (this.m_panSkill)
		{
			this.m_panSkill.SetActive(false);
		}
		if (this.m_panEquip)
		{
			this.m_panEquip.SetActive(false);
		}
		if (this.m_panHy)
		{
			this.m_panHy.SetActive(false);
		}
		if (this.m_panSx)
		{
			this.m_panSx.SetActive(false);
		}
	}
	/// <summary>
	/// Shows one tab: 2 is skill, 3 is equip, 4 is Hy and 5 is Sx. Any other value leaves all panes
	/// hidden. The chosen pane is used without a null check, so it must exist either as an assigned
	/// field or as a named child.
	/// </summary>
	public void PropUIShow(int iIndex)
	{
		this.InitPetChatLinkPanel();
		if (iIndex == 2)
		{
			this.m_panSkill.SetActive(true);
			this.ReflashSkillUI();
			// GetComponentsInChildren without includeInactive skips inactive objects, so the radio
			// button must be in an active hierarchy to be found. Every button with the matching
			// name is activated.
			sdRadioButton[] radioButtons = base.gameObject.GetComponentsInChildren<sdRadioButton>();
			for (int i = 0; i < radioButtons.Length; i++)
			{
				sdRadioButton radioButton = radioButtons[i];
				if (radioButton.gameObject.name == "RbGrowJn")
				{
					radioButton.Active(true);
					Singleton<sdUICharacter>.Instance.ActiceRadioBtn(radioButton);
				}
			}
		}
		else if (iIndex == 3)
		{
			this.m_panEquip.SetActive(true);
			sdRadioButton[] radioButtons = base.gameObject.GetComponentsInChildren<sdRadioButton>();
			for (int j = 0; j < radioButtons.Length; j++)
			{
				sdRadioButton radioButton = radioButtons[j];
				if (radioButton.gameObject.name == "RbGrowZb")
				{
					radioButton.Active(true);
					Singleton<sdUICharacter>.Instance.ActiceRadioBtn(radioButton);
				}
			}
		}
		else if (iIndex == 4)
		{
			this.m_panHy.SetActive(true);
			sdRadioButton[] radioButtons = base.gameObject.GetComponentsInChildren<sdRadioButton>();
			for (int k = 0; k < radioButtons.Length; k++)
			{
				sdRadioButton radioButton = radioButtons[k];
				if (radioButton.gameObject.name == "RbGrowHy")
				{
					radioButton.Active(true);
					Singleton<sdUICharacter>.Instance.ActiceRadioBtn(radioButton);
				}
			}
		}
		else if (iIndex == 5)
		{
			this.m_panSx.SetActive(true);
			sdRadioButton[] radioButtons = base.gameObject.GetComponentsInChildren<sdRadioButton>();
			for (int l = 0; l < radioButtons.Length; l++)
			{
				sdRadioButton radioButton = radioButtons[l];
				if (radioButton.gameObject.name == "RbGrowSx")
				{
					radioButton.Active(true);
					Singleton<sdUICharacter>.Instance.ActiceRadioBtn(radioButton);
				}
			}
		}
	}
	/// <summary>
	/// Records the template id, removes the current shared model and loads the pet's UI variant.
	/// For example, "a/b.prefab" becomes "a/b_UI.prefab". The spawn position travels in the load
	/// params and is applied by OnPetLoadModel.
	/// </summary>
	public void LoadPetModel()
	{
		if (this.m_PetInfo == null)
		{
			return;
		}
		this.m_nPetTemplateID = this.m_PetInfo.TemplateID;
		this.DestroyPetModel();
		ResLoadParams resLoadParams = new ResLoadParams();
		resLoadParams.pos = new Vector3(0f, -163f, -200f);
		string path = this.m_PetInfo.Res.Replace(".prefab", "_UI.prefab");
		Singleton<sdResourceMgr>.Instance.LoadResourceImmediately(path, new ResLoadDelegate(this.OnPetLoadModel), resLoadParams);
	}
	/// <summary>
	/// Load callback. A null object leaves no model. Otherwise the clone becomes the shared model,
	/// parented under m_propModelLeft. The position from the params is set after parenting, so it
	/// is local to that holder. Scale and idle animation are applied last.
	/// </summary>
	public void OnPetLoadModel(ResLoadParams param, UnityEngine.Object obj)
	{
		if (obj == null)
		{
			return;
		}
		GameObject model = UnityEngine.Object.Instantiate(obj) as GameObject;
		sdUIPetChatLinkPnl_1.m_PetModel = model;
		sdUIPetChatLinkPnl_1.m_PetModel.name = "PetGrowModel";
		sdUIPetChatLinkPnl_1.m_PetModel.transform.parent = this.m_propModelLeft.transform;
		sdUIPetChatLinkPnl_1.m_PetModel.transform.localPosition = param.pos;
		sdConfDataMgr.Instance().SetModelScale(sdUIPetChatLinkPnl_1.m_PetModel);
		sdUIPetChatLinkPnl_1.m_PetModel.SetActive(true);
		sdConfDataMgr.Instance().OnModelPlayIdleAnm(sdUIPetChatLinkPnl_1.m_PetModel);
	}
	/// <summary>
	/// Destroys the shared model whichever instance created it, and clears the static reference so
	/// that OnDrag and SetPetModelVisible become no-ops until the next load.
	/// </summary>
	public void DestroyPetModel()
	{
		if (sdUIPetChatLinkPnl_1.m_PetModel)
		{
			UnityEngine.Object.Destroy(sdUIPetChatLinkPnl_1.m_PetModel);
		}
		sdUIPetChatLinkPnl_1.m_PetModel = null;
		CommonMemmory.ClearResource();
	}
	public void SetPetModelVisible(bool bShow)
	{
		if (sdUIPetChatLinkPnl_1.m_PetModel)
		{
			sdUIPetChatLinkPnl_1.m_PetModel.SetActive(bShow);
		}
	}
	/// <summary>
	/// UI drag message on the "propModelLeft" object. It spins the model around Y by half the
	/// horizontal drag, in the opposite direction. For example, delta.x = 40 turns it by -20
	/// degrees.
	/// </summary>
	private void OnDrag(Vector2 delta)
	{
		if (base.gameObject.name == "propModelLeft")
		{
			if (sdUIPetChatLinkPnl_1.m_PetModel == null)
			{
				return;
			}
			sdUIPetChatLinkPnl_1.m_PetModel.transform.Rotate(0f, -delta.x / 2f, 0f);
		}
	}
	/// <summary>
	/// The first iStar stars (1 to 5) get "x1" and the rest get "x2". Specific iUp values turn the
	/// leading "x1" stars into "x4": for 2 stars, iUp 2 gives one; for 3 stars, iUp 4 or 5 give one
	/// or two; for 4 stars, iUp 7 to 9 give one to three; for 5 stars, iUp 11 to 15 give one to
	/// five. Example: iStar 4, iUp 8 gives x4 x4 x1 x1 x2. Any other iStar sets all five to "x2".
	/// If any star object is missing, nothing changes.
	/// </summary>
	public void SetPetStar(int iStar, int iUp)
	{
		if (this.m_pstar0 == null || this.m_pstar1 == null || this.m_pstar2 == null || this.m_pstar3 == null || this.m_pstar4 == null)
		{
			return;
		}
		if (iStar == 1)
		{
			this.m_pstar0.GetComponent<UISprite>().spriteName = "x1";
			this.m_pstar1.GetComponent<UISprite>().spriteName = "x2";
			this.m_pstar2.GetComponent<UISprite>().spriteName = "x2";
			this.m_pstar3.GetComponent<UISprite>().spriteName = "x2";
			this.m_pstar4.GetComponent<UISprite>().spriteName = "x2";
		}
		else if (iStar == 2)
		{
			if (iUp == 2)
			{
				this.m_pstar0.GetComponent<UISprite>().spriteName = "x4";
				this.m_pstar1.GetComponent<UISprite>().spriteName = "x1";
			}
			else
			{
				this.m_pstar0.GetComponent<UISprite>().spriteName = "x1";
				this.m_pstar1.GetComponent<UISprite>().spriteName = "x1";
			}
			this.m_pstar2.GetComponent<UISprite>().spriteName = "x2";
			this.m_pstar3.GetComponent<UISprite>().spriteName = "x2";
			this.m_pstar4.GetComponent<UISprite>().spriteName = "x2";
		}
		else if (iStar == 3)
		{
			if (iUp == 4)
			{
				this.m_pstar0.GetComponent<UISprite>().spriteName = "x4";
				this.m_pstar1.GetComponent<UISprite>().spriteName = "x1";
				this.m_pstar2.GetComponent<UISprite>().spriteName = "x1";
			}
			else if (iUp == 5)
			{
				this.m_pstar0.GetComponent<UISprite>().spriteName = "x4";
				this.m_pstar1.GetComponent<UISprite>().spriteName = "x4";
				this.m_pstar2.GetComponent<UISprite>().spriteName = "x1";
			}
			else
			{
				this.m_pstar0.GetComponent<UISprite>().spriteName = "x1";
				this.m_pstar1.GetComponent<UISprite>().spriteName = "x1";
				this.m_pstar2.GetComponent<UISprite>().spriteName = "x1";
			}
			this.m_pstar3.GetComponent<UISprite>().spriteName = "x2";
			this.m_pstar4.GetComponent<UISprite>().spriteName = "x2";
		}
		else if (iStar == 4)
		{
			if (iUp == 7)
			{
				this.m_pstar0.GetComponent<UISprite>().spriteName = "x4";
				this.m_pstar1.GetComponent<UISprite>().spriteName = "x1";
				this.m_pstar2.GetComponent<UISprite>().spriteName = "x1";
				this.m_pstar3.GetComponent<UISprite>().spriteName = "x1";
			}
			else if (iUp == 8)
			{
				this.m_pstar0.GetComponent<UISprite>().spriteName = "x4";
				this.m_pstar1.GetComponent<UISprite>().spriteName = "x4";
				this.m_pstar2.GetComponent<UISprite>().spriteName = "x1";
				this.m_pstar3.GetComponent<UISprite>().spriteName = "x1";
			}
			else if (iUp == 9)
			{
				this.m_pstar0.GetComponent<UISprite>().spriteName = "x4";
				this.m_pstar1.GetComponent<UISprite>().spriteName = "x4";
				this.m_pstar2.GetComponent<UISprite>().spriteName = "x4";
				this.m_pstar3.GetComponent<UISprite>().spriteName = "x1";
			}
			else
			{
				this.m_pstar0.GetComponent<UISprite>().spriteName = "x1";
				this.m_pstar1.GetComponent<UISprite>().spriteName = "x1";
				this.m_pstar2.GetComponent<UISprite>().spriteName = "x1";
				this.m_pstar3.GetComponent<UISprite>().spriteName = "x1";
			}
			this.m_pstar4.GetComponent<UISprite>().spriteName = "x2";
		}
		else if (iStar == 5)
		{
			if (iUp == 11)
			{
				this.m_pstar0.GetComponent<UISprite>().spriteName = "x4";
				this.m_pstar1.GetComponent<UISprite>().spriteName = "x1";
				this.m_pstar2.GetComponent<UISprite>().spriteName = "x1";
				this.m_pstar3.GetComponent<UISprite>().spriteName = "x1";
				this.m_pstar4.GetComponent<UISprite>().spriteName = "x1";
			}
			else if (iUp == 12)
			{
				this.m_pstar0.GetComponent<UISprite>().spriteName = "x4";
				this.m_pstar1.GetComponent<UISprite>().spriteName = "x4";
				this.m_pstar2.GetComponent<UISprite>().spriteName = "x1";
				this.m_pstar3.GetComponent<UISprite>().spriteName = "x1";
				this.m_pstar4.GetComponent<UISprite>().spriteName = "x1";
			}
			else if (iUp == 13)
			{
				this.m_pstar0.GetComponent<UISprite>().spriteName = "x4";
				this.m_pstar1.GetComponent<UISprite>().spriteName = "x4";
				this.m_pstar2.GetComponent<UISprite>().spriteName = "x4";
				this.m_pstar3.GetComponent<UISprite>().spriteName = "x1";
				this.m_pstar4.GetComponent<UISprite>().spriteName = "x1";
			}
			else if (iUp == 14)
			{
				this.m_pstar0.GetComponent<UISprite>().spriteName = "x4";
				this.m_pstar1.GetComponent<UISprite>().spriteName = "x4";
				this.m_pstar2.GetComponent<UISprite>().spriteName = "x4";
				this.m_pstar3.GetComponent<UISprite>().spriteName = "x4";
				this.m_pstar4.GetComponent<UISprite>().spriteName = "x1";
			}
			else if (iUp == 15)
			{
				this.m_pstar0.GetComponent<UISprite>().spriteName = "x4";
				this.m_pstar1.GetComponent<UISprite>().spriteName = "x4";
				this.m_pstar2.GetComponent<UISprite>().spriteName = "x4";
				this.m_pstar3.GetComponent<UISprite>().spriteName = "x4";
				this.m_pstar4.GetComponent<UISprite>().spriteName = "x4";
			}
			else
			{
				this.m_pstar0.GetComponent<UISprite>().spriteName = "x1";
				this.m_pstar1.GetComponent<UISprite>().spriteName = "x1";
				this.m_pstar2.GetComponent<UISprite>().spriteName = "x1";
				this.m_pstar3.GetComponent<UISprite>().spriteName = "x1";
				this.m_pstar4.GetComponent<UISprite>().spriteName = "x1";
			}
		}
		else
		{
			this.m_pstar0.GetComponent<UISprite>().spriteName = "x2";
			this.m_pstar1.GetComponent<UISprite>().spriteName = "x2";
			this.m_pstar2.GetComponent<UISprite>().spriteName = "x2";
			this.m_pstar3.GetComponent<UISprite>().spriteName = "x2";
			this.m_pstar4.GetComponent<UISprite>().spriteName = "x2";
		}
	}
	/// <summary>
	/// Fills the left column. BaseJob 1 to 4 select a job sprite, and other values hide the icon.
	/// m_picCz is always hidden here. Name, stars, breakthrough and power come from OnPetUpChange.
	/// HP and defence go through the getters, so they show computed values only while m_PetRealProp
	/// is set.
	/// </summary>
	public void ReflashPetLeftUI()
	{
		if (this.m_PetInfo == null)
		{
			return;
		}
		if (this.m_picJob)
		{
			if (this.m_PetInfo.BaseJob == 1)
			{
				this.m_picJob.GetComponent<UISprite>().spriteName = "zzs";
				this.m_picJob.SetActive(true);
			}
			else if (this.m_PetInfo.BaseJob == 2)
			{
				this.m_picJob.GetComponent<UISprite>().spriteName = "zfs";
				this.m_picJob.SetActive(true);
			}
			else if (this.m_PetInfo.BaseJob == 3)
			{
				this.m_picJob.GetComponent<UISprite>().spriteName = "zyx";
				this.m_picJob.SetActive(true);
			}
			else if (this.m_PetInfo.BaseJob == 4)
			{
				this.m_picJob.GetComponent<UISprite>().spriteName = "zms";
				this.m_picJob.SetActive(true);
			}
			else
			{
				this.m_picJob.SetActive(false);
			}
		}
		if (this.m_picCz)
		{
			this.m_picCz.SetActive(false);
		}
		this.OnPetUpChange();
		if (this.m_lbLevel2)
		{
			this.m_lbLevel2.GetComponent<UILabel>().text = "Lv." + this.m_PetInfo.Level;
			// The level label must also carry an sdUILabelNumRoll, because it is fetched without a
			// null check.
			this.m_lbLevel2.GetComponent<sdUILabelNumRoll>().AnmInit(this.m_PetInfo.Level, "Lv.");
		}
		if (this.m_lbAttack2)
		{
			if (this.myPetInfoType == PetInfoType.InfoType)
			{
				this.m_lbAttack2.GetComponent<UILabel>().text = this.GetPetAtkValue().ToString();
			}
			else if (this.myPetInfoType == PetInfoType.ChatType)
			{
				this.m_lbAttack2.GetComponent<UILabel>().text = this.m_PetInfo.AtkDmgMax.ToString();
			}
		}
		if (this.m_lbDef2)
		{
			this.m_lbDef2.GetComponent<UILabel>().text = this.GetPetDEF().ToString();
		}
		if (this.m_lbHp2)
		{
			this.m_lbHp2.GetComponent<UILabel>().text = this.GetPetHP().ToString();
		}
		if (this.m_lbDesc2)
		{
			this.m_lbDesc2.GetComponent<UILabel>().text = this.m_PetInfo.Desc;
		}
	}
	/// <summary>
	/// Icons first, then the selected skill's name, description and level rows, with the scroll
	/// view reset.
	/// </summary>
	public void ReflashSkillUI()
	{
		this.ReflashSkillIcon();
		this.ReflashSkillDesc(true);
	}
	/// <summary>
	/// Pushes each slot's data (null when empty), pet id and level to its icon. The selected slot
	/// also drives m_equipProp. The position passed to getPetEquipByPos for each icon (3, 1, 0, 2)
	/// matches the Character mapping in ReflashPetEquipData, and a non-empty result turns on
	/// SetCan. m_PetInfo must be non-null.
	/// </summary>
	public void ReflashPetEquipUI()
	{
		if (this.m_equip0 != null)
		{
			sdUIPetEquipIcon equipIcon = this.m_equip0.GetComponent<sdUIPetEquipIcon>();
			if (equipIcon != null)
			{
				equipIcon.ReflashPetEquipIcon1(this.m_equipData0);
				equipIcon.m_iPetID = (int)this.m_PetInfo.TemplateID;
				equipIcon.SetPetLevel((int)this.m_PetInfo.Level);
				if (this.m_iEquipSelectedIndex == 0)
				{
					equipIcon.SetSelect(true);
					if (this.m_equipProp != null)
					{
						sdUIPetEquipProp equipProp = this.m_equipProp.GetComponent<sdUIPetEquipProp>();
						if (equipProp != null)
						{
							equipProp.ReflashPetEquipProp1(this.m_equipData0);
						}
					}
				}
				else
				{
					equipIcon.SetSelect(false);
				}
				Hashtable petEquipByPos = Singleton<sdNewPetMgr>.Instance.getPetEquipByPos(3, (int)this.m_PetInfo.TemplateID, (int)this.m_PetInfo.Level);
				int count = petEquipByPos.Count;
				if (count > 0)
				{
					equipIcon.SetCan(true);
				}
				else
				{
					equipIcon.SetCan(false);
				}
			}
		}
		if (this.m_equip1 != null)
		{
			sdUIPetEquipIcon equipIcon = this.m_equip1.GetComponent<sdUIPetEquipIcon>();
			if (equipIcon != null)
			{
				equipIcon.ReflashPetEquipIcon1(this.m_equipData1);
				equipIcon.m_iPetID = (int)this.m_PetInfo.TemplateID;
				equipIcon.SetPetLevel((int)this.m_PetInfo.Level);
				if (this.m_iEquipSelectedIndex == 1)
				{
					equipIcon.SetSelect(true);
					if (this.m_equipProp != null)
					{
						sdUIPetEquipProp equipProp = this.m_equipProp.GetComponent<sdUIPetEquipProp>();
						if (equipProp != null)
						{
							equipProp.ReflashPetEquipProp1(this.m_equipData1);
						}
					}
				}
				else
				{
					equipIcon.SetSelect(false);
				}
				Hashtable petEquipByPos = Singleton<sdNewPetMgr>.Instance.getPetEquipByPos(1, (int)this.m_PetInfo.TemplateID, (int)this.m_PetInfo.Level);
				int count = petEquipByPos.Count;
				if (count > 0)
				{
					equipIcon.SetCan(true);
				}
				else
				{
					equipIcon.SetCan(false);
				}
			}
		}
		if (this.m_equip2 != null)
		{
			sdUIPetEquipIcon equipIcon = this.m_equip2.GetComponent<sdUIPetEquipIcon>();
			if (equipIcon != null)
			{
				equipIcon.ReflashPetEquipIcon1(this.m_equipData2);
				equipIcon.m_iPetID = (int)this.m_PetInfo.TemplateID;
				equipIcon.SetPetLevel((int)this.m_PetInfo.Level);
				if (this.m_iEquipSelectedIndex == 2)
				{
					equipIcon.SetSelect(true);
					if (this.m_equipProp != null)
					{
						sdUIPetEquipProp equipProp = this.m_equipProp.GetComponent<sdUIPetEquipProp>();
						if (equipProp != null)
						{
							equipProp.ReflashPetEquipProp1(this.m_equipData2);
						}
					}
				}
				else
				{
					equipIcon.SetSelect(false);
				}
				Hashtable petEquipByPos = Singleton<sdNewPetMgr>.Instance.getPetEquipByPos(0, (int)this.m_PetInfo.TemplateID, (int)this.m_PetInfo.Level);
				int count = petEquipByPos.Count;
				if (count > 0)
				{
					equipIcon.SetCan(true);
				}
				else
				{
					equipIcon.SetCan(false);
				}
			}
		}
		if (this.m_equip3 != null)
		{
			sdUIPetEquipIcon equipIcon = this.m_equip3.GetComponent<sdUIPetEquipIcon>();
			if (equipIcon != null)
			{
				equipIcon.ReflashPetEquipIcon1(this.m_equipData3);
				equipIcon.m_iPetID = (int)this.m_PetInfo.TemplateID;
				equipIcon.SetPetLevel((int)this.m_PetInfo.Level);
				if (this.m_iEquipSelectedIndex == 3)
				{
					equipIcon.SetSelect(true);
					if (this.m_equipProp != null)
					{
						sdUIPetEquipProp equipProp = this.m_equipProp.GetComponent<sdUIPetEquipProp>();
						if (equipProp != null)
						{
							equipProp.ReflashPetEquipProp1(this.m_equipData3);
						}
					}
				}
				else
				{
					equipIcon.SetSelect(false);
				}
				Hashtable petEquipByPos = Singleton<sdNewPetMgr>.Instance.getPetEquipByPos(2, (int)this.m_PetInfo.TemplateID, (int)this.m_PetInfo.Level);
				int count = petEquipByPos.Count;
				if (count > 0)
				{
					equipIcon.SetCan(true);
				}
				else
				{
					equipIcon.SetCan(false);
				}
			}
		}
	}
	/// <summary>
	/// Refreshes the four small skill icons (indexes 0-3) and the big one (index 4) from m_PetInfo.
	/// Only the icon at m_iCurSelectSkillIndex receives SetSkillSelect(true); nothing here sets the
	/// others to false. Each assigned object must carry sdUIPetChatLinkSkillIcon.
	/// </summary>
	public void ReflashSkillIcon()
	{
		if (this.m_PetInfo == null)
		{
			return;
		}
		if (this.m_skill0)
		{
			this.m_skill0.GetComponent<sdUIPetChatLinkSkillIcon>().ReflashPetSkillIconUI(this.m_PetInfo, 0);
			if (this.m_iCurSelectSkillIndex == 0)
			{
				this.m_skill0.GetComponent<sdUIPetChatLinkSkillIcon>().SetSkillSelect(true);
			}
		}
		if (this.m_skill1)
		{
			this.m_skill1.GetComponent<sdUIPetChatLinkSkillIcon>().ReflashPetSkillIconUI(this.m_PetInfo, 1);
			if (this.m_iCurSelectSkillIndex == 1)
			{
				this.m_skill1.GetComponent<sdUIPetChatLinkSkillIcon>().SetSkillSelect(true);
			}
		}
		if (this.m_skill2)
		{
			this.m_skill2.GetComponent<sdUIPetChatLinkSkillIcon>().ReflashPetSkillIconUI(this.m_PetInfo, 2);
			if (this.m_iCurSelectSkillIndex == 2)
			{
				this.m_skill2.GetComponent<sdUIPetChatLinkSkillIcon>().SetSkillSelect(true);
			}
		}
		if (this.m_skill3)
		{
			this.m_skill3.GetComponent<sdUIPetChatLinkSkillIcon>().ReflashPetSkillIconUI(this.m_PetInfo, 3);
			if (this.m_iCurSelectSkillIndex == 3)
			{
				this.m_skill3.GetComponent<sdUIPetChatLinkSkillIcon>().SetSkillSelect(true);
			}
		}
		if (this.m_skillBig)
		{
			this.m_skillBig.GetComponent<sdUIPetChatLinkSkillIcon>().ReflashPetSkillIconUI(this.m_PetInfo, 4);
			if (this.m_iCurSelectSkillIndex == 4)
			{
				this.m_skillBig.GetComponent<sdUIPetChatLinkSkillIcon>().SetSkillSelect(true);
			}
		}
	}
	/// <summary>
	/// Shows the base skill's name and description for the selected slot. The current level is
	/// derived from how far the learned id is past the base id. For example, base 3001 and learned
	/// 3003 give level 3. If the base id finds no sdSkillProperty, the labels are left as they
	/// were.
	/// </summary>
	public void ReflashSkillDesc(bool bNeedSetSkillDesc)
	{
		if (this.m_PetInfo == null)
		{
			return;
		}
		int skillID = this.m_PetInfo.Skill[this.m_iCurSelectSkillIndex];
		int baseSkillID = 0;
		if (this.m_iCurSelectSkillIndex == 0)
		{
			baseSkillID = this.m_PetInfo.SkillInfo0_SkillID;
		}
		else if (this.m_iCurSelectSkillIndex == 1)
		{
			baseSkillID = this.m_PetInfo.SkillInfo1_SkillID;
		}
		else if (this.m_iCurSelectSkillIndex == 2)
		{
			baseSkillID = this.m_PetInfo.SkillInfo2_SkillID;
		}
		else if (this.m_iCurSelectSkillIndex == 3)
		{
			baseSkillID = this.m_PetInfo.SkillInfo3_SkillID;
		}
		else if (this.m_iCurSelectSkillIndex == 4)
		{
			baseSkillID = this.m_PetInfo.SkillInfo4_SkillID;
		}
		// Assumes learned ids are consecutive above the base id; this value then colours the level
		// rows in SetPetSkillDesc.
		int iLevel = skillID - baseSkillID + 1;
		sdSkillProperty skillProp = sdConfDataMgr.Instance().m_MonsterSkillInfo[baseSkillID] as sdSkillProperty;
		if (skillProp == null)
		{
			return;
		}
		if (this.m_lbCurName)
		{
			this.m_lbCurName.GetComponent<UILabel>().text = skillProp.strName;
		}
		if (this.m_lbCurDesc)
		{
			this.m_lbCurDesc.GetComponent<UILabel>().text = skillProp.Description;
		}
		if (bNeedSetSkillDesc)
		{
			if (this.m_SkillPanel)
			{
				this.m_SkillPanel.GetComponent<UIScrollView>().ResetPosition();
			}
			this.SetPetSkillDesc(iLevel, baseSkillID, true);
		}
	}
	/// <summary>
	/// Reads the computed property from the clone's sdGameMonster into m_PetRealProp, falling back
	/// to m_PetInfo when there is none. It then writes the 18 stat labels. The clone must already
	/// exist. HP, attack and defence use the getters, while the other labels read petProp directly.
	/// </summary>
	public void ReflashPetPropertyUI()
	{
		sdGameMonster component = this.m_Pet_Property_Prefab_Copy.GetComponent<sdGameMonster>();
		sdPetProperty petProp = null;
		if (component != null)
		{
			petProp = (sdPetProperty)component.Property;
			this.m_PetRealProp = petProp;
		}
		if (petProp == null)
		{
			petProp = this.m_PetInfo;
		}
		if (petProp != null && petProp != null && this.m_PetInfo != null)
		{
			if (this.m_lb0_1 != null)
			{
				this.m_lb0_1.GetComponent<UILabel>().text = "Lv." + petProp.Level;
			}
			if (this.m_lb1_1 != null)
			{
				this.m_lb1_1.GetComponent<UILabel>().text = this.GetPetHP().ToString();
			}
			if (this.m_lb2_1 != null)
			{
				this.m_lb2_1.GetComponent<UILabel>().text = this.GetPetAtkValue().ToString();
			}
			if (this.m_lb3_1 != null)
			{
				this.m_lb3_1.GetComponent<UILabel>().text = this.GetPetDEF().ToString();
			}
			if (this.m_lb4_1 != null)
			{
				this.m_lb4_1.GetComponent<UILabel>().text = petProp.Hit.ToString();
			}
			if (this.m_lb5_1 != null)
			{
				this.m_lb5_1.GetComponent<UILabel>().text = petProp.Dodge.ToString();
			}
			if (this.m_lb6_1 != null)
			{
				this.m_lb6_1.GetComponent<UILabel>().text = petProp.Cri.ToString();
			}
			if (this.m_lb7_1 != null)
			{
				this.m_lb7_1.GetComponent<UILabel>().text = petProp.Flex.ToString();
			}
			if (this.m_lb8_1 != null)
			{
				this.m_lb8_1.GetComponent<UILabel>().text = petProp.Pierce.ToString();
			}
			if (this.m_lb9_1 != null)
			{
				// Divided by 100 before the percent sign is appended, so a stored 2500 shows as
				// 25%.
				this.m_lb9_1.GetComponent<UILabel>().text = petProp.StunModify / 100 + "%";
			}
			if (this.m_lb10_1 != null)
			{
				this.m_lb10_1.GetComponent<UILabel>().text = petProp.CriDmg.ToString();
			}
			if (this.m_lb11_1 != null)
			{
				this.m_lb11_1.GetComponent<UILabel>().text = petProp.CriDmgDef.ToString();
			}
			if (this.m_lb12_1 != null)
			{
				this.m_lb12_1.GetComponent<UILabel>().text = petProp.AttSpeed.ToString();
			}
			if (this.m_lb13_1 != null)
			{
				this.m_lb13_1.GetComponent<UILabel>().text = petProp.MoveSpeed.ToString();
			}
			if (this.m_lb14_1 != null)
			{
				this.m_lb14_1.GetComponent<UILabel>().text = petProp.FireDef.ToString();
			}
			if (this.m_lb15_1 != null)
			{
				this.m_lb15_1.GetComponent<UILabel>().text = petProp.IceDef.ToString();
			}
			if (this.m_lb16_1 != null)
			{
				this.m_lb16_1.GetComponent<UILabel>().text = petProp.ThunderDef.ToString();
			}
			if (this.m_lb17_1 != null)
			{
				this.m_lb17_1.GetComponent<UILabel>().text = petProp.PoisonDef.ToString();
			}
		}
	}
	/// <summary>
	/// Places the clone under the template's parent with identity position and scale, then sets up
	/// its sdGameMonster. Old buffs are cleared and this pet's template, DBID, master and base
	/// property are assigned before Init(1001) runs. It then collects buff ids and applies them, so
	/// the monster's Property reflects equipment, books and unlocked skills.
	/// </summary>
	public void ReflashPetPropertyValue()
	{
		if (this.m_Pet_Property_Prefab == null)
		{
			return;
		}
		if (this.m_Pet_Property_Prefab_Copy != null)
		{
			this.m_Pet_Property_Prefab_Copy.transform.parent = this.m_Pet_Property_Prefab.transform.parent.transform;
			this.m_Pet_Property_Prefab_Copy.transform.localPosition = Vector3.zero;
			this.m_Pet_Property_Prefab_Copy.transform.localScale = Vector3.one;
			this.m_Pet_Property_Prefab_Copy.SetActive(true);
			sdGameMonster component = this.m_Pet_Property_Prefab_Copy.GetComponent<sdGameMonster>();
			if (component != null && this.m_PetInfo != null)
			{
				component.RemoveAllBuff();
				component.templateId = (int)this.m_PetInfo.TemplateID;
				component.bornLive = true;
				component.DBID = this.m_PetInfo.DBID;
				component.Master = Singleton<sdGlobalDatabase>.Instance.mainChar;
				component.uniqueId = 1;
				component.ResetHasInit();
				component.PetBaseProperty = this.m_PetInfo;
				component.Init(1001);
				Debug.Log(component.Property);
				// Buff ids gathered from three sources: each equipment item's m_RD entries with a
				// positive m_SID, each book skill id above zero, and the Buffid of each unlocked
				// pet skill. Duplicates are kept and each is passed to AddBuff.
				List<int> list = new List<int>();
				if (this.m_PetInfo.m_Equip != null)
				{
					for (int i = 0; i < (int)this.m_PetInfo.m_Equip.m_ItemCount; i++)
					{
						if (this.m_PetInfo.m_Equip.m_Items[i].m_RDCount > 0)
						{
							for (int j = 0; j < (int)this.m_PetInfo.m_Equip.m_Items[i].m_RDCount; j++)
							{
								if (this.m_PetInfo.m_Equip.m_Items[i].m_RD[j].m_SID > 0)
								{
									list.Add((int)this.m_PetInfo.m_Equip.m_Items[i].m_RD[j].m_SID);
								}
							}
						}
					}
				}
				if (this.m_PetInfo.m_Book != null)
				{
					for (int k = 0; k < this.m_PetInfo.m_Book.m_Count; k++)
					{
						int id = (int)this.m_PetInfo.m_Book.m_Skills[k].m_ID;
						if (id > 0)
						{
							list.Add(id);
						}
					}
				}
				// Exactly five skill slots are checked, so m_PetInfo.Skill must hold at least five
				// entries. A slot counts as unlocked when Up reaches its GetUpLevel. For example,
				// Up 3 with SkillInfo2_GetUpLevel 4 leaves slot 2 locked, and its buff is not
				// added.
				for (int l = 0; l < 5; l++)
				{
					int skillID = this.m_PetInfo.Skill[l];
					if (skillID > 0)
					{
						bool unlocked = false;
						int up = this.m_PetInfo.Up;
						int upLevel = 0;
						if (l == 0)
						{
							upLevel = this.m_PetInfo.SkillInfo0_GetUpLevel;
							if (up >= upLevel)
							{
								unlocked = true;
							}
						}
						else if (l == 1)
						{
							upLevel = this.m_PetInfo.SkillInfo1_GetUpLevel;
							if (up >= upLevel)
							{
								unlocked = true;
							}
						}
						else if (l == 2)
						{
							upLevel = this.m_PetInfo.SkillInfo2_GetUpLevel;
							if (up >= upLevel)
							{
								unlocked = true;
							}
						}
						else if (l == 3)
						{
							upLevel = this.m_PetInfo.SkillInfo3_GetUpLevel;
							if (up >= upLevel)
							{
								unlocked = true;
							}
						}
						else if (l == 4)
						{
							upLevel = this.m_PetInfo.SkillInfo4_GetUpLevel;
							if (up >= upLevel)
							{
								unlocked = true;
							}
						}
						if (unlocked)
						{
							sdSkillProperty skillProp = sdConfDataMgr.Instance().m_MonsterSkillInfo[skillID] as sdSkillProperty;
							if (skillProp != null)
							{
								int buffid = skillProp.Buffid;
								if (buffid > 0)
								{
									list.Add(buffid);
								}
							}
						}
					}
				}
				int maxHP = component.Property.MaxHP;
				// Each buff is added with the monster itself as the source.
				for (int m = 0; m < list.Count; m++)
				{
					component.AddBuff(list[m], 0, component);
				}
				maxHP = component.Property.MaxHP;
				Debug.Log(component.Property);
			}
		}
	}
	/// <summary>
	/// Shows a value as digit sprites, leading digit in m_num5, and hides the unused trailing
	/// slots. Negative values show as 0, and values of 1,000,000 or more show as 999999. Example:
	/// 4721 gives thousands 4, rest 721, hundreds 7, rest 21, tens 2 and ones 1. So m_num5..m_num2
	/// read 4 7 2 1, and m_num1 and m_num0 are hidden.
	/// </summary>
	public void SetPetPowerValue(int iValue)
	{
		if (iValue < 0)
		{
			iValue = 0;
		}
		if (iValue < 10)
		{
			this.SetPicNum(this.m_num5, iValue);
			this.SetPicUnVisible(this.m_num4);
			this.SetPicUnVisible(this.m_num3);
			this.SetPicUnVisible(this.m_num2);
			this.SetPicUnVisible(this.m_num1);
			this.SetPicUnVisible(this.m_num0);
		}
		else if (iValue >= 10 && iValue < 100)
		{
			int tens = iValue / 10;
			int ones = iValue % 10;
			this.SetPicNum(this.m_num5, tens);
			this.SetPicNum(this.m_num4, ones);
			this.SetPicUnVisible(this.m_num3);
			this.SetPicUnVisible(this.m_num2);
			this.SetPicUnVisible(this.m_num1);
			this.SetPicUnVisible(this.m_num0);
		}
		else if (iValue >= 100 && iValue < 1000)
		{
			int hundreds = iValue / 100;
			int rest = iValue % 100;
			int tens = rest / 10;
			int ones = rest % 10;
			this.SetPicNum(this.m_num5, hundreds);
			this.SetPicNum(this.m_num4, tens);
			this.SetPicNum(this.m_num3, ones);
			this.SetPicUnVisible(this.m_num2);
			this.SetPicUnVisible(this.m_num1);
			this.SetPicUnVisible(this.m_num0);
		}
		else if (iValue >= 1000 && iValue < 10000)
		{
			int thousands = iValue / 1000;
			int rest = iValue % 1000;
			int hundreds = rest / 100;
			rest %= 100;
			int tens = rest / 10;
			int ones = rest % 10;
			this.SetPicNum(this.m_num5, thousands);
			this.SetPicNum(this.m_num4, hundreds);
			this.SetPicNum(this.m_num3, tens);
			this.SetPicNum(this.m_num2, ones);
			this.SetPicUnVisible(this.m_num1);
			this.SetPicUnVisible(this.m_num0);
		}
		else if (iValue >= 10000 && iValue < 100000)
		{
			int tenThousands = iValue / 10000;
			int rest = iValue % 10000;
			int thousands = rest / 1000;
			rest %= 1000;
			int hundreds = rest / 100;
			rest %= 100;
			int tens = rest / 10;
			int ones = rest % 10;
			this.SetPicNum(this.m_num5, tenThousands);
			this.SetPicNum(this.m_num4, thousands);
			this.SetPicNum(this.m_num3, hundreds);
			this.SetPicNum(this.m_num2, tens);
			this.SetPicNum(this.m_num1, ones);
			this.SetPicUnVisible(this.m_num0);
		}
		else if (iValue >= 100000 && iValue < 1000000)
		{
			int hundredThousands = iValue / 100000;
			int rest = iValue % 100000;
			int tenThousands = rest / 10000;
			rest %= 10000;
			int thousands = rest / 1000;
			rest %= 1000;
			int hundreds = rest / 100;
			rest %= 100;
			int tens = rest / 10;
			int ones = rest % 10;
			this.SetPicNum(this.m_num5, hundredThousands);
			this.SetPicNum(this.m_num4, tenThousands);
			this.SetPicNum(this.m_num3, thousands);
			this.SetPicNum(this.m_num2, hundreds);
			this.SetPicNum(this.m_num1, tens);
			this.SetPicNum(this.m_num0, ones);
		}
		else
		{
			this.SetPicNum(this.m_num5, 9);
			this.SetPicNum(this.m_num4, 9);
			this.SetPicNum(this.m_num3, 9);
			this.SetPicNum(this.m_num2, 9);
			this.SetPicNum(this.m_num1, 9);
			this.SetPicNum(this.m_num0, 9);
		}
	}
	/// <summary>
	/// First resets all 12 book icons to id 0, so slots from a pet with more books are cleared. It
	/// then fills them from m_PetInfo.m_Book in order, stopping at m_Count or at the list length,
	/// whichever is smaller.
	/// </summary>
	public void ReflashPetBookUsedUI()
	{
		for (int i = 0; i < this.m_BookObjList.Length; i++)
		{
			this.m_BookObjList[i].GetComponent<sdUIPetEquipIcon>().ReflashPetEquipIcon4(0, true);
			this.m_BookObjList[i].GetComponent<sdUIPetEquipIcon>().SetSelect(false);
		}
		if (this.m_PetInfo == null || this.m_PetInfo.m_Book == null)
		{
			return;
		}
		for (int j = 0; j < this.m_PetInfo.m_Book.m_Count && j < this.m_BookObjList.Length; j++)
		{
			this.m_BookObjList[j].GetComponent<sdUIPetEquipIcon>().ReflashPetEquipIcon4((int)this.m_PetInfo.m_Book.m_Skills[j].m_ID, true);
			this.m_BookObjList[j].GetComponent<sdUIPetEquipIcon>().SetSelect(false);
		}
	}
	/// <summary>
	/// Only digits 0 to 9 are drawn, with sprite "zl" plus the digit (for example, 7 gives "zl7").
	/// Other values or a null object leave the sprite and its visibility unchanged.
	/// </summary>
	public void SetPicNum(GameObject obj, int iNum)
	{
		if (obj != null && iNum >= 0 && iNum <= 9)
		{
			string spriteName = string.Format("zl{0}", iNum);
			obj.GetComponent<UISprite>().spriteName = spriteName;
			obj.SetActive(true);
		}
	}
	public void SetPicUnVisible(GameObject obj)
	{
		if (obj != null)
		{
			obj.SetActive(false);
		}
	}
	/// <summary>
	/// Prefers the computed property and falls back to m_PetInfo. It returns the integer average of
	/// min and max damage, or the max when min exceeds max. For example, 120 and 181 give 150.
	/// Returns 0 when neither property exists. In ChatType the result is always replaced by
	/// m_PetInfo.AtkDmgMax, which then requires m_PetInfo to be non-null.
	/// </summary>
	public int GetPetAtkValue()
	{
		int result = 0;
		if (this.m_PetRealProp != null)
		{
			if (this.m_PetRealProp.AtkDmgMin > this.m_PetRealProp.AtkDmgMax)
			{
				result = this.m_PetRealProp.AtkDmgMax;
			}
			else
			{
				result = (this.m_PetRealProp.AtkDmgMin + this.m_PetRealProp.AtkDmgMax) / 2;
			}
		}
		else if (this.m_PetInfo != null)
		{
			if (this.m_PetInfo.AtkDmgMin > this.m_PetInfo.AtkDmgMax)
			{
				result = this.m_PetInfo.AtkDmgMax;
			}
			else
			{
				result = (this.m_PetInfo.AtkDmgMin + this.m_PetInfo.AtkDmgMax) / 2;
			}
		}
		if (this.myPetInfoType == PetInfoType.ChatType)
		{
			result = this.m_PetInfo.AtkDmgMax;
		}
		return result;
	}
	/// <summary>
	/// Computed max HP when available, otherwise the stored value; 0 when neither exists.
	/// </summary>
	public int GetPetHP()
	{
		int result = 0;
		if (this.m_PetRealProp != null)
		{
			result = this.m_PetRealProp.MaxHP;
		}
		else if (this.m_PetInfo != null)
		{
			result = (int)this.m_PetInfo.MaxHP;
		}
		return result;
	}
	/// <summary>
	/// Computed defence when available, otherwise the stored value; 0 when neither exists.
	/// </summary>
	public int GetPetDEF()
	{
		int result = 0;
		if (this.m_PetRealProp != null)
		{
			result = this.m_PetRealProp.Def;
		}
		else if (this.m_PetInfo != null)
		{
			result = (int)this.m_PetInfo.Def;
		}
		return result;
	}
	/// <summary>
	/// The icon sprite is chosen by band: 0 gives a1, 1 to 3 give a2, 4 to 6 give a3, 7 to 9 give
	/// a4, and above 9 gives a5. A negative value keeps the previous sprite but still shows the
	/// icon. The number sprite is "t" plus the value (for example, 5 gives "t5") and is hidden for
	/// 0.
	/// </summary>
	public void SetPetTupoNumber(int iTupo)
	{
		if (this.m_tpicon)
		{
			if (iTupo == 0)
			{
				this.m_tpicon.GetComponent<UISprite>().spriteName = "a1";
			}
			else if (iTupo > 0 && iTupo <= 3)
			{
				this.m_tpicon.GetComponent<UISprite>().spriteName = "a2";
			}
			else if (iTupo > 3 && iTupo <= 6)
			{
				this.m_tpicon.GetComponent<UISprite>().spriteName = "a3";
			}
			else if (iTupo > 6 && iTupo <= 9)
			{
				this.m_tpicon.GetComponent<UISprite>().spriteName = "a4";
			}
			else if (iTupo > 9)
			{
				this.m_tpicon.GetComponent<UISprite>().spriteName = "a5";
			}
			this.m_tpicon.SetActive(true);
		}
		if (this.m_tpnum)
		{
			if (iTupo == 0)
			{
				this.m_tpnum.SetActive(false);
			}
			else
			{
				string spriteName = string.Format("t{0}", iTupo);
				this.m_tpnum.GetComponent<UISprite>().spriteName = spriteName;
				this.m_tpnum.SetActive(true);
			}
		}
	}
	/// <summary>
	/// Refreshes the name, stars, breakthrough badge and power value from m_PetInfo, which must be
	/// non-null. The name is coloured by Ability. Power digits are drawn only when m_zlBg is
	/// assigned.
	/// </summary>
	public void OnPetUpChange()
	{
		if (this.m_lbName)
		{
			sdNewPetMgr.SetLabelColorByAbility(this.m_PetInfo.Ability, this.m_lbName);
			int addNum = Singleton<sdNewPetMgr>.Instance.GetPetAddNumFromUp((int)this.m_PetInfo.Up);
			if (addNum > 0)
			{
				// With an add number of 2 the label reads the pet name followed by " +2".
				this.m_lbName.GetComponent<UILabel>().text = string.Concat(new object[]
				{
					this.m_PetInfo.Name,
					" +",
					addNum
				});
			}
			else
			{
				this.m_lbName.GetComponent<UILabel>().text = this.m_PetInfo.Name;
			}
		}
		this.SetPetStar((int)this.m_PetInfo.Ability, (int)this.m_PetInfo.Up);
		this.SetPetTupoNumber((int)this.m_PetInfo.Tupo);
		if (this.m_zlBg)
		{
			this.m_zlBg.SetActive(true);
			int totalAttack = this.m_PetInfo.TotalAttack;
			this.SetPetPowerValue(totalAttack);
		}
	}
	/// <summary>
	/// Walks the NextSkillID chain starting from the base skill. Each further skill fills one
	/// description row, starting at level 2, because level 1 is the base skill shown by
	/// ReflashSkillDesc. Rows at or below iLevel get one colour pair and higher rows another. The
	/// chain ends when NextSkillID is 0 or below. int.Parse throws if the configured value is not
	/// an integer.
	/// </summary>
	public void SetPetSkillDesc(int iLevel, int iBaseSkillID, bool bNeedResetScrollPos = true)
	{
		if (this.m_PetInfo == null)
		{
			return;
		}
		int nextSkillID = int.Parse(sdConfDataMgr.Instance().GetPetLearnSkillValueByStringKey(iBaseSkillID, "NextSkillID"));
		int level = 2;
		GameObject item = null;
		GameObject prevItem = null;
		while (nextSkillID > 0)
		{
			item = this.GetPetSkillDescItem(level);
			if (item != null)
			{
				sdSkillProperty skillProp = sdConfDataMgr.Instance().m_MonsterSkillInfo[nextSkillID] as sdSkillProperty;
				if (skillProp != null)
				{
					item.transform.FindChild("txtContent").gameObject.GetComponent<UILabel>().text = skillProp.Description;
					item.transform.localScale = Vector3.one;
				}
				if (iLevel >= level)
				{
					item.transform.FindChild("txtLevel").gameObject.GetComponent<UILabel>().color = new Color(0.32941177f, 0.87058824f, 0.09411765f);
					item.transform.FindChild("txtContent").gameObject.GetComponent<UILabel>().color = new Color(0.32941177f, 0.87058824f, 0.09411765f);
				}
				else
				{
					item.transform.FindChild("txtLevel").gameObject.GetComponent<UILabel>().color = new Color(0.62352943f, 0.62352943f, 0.62352943f);
					item.transform.FindChild("txtContent").gameObject.GetComponent<UILabel>().color = new Color(0.4392157f, 0.4392157f, 0.4392157f);
				}
				// Rows after the first are stacked 10 units below the previous row, using the
				// previous content label's height. For example, a previous y of -40 with height 60
				// places this row at -110. The level 2 row keeps its authored position.
				if (level > 2)
				{
					prevItem = this.GetPetSkillDescItem(level - 1);
					if (prevItem != null)
					{
						int height = prevItem.transform.FindChild("txtContent").gameObject.GetComponent<UILabel>().height;
						item.transform.localPosition = new Vector3(item.transform.localPosition.x, prevItem.transform.localPosition.y - (float)height - 10f, item.transform.localPosition.z);
					}
				}
				item.SetActive(true);
			}
			// Rows beyond the end of the chain are hidden after the walk, so rows from a pet with
			// a longer chain do not stay visible.
			nextSkillID = int.Parse(sdConfDataMgr.Instance().GetPetLearnSkillValueByStringKey(nextSkillID, "NextSkillID"));
			level++;
		}
		// Levels past 10 have no row, so the walk above continues without drawing them, and this
		// loop does nothing in that case.
		for (; level <= 10; level++)
		{
			item = this.GetPetSkillDescItem(level);
			if (item != null)
			{
				item.SetActive(false);
			}
		}
		if (bNeedResetScrollPos && this.m_SkillPanel)
		{
			UIScrollView component = this.m_SkillPanel.GetComponent<UIScrollView>();
			if (component)
			{
				component.ResetPosition();
			}
		}
	}
	/// <summary>
	/// Maps description levels 2 to 10 onto m_skillItem1..m_skillItem9. Any other level returns
	/// null, and callers skip it.
	/// </summary>
	public GameObject GetPetSkillDescItem(int iLevel)
	{
		if (iLevel == 2)
		{
			return this.m_skillItem1;
		}
		if (iLevel == 3)
		{
			return this.m_skillItem2;
		}
		if (iLevel == 4)
		{
			return this.m_skillItem3;
		}
		if (iLevel == 5)
		{
			return this.m_skillItem4;
		}
		if (iLevel == 6)
		{
			return this.m_skillItem5;
		}
		if (iLevel == 7)
		{
			return this.m_skillItem6;
		}
		if (iLevel == 8)
		{
			return this.m_skillItem7;
		}
		if (iLevel == 9)
		{
			return this.m_skillItem8;
		}
		if (iLevel == 10)
		{
			return this.m_skillItem9;
		}
		return null;
	}
}
