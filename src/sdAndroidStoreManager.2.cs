/*
 * Runs Android in-app purchases through Java calls on the Unity activity and a store plugin
 * object, reports each receipt to the game server, and consumes the purchase once the server
 * accepts it. Native events arrive as "header:data" strings in nativeSendCatch, and callback turns
 * them into the shared static fields m_wait, m_isPurchase, m_purchaseData and m_signature. Each
 * frame, Update runs the nested checker first, which replays purchases left unfinished in the
 * store. Only when the checker reports it is done does Update hand control to the purchase state
 * machine in main4Android. Both machines send receipts with Send_CS_VIP_PAYINFO_REQ and are moved
 * forward by msg_SC_VIP_PAYINFO_ACK, which Start registers under message id 3551.
 */
using UnityEngine;
using System;
using System.Text;

using static CliProto;

public class sdAndroidStoreManager : Singleton<sdAndroidStoreManager> {

	/// <summary>
	/// Plugin object fetched by getInsutance; while it is null the wrappers below return a default
	/// (false, an empty string, or true for isEnd), and exit sets it back to null.
	/// </summary>
	private AndroidJavaObject m_object;
	/// <summary>
	/// State of main4Android: 3 idle, 4 waiting on the store screen, 5 waiting for the server
	/// reply, 6 consume next frame, 7 waiting for the consume to finish.
	/// </summary>
	public int m_mode = 3;

	// purchase info
	static public bool	 m_wait = false;
	/// <summary>
	/// Set true only by a PurchaseSuccess: event; main4Android reads it once m_wait (raised by
	/// purchase, consume and initPurchase, lowered by callback) drops, to decide whether a receipt
	/// must be reported.
	/// </summary>
	static public bool	 m_isPurchase = false;
	/// <summary>
	/// Receipt JSON, filled either by a purchaseData: event or by analysisPuchaseData, and sent to
	/// the server as the pay info.
	/// </summary>
	static public string m_purchaseData = "";
	static public string m_signature = "";
    static public int m_money = 0;
    static public int m_userid = 0;
    static public string m_os_version = "";

	/// <summary>
	/// Runs before main4Android on every frame; startPayment refuses to start a purchase until this
	/// reaches state 4.
	/// </summary>
	public GooglePlay_CheckObject checker = new GooglePlay_CheckObject();
	/// <summary>
	/// Makes initPurchase act once, until systemExit clears it.
	/// </summary>
	static public bool is_init = false;

	private AndroidJavaObject tempPurchase;

	/// <summary>
	/// Asks the plugin class to create its instance for the current activity; getInsutance must be
	/// called afterwards to obtain it.
	/// </summary>
	public void init() {
		if(m_object == null) {
			AndroidJavaObject _jo = (new AndroidJavaClass("com.unity3d.player.UnityPlayer")).GetStatic<AndroidJavaObject>("currentActivity");
			(new AndroidJavaClass("ires.store.plugin.StoreManager")).CallStatic("systemCreate", _jo);
		}
	}
	
	// 붙잡기
	public bool getInsutance() {
		// Returns false while the plugin reports that no instance exists yet, so a caller can
		// retry after init; once fetched, the object is cached in m_object.
		if(m_object == null) {
			
			var _jc = new AndroidJavaClass("ires.store.plugin.StoreManager");
			if(_jc.CallStatic<bool>("isCreate")) {
				m_object = _jc.CallStatic<AndroidJavaObject>("getObject");
			}
			else {
				return false;
			}
		}
		return true;
	}
	
	// 상점 사용가능 판별.
	public bool isSupport() {
		if(m_object == null) {
			return false;
		}
		return m_object.Get<bool>("isSupport");
	}
	
	// 결제 요청.
	public bool requestPurchase(string id, string dev) {
		if(m_object == null) {
			return false;
		}		
		return m_object.Call<bool>("requestPurchase", id, dev);
	}
	
	// 결제 성공 판단.
	public bool isSuccess() {
		if(m_object == null) {
			return false;
		}
		return m_object.Call<bool>("isSuccess");
	}
	
	// 영수증 얻기.
	public string getReceipt() {
		if(m_object == null) {
			return "";
		}
		return m_object.Call<string>("getReceipt");
	}
	
