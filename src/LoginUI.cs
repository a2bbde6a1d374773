/*
 * Runs the login scene as a step machine kept in the static m_Step. Start registers the protocol
 * and module message handlers once, wires the panel buttons, hides every panel and logs in with
 * the configured account. From then on, server replies arrive through static handlers registered
 * with SDNetGlobal; each moves m_Step forward and sends the next request. The handlers reach the
 * panels through ms_Instance and skip the UI work when no instance exists. Error replies go
 * through LoginFailed, which rewinds to SelectServer so the player can start again.
 */
using System;
using System.Text;
using UnityEngine;

/// <summary>
/// 登录场景的启动脚本(挂在@GameLevel上): 注册协议和各消息模块, 建UI根节点, 然后走登录流程:
/// 平台登录 -> 选服(SdRoleWndSelectServer) -> 开始游戏(网关登录) -> 角色列表 -> 创建角色(随机名字)或选择角色
/// -> 进入游戏 -> 进入场景 -> 加载主城(sdLevelLoading, sdTown)
/// </summary>
public class LoginUI : MonoBehaviour
{
	/// <summary>
	/// The step moves forward through clicks and replies, and LoginFailed and Relogin put it back
	/// to SelectServer. The GC_ROLELIST and SC_SELF_ENTERSCENE handlers compare against it and drop
	/// replies that arrive in any other step.
	/// </summary>
	public enum LoginStep
	{
		None,
		SelectServer,	//选服, 开始游戏
		GateLogin,		//网关登录, 等角色列表
		CreateRole,		//创建角色
		ChooseRole,		//选择角色
		SelectRole,		//等选角结果
		EnterGame,		//等进入游戏结果
		EnterScene,		//等进入场景结果
		LoadTown,		//加载主城
	}

	/// <summary>
	/// Static so the static handlers can read and set it; it outlives the LoginUI object and stays
	/// None until TencentCallBack runs while an instance exists.
	/// </summary>
	public static LoginStep m_Step = LoginStep.None;
	public static GameObject m_AccountTW = null;	//引继码窗口
	public static bool m_bAgreementOver = false;	//已同意用户协议
	/// <summary>
	/// Set in Awake and cleared in OnDestroy only while it still points at this object, so
	/// destroying an older instance does not wipe a newer one.
	/// </summary>
	static LoginUI ms_Instance = null;
	/// <summary>
	/// Keeps InitMsg from registering protocols and module handlers again when the login scene is
	/// entered a second time.
	/// </summary>
	static bool ms_bMsgInit = false;

	//开始游戏面板: 服务器名, 版本号, 开始按钮(btn_Start), 选服按钮(btn_Server), 引继码按钮(btn_AccountTW)
	public GameObject m_LoginPanel;
	//创建角色面板: 名字输入框(input_Name), 随机名字(btn_Random), 创建(btn_Create), 发型发色(CreateChar)
	public GameObject m_CreatePanel;
	//选择角色面板: 角色名(lb_Name), 进入游戏(btn_EnterGame)
	public GameObject m_SelectPanel;
	public UILabel m_lbNotification;	//本地推送提示

	/// <summary>
	/// These four are found by child name in Start, so the panels must contain children with
	/// exactly those names.
	/// </summary>
	UILabel m_lbVersion;
	UILabel m_lbServerName;
	UIInput m_inputName;
	UILabel m_lbRoleName;

	void Awake()
	{
		ms_Instance = this;
	}

	void OnDestroy()
	{
		if (ms_Instance == this)
			ms_Instance = null;
	}

