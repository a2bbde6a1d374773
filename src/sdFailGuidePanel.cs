/*
 * Shows up to four improvement entries: equipment upgrade, equipment making, skills and pets.
 * Refresh hides all four, then shows each one whose condition holds for the main character, and on
 * guild mine levels only the pet entry is shown. Each Show handler opens its window directly on
 * the world map; on any other level it stores the choice in sdUICharacter.failType and jumps to
 * the world map.
 */
using System.Collections.Generic;
using UnityEngine;

public class sdFailGuidePanel : MonoBehaviour
{
	public UIGrid grid;

	public GameObject itemUp;

	public GameObject itemMake;

	public GameObject skillObj;

	public GameObject petObj;

	public void Refresh()
	{
		this.itemUp.SetActive(false);
		this.itemMake.SetActive(false);
		this.skillObj.SetActive(false);
		this.petObj.SetActive(false);
		// One equipment item below the character's level is enough to show the upgrade entry. One
		// item whose make level is at or below the character's level is enough to show the making
		// entry.
		List<sdGameItem> allEquipItems = Singleton<sdGameItemMgr>.Instance.GetAllEquipItems();
		int count = allEquipItems.Count;
		for (int i = 0; i < count; i++)
		{
			sdGameItem sdGameItem = allEquipItems[i];
			if (sdGameItem.upLevel < Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.Level)
			{
				this.itemUp.SetActive(true);
			}
			if (sdGameItem.makeItemLv <= Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.Level)
			{
				this.itemMake.SetActive(true);
			}
		}
		sdHashtable skillProperty = Singleton<sdGlobalDatabase>.Instance.mainChar.GetSkillProperty();
		// Stops at the first skill whose byIsPassive is not 1 and whose CanPassiveUp check passes.
		for (int j = 0; j < skillProperty.Count; j++)
		{
			sdSkillProperty sdSkillProperty = skillProperty.ValueByIndex(j) as sdSkillProperty;
			if (sdSkillProperty.byIsPassive != 1 && sdSkillProperty.CanPassiveUp(Singleton<sdGlobalDatabase>.Instance.mainChar))
			{
				this.skillObj.SetActive(true);
				break;
			}
		}
		ulong petID = 0uL;
		// Any non-zero result shows the pet entry. The pet id written to petID is not used.
		int canImprove = Singleton<sdNewPetMgr>.Instance.IsPersonCanImprove(ref petID);
		if (canImprove != 0)
		{
			this.petObj.SetActive(true);
		}
		// Guild mine levels override the checks above and leave only the pet entry visible.
		if (sdGameLevel.instance.levelType == sdGameLevel.LevelType.GuildMine)
		{
			this.itemUp.SetActive(false);
			this.itemMake.SetActive(false);
			this.skillObj.SetActive(false);
			this.petObj.SetActive(true);
		}
		WndAni.ShowWndAni3(base.gameObject, 0f);
		// Repositions the grid after the visibility changes so the layout matches the entries that
		// are now active.
		this.grid.Reposition();
	}

	/// <summary>
	/// Sets the entry positions directly without using the grid. On a guild mine only the pet entry
	/// shows, centred at x 0; elsewhere all four show at x -280, -95, 95 and 280.
	/// </summary>
	public void OnGuildMineFail()
	{
		if (sdGameLevel.instance.levelType == sdGameLevel.LevelType.GuildMine)
		{
			this.itemMake.SetActive(false);
			this.itemMake.transform.localPosition = new Vector3(-280f, -50f, 0f);
			this.itemUp.SetActive(false);
			this.itemUp.transform.localPosition = new Vector3(-95f, -50f, 0f);
			this.skillObj.SetActive(false);
			this.skillObj.transform.localPosition = new Vector3(95f, -50f, 0f);
			this.petObj.SetActive(true);
			this.petObj.transform.localPosition = new Vector3(0f, -50f, 0f);
		}
		else
		{
			this.itemMake.SetActive(true);
			this.itemMake.transform.localPosition = new Vector3(-280f, -50f, 0f);
			this.itemUp.SetActive(true);
			this.itemUp.transform.localPosition = new Vector3(-95f, -50f, 0f);
			this.skillObj.SetActive(true);
			this.skillObj.transform.localPosition = new Vector3(95f, -50f, 0f);
			this.petObj.SetActive(true);
			this.petObj.transform.localPosition = new Vector3(280f, -50f, 0f);
		}
	}

	public void Start()
	{
		// Only on the world map does the grid lay itself out on its next update.
		if (sdGameLevel.instance.levelType == sdGameLevel.LevelType.WorldMap)
		{
			this.grid.repositionNow = true;
		}
	}

	/// <summary>
	/// Plays the hide animation, and on any level other than the world map also jumps back to the
	/// world map.
	/// </summary>
	public void OnClose()
	{
		WndAni.HideWndAni3(base.gameObject, 0f);
		if (sdGameLevel.instance.levelType != sdGameLevel.LevelType.WorldMap)
		{
			sdUICharacter.JumpToWorldMap();
		}
	}

	/// <summary>
	/// Passes false to the role window, where ShowItemUp passes true; off the world map the choice
	/// is recorded as ItemMake.
	/// </summary>
	public void ShowBag()
	{
		if (sdGameLevel.instance.levelType == sdGameLevel.LevelType.WorldMap)
		{
			Singleton<sdUICharacter>.Instance.ShowRoleWndItemUp(false);
		}
		else
		{
			Singleton<sdUICharacter>.Instance.failType = FailChooseType.ItemMake;
			sdUICharacter.JumpToWorldMap();
		}
	}

	public void ShowItemUp()
	{
		if (sdGameLevel.instance.levelType == sdGameLevel.LevelType.WorldMap)
		{
			Singleton<sdUICharacter>.Instance.ShowRoleWndItemUp(true);
		}
		else
		{
			Singleton<sdUICharacter>.Instance.failType = FailChooseType.ItemUp;
			sdUICharacter.JumpToWorldMap();
		}
	}

	public void ShowSkill()
	{
		if (sdGameLevel.instance.levelType == sdGameLevel.LevelType.WorldMap)
		{
			Singleton<sdUICharacter>.Instance.ShowImproveSkill();
		}
		else
		{
			Singleton<sdUICharacter>.Instance.failType = FailChooseType.Skill;
			sdUICharacter.JumpToWorldMap();
		}
	}

	public void ShowPet()
	{
		if (sdGameLevel.instance.levelType == sdGameLevel.LevelType.WorldMap)
		{
			Singleton<sdNewPetMgr>.Instance.ShowPersonCanImproveWnd();
		}
		else
		{
			Singleton<sdUICharacter>.Instance.failType = FailChooseType.Pet;
			sdUICharacter.JumpToWorldMap();
		}
	}
}
