/*
 * Bridges the Unity game to an Android store: purchases start and are consumed through calls on
 * the current activity, and results come back as "header:data" messages that callback stores in
 * static fields. A recovery machine in GooglePlay_CheckObject first replays any purchase left
 * unconsumed. After that, main4Android runs a new purchase from the store screen through server
 * verification to consumption. Both report receipts with Send_CS_VIP_PAYINFO_REQ and wait for
 * msg_SC_VIP_PAYINFO_ACK to change their state. Update steps the recovery machine every frame and
 * steps main4Android only when recovery returns true.
 */
using System;
using static CliProto;
using UnityEngine;

public class sdAndroidStoreManager : Singleton<sdAndroidStoreManager>
{
	public class GooglePlay_CheckObject
	{
		/// <summary>
		/// Recovery state: 0 init, 1 waiting for init, 2 look for a pending purchase, 3 then 4 when
		/// none is left, 21 server check, 22 consume, 23 waiting for the consume.
		/// </summary>
		public int m_checkMode;

		/// <summary>
		/// Holds the purchase sent in state 2 until state 22 consumes it.
		/// </summary>
		private AndroidJavaObject tempPurchase;

		public bool run()
		{
			// Without an open mall panel or month card panel, the machine holds its state and
			// blocks main4Android.
			if (Singleton<sdMallManager>.Instance.m_MainPanel == null || !Singleton<sdMallManager>.Instance.m_MainPanel.activeSelf)
			{
				if (!Singleton<MonthCardPanel>.Instance.IsOpen())
				{
					return false;
				}
			}
			// One step per call; only state 4 and unknown values return true.
			switch (m_checkMode)
			{
			case 0:
				Singleton<sdAndroidStoreManager>.Instance.initPurchase();
				m_checkMode = 1;
				return false;
			case 1:
				if (!sdAndroidStoreManager.m_wait)
				{
					m_checkMode = 2;
				}
				return false;
			case 2:
				// A null result means no pending purchase remains, so recovery finishes through
				// states 3 and 4.
				tempPurchase = getPurchaseData();
				if ((object)tempPurchase == null)
				{
					m_checkMode = 3;
					return false;
				}
				Debug.Log("handle failed purchase :" + sdAndroidStoreManager.m_purchaseData);
				analysisPuchaseData(tempPurchase);
				Send_CS_VIP_PAYINFO_REQ(sdAndroidStoreManager.m_purchaseData);
				// The server reply handler moves this on to 22 when the receipt is accepted or
				// already recorded, or back to 2 on failure.
				m_checkMode = 21;
				return false;
			case 3:
				m_checkMode = 4;
				return false;
			case 4:
				return true;
			case 21:
				return false;
			case 22:
				consume(tempPurchase);
				m_checkMode = 23;
				return false;
			case 23:
				// After the consume ends, the static purchase fields are cleared and the machine
				// returns to 2 to look for another leftover purchase.
				if (!sdAndroidStoreManager.m_wait)
				{
					reset();
					tempPurchase = null;
					m_checkMode = 2;
				}
				return false;
			}
			return true;
		}
	}

	/// <summary>
	/// Named m_mode states. 4 is the state startPayment enters while the Google store purchase
	/// screen is up (the game is paused behind it).
	/// </summary>
	public enum MODE
	{
		ANDROID_STORE_GOOGLE = 4,
	}

	/// <summary>
	/// Cached store plugin instance; set by getInsutance and cleared by exit.
	/// </summary>
	private AndroidJavaObject m_object;

	/// <summary>
	/// main4Android state; 3 is idle and is the only state in which startPayment acts.
	/// </summary>
	public int m_mode = 3;

	/// <summary>
	/// Raised by initPurchase, purchase and consume, and lowered by callback; both machines poll it
	/// to know when the native side has answered.
	/// </summary>
	public static bool m_wait = false;

