// Stand-in for the game server (gate, login and game server in one): a console program listening on 127.0.0.1 that reads
// the client's framed requests with the project's own protocol code (SGDP, CliProto, HeaderProto, arc4) and answers the
// login, role list, create role, select role, enter game and scene switch steps. Roles are kept in memory only; every
// other request is read and logged. Frames are read and written by src/SDNetGlobal.cs (ReadFrame, MakeFrame).
// It also answers the account service's two HTTP calls that AccountTW makes (inherit code), on 127.0.0.1:5566.
// Run: dotnet run --project stubs/GameServer [port]   (port defaults to the one in data/settings.json)
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

public static class GameServer
{
	// Roles are kept per account (the name the gate login sends); m_Roles and m_LastSelect are the signed-in account's.
	sealed class Account
	{
		public List<HeaderProto.SRoleInfoWithEquip> Roles = new List<HeaderProto.SRoleInfoWithEquip>();
		public int LastSelect = 0;
	}
	static Dictionary<string, Account> m_Accounts = new Dictionary<string, Account>();
	static Account m_Account = new Account();
	static List<HeaderProto.SRoleInfoWithEquip> m_Roles => m_Account.Roles;
	static int m_LastSelect { get => m_Account.LastSelect; set => m_Account.LastSelect = value; }
	static ulong m_NextDBID = 10001;

	public static void Main(string[] args)
	{
		int port = args.Length > 0 ? int.Parse(args[0]) : SDNetGlobal.Login_Port;
		CliProto.AddEncode_Decode();
		HeaderProto.AddEncode_Decode();
		TcpListener listener = new TcpListener(IPAddress.Loopback, port);
		listener.Start();
		StartAccountService();
		Console.WriteLine("GameServer listening on 127.0.0.1:" + port);
		while (true)
		{
			using (TcpClient client = listener.AcceptTcpClient())
			{
				Console.WriteLine("client connected");
				try
				{
					Serve(client.GetStream());
				}
				catch (Exception e)
				{
					Console.WriteLine("client gone: " + e.Message);
				}
			}
		}
	}

	// One client at a time: arc4's contexts are per process, so they start afresh for each connection.
	static void Serve(NetworkStream stream)
	{
		arc4.Init();
		byte[] head = new byte[6];
		while (true)
		{
			int id;
			byte[] body = SDNetGlobal.ReadFrame(stream, head, out id);
			CMessage msg = SGDP.GetInstance().Decode(id, body);
			Console.WriteLine("recv " + id + " " + (msg == null ? "(not decoded, " + body.Length + " bytes)" : msg.GetType().Name));
			if (msg != null)
				Answer(stream, msg);
		}
	}

	static void Answer(NetworkStream stream, CMessage msg)
	{
		if (msg is CliProto.CG_LOGIN)
		{
			byte[] ptid = ((CliProto.CG_LOGIN)msg).m_PTID;
			int len = Array.IndexOf(ptid, (byte)0);
			string name = Encoding.UTF8.GetString(ptid, 0, len < 0 ? ptid.Length : len);
			if (!m_Accounts.TryGetValue(name, out m_Account))
				m_Accounts[name] = m_Account = new Account();
			Send(stream, new CliProto.GC_LOGIN());
			SendRoleList(stream);
		}
		else if (msg is CliProto.CG_CREATEROLE)
		{
			CliProto.GC_CREATEROLE ack = new CliProto.GC_CREATEROLE();
			HeaderProto.SRoleInfo role = ((CliProto.CG_CREATEROLE)msg).m_RoleInfo;
			if (role.m_RoleName[0] == 0 || m_Roles.Count >= 4)
			{
				ack.m_ErrCode = 1;
			}
			else
			{
				role.m_DBRoleId = m_NextDBID++;
				if (role.m_Level == 0)
					role.m_Level = 1;
				HeaderProto.SRoleInfoWithEquip entry = new HeaderProto.SRoleInfoWithEquip();
				entry.m_RoleInfo = role;
				m_Roles.Add(entry);
				m_LastSelect = m_Roles.Count - 1;
				ack.m_RoleInfo = role;
			}
			Send(stream, ack);
			SendRoleList(stream);
		}
		else if (msg is CliProto.CG_SELECTROLE)
		{
			CliProto.GC_SELECTROLE ack = new CliProto.GC_SELECTROLE();
			ack.m_ErrCode = 1;
			for (int i = 0; i < m_Roles.Count; i++)
			{
				if (m_Roles[i].m_RoleInfo.m_DBRoleId == ((CliProto.CG_SELECTROLE)msg).m_RoleDBID)
				{
					m_LastSelect = i;
					ack.m_ErrCode = 0;
				}
			}
			Send(stream, ack);
		}
		else if (msg is CliProto.CS_ENTERSCENE)
		{
			// the town's scene instance (its first line)
			Send(stream, new CliProto.SC_SELF_LOADSCENE { m_SceneId = 1 });
			CliProto.SC_SELF_ENTERSCENE ack = new CliProto.SC_SELF_ENTERSCENE();
			ack.m_ServerTime = (ulong)DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
			Send(stream, ack);
		}
		else if (msg is CliProto.GSPKG_ENTERGAME_REQ)
		{
			if (m_LastSelect < m_Roles.Count)
				Send(stream, SelfBaseProperty(m_Roles[m_LastSelect].m_RoleInfo));
			Send(stream, new CliProto.GSPKG_ENTERGAME_ACK());
		}
		else if (msg is CliProto.GSPKG_SWITCHSCENE_REQ)
		{
			CliProto.GSPKG_SWITCHSCENE_REQ req = (CliProto.GSPKG_SWITCHSCENE_REQ)msg;
			Send(stream, new CliProto.GSPKG_SWITCHSCENE_ACK { m_SceneTemplateID = req.m_SceneTemplateID, m_SceneID = req.m_SceneID });
		}
	}