	public string getKey() {
		if(m_object == null) {
			return "";
		}
		return m_object.Call<string>("getKey");
	}
	
	public void clear() {
		if(m_object != null) {
			m_object.Call<string>("clearReceiptAndKey");
		}
	}
	
	/// <summary>
	/// With m_object cleared, every wrapper falls back to its default until getInsutance fetches an
	/// instance again.
	/// </summary>
	public void exit() {
		if(m_object != null) {
			m_object.Call("exit");
			m_object = null;
		}
	}
	
	// 프로세스가 끝났는가?
	public bool isEnd() {
		// Unlike the other wrappers, this reports true rather than false when no object is held.
		if(m_object == null) {
			return true;
		}
		return m_object.Call<bool>("isEnd");
	}

	/// <summary>
	/// m_wait is raised before the native calls so that checker state 1 holds until callback
	/// receives a header that clears it; the callback target is registered before
	/// initPurchaseSystem so that the answer can reach this object.
	/// </summary>
	public void initPurchase() {
		if (!is_init) {
			m_wait = true;

			is_init = true;
			AndroidJavaClass _jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
			AndroidJavaObject _jo = _jc.GetStatic<AndroidJavaObject> ("currentActivity");
			
			_jo.Call ("setPurchaseEndCallToUnityMethod", gameObject.name, "nativeSendCatch");
			
			_jo.Call ("initPurchaseSystem");
		}
	}

	/// <summary>
	/// The header keeps its colon: for "signature:abc", index is 10, the head is "signature:" and
	/// the data is "abc"; a message that ends at the colon gives empty data.
	/// </summary>
	public void nativeSendCatch(string meg)
	{
		int index = meg.IndexOf(":") + 1;
		if(index != -1)
		{
			callback(meg.Substring(0,index), (index < meg.Length)? meg.Substring(index) : "");
		}
	}

	/// <summary>
	/// Clears the per-purchase state between transactions; m_userid and is_init are left unchanged.
	/// </summary>
	public static void reset() {
		m_wait = false;
		m_isPurchase = false;
		m_purchaseData = "";
		m_signature = "";
		m_money = 0;
        m_os_version = "";
    }

	/// <summary>
	/// m_wait stays true until callback sees a success, cancel, error or WaitEnd: header.
	/// </summary>
	static public void purchase(string productID, string dev){
		AndroidJavaClass _jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject _jo = _jc.GetStatic<AndroidJavaObject> ("currentActivity");
		
		_jo.Call ("onPurchase", productID, dev);

		m_wait = true;
	}

	/// <summary>
	/// Raises m_wait so that main4Android state 7 and checker state 23 wait for the native side to
	/// report the end of the consume.
	/// </summary>
	public static void consume(AndroidJavaObject obj){
		AndroidJavaClass _jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject _jo = _jc.GetStatic<AndroidJavaObject> ("currentActivity");

		_jo.Call ("onConsume",obj);

		m_wait = true;
	}

	static public void systemExit() {
		AndroidJavaClass _jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject _jo = _jc.GetStatic<AndroidJavaObject> ("currentActivity");
		
		_jo.Call ("exitSystem");

		is_init = false;

	}

	/// <summary>
	/// Returns the next pending purchase object from the activity, or null when it reports none,
	/// hands back null, or the Java call throws; callers treat null as nothing to process.
	/// </summary>
	static public AndroidJavaObject getPurchaseData(){
		AndroidJavaClass _jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject _jo = _jc.GetStatic<AndroidJavaObject> ("currentActivity");
		try {
			if(_jo.Call<bool>("isPurchaseDataEmpty")){
				return null;
			}
			else{
				AndroidJavaObject obj = _jo.Call<AndroidJavaObject>("getPurchaseData");
				if(obj != null) {
					return obj;
				}else
				{
					return null;
				}
			}
		} catch (Exception) {
			return null;
		}
	}
	
