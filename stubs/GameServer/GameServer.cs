// Stand-in for the game server (gate, login and game server in one): a console program listening on 127.0.0.1 that reads
// the client's framed requests with the project's own protocol code (SGDP, CliProto, HeaderProto, arc4) and answers the
// login, role list, create role, select role and enter game steps. Roles are kept in memory only; every other request
// is read and logged. Frames are read and written by src/SDNetGlobal.cs (ReadFrame, MakeFrame).
// Run: dotnet run --project stubs/GameServer [port]   (port defaults to the one in data/settings.json)
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;

public static class GameServer
{
	static List<HeaderProto.SRoleInfoWithEquip> m_Roles = new List<HeaderProto.SRoleInfoWithEquip>();
	static int m_LastSelect = 0;
	static ulong m_NextDBID = 10001;

	public static void Main(string[] args)
	{
		int port = args.Length > 0 ? int.Parse(args[0]) : SDNetGlobal.Login_Port;
		CliProto.AddEncode_Decode();
		HeaderProto.AddEncode_Decode();
		TcpListener listener = new TcpListener(IPAddress.Loopback, port);
		listener.Start();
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
			CliProto.SC_SELF_ENTERSCENE ack = new CliProto.SC_SELF_ENTERSCENE();
			ack.m_ServerTime = (ulong)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
			Send(stream, ack);
		}
		else if (msg is CliProto.GSPKG_ENTERGAME_REQ)
		{
			Send(stream, new CliProto.GSPKG_ENTERGAME_ACK());
		}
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
}
