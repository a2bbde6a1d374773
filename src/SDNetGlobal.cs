/*
 * Keeps all network state in statics. The static constructor overrides the server and account
 * defaults from settings.json. doGateLogin opens a TCP connection, starts a background receive
 * thread and sends the login. The thread queues decoded messages; Update drains them on the main
 * thread and Dispatch passes each one to the callback for its id, updating the role list itself
 * first. Sends are serialised by m_SendLock, and sending a role selection also records the chosen
 * role.
 */
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;

/// <summary>
/// 网络客户端: 连接 data/settings.json 里的服务器, 每条消息的帧为
/// int32 长度(id+消息体的字节数) + uint16 消息id + 消息体(小端; HeaderProto.USE_ARC4_FLAG 为 1 时消息体用 arc4 加密).
/// 收消息在自己的线程里解码后放进队列, 每帧 Update() 在主线程把它们交给 setCallBackFunc 注册的回调.
/// </summary>
public class SDNetGlobal
{
	// 服务器
	public static string Login_IP = "127.0.0.1";
	public static ushort Login_Port = 7100;
	public static int serverId = 1;
	public static int serverGroup = 1;
	public static string serverName = string.Empty;
	public static string serverVersion = string.Empty;
	public static string serverStatus = string.Empty;
	// 账号与角色
	public static string AccountID = string.Empty;
	public static ulong lastSelectDBID = 0;
	public static int lastSelectRole = 0;
	public static List<sdPlayerInfo> playerList = new List<sdPlayerInfo>();
	// 不为0时打印每条收发的消息
	public static int LogNetMessage = 0;

	/// <summary>
	/// One callback per message id; registering the same id again replaces the earlier callback.
	/// </summary>
	static Dictionary<int, MessageCallback> m_CallBack = new Dictionary<int, MessageCallback>();
	/// <summary>
	/// Dispatch drops any message whose id is in this set before a handler runs.
	/// </summary>
	static HashSet<int> m_IgnoreMsg = new HashSet<int>();
	/// <summary>
	/// Filled by the receive thread and emptied by Update and OnDisconnect; every access locks the
	/// queue itself.
	/// </summary>
	static Queue<CMessage> m_RecvQueue = new Queue<CMessage>();
	static object m_SendLock = new object();
	static TcpClient m_Client = null;
	static NetworkStream m_Stream = null;
	/// <summary>
	/// Kept so SendMessage can map a selected role's DB id to its index in the list.
	/// </summary>
	static CliProto.GC_ROLELIST m_RoleList = new CliProto.GC_ROLELIST();	// 最近收到的角色列表

	static SDNetGlobal()
	{
		JsonNode settings = LoadJson("settings.json");
		if (settings == null)
			return;
		// Keys missing from the file keep the defaults above; ServerPort must parse as a ushort,
		// from 0 to 65535.
		if (settings.Attribute("ServerIP") != null)
			Login_IP = settings.Attribute("ServerIP");
		if (settings.Attribute("ServerPort") != null)
			Login_Port = ushort.Parse(settings.Attribute("ServerPort"));
		if (settings.Attribute("ServerName") != null)
			serverName = settings.Attribute("ServerName");
		if (settings.Attribute("Account") != null)
			AccountID = settings.Attribute("Account");
	}

	// 读 data/ 目录里的 json 文件
	static JsonNode LoadJson(string file)
	{
		string path = Path.Combine(PlayerLoop.DataPath, file);
		if (!File.Exists(path))
			return null;
		JsonNode node = new JsonNode();
		int cur = 0;
		node.Parse(File.ReadAllText(path), ref cur);
		return node;
	}

	public static List<JsonNode> GetServerList(string userid)
	{
		JsonNode list = LoadJson("serverlist.json");
		// Each top-level child of serverlist.json is one server, and a missing file gives an empty
		// list.
		return list == null ? new List<JsonNode>() : list.m_Children;
	}

	// 记住选中的服务器
	public static void SaveSrvInfo()
	{
		PlayerPrefs.SetInt("ServerID", serverId);
		PlayerPrefs.SetString("ServerName", serverName);
		PlayerPrefs.Save();
	}

	public static void setCallBackFunc(int iMsgID, MessageCallback func)
	{
		m_CallBack[iMsgID] = func;
	}

	public static void RemoveIgnoreMsg(int iMsgID)
	{
		m_IgnoreMsg.Remove(iMsgID);
	}