	void Start()
	{
		// Handlers are registered before any connection exists, and the UI root is built before
		// TencentCallBack at the end opens the server window on it.
		InitMsg();
		InitUIRoot();
		Singleton<ActivityOnline>.Instance.InitTaskData();
		Singleton<sdMysteryShopMgr>.Instance.Init();
		Singleton<sdGuildManager>.Instance.InitGuildWarTime();
		Singleton<sdGuildManager>.Instance.InitGuildFlag();

		m_lbVersion = m_LoginPanel.transform.FindChild("lb_Version").GetComponent<UILabel>();
		m_lbServerName = m_LoginPanel.transform.FindChild("lb_Server").GetComponent<UILabel>();
		UIEventListener.Get(m_LoginPanel.transform.FindChild("btn_Start").gameObject).onClick = OnClickStart;
		UIEventListener.Get(m_LoginPanel.transform.FindChild("btn_Server").gameObject).onClick = OnClickServer;
		UIEventListener.Get(m_LoginPanel.transform.FindChild("btn_AccountTW").gameObject).onClick = OnClickAccountTW;
		m_inputName = m_CreatePanel.transform.FindChild("input_Name").GetComponent<UIInput>();
		Transform style = m_CreatePanel.transform.FindChild("CreateChar");
		style.GetComponent<CreateChar>();
		// Each ButtonType value except None names a child of CreateChar, and that child's button
		// is given the value, so a new enum value needs a child of the same name.
		foreach (CreateCharButton.ButtonType type in Enum.GetValues(typeof(CreateCharButton.ButtonType)))
		{
			if (type != CreateCharButton.ButtonType.None)
				style.FindChild(type.ToString()).GetComponent<CreateCharButton>().myType = type;
		}
		UIEventListener.Get(m_CreatePanel.transform.FindChild("btn_Random").gameObject).onClick = OnClickRandomName;
		UIEventListener.Get(m_CreatePanel.transform.FindChild("btn_Create").gameObject).onClick = OnClickCreate;
		m_lbRoleName = m_SelectPanel.transform.FindChild("lb_Name").GetComponent<UILabel>();
		UIEventListener.Get(m_SelectPanel.transform.FindChild("btn_EnterGame").gameObject).onClick = OnClickEnterGame;
		m_AccountTW = m_LoginPanel.transform.FindChild("AccountTW").gameObject;
		m_AccountTW.SetActive(false);
		// All panels start hidden; TencentCallBack shows the start panel only after the account is
		// stored.
		m_LoginPanel.SetActive(false);
		m_CreatePanel.SetActive(false);
		m_SelectPanel.SetActive(false);

		// 没有平台SDK时用设置里的账号登录
		TencentCallBack(SDNetGlobal.AccountID);
	}

	//注册协议和各模块的消息处理, 只做一次
	static void InitMsg()
	{
		if (ms_bMsgInit)
			return;
		ms_bMsgInit = true;
		CliProto.AddEncode_Decode();
		HeaderProto.AddEncode_Decode();

		SDNetGlobal.setCallBackFunc(CliProto.GC_LOGIN.static_id, new MessageCallback(msg_GC_LOGIN));
		SDNetGlobal.setCallBackFunc(CliProto.GC_ROLELIST.static_id, new MessageCallback(msg_GC_ROLELIST));
		SDNetGlobal.setCallBackFunc(CliProto.GC_SELECTROLE.static_id, new MessageCallback(msg_GC_SELECTROLE));
		SDNetGlobal.setCallBackFunc(CliProto.GSPKG_ENTERGAME_ACK.static_id, new MessageCallback(msg_GSPKG_ENTERGAME_ACK));
		SDNetGlobal.setCallBackFunc(CliProto.SC_SELF_BASE_PRO.static_id, new MessageCallback(msg_SC_SELF_BASE_PRO));
		SDNetGlobal.setCallBackFunc(CliProto.SC_SELF_ENTERSCENE.static_id, new MessageCallback(msg_SC_SELF_ENTERSCENE));

		sdRoleCreateMsg.init();
		sdEnterScene.init();
		sdActorMsg.init();
		sdItemMsg.init();
		sdSkillMsg.init();
		sdPetMsg.init();
		sdLevelMsg.init();
		sdMissionMsg.init();
		sdMailMgr.init();
		sdMallMsg.init();
		sdChatMsg.init();
		sdFriendMsg.init();
		sdTeamMsg.init();
		sdGuildMsg.init();
		sdGuildMineMsg.init();
		sdGuildBossMsg.init();
		sdGuildWorldBossMsg.init();
		sdPVPMsg.init();
		sdPVP15V15Msg.init();
		sdActGameMsg.init();
		sdRankLisrMsg.init();
		sdFmTowerMsg.init();
		sdMysteryShopMsg.init();
		sdOfflineAwardMsg.init();
		sdStarArrayMsg.init();
		sdTradeRingMsg.init();
		sdWorldHeroMsg.init();
		sdWheelofFortuneMsg.init();
		ChangeJobMgr.init();
		TencentCenter.InitSync();
	}

	//UI根节点 NGUIRoot/UICamera, 切换场景不销毁
	static void InitUIRoot()
	{
		if (Singleton<sdGlobalDatabase>.Instance.UICamera != null)
			return;
		GameObject root = GameObject.Instantiate(Singleton<sdResourceMgr>.Instance.Load("UI/NGUIRoot.prefab")) as GameObject;
		root.name = "NGUIRoot";
		root.transform.FindChild("UICamera").GetComponent<Camera>();
		Singleton<sdGlobalDatabase>.Instance.InitNGUIRoot();
	}

