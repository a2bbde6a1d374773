using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using UnityEngine;
using Xunit;

// Reaches the town once per test class, as start/ does (Program.Run against the server stand-in), with an account of
// its own; then a job's test opens its window, presses its buttons and hands the server's answers to the client.
public sealed class TownFixture : IDisposable
{
	public readonly GameServerProcess Server = new GameServerProcess();

	public TownFixture()
	{
		UseData(Server.Port);
		SDNetGlobal.AccountID = "town_" + Server.Port;
		PlayerLoop.Exceptions.Clear();
		if (!Program.Run(600))
		{
			Dispose();
			throw new Exception("the town was not reached, stopped at " + LoginUI.m_Step + (PlayerLoop.QuitRequested ? " (quit)" : "") + "; the server stand-in printed:\n" + Server.Output);
		}
	}

	public void Dispose()
	{
		SDNetGlobal.disConnect();
		PlayerLoop.Clear();
		PlayerLoop.DataPath = Path.Combine(AppContext.BaseDirectory, "data");
		Server.Dispose();
	}

	// The game's data/ copied to a fresh folder of its own, with the server list pointing at the stand-in's port.
	public static void UseData(int port)
	{
		string source = Path.Combine(AppContext.BaseDirectory, "data");
		string path = Path.Combine(Path.GetTempPath(), "game_tests_" + port);
		if (Directory.Exists(path))
			Directory.Delete(path, true);	// an earlier run on the same port left its PlayerPrefs.txt there
		foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
		{
			string target = Path.Combine(path, Path.GetRelativePath(source, file));
			Directory.CreateDirectory(Path.GetDirectoryName(target));
			File.Copy(file, target, true);
		}
		string list = Path.Combine(path, "serverlist.json");
		File.WriteAllText(list, File.ReadAllText(list).Replace("\"7100\"", "\"" + port + "\""));
		PlayerLoop.Clear();
		PlayerLoop.DataPath = path;
	}

	// Runs frames of the game as the start does: the client's received messages, then the player loop.
	public static void Frames(int count = 5)
	{
		for (int i = 0; i < count; i++)
		{
			SDNetGlobal.Update();
			PlayerLoop.RunFrame();
		}
	}

	// Hands a server message to the client as the network would: encoded and decoded through SGDP, then dispatched to
	// the handler registered for its id; then a few frames run.
	public static void Receive(CMessage msg)
	{
		byte[] body = SGDP.GetInstance().Encode(msg);
		Assert.True(body != null, "encode failed: " + msg.GetType().Name);
		CMessage decoded = SGDP.GetInstance().Decode(msg.id, body);
		Assert.True(decoded != null, "decode failed: " + msg.GetType().Name);
		SDNetGlobal.Dispatch(decoded);
		Frames();
	}

	// The role's bag as the server sends it: these items, room for 100.
	public static void ReceiveBag(params HeaderProto.SXITEM[] items)
	{
		CliProto.SC_ROLE_BAG_NTF ntf = new CliProto.SC_ROLE_BAG_NTF();
		ntf.m_MaxRoleBagCount = 100;
		ntf.m_Items.m_ItemCount = (ushort)items.Length;
		items.CopyTo(ntf.m_Items.m_Items, 0);
		Receive(ntf);
	}

	// Clicks a button as a player does (its OnClick scripts), then runs a few frames.
	public static void Click(string path)
	{
		GameObject button = GameObject.Find(path);
		Assert.True(button != null, "no button " + path);
		Click(button);
	}

	// Clicks a button the test holds (its OnClick scripts), then runs a few frames.
	public static void Click(GameObject button)
	{
		button.SendMessage("OnClick");
		Frames();
	}

	// The text of the label at that path.
	public static string Label(string path)
	{
		return GameObject.Find(path).GetComponent<UILabel>().text;
	}

	// The texts of the lines floating on the screen (sdUICharacter.ShowMsgLine), oldest first.
	public static List<string> MsgLines()
	{
		List<string> texts = new List<string>();
		foreach (sdMsgLine line in UnityEngine.Object.FindObjectsOfType<sdMsgLine>())
			texts.Add(line.txt.text);
		return texts;
	}

	// True while a line with that text floats on the screen.
	public static bool MsgLineShown(string text)
	{
		return MsgLines().Contains(text);
	}

	// The newest line floating on the screen, or null while there is none.
	public static string LastMsgLine()
	{
		List<string> texts = MsgLines();
		return texts.Count > 0 ? texts[texts.Count - 1] : null;
	}

	// The text of the message box showing.
	public static string MsgBoxText()
	{
		return Singleton<sdUICharacter>.Instance.GetMsgBox().txt.GetComponent<UILabel>().text;
	}

	// A name as the protocol's 32-byte name field holds it (UTF-8, the rest zeros).
	public static byte[] Name(string name)
	{
		byte[] buf = new byte[32];
		Encoding.UTF8.GetBytes(name).CopyTo(buf, 0);
		return buf;
	}

	// How many times `part` stands in the text.
	public static int Count(string text, string part)
	{
		return (text.Length - text.Replace(part, "").Length) / part.Length;
	}

	int m_TestStart;

	// A test begins: the requests counted from here on are its own (the login's and earlier tests' are left out).
	public void NewTest()
	{
		m_TestStart = Server.Output.Length;
	}

	// How many requests of that message class the server stand-in has read in this test (it logs "recv ID NAME").
	public int ServerCount(string messageName)
	{
		return Count(Server.Output.Substring(m_TestStart).Replace("\r\n", "\n"), " " + messageName + "\n");
	}

	// True once the server stand-in has read `times` requests of that message class in this test, within 5 s.
	public bool ServerGot(string messageName, int times = 1)
	{
		Stopwatch watch = Stopwatch.StartNew();
		while (watch.Elapsed < TimeSpan.FromSeconds(5))
		{
			if (ServerCount(messageName) >= times)
				return true;
			Thread.Sleep(20);
		}
		return false;
	}
}