	// 连接网关并发送登录消息
	public static bool doGateLogin(bool bReconnect)
	{
		// Any earlier connection is closed first, so each call starts a fresh session.
		disConnect();
		try
		{
			m_Client = new TcpClient();
			m_Client.NoDelay = true;
			m_Client.Connect(Login_IP, Login_Port);
			m_Stream = m_Client.GetStream();
		}
		catch (Exception e)
		{
			Debug.Log("SDNetGlobal connect " + Login_IP + ":" + Login_Port + " failed: " + e.Message);
			disConnect();
			return false;
		}
		// arc4 is reinitialised for every new connection before any frame is read or written.
		arc4.Init();
		Thread thread = new Thread(RecvThread);
		thread.IsBackground = true;
		// The thread gets this client object, so after a reconnect the old thread still reads its
		// own closed client and ends there.
		thread.Start(m_Client);

		string account = string.IsNullOrEmpty(SDGlobal.ptUserName) ? AccountID : SDGlobal.ptUserName;
		byte[] name = System.Text.Encoding.UTF8.GetBytes(account);
		CliProto.CG_LOGIN msg = new CliProto.CG_LOGIN();
		Array.Copy(name, msg.m_PTID, Math.Min(name.Length, msg.m_PTID.Length - 1));
		// The login data is capped at the full array length, while PTID keeps its last byte free.
		msg.m_LoginDataLen = Math.Min(name.Length, msg.m_LoginData.Length);
		Array.Copy(name, msg.m_LoginData, msg.m_LoginDataLen);
		return SendMessage(msg);
	}

	public static void disConnect()
	{
		// The fields are cleared before the close, so later sends find m_Stream null and return
		// false.
		TcpClient client = m_Client;
		m_Client = null;
		m_Stream = null;
		if (client != null)
			client.Close();
	}

	// 断线后清掉还没处理的消息
	public static void OnDisconnect()
	{
		lock (m_RecvQueue)
			m_RecvQueue.Clear();
	}

	public static bool SendMessage(CMessage msg)
	{
		// m_Stream is read once into a local so a disconnect during the send cannot null it
		// halfway; a closed stream shows up as an exception caught below.
		NetworkStream stream = m_Stream;
		if (stream == null)
		{
			Debug.Log("SDNetGlobal.SendMessage " + msg.id + ": not connected");
			return false;
		}
		byte[] body = SGDP.GetInstance().Encode(msg);
		if (body == null)
		{
			Debug.Log("SDNetGlobal.SendMessage " + msg.id + ": encode failed");
			return false;
		}
		if (msg is CliProto.CG_SELECTROLE)
		{
			lastSelectDBID = ((CliProto.CG_SELECTROLE)msg).m_RoleDBID;
			// When no listed role has this DB id, lastSelectRole keeps its previous value.
			for (int i = 0; i < m_RoleList.m_Count; i++)
			{
				if (m_RoleList.m_RoleInfoList[i].m_RoleInfo.m_DBRoleId == lastSelectDBID)
					lastSelectRole = i;
			}
		}
		if (LogNetMessage != 0)
			Debug.Log("SDNetGlobal send " + msg.id + " " + msg.GetType().Name);
		try
		{
			// The lock keeps each frame written as a whole when more than one thread sends.
			lock (m_SendLock)
			{
				stream.Write(MakeFrame(msg.id, body));
			}
		}
		catch (Exception e)
		{
			Debug.Log("SDNetGlobal.SendMessage " + msg.id + ": " + e.Message);
			return false;
		}
		return true;
	}

	// 发送; 回复 iWaitMsgID 由为它注册的回调处理
	public static bool SendMessageWaitRecv(CMessage msg, int iWaitMsgID)
	{
		return SendMessage(msg);
	}

	static void RecvThread(object obj)
	{
		TcpClient client = (TcpClient)obj;
		// One 6-byte header buffer is reused for every frame.
		byte[] head = new byte[6];
		try
		{
			NetworkStream stream = client.GetStream();
			while (true)
			{
				int id;
				byte[] body = ReadFrame(stream, head, out id);
				CMessage msg = SGDP.GetInstance().Decode(id, body);
				// The whole frame has already been read, so skipping an undecodable message keeps
				// the stream in step.
				if (msg == null)
				{
					Debug.Log("SDNetGlobal recv " + id + ": decode failed");
					continue;
				}
				lock (m_RecvQueue)
					m_RecvQueue.Enqueue(msg);
			}
		}
		catch (Exception e)
		{
			// Any read or decode error ends the thread. It logs only if this client is still the
			// current one, so closing through disConnect stays quiet.
			if (client == m_Client)
				Debug.Log("SDNetGlobal connection closed: " + e.Message);
		}
	}