	// ---------------------------------------------------------------------------------------
	// 平台登录, 选服, 开始游戏
	// ---------------------------------------------------------------------------------------

	//平台登录成功(腾讯/设置里的账号): 记下账号, 打开选服
	public static void TencentCallBack(string openid)
	{
		// The account is stored in all three fields even when no LoginUI exists, so a later gate
		// login can still use it; doGateLogin prefers ptUserName and falls back to AccountID.
		SDGlobal.userid = openid;
		SDGlobal.ptUserName = openid;
		SDNetGlobal.AccountID = openid;
		if (ms_Instance == null)
			return;
		// Shows the start panel and opens the server list window on top of it at once.
		m_Step = LoginStep.SelectServer;
		ms_Instance.m_LoginPanel.SetActive(true);
		SetVersionInfo(SDNetGlobal.serverVersion);
		ms_Instance.OnClickServer(null);
	}

	//选服后显示服务器名和版本号
	public static void SetVersionInfo(string version)
	{
		if (ms_Instance == null)
			return;
		ms_Instance.m_lbVersion.text = version;
		ms_Instance.m_lbServerName.text = SDNetGlobal.serverName;
	}

	//本地推送的提示, 一条一行
	public static void RefreshNotification(System.Collections.Generic.List<string> notes)
	{
		if (ms_Instance != null && notes != null)
			ms_Instance.m_lbNotification.text = string.Join("\n", notes.ToArray());
	}

	//服务器列表: 每项的 SdRoleWndSelectServer.ID 为它在列表中的序号
	void OnClickServer(GameObject obj)
	{
		Singleton<sdUICharacter>.Instance.ShowSelectSrvWnd(true);
		Transform wnd = Singleton<sdUICharacter>.Instance.UIRoot.transform.FindChild("SdRoleWndSelectServer(Clone)");
		if (wnd == null)
			return;
		var list = SDNetGlobal.GetServerList(SDGlobal.userid);
		// Entry i of serverlist.json fills the child "server"+i. For example, three entries set
		// IDs 0, 1 and 2 on server0 to server2 and write each entry's ServerName. The window needs
		// at least as many such children as there are entries.
		for (int i = 0; i < list.Count; i++)
		{
			Transform item = wnd.FindChild("server" + i);
			item.GetComponent<SdRoleWndSelectServer>().ID = i;
			item.FindChild("Label").GetComponent<UILabel>().text = list[i].Attribute("ServerName");
		}
	}

	//引继码窗口: 输入引继码(AccountTW)
	void OnClickAccountTW(GameObject obj)
	{
		m_AccountTW.SetActive(true);
	}

	//开始游戏: 连接网关并登录
	void OnClickStart(GameObject obj)
	{
		m_LoginPanel.SetActive(false);
		// Set before connecting because msg_GC_ROLELIST ignores the role list in any other step; a
		// false result means the connect or the login send failed.
		m_Step = LoginStep.GateLogin;
		if (!SDNetGlobal.doGateLogin(false))
			LoginFailed("連接伺服器失敗！");
	}

	static void LoginFailed(string text)
	{
		// Shared error path for failed replies: it shows the message, rewinds to SelectServer and
		// reopens the start panel, where pressing start reconnects through doGateLogin.
		Singleton<sdUICharacter>.Instance.ShowOkMsg(text, null, false, 0, true);
		m_Step = LoginStep.SelectServer;
		if (ms_Instance != null)
			ms_Instance.m_LoginPanel.SetActive(true);
	}

	//重新登录(平台注销后): 断开连接, 回到开始界面
	public void Relogin()
	{
		// Closes the socket, hides both role panels and returns to the start panel in the
		// SelectServer step.
		SDNetGlobal.disConnect();
		m_CreatePanel.SetActive(false);
		m_SelectPanel.SetActive(false);
		m_Step = LoginStep.SelectServer;
		m_LoginPanel.SetActive(true);
	}

	static void msg_GC_LOGIN(int iMsgID, ref CMessage msg)
	{
		CliProto.GC_LOGIN refMsg = (CliProto.GC_LOGIN)msg;
		// Only an error is acted on here; a successful login shows nothing until GC_ROLELIST
		// arrives.
		if (refMsg.m_ErrCode != 0)
			LoginFailed("登錄失敗！(" + refMsg.m_ErrCode + ")");
	}

