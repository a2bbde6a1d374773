/*
 * Keeps the gem-merge panel's selected gem and checkbox state in static fields, so they persist
 * while no panel instance exists, and mirrors them onto the live instance's widgets when there is
 * one.
 */
using UnityEngine;

/// <summary>
/// 宝石合成面板(gemSynPanelWnd)：左侧显示要合成的宝石，choosen为“使用所选宝石”勾选框
/// </summary>
public class GemMergeUI : MonoBehaviour
{
	static GemMergeUI ms_Instance = null;

	public sdItemIcon_1 leftIcon;			//左侧宝石图标
	public GameObject choosenMark;			//勾选标记

	public static ulong ms_uuGemID = ulong.MaxValue;	//左侧宝石，ulong.MaxValue表示未选择
	public static bool ms_bChoosen = false;

	void Awake()
	{
		ms_Instance = this;
	}

	void OnDestroy()
	{
		if (ms_Instance == this)
			ms_Instance = null;
	}

	public static void RefreshLeftUI(ulong uuGemID)
	{
		ms_uuGemID = uuGemID;
		if (ms_Instance != null && ms_Instance.leftIcon != null)
		{
			// The icon is hidden when no gem is selected and is filled only for a real gem id.
			ms_Instance.leftIcon.gameObject.SetActive(uuGemID != ulong.MaxValue);
			if (uuGemID != ulong.MaxValue)
				ms_Instance.leftIcon.SetInfo(uuGemID);
		}
	}

	public static void ResetUI()
	{
		// Clears the checkbox and the gem together and redraws both.
		ms_bChoosen = false;
		RefreshLeftUI(ulong.MaxValue);
		RefreshChoosen();
	}

	public static void SetChoosen()
	{
		// Each call flips the flag, so a second call restores it.
		ms_bChoosen = !ms_bChoosen;
		RefreshChoosen();
	}

	static void RefreshChoosen()
	{
		if (ms_Instance != null && ms_Instance.choosenMark != null)
			ms_Instance.choosenMark.SetActive(ms_bChoosen);
	}
}
