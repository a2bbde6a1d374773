/*
 * Runs the client's networking against a real server child process. GameServerProcess is a
 * per-class fixture. It finds a free loopback port, starts the server on it and waits until the
 * server reports it is listening. It then registers both message code tables and points
 * SDNetGlobal's login address at that port. NetworkTests copies SDNetGlobal's private static
 * handler table before each test and puts it back afterwards, so handlers a test replaces do not
 * leak into later tests. Tests log in, then call PumpUntil, which runs SDNetGlobal.Update until
 * their callbacks have seen the expected message.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

// The game keeps its state in statics (SGDP's tables, SDNetGlobal, singletons): test classes must not run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the game server stand-in (stubs/GameServer, built beside the tests) as a child process on a free port.
public sealed class GameServerProcess : IDisposable
{
	public readonly int Port;
	readonly Process m_Process;
	readonly StringBuilder m_Output = new StringBuilder();

	public GameServerProcess()
	{
		// Binding to port 0 lets the OS choose a free port; the listener is stopped again so the
		// child process can bind that same port.
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		Port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();

		ManualResetEventSlim listening = new ManualResetEventSlim();
		// The path is quoted so a build directory containing spaces stays one argument; the port
		// is the only other argument.
		ProcessStartInfo info = new ProcessStartInfo("dotnet", "\"" + Path.Combine(AppContext.BaseDirectory, "GameServer.dll") + "\" " + Port);
		info.RedirectStandardOutput = true;
		info.UseShellExecute = false;
		m_Process = new Process { StartInfo = info };
		// Output lines arrive on another thread, hence the lock shared with Output; e.Data is null
		// once the stream ends.
		m_Process.OutputDataReceived += (sender, e) =>
		{
			lock (m_Output)
				m_Output.AppendLine(e.Data);
			if (e.Data != null && e.Data.Contains("listening"))
				listening.Set();
		};
		m_Process.Start();
		m_Process.BeginOutputReadLine();
		// A server that never prints a line containing "listening" within 30 s fails the fixture,
		// and the exception carries everything captured so far.
		if (!listening.Wait(TimeSpan.FromSeconds(30)))
			throw new Exception("GameServer did not start: " + m_Output);

		// Both tables are registered once per fixture, before any test sends or dispatches a
		// message.
		CliProto.AddEncode_Decode();
		HeaderProto.AddEncode_Decode();
		SDNetGlobal.Login_IP = "127.0.0.1";
		SDNetGlobal.Login_Port = (ushort)Port;
	}

	// What the server stand-in has printed so far.
	public string Output
	{
		get
		{
			lock (m_Output)
				return m_Output.ToString();
		}
	}

	public void Dispose()
	{
		// The client disconnects first, then the whole process tree is killed and awaited before
		// the Process is disposed.
		SDNetGlobal.disConnect();
		m_Process.Kill(true);
		m_Process.WaitForExit();
		m_Process.Dispose();
	}
}

public class NetworkTests : IClassFixture<GameServerProcess>, IDisposable
{
	readonly GameServerProcess m_Server;
	// The game's own handlers, put back after each test (they are registered once per run, and these tests replace some).
	static readonly FieldInfo s_CallBacks = typeof(SDNetGlobal).GetField("m_CallBack", BindingFlags.NonPublic | BindingFlags.Static);
	readonly Dictionary<int, MessageCallback> m_GameHandlers;

	public NetworkTests(GameServerProcess server)
	{
		m_Server = server;
		// xUnit builds a new instance per test, so this snapshot is copied fresh before each one;
		// it is a copy because tests mutate the live table.
		m_GameHandlers = new Dictionary<int, MessageCallback>((Dictionary<int, MessageCallback>)s_CallBacks.GetValue(null));
	}

	public void Dispose()
	{
		// The same live dictionary is cleared and refilled rather than replaced, which also
		// removes handlers a test added for new ids.
		Dictionary<int, MessageCallback> handlers = (Dictionary<int, MessageCallback>)s_CallBacks.GetValue(null);
		handlers.Clear();
		foreach (KeyValuePair<int, MessageCallback> pair in m_GameHandlers)
			handlers[pair.Key] = pair.Value;
	}

	// Runs the client's per-frame pump until the condition holds or 10 s pass.
	static bool PumpUntil(Func<bool> done)
	{
		Stopwatch watch = Stopwatch.StartNew();
		// The condition is checked before each pump, every 10 ms; the final done() call means a
		// condition met on the last pump still counts.
		while (!done() && watch.Elapsed < TimeSpan.FromSeconds(10))
		{
			SDNetGlobal.Update();
			Thread.Sleep(10);
		}
		return done();
	}

	[Fact]
	public void GateLogin_IsAnswered()
	{
		CliProto.GC_LOGIN answer = null;
		SDNetGlobal.setCallBackFunc(CliProto.GC_LOGIN.static_id, (int id, ref CMessage msg) => answer = (CliProto.GC_LOGIN)msg);

		Assert.True(SDNetGlobal.doGateLogin(false));

		Assert.True(PumpUntil(() => answer != null));
		Assert.Equal(0, answer.m_ErrCode);
	}

	[Fact]
	public void RoleList_ReachesItsHandler()
	{
		int calls = 0;
		SDNetGlobal.setCallBackFunc(CliProto.GC_ROLELIST.static_id, (int id, ref CMessage msg) =>
		{
			Assert.Equal(CliProto.GC_ROLELIST.static_id, id);
			Assert.IsType<CliProto.GC_ROLELIST>(msg);
			calls++;
		});

		SDNetGlobal.doGateLogin(false);

		Assert.True(PumpUntil(() => calls > 0));
	}

	[Fact]
	public void CreatedRole_AppearsInRoleList()
	{
		Assert.True(SDNetGlobal.doGateLogin(false));

		CliProto.CG_CREATEROLE create = new CliProto.CG_CREATEROLE();
		// The name's UTF-8 bytes go into the fixed buffer from index 0; the rest of the buffer is
		// left untouched.
		Encoding.UTF8.GetBytes("Tester").CopyTo(create.m_RoleInfo.m_RoleName, 0);
		Assert.True(SDNetGlobal.SendMessage(create));

		// No handler is replaced here, so the game's own handlers must fill playerList from the
		// server's answers.
		Assert.True(PumpUntil(() => SDNetGlobal.playerList.Exists(role => role.mRoleName == "Tester")));
	}

	[Fact]
	public void MessageNobodyRegistered_IsDropped()
	{
		bool called = false;
		SDNetGlobal.setCallBackFunc(CliProto.GC_SELECTROLE.static_id, (int id, ref CMessage msg) => called = true);

		// A message whose id has no replaced handler is dispatched, and the check runs right after
		// without pumping.
		SDNetGlobal.Dispatch(new CliProto.GC_QUEUE_INFO());

		Assert.False(called);
	}
}