	/// <summary>
	/// Becomes true only when a PurchaseSuccess: header arrives.
	/// </summary>
	public static bool m_isPurchase = false;

	public static string m_purchaseData = string.Empty;

	/// <summary>
	/// Sent as the signature of every pay-info request.
	/// </summary>
	public static string m_signature = string.Empty;

	public static int m_money = 0;

	public static int m_userid = 0;

	public static string m_os_version = string.Empty;

	/// <summary>
	/// Gatekeeper stepped in Update and startPayment before any new purchase proceeds.
	/// </summary>
	public GooglePlay_CheckObject checker = new GooglePlay_CheckObject();

	/// <summary>
	/// Keeps initPurchase from running twice until systemExit resets it.
	/// </summary>
	public static bool is_init = false;

	private AndroidJavaObject tempPurchase;

	/// <summary>
	/// Creates the plugin instance on the Java side only; getInsutance must follow to cache it.
	/// </summary>
	public void init()
	{
		if ((object)m_object == null)
		{
			AndroidJavaObject @static = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
			new AndroidJavaClass("ires.store.plugin.StoreManager").CallStatic("systemCreate", @static);
		}
	}

	/// <summary>
	/// Reports false while the plugin has no instance yet; after that it returns true without
	/// calling Java again.
	/// </summary>
	public bool getInsutance()
	{
		if ((object)m_object == null)
		{
			AndroidJavaClass androidJavaClass = new AndroidJavaClass("ires.store.plugin.StoreManager");
			if (!androidJavaClass.CallStatic<bool>("isCreate"))
			{
				return false;
			}
			m_object = androidJavaClass.CallStatic<AndroidJavaObject>("getObject");
		}
		return true;
	}

	public bool isSupport()
	{
		if ((object)m_object == null)
		{
			return false;
		}
		return m_object.Get<bool>("isSupport");
	}

	public bool requestPurchase(string id, string dev)
	{
		if ((object)m_object == null)
		{
			return false;
		}
		return m_object.Call<bool>("requestPurchase", id, dev);
	}

	public bool isSuccess()
	{
		if ((object)m_object == null)
		{
			return false;
		}
		return m_object.Call<bool>("isSuccess");
	}

	public string getReceipt()
	{
		if ((object)m_object == null)
		{
			return string.Empty;
		}
		return m_object.Call<string>("getReceipt");
	}

	public string getKey()
	{
		if ((object)m_object == null)
		{
			return string.Empty;
		}
		return m_object.Call<string>("getKey");
	}

	public void clear()
	{
		if (!((object)m_object == null))
		{
			m_object.Call<string>("clearReceiptAndKey");
		}
	}

	public void exit()
	{
		if (!((object)m_object == null))
		{
			m_object.Call("exit");
			m_object = null;
		}
	}

	/// <summary>
	/// A missing plugin object counts as finished here, whereas the other wrappers report false or
	/// empty.
	/// </summary>
	public bool isEnd()
	{
		if ((object)m_object == null)
		{
			return true;
		}
		return m_object.Call<bool>("isEnd");
	}

	/// <summary>
	/// m_wait is raised before registering the callback target and starting the native system, so
	/// recovery state 1 waits for the first header that lowers it.
	/// </summary>
	public void initPurchase()
	{
		if (!is_init)
		{
			m_wait = true;
			is_init = true;
			AndroidJavaObject @static = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
			@static.Call("setPurchaseEndCallToUnityMethod", base.gameObject.name, "nativeSendCatch");
			@static.Call("initPurchaseSystem");
		}
	}

	/// <summary>
	/// Splits after the first colon: "purchaseData:{...}" gives the head "purchaseData:" and the
	/// data "{...}"; with no colon the head is empty and matches nothing in callback.
	/// </summary>
	public void nativeSendCatch(string meg)
	{
		int num = meg.IndexOf(":") + 1;
		if (num == -1)
		{
			return;
		}
		callback(meg.Substring(0, num), (num < meg.Length) ? meg.Substring(num) : string.Empty);
	}