	/// <summary>
	/// Copies the receipt, signature, amount and user id out of a pending purchase object into the
	/// static fields that Send_CS_VIP_PAYINFO_REQ reads.
	/// </summary>
	public static void analysisPuchaseData(AndroidJavaObject o) {
		AndroidJavaClass _jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject _jo = _jc.GetStatic<AndroidJavaObject> ("currentActivity");

		m_purchaseData = _jo.Call<string>("getPurchaseJSON",o);
		m_signature = _jo.Call<string>("getPurchaseSignature", o);
		m_money = 0;		

        // get version code
        m_os_version = "";
        string os_info = null;
        os_info = SystemInfo.operatingSystem;
        if (os_info != null)
        {
            // Keeps the first space-separated token of SystemInfo.operatingSystem that contains a
            // dot, so "A B 1.2 C" gives "1.2"; if no token has a dot, the version stays empty.
            int os_length = os_info.Split(' ').Length;
            if (os_length >= 1)
            {
                string[] os_array = new string[os_length];
                os_array = os_info.Split(' ');
                for (int i = 0; i < os_length; i++)
                {
                    if (os_array[i].Contains(".")) // +4.4.2+ 이런식으로 파싱된다.
                    {
                        m_os_version = os_array[i];
                        break;
                    }
                }
            }
        }

        // money
        string itemPrice = _jo.Call<string>("getPurchasePrice", o);
		// A product string outside this list leaves m_money at 0; two of the listed strings map to
		// the same amount.
		if (itemPrice != null)
		{
			if(itemPrice == "dsb.a.stone0060"){m_money = 30;}
			if(itemPrice == "dsb.a.stone0240"){m_money = 150;}
			if(itemPrice == "dsb.a.stone0300"){m_money = 150;}
			if(itemPrice == "dsb.a.stone0600"){m_money = 300;}
			if(itemPrice == "dsb.a.stone1200"){m_money = 590;}
			if(itemPrice == "dsb.a.stone1800"){m_money = 890;}
			if(itemPrice == "dsb.a.stone3000"){m_money = 1490;}
			if(itemPrice == "dsb.a.stone6000"){m_money = 2990;}
			
		}
		
		// userid
        itemPrice = _jo.Call<string>("getPurchaseDeveloperPayload", o);
        // The developer payload is parsed as the user id; null or empty text gives 0, and
        // non-numeric or out-of-range text also gives 0, because int.Parse throws and the catch
        // sets it.
        try
        {
            if (itemPrice != null)
            {
                if (itemPrice.Length > 0)
                {
                    m_userid = int.Parse(itemPrice);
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
    /// Variant for receipts delivered by callback events: the amount comes from the caller
    /// (main4Android passes 0), and a Java helper reads the user id from the JSON rather than from
    /// a purchase object.
    /// </summary>
    public static void analysisPuchaseData(string json, string sign, int money)
    {
        AndroidJavaClass _jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject _jo = _jc.GetStatic<AndroidJavaObject>("currentActivity");

        m_purchaseData = json;
        m_signature = sign;
        m_money = money;

        // get version code
        m_os_version = "";
        string os_info = null;
        os_info = SystemInfo.operatingSystem;
        if (os_info != null)
        {
            int os_length = os_info.Split(' ').Length;
            if (os_length >= 1)
            {
                string[] os_array = new string[os_length];
                os_array = os_info.Split(' ');
                for (int i = 0; i < os_length; i++)
                {
                    if (os_array[i].Contains(".")) // +4.4.2+ 이런식으로 파싱된다.
                    {
                        m_os_version = os_array[i];
                        break;
                    }
                }
            }
        }

        // userid
        string itemPrice = _jo.Call<string>("getPurchaseDeveloperPayloadToString", json);
        try
        {
            if (itemPrice != null)
            {
                if (itemPrice.Length > 0)
                {
                    m_userid = int.Parse(itemPrice);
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
	/// Only the listed headers have an effect; success, cancel and error all end the wait, but only
	/// success marks a purchase to report.
	/// </summary>
	public static void callback(string head, string data) {
		Debug.Log("AndroidStoreManager callbak!!!");
		if(head == "purchaseData:") {
			m_purchaseData = data;
		}
		if(head == "signature:") {
			m_signature = data;
		}
		if(head == "PurchaseSuccess:"){
			m_wait = false;
			m_isPurchase = true;
		}
		if(head == "PurchaseCancel:"){
			m_wait = false;
			m_isPurchase = false;
		}
		if(head == "PurchaseError:"){
			m_wait = false;
			m_isPurchase = false;
		}
		if(head == "WaitEnd:"){
			m_wait = false;
		}
		
	}
	
	/// <summary>
	/// Signs with the static m_signature rather than a parameter, so analysisPuchaseData or a
	/// signature: event must have set it first; both lengths are UTF-8 byte counts.
	/// </summary>
	public static void Send_CS_VIP_PAYINFO_REQ(string payInfo) {
		Debug.Log("Send_CS_VIP_PAYINFO_REQ");
        // send packet 
        CS_VIP_PAYINFO_REQ msg = new CS_VIP_PAYINFO_REQ();
		msg.m_PayInfo = System.Text.Encoding.UTF8.GetBytes(payInfo);
		msg.m_Len = msg.m_PayInfo.Length;
		msg.m_byPlatform = 1;
		
		msg.m_Sign = System.Text.Encoding.UTF8.GetBytes(m_signature);
		msg.m_SignLen = msg.m_Sign.Length;
		
		SDNetGlobal.SendMessage(msg);
	}

	/// <summary>
	/// Results 0 and 2 are both treated as accepted and move the waiting machine on to consuming.
	/// Any other result sends the checker back to state 2, or returns main4Android to idle. The
	/// checker is tested first, so it takes the reply if both are waiting.
	/// </summary>
	private static void msg_SC_VIP_PAYINFO_ACK(int iMsgID, ref CMessage msg)
	{
		SC_VIP_PAYINFO_ACK receive_msg = (SC_VIP_PAYINFO_ACK)msg;
		Debug.Log("Get SC_VIP_PAYINFO_ACK : " + receive_msg.m_Result);
		if (receive_msg.m_Result == 0)	// success
		{
			Singleton<sdUICharacter>.Instance.ShowOkMsg("儲值成功！");
			if (Singleton<sdAndroidStoreManager>.Instance.checker.m_checkMode == 21 ) {
				Singleton<sdAndroidStoreManager>.Instance.checker.m_checkMode = 22;
			} else if (Singleton<sdAndroidStoreManager>.Instance.m_mode == 5 ) {
				Singleton<sdAndroidStoreManager>.Instance.m_mode = 6;
			} else {
				Debug.Log("No function is buying");
			}
		}
		else if (receive_msg.m_Result == 2)  // 중복
		{
			Singleton<sdUICharacter>.Instance.ShowOkMsg("儲值已完成！");
			// 성공한걸루 간주.
			if(Singleton<sdAndroidStoreManager>.Instance.checker.m_checkMode == 21 ) {
				Singleton<sdAndroidStoreManager>.Instance.checker.m_checkMode = 22;
			} else if (Singleton<sdAndroidStoreManager>.Instance.m_mode == 5 ) {
				Singleton<sdAndroidStoreManager>.Instance.m_mode = 6;
			} else {
				Debug.Log("No function is buying");
			}
		}
		else
		{
			Singleton<sdUICharacter>.Instance.ShowOkMsg("伺服器儲值失敗！\n請稍後重啟遊戲重試\n或聯絡客服協助處理！");
			if(Singleton<sdAndroidStoreManager>.Instance.checker.m_checkMode == 21 ) {
				Singleton<sdAndroidStoreManager>.Instance.checker.m_checkMode = 2;
			} else if (Singleton<sdAndroidStoreManager>.Instance.m_mode == 5 ) {
				Singleton<sdAndroidStoreManager>.Instance.m_mode = 3;
			} else {
				Debug.Log("No function is buying");
			}
		}
	}

	/// <summary>
	/// Registers the handler that advances both machines once the server answers a pay-info
	/// request.
	/// </summary>
	void Start(){
		SDNetGlobal.setCallBackFunc(3551, msg_SC_VIP_PAYINFO_ACK);
	}

	/// <summary>
	/// main4Android advances only on frames where checker.run() returns true, which requires a
	/// store panel to be open and the checker to be finished.
	/// </summary>
	void Update(){
        //  미결 결제 회수.
        if (checker.run())
		{

			main4Android();

		} // 구글 미결 처리 끝.
	}
	
	/// <summary>
	/// checker.run() here also advances the checker by one step, with the same side effects as a
	/// frame of Update.
	/// </summary>
	public void startPayment(string m_code) {
		
		// 미결제 진행중이면 새로운 결제 프로세스를 허용할 수 없다.
		if(checker.run() == false) {
			return;
		}
		if(m_mode != 3) {
			return;
		}

		Debug.Log("startPayment : "+ m_code);
		purchase (m_code, SDGlobal.ptUserName);
		
		m_mode = 4;
		m_wait = true;
	}
	
	// android 결제 처리.
	bool main4Android() {
		// States 4 and 7 poll m_wait; state 5 waits for msg_SC_VIP_PAYINFO_ACK to move it to 6 or
		// 3. Values outside 3–7 return false and change nothing.
		switch(m_mode) {
			// 대기.
		case 3:
			return false;
			
			// 결제 진행중.
		case 4:
			
			if(m_wait == true) {
				return true;
			}
			
			m_wait = false;
			// 응답이 왔으면 판정.
			if(m_isPurchase == true) {
				// 결제 결과 검수.
				analysisPuchaseData(m_purchaseData, m_signature, 0);
				Send_CS_VIP_PAYINFO_REQ(m_purchaseData);
				m_isPurchase = false;
				m_mode = 5;
				return true;
			}
			// 결제 대기중지. (이건 그냥 버튼 누른 사람.)
			m_mode = 3;
			return true;
			
		case 5:
			return true;
			
		case 6:
			// Consumes whatever getPurchaseData returns at this moment, passing it on even if it
			// is null.
			consume(getPurchaseData());
			m_mode = 7;
			return false;

		case 7:
			if(m_wait == true) {
				return true;
			}
			reset();
			m_mode = 3;
			return false;
		}
		
		return false;
	}

	// 구글 결제 미완료건들의 처리를 위해
	public class GooglePlay_CheckObject
	{
		/// <summary>
		/// 0 starts the plugin, 1 waits for init, 2 fetches a pending purchase, 3 and 4 mean
		/// finished, 21 waits for the server, 22 consumes, and 23 waits for the consume before
		/// going back to 2.
		/// </summary>
		public int m_checkMode = 0;

		/// <summary>
		/// Keeps the pending purchase across frames, from sending it in state 2 to consuming it in
		/// state 22.
		/// </summary>
		AndroidJavaObject tempPurchase;

		// return == true : 일반적인 인게임 진행
		// return == false : 검사모드이므로 인게임 진행 금지
		public bool run() {
			// MallManager가 있다면 판매창 오픈 중. 
			if(Singleton<sdMallManager>.Instance.m_MainPanel == null ||
			   Singleton<sdMallManager>.Instance.m_MainPanel.activeSelf == false) {
                // Returns false and leaves the state unchanged unless the mall panel is active or
                // the month card panel is open.
                if (Singleton<MonthCardPanel>.Instance.IsOpen() == false)
                {
                    return false;
                }
			}
			// Each call moves at most one step; true is returned in state 4 and for any unlisted
			// value.
			switch(m_checkMode) {
			case 0:
				Singleton<sdAndroidStoreManager>.Instance.initPurchase();
				m_checkMode = 1;
				return false;
				
			case 1:
				if(sdAndroidStoreManager.m_wait == false) {
					m_checkMode = 2;
				}
				return false;
				
			case 2:
				tempPurchase = getPurchaseData();
				if(tempPurchase == null) {
					m_checkMode = 3;
					return false;
				}
				Debug.Log("handle failed purchase :"+sdAndroidStoreManager.m_purchaseData);
				
				// 혹시 NoKeyPair로 뜻을 모를 오류로 실패한 경우에 필요한 교정작업.
				analysisPuchaseData(tempPurchase);
				Send_CS_VIP_PAYINFO_REQ(sdAndroidStoreManager.m_purchaseData);
				// msg_SC_VIP_PAYINFO_ACK moves 21 on to 22 when the server accepts, or back to 2
				// when it fails.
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
				
				// Returning to 2 lets leftover purchases be handled one after another until
				// getPurchaseData returns null.
				if(m_wait == false) {
					reset();
					tempPurchase = null;
					m_checkMode = 2;
				}
				return false;
			}
			
			return true;
		}
	}
}
