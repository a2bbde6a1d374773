/*
 * Bridges the game to login and payment methods on the Android activity for one build type. Start
 * derives platformtype from the app name, registers the shop product list handler, and on that
 * build keeps one persistent instance, which the static entry points need for coroutines. loginQQ
 * and loginWeiXin show a covering overlay in portrait, call the activity, and restore landscape
 * after three seconds. The public ...CallBack methods take results as plain strings and pass them
 * on to LoginUI, the parsed token fields, or server messages. SendTencentData sends the token
 * fields that LoginTicketCallBack parsed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using String = System.String;

public class TencentCenter : MonoBehaviour {
	/// <summary>
	/// Set in Start. The static SDK entry points do nothing unless it equals PlatformTencent.
	/// </summary>
	public static TencentCenter.ClientType platformtype;
	public GameObject screenobj = null;//腾讯登陆时拦截点击

	/// <summary>
	/// Assigned only on a PlatformTencent build, so on every other build Instance stays null.
	/// </summary>
	private static TencentCenter _instance;
	public static string openid = string.Empty;
	public static string accessToken = string.Empty;
	private static string refreshToken = string.Empty;
	private static string payToken = string.Empty;
	private static string flag = string.Empty;
	private static string desc = string.Empty;
	private static string pf = string.Empty;
	private static string pf_key = string.Empty;
	
	private static AndroidJavaClass s_jc;
	private static AndroidJavaObject s_jo;
	public static bool LoginSucceedQQ = false;

	private static int platform = -1;
	/// <summary>
	/// Copy of the platform value parsed from the login ticket. It is sent as m_Type and stays -1
	/// until a ticket with a non-empty platform value has been parsed.
	/// </summary>
	private static int serverplatform = -1;

	public enum ClientType
	{
		PlatformGplus = 0,//G+
		PlatformTencent = 1,//腾讯
		PlatformGMClient = 2,//GM内网版
		PlatformJrtt = 3,
		PlatformVivo = 4,//Vivo
		PlatformAreaChange = 5,//G+分服新包名
		PlatformSheena = 6
	}
	
	public static TencentCenter Instance
	{
		get
		{
			return _instance;
		}
	}
	
	public static void InitSync()
	{
		SDNetGlobal.setCallBackFunc(5001, new MessageCallback(msg_SCID_SHOP_PRODUCTLIST_NTF));
	}

	static void msg_SCID_SHOP_PRODUCTLIST_NTF(int iMsgID, ref CMessage msg)
	{
		// Runs on any Android build or on a PlatformTencent build. m_gHomeProducts is cleared and
		// refilled, keyed by product code.
		if (UnityEngine.Application.platform == RuntimePlatform.Android || platformtype == ClientType.PlatformTencent) {
			CliProto.SC_SHOP_PRODUCTLIST_NTF get=(CliProto.SC_SHOP_PRODUCTLIST_NTF)msg;			
			
			Singleton<sdMallManager>.Instance.m_gHomeProducts.Clear ();		
			Debug.Log ("msg_SCID_SHOP_PRODUCTLIST_NTF");
			for (int i=0; i<get.m_ProductCount; i++) {
				sdMallManager.GHomeProduct pro = new sdMallManager.GHomeProduct ();
				// The product id bytes are decoded as UTF-8, and NUL characters are trimmed from
				// both ends of the code.
				pro.ProductCode = System.Text.Encoding.UTF8.GetString (get.m_ProductList [i].m_UID).Trim (new char[]{(char)0});
				pro.price = get.m_ProductList [i].m_RMB;
				pro.cash = get.m_ProductList [i].m_Cash;
				Singleton<sdMallManager>.Instance.m_gHomeProducts.Add (pro.ProductCode, pro);
			}
		}			
	}
	void Start()
	{
		// The checks run in order and the first match wins. A name containing both "tencent" and
		// "vivo" becomes PlatformTencent. A name containing "11ds" skips the area-change group
		// even though it also contains "1ds". A name matching none of the checks becomes
		// PlatformGplus.
		string strAppName = BundleGlobal.AppVersion()["appName"];
		Debug.Log ("platform" + strAppName);
		if(strAppName.Contains("tencent")){
			platformtype = ClientType.PlatformTencent;
		}else if(strAppName.Contains("jrtt")){
			platformtype = ClientType.PlatformJrtt;
		}else if(strAppName.Contains("DS_TEST_GM")){
			platformtype = ClientType.PlatformGMClient;
		}else if(strAppName.Contains("sheena")){
			platformtype = ClientType.PlatformSheena;
		}else if(!strAppName.Contains("11ds") && (strAppName.Contains("ggg") || strAppName.Contains("1ds") || strAppName.Contains("6ds")
		         || strAppName.Contains("wqyds"))){
			platformtype = ClientType.PlatformAreaChange;
		}else if(strAppName.Contains("vivo")){
			platformtype = ClientType.PlatformVivo;
		}else{
			platformtype = ClientType.PlatformGplus;
		}
		Debug.Log ("platformtype" + platformtype);
		InitSync();
	    // A second copy on a PlatformTencent build destroys its own GameObject, so only the first
	    // instance persists across scenes.
	    if (platformtype == ClientType.PlatformTencent ) {
			if (Instance == null) {
				_instance = this;
				DontDestroyOnLoad (this.gameObject);
			}else{
				Destroy(this.gameObject);
			}
		}
		getTencentScreenObj ();
	}

	//获取TencentCenter所属的screen对象
	private GameObject getTencentScreenObj(){
		if (screenobj == null) {
			GameObject ngui = GameObject.Find("NGUIRoot");
			if(ngui && ngui.transform.FindChild("UICamera/tencentscreen")){
				screenobj = ngui.transform.FindChild("UICamera/tencentscreen").gameObject;				
				if(screenobj){
					screenobj.SetActive(false);
					screenobj.transform.FindChild("sprite").gameObject.SetActive(true);
				}
			}
		}
		return screenobj;
	}

	/// <summary>
	/// Fetches the current Unity player activity once and reuses it for every SDK call. Each call
	/// names a method on that activity.
	/// </summary>
	private static AndroidJavaObject jo() {
		if (s_jo == null) {
			s_jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			s_jo = s_jc.GetStatic<AndroidJavaObject>("currentActivity");
		}
		return s_jo;  
	}
	
	//腾讯QQ登陆接入SDK
	private static void QQLoginTencentSDK()
	{
		Debug.Log ("callsdk QQLoginTencentSDK");
		jo().Call ("QQLoginTencentSDK");
	}
		
	//微信登陆			
	private static void WeiXinLoginTencentSDK()
	{
		Debug.Log ("callsdk WeiXinLoginTencentSDK");		
		jo().Call ("WeiXinLoginTencentSDK");
	}
	
	//退出登录
	private static void LogoutTencentSDK()
	{
		Debug.Log ("callsdk LogoutTencentSDK");
		jo().Call ("LogoutTencentSDK");
	}	
	
	private static void LoginTicketTencentSDK()
	{
		Debug.Log ("callsdk LoginTicketTencentSDK");
		jo().Call ("LoginTicketTencentSDK");
	}

	//支付tencent SDK
	private static void TencentPaySDK(int number,string accountid,string roleid,string mallid)
	{
		Debug.Log ("callsdk TencentPaySDK");
		// The arguments go in the order number, accountid, roleid, mallid.
		jo().Call ("TencentPaySDK", new object[]{number,accountid,roleid,mallid});
	}
	
	//***QQLogin***
	public void QQLoginSuccCallBack(string openid){
		Debug.Log("QQLoginCallBack: " + openid);
		// The overlay is hidden and LoginSucceedQQ set to true. A WeiXin login success sets it to
		// false, so the flag tells which of the two logins succeeded last.
		Instance.StopCoroutine (waitloginQQ ());
		if (Instance.getTencentScreenObj ()) {
			Instance.getTencentScreenObj().SetActive(false);
		}
		// LandscapeLeft is set first to turn the screen back from the portrait mode used during
		// login, then AutoRotation releases it.
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		Screen.orientation = ScreenOrientation.AutoRotation;
		LoginSucceedQQ = true;
		LoginUI.TencentCallBack (openid);
	}
	
	public void QQLoginFailCallBack(String s){
		Debug.Log("QQLoginFailedCallBack: " + s);
		if (Instance.getTencentScreenObj ()) {
			Instance.getTencentScreenObj().SetActive(false);
		}
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		Screen.orientation = ScreenOrientation.AutoRotation;
		// Only the exact string "QQLoginFail" shows a dialog. Any other failure string just hides
		// the overlay and restores landscape.
		if (s.Equals ("QQLoginFail")) {
			Singleton<sdUICharacter>.Instance.ShowOkMsg("QQ登陸驗證失敗, 請重新嘗試！", null, false, 0, true);
		}
	}
	
	//***WeiXinLogin***
	public void WeiXinLoginSuccCallBack(string openid){
		Debug.Log("WeiXinLoginCallBack: " + openid);
		Instance.StopCoroutine(waitloginWeiXin());
		if (Instance.getTencentScreenObj ()) {
			Instance.getTencentScreenObj().SetActive(false);
		}
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		Screen.orientation = ScreenOrientation.AutoRotation;
		LoginSucceedQQ = false;
		LoginUI.TencentCallBack (openid);
	}
	
	public void WeiXinLoginFailCallBack(String s){
		Debug.Log("WeiXinLoginFailedCallBack: " + s);
		// For "wxNotInstall", the dialog is shown before the overlay is hidden.
		if (s.Equals ("wxNotInstall")) {
			Singleton<sdUICharacter>.Instance.ShowOkMsg("請先安裝微信！", null, false, 0, true);
		}
		if (Instance.getTencentScreenObj ()) {
			Instance.getTencentScreenObj().SetActive(false);
		}
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		Screen.orientation = ScreenOrientation.AutoRotation;
		if (s.Equals ("WeiXinLoginFail")) {
			Singleton<sdUICharacter>.Instance.ShowOkMsg("微信登陸驗證失敗, 請重新嘗試！", null, false, 0, true);			
		}
	}
	
	public void WeiXinRefreshTokenSuccCallBack(string s){
		Debug.Log("WeiXinRefreshTokenSuccCallBack: " + s);
		// The refreshed token string is parsed like a login ticket, and the resulting fields are
		// then sent to the server.
		LoginTicketCallBack (s);
		SendTencentData ();
	}
	
	public void WeiXinRefreshTokenFailCallBack(string s){
		Debug.Log("WeiXinRefreshTokenFailCallBack: " + s);
	}
	
	public static string openidToken{
		// The openid and access token joined by ';'.
		get{return openid +";"+ accessToken;}
	}

	//获取充值平台token
	public void LoginTicketCallBack(string loginTicket){
		// Expects at least eight '|' segments, each "key=value", and takes the text after the
		// first '='. When segment 0 is empty, nothing changes. Platform 2 reads access and refresh
		// tokens and platform 1 reads access and pay tokens. For example,
		// "p=2|a=T|r=R|o=O|f=F|d=D|pf=P|k=K" gives platform 2, accessToken T, refreshToken R,
		// openid O, and pf_key K.
		string[] g = loginTicket.Split('|');		
		if (!g[0].Split('=')[1].ToString().Equals(string.Empty)) {
			Debug.Log ("LoginRecordCallBack: " + loginTicket);
			platform = Int32.Parse(g[0].Split('=')[1].ToString());
			Debug.Log ("platform: " + platform);
			serverplatform = platform;
			if (platform == 2) {
				accessToken = g[1].Split('=')[1].ToString();
				refreshToken = g[2].Split('=')[1].ToString();
			} else if (platform == 1) {
				accessToken = g[1].Split('=')[1].ToString();
				payToken = g[2].Split('=')[1].ToString();
			}
			openid = g [3].Split ('=') [1].ToString ();
			flag = g [4].Split ('=') [1].ToString ();
			desc = g [5].Split ('=') [1].ToString ();
			pf = g [6].Split ('=') [1].ToString ();
			pf_key = g [7].Split ('=') [1].ToString ();	
		}		
	}
	
	public void LogoutCallBack(String s){
		Debug.Log("LogoutCallBack: " + s);
		Debug.Log("userid=" + SDGlobal.userid);
		// userid is always cleared. Relogin runs only while the "login" scene is loaded and
		// @GameLevel exists.
		SDGlobal.userid = string.Empty;
		GameObject g = GameObject.Find ("@GameLevel");
		if (g && Application.loadedLevelName == "login") {
			Debug.Log("LogoutCallBack do it");
			LoginUI loginUI = g.GetComponent<LoginUI>();
			loginUI.Relogin();			
		}		
	}
	
	public void TencentPayCallBack(String s){
		Debug.Log("TencentPayCallBack: " + s);
		// Forwards the SDK result with the current server time (server begin time plus elapsed
		// time) and the client DB id.
		sdMallMsg.Send_CS_TENCENT_ORDER_NTF(s,Singleton<sdGlobalDatabase>.Instance.ServerBeginTime + Singleton<sdGlobalDatabase>.Instance.TimeFromServerBeginTime,Singleton<sdGlobalDatabase>.Instance.GetClientDBID());
	}

	//发送平台Login信息
	public static void loginQQ(){
		// Needs the persistent instance, which only exists on this build type.
		if (platformtype == ClientType.PlatformTencent ) {
			Instance.StopCoroutine(Instance.waitloginQQ ());
			Instance.StartCoroutine (Instance.waitloginQQ ());
		}
	}
	/// <summary>
	/// Shows the overlay in portrait, sizes its texture, and waits 0.1 s before calling the SDK.
	/// After 3 s it hides the overlay and restores landscape, whether or not a callback has come.
	/// </summary>
	private IEnumerator waitloginQQ(){
		Debug.Log ("loginQQ for wait");
		if (Instance.getTencentScreenObj()) {
			Instance.getTencentScreenObj().SetActive(true);
		}
		Screen.orientation = ScreenOrientation.Portrait;
		
		makeScreenPerfect ();
		yield return new WaitForSeconds(0.1f);
		QQLoginTencentSDK();
		yield return new WaitForSeconds(3f);
		if (Instance.getTencentScreenObj ()) {
			Instance.getTencentScreenObj().SetActive(false);
		}
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		Screen.orientation = ScreenOrientation.AutoRotation;
	}
	
	public static void loginWeiXin(){
		if (platformtype == ClientType.PlatformTencent ) {
			Instance.StopCoroutine(Instance.waitloginWeiXin ());
			Instance.StartCoroutine (Instance.waitloginWeiXin ());
		}
	}
	private IEnumerator waitloginWeiXin(){
		if (Instance.getTencentScreenObj()) {
			Instance.getTencentScreenObj().SetActive(true);
		}
		Screen.orientation = ScreenOrientation.Portrait;
		
		makeScreenPerfect ();
		yield return new WaitForSeconds(0.1f);
		WeiXinLoginTencentSDK();
		yield return new WaitForSeconds(3f);
		if (Instance.getTencentScreenObj()) {
			Instance.getTencentScreenObj().SetActive(false);
		}
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		Screen.orientation = ScreenOrientation.AutoRotation;
	}
	
	public static void GetTencentTicket(){
		if(platformtype == ClientType.PlatformTencent){
			LoginTicketTencentSDK();
		}
	}
	
	public static void logout(){
		Debug.Log ("tencent logout " + platformtype);
		if(platformtype == ClientType.PlatformTencent ){
			LogoutTencentSDK();
		}
	}
	
	public static void tencentPay(int number,String mallid){
		string accountid = SDNetGlobal.AccountID;
		// Reads mainChar.DBID before the platform check, so every build needs a main character
		// here.
		string roleid = Singleton<sdGlobalDatabase>.Instance.mainChar.DBID.ToString();
		Debug.Log("tencentPay amount:" + number + "accountid:" + accountid +  "roleid:" + roleid + "mallid:" + mallid);
		if(platformtype == ClientType.PlatformTencent ){
			TencentPaySDK(number,accountid,roleid,mallid);
		}
	}
	
	//同步平台Login信息到后台
	public static void SendTencentData(){
		Debug.Log ("SendTencentData");

        // Sends the static fields as UTF-8 bytes. serverplatform is cast to byte, so a value of -1
        // (no ticket parsed yet) goes out as 255.
        SDNetGlobal.SendMessage(new CliProto.CS_TENCENT_SDKTOKEN_NTF() { m_SDKToken = { 
				m_Type = (byte)serverplatform, 
				m_OpenID = System.Text.Encoding.UTF8.GetBytes(openid), 
				m_OpenKey = System.Text.Encoding.UTF8.GetBytes(accessToken), 
				m_PayToken = System.Text.Encoding.UTF8.GetBytes(payToken), 
				m_PfInfo = System.Text.Encoding.UTF8.GetBytes(pf), 
				m_PfKey = System.Text.Encoding.UTF8.GetBytes(pf_key)
			} });
	}

	//腾讯SDK接入屏幕适配
	public void makeScreenPerfect(){
		// Returns with no change when there is no overlay. Otherwise the texture is set to a fixed
		// 720x1280 whatever the screen size.
		if (getTencentScreenObj () == null) {
			return;
		}
		UITexture texture = getTencentScreenObj ().transform.FindChild ("sprite").GetComponent<UITexture> ();
		Int32 now_height = Screen.height;
		Int32 now_width = Screen.width;
		texture.SetDimensions (720,1280);
	}


}