	/// <summary>
	/// Clears the purchase fields; the user id and the init flag survive.
	/// </summary>
	public static void reset()
	{
		m_wait = false;
		m_isPurchase = false;
		m_purchaseData = string.Empty;
		m_signature = string.Empty;
		m_money = 0;
		m_os_version = string.Empty;
	}

	/// <summary>
	/// dev is passed to the store alongside the product; startPayment supplies SDGlobal.ptUserName.
	/// </summary>
	public static void purchase(string productID, string dev)
	{
		AndroidJavaObject @static = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
		@static.Call("onPurchase", productID, dev);
		m_wait = true;
	}

	/// <summary>
	/// Afterwards, the caller waits for m_wait to fall before finishing.
	/// </summary>
	public static void consume(AndroidJavaObject obj)
	{
		AndroidJavaObject @static = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
		@static.Call("onConsume", obj);
		m_wait = true;
	}

	public static void systemExit()
	{
		AndroidJavaObject @static = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
		@static.Call("exitSystem");
		is_init = false;
	}

	/// <summary>
	/// Any Java exception is swallowed and reported as null, the same as having no pending
	/// purchase.
	/// </summary>
	public static AndroidJavaObject getPurchaseData()
	{
		AndroidJavaObject @static = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
		try
		{
			if (@static.Call<bool>("isPurchaseDataEmpty"))
			{
				return null;
			}
			AndroidJavaObject androidJavaObject = @static.Call<AndroidJavaObject>("getPurchaseData");
			if ((object)androidJavaObject == null)
			{
				return null;
			}
			return androidJavaObject;
		}
		catch (Exception)
		{
			return null;
		}
	}

	/// <summary>
	/// Fills the static receipt fields from a Java purchase object so that the recovery machine can
	/// resend it.
	/// </summary>
	public static void analysisPuchaseData(AndroidJavaObject o)
	{
		AndroidJavaObject @static = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
		m_purchaseData = @static.Call<string>("getPurchaseJSON", o);
		m_signature = @static.Call<string>("getPurchaseSignature", o);
		m_money = 0;
		m_os_version = string.Empty;
		string operatingSystem = SystemInfo.operatingSystem;
		if (operatingSystem != null)
		{
			// The OS version becomes the first space-separated word holding a dot; for "X 2.0 Y"
			// that is "2.0", otherwise it stays empty.
			int num = operatingSystem.Split(' ').Length;
			if (num >= 1)
			{
				string[] array = new string[num];
				array = operatingSystem.Split(' ');
				for (int i = 0; i < num; i++)
				{
					if (array[i].Contains("."))
					{
						m_os_version = array[i];
						break;
					}
				}
			}
		}
		string text = @static.Call<string>("getPurchasePrice", o);
		// Maps each listed product string to a fixed amount; any other string keeps 0.
		if (text != null)
		{
			if (text == "dsb.a.stone0060")
			{
				m_money = 30;
			}
			if (text == "dsb.a.stone0240")
			{
				m_money = 150;
			}
			if (text == "dsb.a.stone0300")
			{
				m_money = 150;
			}
			if (text == "dsb.a.stone0600")
			{
				m_money = 300;
			}
			if (text == "dsb.a.stone1200")
			{
				m_money = 590;
			}
			if (text == "dsb.a.stone1800")
			{
				m_money = 890;
			}
			if (text == "dsb.a.stone3000")
			{
				m_money = 1490;
			}
			if (text == "dsb.a.stone6000")
			{
				m_money = 2990;
			}
		}
		// A missing, empty, non-numeric or overflowing payload all give user id 0, the last two
		// through the catch.
		text = @static.Call<string>("getPurchaseDeveloperPayload", o);
		try
		{
			if (text != null)
			{
				if (text.Length > 0)
				{
					m_userid = int.Parse(text);
				}
				else
				{
					m_userid = 0;
				}
			}
			else
			{
				m_userid = 0;
			}
		}
		catch (Exception)
		{
			m_userid = 0;
		}
	}