	// The selected role's own data (name, level, job, looks, full HP/SP/energy, move speed), as the game sends it on entering the game.
	static CliProto.SC_SELF_BASE_PRO SelfBaseProperty(HeaderProto.SRoleInfo role)
	{
		CliProto.SC_SELF_BASE_PRO pro = new CliProto.SC_SELF_BASE_PRO();
		pro.m_DBID = role.m_DBRoleId;
		Array.Copy(role.m_RoleName, pro.m_Name, Math.Min(role.m_RoleName.Length, pro.m_Name.Length));
		pro.m_Level = role.m_Level;
		pro.m_BaseJob = role.m_BaseJob;
		pro.m_Job = role.m_Job;
		pro.m_Sex = role.m_Gender;
		pro.m_MaxHP = 100;
		pro.m_MaxSP = 100;
		pro.m_MaxEP = 100;
		pro.m_EP = 100;
		pro.m_MoveSpeed = 5000;	// 5 per second (thousandths)
		return pro;
	}

	static void SendRoleList(NetworkStream stream)
	{
		CliProto.GC_ROLELIST list = new CliProto.GC_ROLELIST();
		list.m_Count = (byte)m_Roles.Count;
		list.m_LastSelect = (byte)m_LastSelect;
		for (int i = 0; i < m_Roles.Count; i++)
			list.m_RoleInfoList[i] = m_Roles[i];
		Send(stream, list);
	}

	static void Send(NetworkStream stream, CMessage msg)
	{
		byte[] body = SGDP.GetInstance().Encode(msg);
		if (body == null)
		{
			Console.WriteLine("send " + msg.id + " " + msg.GetType().Name + ": encode failed");
			return;
		}
		stream.Write(SDNetGlobal.MakeFrame(msg.id, body));
		Console.WriteLine("send " + msg.id + " " + msg.GetType().Name);
	}

	// The account service's inherit codes (AccountTW): getInheritedCode gives a 12-character code per account token,
	// inherit accepts an issued code once; anything else is refused. AccountTW's URL is AreaUrl with port 5566.
	const int AccountPort = 5566;
	const string CodeChars = "ABCDEFGHJKLMNPQRSTUVWXYZabcdefghijkmnpqrstuvwxyz23456789";
	static Dictionary<string, string> m_InheritCodes = new Dictionary<string, string>();	// token -> code not used yet
	static Random m_Random = new Random();

	static void StartAccountService()
	{
		HttpListener http = new HttpListener();
		http.Prefixes.Add("http://127.0.0.1:" + AccountPort + "/accountInherit/");
		try
		{
			http.Start();
		}
		catch (Exception e)
		{
			Console.WriteLine("account service not started on 127.0.0.1:" + AccountPort + ": " + e.Message);
			return;
		}
		Console.WriteLine("account service on 127.0.0.1:" + AccountPort);
		new Thread(() =>
		{
			while (true)
			{
				HttpListenerContext context = http.GetContext();
				try
				{
					string answer;
					lock (m_InheritCodes)
						answer = AccountAnswer(context.Request);
					byte[] bytes = Encoding.UTF8.GetBytes(answer);
					context.Response.ContentType = "application/json";
					context.Response.OutputStream.Write(bytes, 0, bytes.Length);
					context.Response.Close();
				}
				catch (Exception e)
				{
					Console.WriteLine("http request failed: " + e.Message);
				}
			}
		}) { IsBackground = true }.Start();
	}

	static string AccountAnswer(HttpListenerRequest request)
	{
		string path = request.Url.AbsolutePath;
		Console.WriteLine("http " + request.HttpMethod + " " + path);
		if (path.EndsWith("/getInheritedCode"))
		{
			string token = request.QueryString["token"];
			if (string.IsNullOrEmpty(token))
				return "{\"result\":\"fail\"}";
			string code;
			if (!m_InheritCodes.TryGetValue(token, out code))
			{
				char[] chars = new char[12];
				for (int i = 0; i < chars.Length; i++)
					chars[i] = CodeChars[m_Random.Next(CodeChars.Length)];
				m_InheritCodes[token] = code = new string(chars);
			}
			return "{\"result\":\"success\",\"inheritCode\":\"" + code + "\"}";
		}
		if (path.EndsWith("/inherit") && request.HttpMethod == "POST")
		{
			string body = new System.IO.StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();
			System.Collections.Specialized.NameValueCollection form = System.Web.HttpUtility.ParseQueryString(body);
			string code = form["inheritCode"];
			foreach (KeyValuePair<string, string> issued in m_InheritCodes)
			{
				if (issued.Value == code)
				{
					m_InheritCodes.Remove(issued.Key);
					Console.WriteLine("inherit " + issued.Key + " -> " + form["token"]);
					return "{\"result\":\"success\"}";
				}
			}
		}
		return "{\"result\":\"fail\"}";
	}
}
