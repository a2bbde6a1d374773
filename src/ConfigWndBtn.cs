/*
 * Handles buttons in the settings window. The view-angle button flips the local CFG_Camera setting
 * between "1" and "0" and refreshes its sprite, and logging out disconnects and loads the login
 * scene.
 */
using UnityEngine;

/// <summary>
/// 设置窗口的按钮
/// </summary>
public class ConfigWndBtn : MonoBehaviour
{
	public static bool bMute = false;		//静音

	// 视角按钮：CFG_Camera为"1"时显示sj2，否则sj1
	public static void UpdateAngleAndControl()
	{
		string mode = sdConfDataMgr.Instance().GetSetting("CFG_Camera");
		GameObject go = GameObject.Find("btn_anglemode");
		if (go != null)
		{
			go.GetComponentInChildren<UISprite>().spriteName = (mode != "1") ? "sj1" : "sj2";
		}
	}

	// 视角按钮(btn_anglemode)：在两种视角间切换，存在本机设置CFG_Camera里
	void OnClick()
	{
		if (gameObject.name == "btn_anglemode")
		{
			string mode = sdConfDataMgr.Instance().GetSetting("CFG_Camera");
			// Any value other than "1", including an unset one, switches the setting to "1".
			sdConfDataMgr.Instance().SetSetting("CFG_Camera", (mode != "1") ? "1" : "0");
			UpdateAngleAndControl();
		}
	}

	// 注销账号：断开连接回到登录场景；bClearAccount为true时清掉当前账号
	public static void OnLoginOutAccount(bool bClearAccount)
	{
		SDNetGlobal.disConnect();
		if (bClearAccount)
		{
			SDGlobal.userid = string.Empty;
		}
		Application.LoadLevel("login");
	}
}