	/// <summary>
	/// Used for purchases whose JSON and signature arrived through callback; the user id is parsed
	/// from the JSON by the activity.
	/// </summary>
	public static void analysisPuchaseData(string json, string sign, int money)
	{
		AndroidJavaObject @static = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
		m_purchaseData = json;
		m_signature = sign;
		m_money = money;
		m_os_version = string.Empty;
		string operatingSystem = SystemInfo.operatingSystem;
		if (operatingSystem != null)
		{
			int num = operatingSystem.Split(' ').Length;
			if (num >= 1)
			{
				string[] array = new string[num];
				array = operatingSystem.Split(' ');
				for (int i = 0; i < num; i++)
				{
					if (array[i].Contains("."))
					{
						m_os_version = array[i];
						break;
					}
				}
			}
		}
		string text = @static.Call<string>("getPurchaseDeveloperPayloadToString", json);
		try
		{
			if (text != null)
			{
				if (text.Length > 0)
				{
					m_userid = int.Parse(text);
				}
				else
				{
					m_userid = 0;
				}
			}
			else
			{
				m_userid = 0;
			}
		}
		catch (Exception)
		{
			m_userid = 0;
		}
	}

	/// <summary>
	/// Headers are compared with their trailing colon as nativeSendCatch keeps it; unknown headers
	/// only log.
	/// </summary>
	public static void callback(string head, string data)
	{
		Debug.Log("AndroidStoreManager callbak!!!");
		if (head == "purchaseData:")
		{
			m_purchaseData = data;
		}
		else if (head == "signature:")
		{
			m_signature = data;
		}
		else if (head == "PurchaseSuccess:")
		{
			m_wait = false;
			m_isPurchase = true;
		}
		else if (head == "PurchaseCancel:")
		{
			m_wait = false;
			m_isPurchase = false;
		}
		else if (head == "PurchaseError:")
		{
			m_wait = false;
			m_isPurchase = false;
		}
		else if (head == "WaitEnd:")
		{
			m_wait = false;
		}
	}

	/// <summary>
	/// Both byte arrays are UTF-8 encoded and paired with their byte lengths; the signature is
	/// taken from m_signature.
	/// </summary>
	public static void Send_CS_VIP_PAYINFO_REQ(string payInfo)
	{
		Debug.Log("Send_CS_VIP_PAYINFO_REQ");
		CS_VIP_PAYINFO_REQ cS_VIP_PAYINFO_REQ = new CS_VIP_PAYINFO_REQ();
		cS_VIP_PAYINFO_REQ.m_PayInfo = System.Text.Encoding.UTF8.GetBytes(payInfo);
		cS_VIP_PAYINFO_REQ.m_Len = cS_VIP_PAYINFO_REQ.m_PayInfo.Length;
		cS_VIP_PAYINFO_REQ.m_byPlatform = 1;
		cS_VIP_PAYINFO_REQ.m_Sign = System.Text.Encoding.UTF8.GetBytes(m_signature);
		cS_VIP_PAYINFO_REQ.m_SignLen = cS_VIP_PAYINFO_REQ.m_Sign.Length;
		SDNetGlobal.SendMessage(cS_VIP_PAYINFO_REQ);
	}