	//角色列表(SDNetGlobal.playerList已填好): 没有角色时创建, 否则选择
	static void msg_GC_ROLELIST(int iMsgID, ref CMessage msg)
	{
		// By this point SDNetGlobal.Dispatch has already rebuilt playerList and lastSelectRole
		// from this message. An empty list leads to the create panel, and any role leads to the
		// choose panel.
		if (m_Step != LoginStep.GateLogin || ms_Instance == null)
			return;
		if (SDNetGlobal.playerList.Count == 0)
			ms_Instance.ShowCreateRole();
		else
			ms_Instance.ShowChooseRole();
	}

	// ---------------------------------------------------------------------------------------
	// 创建角色
	// ---------------------------------------------------------------------------------------

	void ShowCreateRole()
	{
		m_Step = LoginStep.CreateRole;
		m_CreatePanel.SetActive(true);
		// The name box is prefilled with a random name, which the player can edit or reroll.
		m_inputName.value = RandomRoleName();
	}

	//随机名字: randomname表里随机一行的姓 + 随机一行的名
	public static string RandomRoleName()
	{
		sdCSVFile table = sdConfDataMgr.Instance().GetTable("randomname");
		if (table == null || table.Count == 0)
			return string.Empty;
		// Surname and given name come from two independently chosen rows, for example FirstName of
		// row 3 plus LastName of row 7. Random.Range excludes its upper bound, so indices run from
		// 0 to Count-1.
		RandomName first = sdConfDataMgr.ToObject<RandomName>(table.ValueByIndex(UnityEngine.Random.Range(0, table.Count)) as sdHashtable);
		RandomName last = sdConfDataMgr.ToObject<RandomName>(table.ValueByIndex(UnityEngine.Random.Range(0, table.Count)) as sdHashtable);
		return first.FirstName + last.LastName;
	}

	void OnClickRandomName(GameObject obj)
	{
		m_inputName.value = RandomRoleName();
	}

	void OnClickCreate(GameObject obj)
	{
		CreateChar style = CreateChar.Instance;
		// Without a CreateChar instance, hair style and color are sent as 0. The panel hides only
		// when the send succeeded; a server refusal reopens it through CreateRoleFailed.
		if (CreateRole(m_inputName.value, style != null ? style.m_HairStyle : (byte)0, style != null ? style.m_HairColor : (byte)0))
			m_CreatePanel.SetActive(false);
	}

	//服务器拒绝创建(重名等): 回到创建界面
	public static void CreateRoleFailed()
	{
		if (ms_Instance != null)
			ms_Instance.m_CreatePanel.SetActive(true);
	}

	//检查名字并发送创建角色; 名字为空时提示并返回false
	public static bool CreateRole(string name, byte hairStyle, byte hairColor)
	{
		// Null and whitespace-only names both become empty and are refused before anything is
		// sent.
		name = name == null ? string.Empty : name.Trim();
		if (name.Length == 0)
		{
			Singleton<sdUICharacter>.Instance.ShowOkMsg("角色名字不能為空！", null, false, 0, true);
			return false;
		}
		byte[] bytes = Encoding.UTF8.GetBytes(name);
		CliProto.CG_CREATEROLE send = new CliProto.CG_CREATEROLE();
		send.m_ServerUniqueID = (uint)SDNetGlobal.serverId;
		// At most Length-1 bytes are copied, which leaves the last byte as constructed; OnRoleList
		// later reads names up to the first zero byte. For example, a 32-byte array keeps the
		// first 31 bytes of a 40-byte name.
		Array.Copy(bytes, send.m_RoleInfo.m_RoleName, Math.Min(bytes.Length, send.m_RoleInfo.m_RoleName.Length - 1));
		// Every new role is sent with level 1, base job 1 and job 1.
		send.m_RoleInfo.m_Level = 1;
		send.m_RoleInfo.m_BaseJob = 1;
		send.m_RoleInfo.m_Job = 1;
		send.m_RoleInfo.m_HairStyle = hairStyle;
		send.m_RoleInfo.m_SkinColor = hairColor;
		// False when there is no connection or encoding failed, and the panel then stays open.
		return SDNetGlobal.SendMessage(send);
	}

	// ---------------------------------------------------------------------------------------
	// 选择角色, 进入游戏
	// ---------------------------------------------------------------------------------------

	void ShowChooseRole()
	{
		m_Step = LoginStep.ChooseRole;
		// Reached only from a non-empty role list, where OnRoleList has clamped lastSelectRole
		// into range.
		sdPlayerInfo role = SDNetGlobal.GetLastSelectRole();
		m_lbRoleName.text = role.mRoleName + " Lv." + role.mLevel;
		m_SelectPanel.SetActive(true);
	}

	void OnClickEnterGame(GameObject obj)
	{
		m_SelectPanel.SetActive(false);
		SelectRole(SDNetGlobal.lastSelectDBID);
	}

