/*
 * Drives the account-inheritance dialog and its account buttons. One click handler uses the
 * clicked object's name to choose an action: fetch an inheritance code, redeem a code typed into a
 * label, or open or close a web view. Both server calls run as coroutines. Each builds its URL by
 * rewriting the port and path of the AreaUrl entry from BundleGlobal.AppVersion(), and signs the
 * request with an MD5 of the user name wrapped in fixed strings. Any response containing "success"
 * in quotes counts as success, and the _Done methods report each result in a message box.
 */
using UnityEngine;
using System.Collections;
using System.Security.Cryptography;
using System;

public class AccountTW : MonoBehaviour
{
	public UILabel text_InheritedCode;

	string serverIP = "prod.game.example";
	/// <summary>
	/// Set while a redeem request is in flight; UseInheritedCode checks it, and
	/// UseInheritedCode_Done clears it on every outcome.
	/// </summary>
	bool UsingInheritedCode = false;

	/// <summary>
	/// The same component sits on several buttons, so the object's own name picks the action; a
	/// name not listed here does nothing.
	/// </summary>
	void OnClick()
	{
		if (this.gameObject.name == "bt_OK")
		{
			UseInheritedCode();
		}
		else if (this.gameObject.name == "bt_Cancel")
		{
			if(LoginUI.m_AccountTW)
				LoginUI.m_AccountTW.SetActive(false);
		}
		else if (this.gameObject.name == "btn_changeaccount")
		{
			GetInheritedCode();			
		}
		else if (this.gameObject.name == "btn_dorsatix")
		{
			Singleton<sdUICharacter>.Instance.ShowWebviewWnd(true, 
			                                                 ExternSDKManager.GetHTMLUrl(SDGlobal.ptUserDigitID, SDGlobal.ptUserDigitID, Singleton<sdGlobalDatabase>.Instance.mainChar.Name, Singleton<sdGlobalDatabase>.Instance.mainChar.Level.ToString(), SDNetGlobal.serverId.ToString()));
		}
		else if (this.gameObject.name == "btn_bindaccount")
		{
			Singleton<sdUICharacter>.Instance.ShowWebviewWnd(true,
			                                               ExternSDKManager.GetMemberUrl(SDGlobal.ptUserDigitID, SDGlobal.ptUserDigitID, Singleton<sdGlobalDatabase>.Instance.mainChar.Name, Singleton<sdGlobalDatabase>.Instance.mainChar.Level.ToString()));
		}
		else if (this.gameObject.name == "btn_webViewCloseBtn")
		{
			Singleton<sdUICharacter>.Instance.ShowWebviewWnd(false,string.Empty);
		}
	}

	void GetInheritedCode()
	{
		Singleton<sdUICharacter>.Instance.ShowOkMsg("連接伺服器處理中! 請稍候...");

		// Stopping by name first cancels a fetch still waiting on the network, so repeated clicks
		// leave only one request running.
		StopCoroutine("EnumGetInheritedCode");
		StartCoroutine("EnumGetInheritedCode");
	}

	IEnumerator EnumGetInheritedCode()
	{
		string targetUrl = BundleGlobal.AppVersion()["AreaUrl"];
		// Swaps the area-list port and query for the inherit endpoint, leaving {0} and {1} to be
		// filled with the user name and its hash.
		targetUrl = targetUrl.Replace(":8888/arealist?areaid=", ":5566/accountInherit/getInheritedCode?token={0}&hash={1}");
		string url = string.Format(targetUrl, SDGlobal.ptUserName, MD5("SALT_PREFIX" + SDGlobal.ptUserName + "SALT_SUFFIX"));

		Debug.Log("GetInheritedCode Start");

		WWW www = new WWW(url);
		yield return www;

		if (string.IsNullOrEmpty(www.error))
		{
			if (www.text.Contains("\"success\""))
			{
				Debug.Log("GetInheritedCode Success");
				// Skips the 11-character key plus three more characters, then takes 12 characters
				// as the code, the same length UseInheritedCode requires.
				string code = www.text.Substring(www.text.IndexOf("inheritCode") + 14, 12);
				GetInheritedCode_Done(true, code);
			}
			else
			{
				Debug.Log("GetInheritedCode Failed : " + www.text);
				GetInheritedCode_Done(false, string.Empty);				
			}
		}
		else
		{
			Debug.Log("GetInheritedCode Failed : " + www.error);
			GetInheritedCode_Done(false, string.Empty);			
		}
	}