	/// <summary>
	/// Results 0 and 2 both advance to consuming. Other results retry recovery from state 2, or
	/// drop main4Android back to idle. Recovery state 21 is checked before main4Android state 5.
	/// </summary>
	private static void msg_SC_VIP_PAYINFO_ACK(int iMsgID, ref CMessage msg)
	{
		SC_VIP_PAYINFO_ACK sC_VIP_PAYINFO_ACK = (SC_VIP_PAYINFO_ACK)msg;
		Debug.Log("Get SC_VIP_PAYINFO_ACK : " + sC_VIP_PAYINFO_ACK.m_Result);
		if (sC_VIP_PAYINFO_ACK.m_Result == 0)
		{
			Singleton<sdUICharacter>.Instance.ShowOkMsg("儲值成功！");
			if (Singleton<sdAndroidStoreManager>.Instance.checker.m_checkMode == 21)
			{
				Singleton<sdAndroidStoreManager>.Instance.checker.m_checkMode = 22;
			}
			else if (Singleton<sdAndroidStoreManager>.Instance.m_mode == 5)
			{
				Singleton<sdAndroidStoreManager>.Instance.m_mode = 6;
			}
			else
			{
				Debug.Log("No function is buying");
			}
		}
		else if (sC_VIP_PAYINFO_ACK.m_Result == 2)
		{
			Singleton<sdUICharacter>.Instance.ShowOkMsg("儲值已完成！");
			if (Singleton<sdAndroidStoreManager>.Instance.checker.m_checkMode == 21)
			{
				Singleton<sdAndroidStoreManager>.Instance.checker.m_checkMode = 22;
			}
			else if (Singleton<sdAndroidStoreManager>.Instance.m_mode == 5)
			{
				Singleton<sdAndroidStoreManager>.Instance.m_mode = 6;
			}
			else
			{
				Debug.Log("No function is buying");
			}
		}
		else
		{
			Singleton<sdUICharacter>.Instance.ShowOkMsg("伺服器儲值失敗！\n請稍後重啟遊戲重試\n或聯絡客服協助處理！");
			if (Singleton<sdAndroidStoreManager>.Instance.checker.m_checkMode == 21)
			{
				Singleton<sdAndroidStoreManager>.Instance.checker.m_checkMode = 2;
			}
			else if (Singleton<sdAndroidStoreManager>.Instance.m_mode == 5)
			{
				Singleton<sdAndroidStoreManager>.Instance.m_mode = 3;
			}
			else
			{
				Debug.Log("No function is buying");
			}
		}
	}

	/// <summary>
	/// Binds the pay-info reply to message id 3551.
	/// </summary>
	private void Start()
	{
		SDNetGlobal.setCallBackFunc(3551, msg_SC_VIP_PAYINFO_ACK);
	}

	/// <summary>
	/// New purchases are stepped only after recovery reports true.
	/// </summary>
	private void Update()
	{
		if (checker.run())
		{
			main4Android();
		}
	}

	/// <summary>
	/// Calling checker.run() advances recovery as a side effect; the purchase starts only when
	/// recovery is done and no purchase is under way.
	/// </summary>
	public void startPayment(string m_code)
	{
		if (checker.run() && m_mode == 3)
		{
			Debug.Log("startPayment : " + m_code);
			purchase(m_code, SDGlobal.ptUserName);
			m_mode = 4;
			m_wait = true;
		}
	}

	private bool main4Android()
	{
		// 4 polls the store result, 5 waits for the server reply, 6 consumes, and 7 waits for the
		// consume; when the store wait ends without success, state 4 goes back to idle.
		switch (m_mode)
		{
		case 3:
			return false;
		case 4:
			if (m_wait)
			{
				return true;
			}
			m_wait = false;
			if (m_isPurchase)
			{
				analysisPuchaseData(m_purchaseData, m_signature, 0);
				Send_CS_VIP_PAYINFO_REQ(m_purchaseData);
				m_isPurchase = false;
				m_mode = 5;
				return true;
			}
			m_mode = 3;
			return true;
		case 5:
			return true;
		case 6:
			// The object consumed is whatever getPurchaseData returns now, even null.
			consume(getPurchaseData());
			m_mode = 7;
			return false;
		case 7:
			if (m_wait)
			{
				return true;
			}
			// Clearing the static fields makes the next startPayment begin from empty receipt
			// data.
			reset();
			m_mode = 3;
			return false;
		}
		return false;
	}
}