	// 一帧: int32 长度(id+消息体) + uint16 id + 消息体 (HeaderProto.USE_ARC4_FLAG 为 1 时加密); 服务器替身也用它
	public static byte[] MakeFrame(ushort id, byte[] body)
	{
		byte[] frame = new byte[6 + body.Length];
		// The length counts the 2 id bytes plus the body. For example, a 10-byte body gives length
		// 12 and a 16-byte frame.
		BinaryPrimitives.WriteInt32LittleEndian(new Span<byte>(frame, 0, 4), 2 + body.Length);
		BinaryPrimitives.WriteUInt16LittleEndian(new Span<byte>(frame, 4, 2), id);
		if (HeaderProto.USE_ARC4_FLAG == 1)
			arc4.Encode(body, 0, frame, 6, (uint)body.Length);
		else
			Array.Copy(body, 0, frame, 6, body.Length);
		return frame;
	}

	// 读一帧, 返回解密后的消息体
	public static byte[] ReadFrame(Stream stream, byte[] head, out int id)
	{
		// ReadExactly blocks until all bytes arrive and throws at the end of the stream, which
		// ends RecvThread.
		stream.ReadExactly(head, 0, 6);
		int len = BinaryPrimitives.ReadInt32LittleEndian(head);
		id = BinaryPrimitives.ReadUInt16LittleEndian(new ReadOnlySpan<byte>(head, 4, 2));
		// The body size is the stored length minus the 2 id bytes.
		byte[] body = new byte[len - 2];
		stream.ReadExactly(body, 0, body.Length);
		if (HeaderProto.USE_ARC4_FLAG == 1)
			arc4.Decode(body, 0, body, 0, (uint)body.Length);
		return body;
	}

	// 每帧在主线程调用: 把收到的消息交给回调
	public static void Update()
	{
		// One message is dequeued per lock and handled outside it, so the receive thread can keep
		// queueing. A throwing handler is logged and the remaining messages are still dispatched.
		while (true)
		{
			CMessage msg;
			lock (m_RecvQueue)
			{
				if (m_RecvQueue.Count == 0)
					return;
				msg = m_RecvQueue.Dequeue();
			}
			try
			{
				Dispatch(msg);
			}
			catch (Exception e)
			{
				Debug.Log("SDNetGlobal message " + msg.id + ": " + e);
			}
		}
	}

	// 把一条已解码的消息交给为它的id注册的回调; 没有回调的消息丢掉
	public static void Dispatch(CMessage msg)
	{
		int iMsgID = msg.id;
		if (LogNetMessage != 0)
			Debug.Log("SDNetGlobal recv " + iMsgID + " " + msg.GetType().Name);
		if (m_IgnoreMsg.Contains(iMsgID))
			return;
		// The role list is stored before its callback runs, so msg_GC_ROLELIST sees the filled
		// playerList.
		if (msg is CliProto.GC_ROLELIST)
			OnRoleList((CliProto.GC_ROLELIST)msg);
		MessageCallback func;
		if (!m_CallBack.TryGetValue(iMsgID, out func) || func == null)
		{
			Debug.Log("SDNetGlobal: no handler for message " + iMsgID + " " + msg.GetType().Name);
			return;
		}
		func(iMsgID, ref msg);
	}

	public static sdPlayerInfo GetLastSelectRole()
	{
		// Null when the index is out of range, which includes an empty list.
		return lastSelectRole >= 0 && lastSelectRole < playerList.Count ? playerList[lastSelectRole] : null;
	}

	// 角色列表
	static void OnRoleList(CliProto.GC_ROLELIST msg)
	{
		m_RoleList = msg;
		playerList.Clear();
		for (int i = 0; i < msg.m_Count; i++)
		{
			HeaderProto.SRoleInfo role = msg.m_RoleInfoList[i].m_RoleInfo;
			sdPlayerInfo info = new sdPlayerInfo();
			info.mDBID = role.m_DBRoleId;
			// The name ends at the first zero byte, or uses the whole array when there is none.
			int len = Array.IndexOf(role.m_RoleName, (byte)0);
			info.mRoleName = System.Text.Encoding.UTF8.GetString(role.m_RoleName, 0, len < 0 ? role.m_RoleName.Length : len);
			info.mLevel = role.m_Level;
			info.mGender = role.m_Gender;
			info.mHairStyle = role.m_HairStyle;
			info.mSkinColor = role.m_SkinColor;
			playerList.Add(info);
		}
		// A last-select index past the list falls back to 0; for example, index 3 with 2 roles
		// gives 0. With no roles, the DB id is 0.
		lastSelectRole = msg.m_LastSelect < msg.m_Count ? msg.m_LastSelect : 0;
		lastSelectDBID = msg.m_Count > 0 ? msg.m_RoleInfoList[lastSelectRole].m_RoleInfo.m_DBRoleId : 0;
	}
}