	//选择角色(创建成功后也由sdRoleCreateMsg调用)
	public static void SelectRole(ulong dbid)
	{
		// SendMessage also records this id as lastSelectDBID and finds its list index;
		// msg_GC_SELECTROLE then sends that id as m_RoleId.
		m_Step = LoginStep.SelectRole;
		CliProto.CG_SELECTROLE send = new CliProto.CG_SELECTROLE();
		send.m_RoleDBID = dbid;
		SDNetGlobal.SendMessage(send);
	}

	static void msg_GC_SELECTROLE(int iMsgID, ref CMessage msg)
	{
		CliProto.GC_SELECTROLE refMsg = (CliProto.GC_SELECTROLE)msg;
		if (refMsg.m_ErrCode != 0)
		{
			LoginFailed("選擇角色失敗！");
			return;
		}
		m_Step = LoginStep.EnterGame;
		CliProto.GSPKG_ENTERGAME_REQ send = new CliProto.GSPKG_ENTERGAME_REQ();
		byte[] account = Encoding.UTF8.GetBytes(SDGlobal.ptUserName);
		// The account name goes into both PTID and AccountName, and each is truncated to its array
		// length minus one.
		Array.Copy(account, send.m_PTID, Math.Min(account.Length, send.m_PTID.Length - 1));
		Array.Copy(account, send.m_AccountName, Math.Min(account.Length, send.m_AccountName.Length - 1));
		send.m_RoleId = SDNetGlobal.lastSelectDBID;
		SDNetGlobal.SendMessage(send);
	}

	//主角的属性: 名字和等级等显示在界面上
	static void msg_SC_SELF_BASE_PRO(int iMsgID, ref CMessage msg)
	{
		// Not tied to a step, so it also runs after entering the game. It replaces the stored
		// property object and pushes the name and level to the UI as hashtables keyed "value".
		sdPlayerProperty prop = new sdPlayerProperty();
		prop.Init((CliProto.SC_SELF_BASE_PRO)msg);
		Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp = prop;

		System.Collections.Hashtable name = new System.Collections.Hashtable();
		name["value"] = prop.Name;
		Singleton<sdUICharacter>.Instance.SetProperty("Name", name);
		System.Collections.Hashtable level = new System.Collections.Hashtable();
		level["value"] = prop.Level;
		Singleton<sdUICharacter>.Instance.SetProperty("Level", level);
		//已在场景里的主角取新的属性(等级)
		if (Singleton<sdGlobalDatabase>.Instance.mainChar != null)
			Singleton<sdGlobalDatabase>.Instance.mainChar.RefreshProp();
	}

	static void msg_GSPKG_ENTERGAME_ACK(int iMsgID, ref CMessage msg)
	{
		CliProto.GSPKG_ENTERGAME_ACK refMsg = (CliProto.GSPKG_ENTERGAME_ACK)msg;
		if (refMsg.m_ErrCode != 0)
		{
			LoginFailed("進入遊戲失敗！");
			return;
		}
		// Set before sending CS_ENTERSCENE because the enter-scene handler drops a success reply
		// in any other step.
		m_Step = LoginStep.EnterScene;
		SDNetGlobal.SendMessage(new CliProto.CS_ENTERSCENE());
		sdTown.ReInGame();
		Singleton<sdVoiceMgr>.Instance.ClearData();	//角色的语音设置, 登录语音SDK
	}

	//进入场景: 对时, 显示加载界面, 加载主城
	static void msg_SC_SELF_ENTERSCENE(int iMsgID, ref CMessage msg)
	{
		CliProto.SC_SELF_ENTERSCENE refMsg = (CliProto.SC_SELF_ENTERSCENE)msg;
		// An error is reported in any step. A success reply counts only in EnterScene, so a repeat
		// after loading starts is ignored because the step is then LoadTown.
		if (refMsg.m_Error != 0)
		{
			LoginFailed("進入場景失敗！");
			return;
		}
		if (m_Step != LoginStep.EnterScene)
			return;
		m_Step = LoginStep.LoadTown;
		// Server start time and time zone are stored before the loading UI and the jump to the
		// main city begin.
		Singleton<sdGlobalDatabase>.Instance.ServerBeginTime = refMsg.m_ServerTime;
		Singleton<sdGlobalDatabase>.Instance.mServermTimeZone = refMsg.m_ServermTimeZone;
		sdLevelLoading.Init();
		sdLevelLoading.ActiveLoadingUI(1);
		sdUICharacter.JumpToMainCity();
	}
}