	void GetInheritedCode_Done(bool result, string msg)
	{
		if (result)
		{
			string s = string.Format("請妥善保存下列代碼[FF6666](注意大小寫)[-]\n每一組代碼只能使用一次\n引繼過後需要再次取得引繼碼\n[FFAA00][b]{0}[-][/b]", msg);
			Singleton<sdUICharacter>.Instance.ShowOkMsg(s);
		}
		else
		{
			Singleton<sdUICharacter>.Instance.ShowOkMsg("取得引繼碼失敗,請稍後重試!");
		}
	}

	void UseInheritedCode()
	{
		if (text_InheritedCode.text.Length < 12)
		{
			Singleton<sdUICharacter>.Instance.ShowOkMsg("引繼失敗,請檢查是否有輸入錯誤!");
			return;
		}

		// Without this guard a second click would post the same code again before the first reply
		// arrives.
		if (!UsingInheritedCode)
		{
			Singleton<sdUICharacter>.Instance.ShowOkMsg("連接伺服器處理中! 請稍候...");
			StartCoroutine("EnumUseInheritedCode");
		}
	}

	IEnumerator EnumUseInheritedCode()
	{
		UsingInheritedCode = true;

		var form = new WWWForm();
		form.AddField("token", SDGlobal.ptUserName);
		form.AddField("inheritCode", text_InheritedCode.text);
		form.AddField("hash", MD5("SALT_PREFIX" + SDGlobal.ptUserName + text_InheritedCode.text + "SALT_SUFFIX"));
        // Passing the form's body and headers to WWW makes the request a POST.
        var rawData = form.data;
        var headers = form.headers;

		string targetUrl = BundleGlobal.AppVersion()["AreaUrl"];
		string url = targetUrl.Replace(":8888/arealist?areaid=", ":5566/accountInherit/inherit");

		Debug.Log("UseInheritedCode Start");

		WWW www = new WWW(url, rawData, headers);
		yield return www;

		if (string.IsNullOrEmpty(www.error))
		{
			if (www.text.Contains("\"success\""))
			{
				Debug.Log("UseInheritedCode Success");
				UseInheritedCode_Done(true);
			}
			else
			{
				Debug.Log("UseInheritedCode Failed : " + www.text);
				UseInheritedCode_Done(false);				
			}
		}
		else
		{
			Debug.Log("UseInheritedCode Failed : " + www.error);
			UseInheritedCode_Done(false);			
		}
	}

	void UseInheritedCode_Done(bool result)
	{
		UsingInheritedCode = false;

		if (result)
		{
			LoginUI.m_AccountTW.SetActive(false);
			Singleton<sdUICharacter>.Instance.ShowOkMsg("引繼完成!");
		}
		else
		{
			Singleton<sdUICharacter>.Instance.ShowOkMsg("引繼失敗,請檢查是否有輸入錯誤!");
		}
	}

	string MD5(string strToEncrypt)
	{
		System.Text.UTF8Encoding ue = new System.Text.UTF8Encoding();
		byte[] bytes = ue.GetBytes(strToEncrypt);

		// hash bytes
		MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
		byte[] hashBytes = md5.ComputeHash(bytes);

		// Convert the hash bytes to a string (base 16)
		string hashString = "";

		for (int i = 0; i < hashBytes.Length; i++)
		{
			hashString += Convert.ToString(hashBytes[i], 16).PadLeft(2, '0');
		}

		// Each byte becomes two hex digits (10 becomes "0a"), so the 16 MD5 bytes already give 32
		// characters and this padding changes nothing.
		return hashString.PadLeft(32, '0');
	}
}
