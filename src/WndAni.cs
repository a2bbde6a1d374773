/*
 * Shows and hides window objects without animating them. Every public entry point reduces to Show,
 * Hide and SetChildren, so the time, delay, bBlack and bAni arguments have no effect. Show
 * activates the window and, when bg names an existing child, that child too. Hide only deactivates
 * the window, leaving the background child as it was. SetChildren toggles named child paths,
 * skipping null or empty names and paths not found. Null windows or path arrays are ignored.
 */
using UnityEngine;

/// <summary>
/// 窗口打开/关闭动画. 打开时激活窗口和灰色背景(greyPath), 关闭时隐藏;
/// (没有美术资源, 动画时长time不起作用, 窗口立即显示/隐藏)
/// </summary>
public class WndAni
{
	//打开窗口, bg为灰色背景路径
	public static void ShowWndAni(GameObject wnd, bool bBlack, string bg, float time = 0.1f)
	{
		Show(wnd, bg, time);
	}

	public static void HideWndAni(GameObject wnd, bool bBlack, string bg, float time = 0.2f)
	{
		Hide(wnd);
	}

	//逐个打开wnd下的子界面(paths), hidePaths为打开前先隐藏的子界面
	public static void ShowWndAni2(GameObject wnd, string[] paths, string[] hidePaths)
	{
		Show(wnd, null, 0f);
		// Hidden paths are turned off before the listed ones are turned on, so a path in both
		// arrays ends up active.
		SetChildren(wnd, hidePaths, false);
		SetChildren(wnd, paths, true);
	}

	public static void HideWndAni2(GameObject wnd, string[] hidePaths = null)
	{
		SetChildren(wnd, hidePaths, false);
		Hide(wnd);
	}

	public static void ShowWndAni2b(GameObject wnd, string[] paths, float delay)
	{
		Show(wnd, null, delay);
		SetChildren(wnd, paths, true);
	}

	public static void ShowWndAni3(GameObject wnd, float time = 0.2f)
	{
		Show(wnd, null, time);
	}

	public static void HideWndAni3(GameObject wnd, float time = 0.2f)
	{
		Hide(wnd);
	}

	//立即打开, 无动画
	public static void ShowWndAniImm(GameObject wnd, string bg)
	{
		Show(wnd, bg, -1f);
	}

	public static void HideWndAniImm(GameObject wnd, bool bAni = true)
	{
		Hide(wnd);
	}

	public static void ShowWndAniP(GameObject wnd, string[] paths, string bg, float time = 0.1f)
	{
		Show(wnd, bg, time);
		SetChildren(wnd, paths, true);
	}

	public static void HideWndAniP(GameObject wnd, string[] paths = null, string bg = "bg_grey", float time = 0.2f)
	{
		Hide(wnd);
	}

	static void Show(GameObject wnd, string bg, float time)
	{
		if (wnd == null)
			return;
		wnd.SetActive(true);
		if (!string.IsNullOrEmpty(bg))
		{
			Transform grey = wnd.transform.FindChild(bg);
			if (grey != null)
				grey.gameObject.SetActive(true);
		}
	}

	static void Hide(GameObject wnd)
	{
		if (wnd == null)
			return;
		wnd.SetActive(false);
	}

	static void SetChildren(GameObject wnd, string[] paths, bool bActive)
	{
		if (wnd == null || paths == null)
			return;
		foreach (string path in paths)
		{
			if (string.IsNullOrEmpty(path))
				continue;
			Transform child = wnd.transform.FindChild(path);
			if (child != null)
				child.gameObject.SetActive(bActive);
		}
	}
}
