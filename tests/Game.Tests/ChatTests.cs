/*
 * Each test feeds SC_CHAT messages built by Chat through TownFixture.Receive, then reads
 * sdChatMgr's per-channel lists and the labels of the small, middle and big chat panels. Sent chat
 * is measured by how many CS_CHAT requests the fixture's server side has read. That reading can
 * lag behind the click, so a count that must rise is polled with AwaitChatsSent, and a count that
 * must stay the same is checked only after a fixed sleep. The big panel is reached through
 * OpenPrivateChat, which checks that it opened before any test uses it.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Threading;
using UnityEngine;
using Xunit;
using static HeaderProto;

// J3 chat and voice: chat arriving on each channel reaches sdChatMgr and the chat panels the town makes (small in the
// town, middle in a guild window); the big panel
// (opened by a private chat, as the town's player menu does) sends a typed line with an item link; the voice button
// records through the YunvaIM stand-in, whose services answer failure, and still sends the voice chat.
public class ChatTests : IClassFixture<TownFixture>
{
	readonly TownFixture m_Town;

	/// <summary>
	/// xUnit builds a new instance for every test but shares one TownFixture across the class, so
	/// NewTest runs before each test on that shared town.
	/// </summary>
	public ChatTests(TownFixture town)
	{
		m_Town = town;
		town.NewTest();
	}

	/// <summary>
	/// Text and sender name go in as UTF-8 bytes; an empty sender gives a zero-length name, as the
	/// system lines use. Every message carries the same sender DBID, 777.
	/// </summary>
	static CliProto.SC_CHAT Chat(EChatType type, string from, string txt)
	{
		CliProto.SC_CHAT msg = new CliProto.SC_CHAT();
		msg.m_Chat.m_ChatType = (byte)type;
		msg.m_Chat.m_Who = Encoding.UTF8.GetBytes(from);
		msg.m_Chat.m_Content = Encoding.UTF8.GetBytes(txt);
		msg.m_Chat.m_WhoRoleDBID = 777;
		return msg;
	}

	// How many chat requests the server stand-in has read.
	int ChatsSent()
	{
		return m_Town.ServerCount("CS_CHAT");
	}

	// Waits up to 2 s for the server stand-in to have read that many chat requests.
	int AwaitChatsSent(int count)
	{
		// Polls every 20 ms and returns the count actually reached even after the 2 s run out, so
		// a failing assert shows the real number instead of waiting forever.
		Stopwatch watch = Stopwatch.StartNew();
		while (ChatsSent() < count && watch.Elapsed.TotalSeconds < 2)
			Thread.Sleep(20);
		return ChatsSent();
	}

	static sdChatBigPanel OpenPrivateChat(string name)
	{
		Singleton<sdUICharacter>.Instance.ChangeChatToPrivate(name);
		TownFixture.Frames();
		// Fails here, before any panel member is read, if ChangeChatToPrivate did not show the big
		// panel.
		Assert.True(sdChatControl.m_ChatBigPanel.activeInHierarchy);
		return sdChatControl.m_ChatBigPanel.GetComponent<sdChatBigPanel>();
	}

	[Fact]
	public void ChatOnEachChannel_ShowsInPanels_AndTypedLineWithItemLinkIsSent()
	{
		Singleton<sdChatMgr>.Instance.OnReturnTownChat();
		TownFixture.Frames();
		// Four channels in this order: world, guild, system, private; the middle list below
		// depends on it.
		TownFixture.Receive(Chat(EChatType.CHAT_TYPE_WORLD, "Alice", "hello world"));
		TownFixture.Receive(Chat(EChatType.CHAT_TYPE_GUILD, "Bob", "guild meeting"));
		TownFixture.Receive(Chat(EChatType.CHAT_TYPE_SYSTEM, "", "server maintenance"));
		TownFixture.Receive(Chat(EChatType.CHAT_TYPE_PRIVATE, "Carol", "psst"));

		sdChatMgr mgr = Singleton<sdChatMgr>.Instance;
		Assert.Equal("hello world", mgr.chatListWorld.Last().txt);
		Assert.Equal("Bob", mgr.chatListGuild.Last().from);
		Assert.Equal("server maintenance", mgr.chatListSys.Last().txt);
		Assert.Equal("Carol", mgr.curPrivateToName);
		// Asks for two lines and gets the newest two, newest first: the private line, then the
		// system line. The older guild and world lines are left out.
		Assert.Equal(new List<string> { "[私聊]Carol:psst", "[系統]server maintenance" }, mgr.GetMiddleChatInfo(2));
		sdTextList small = sdChatControl.m_ChatSmallPanel.GetComponent<sdChatSmallPanel>().smallChatPanel;
		// msg1 of the small panel holds the newest line, the same one the middle list starts with.
		Assert.Equal("[私聊]Carol:psst", small.msg1.GetComponent<UILabel>().text);

		// The guild window brings up the middle panel, so the next guild line is expected there
		// instead of only in the small panel.
		mgr.OnGuildChat();
		TownFixture.Frames();
		TownFixture.Receive(Chat(EChatType.CHAT_TYPE_GUILD, "Bob", "rally at 8"));
		sdTextList middle = sdChatControl.m_ChatMiddlePanel.GetComponent<sdChatMiddlePanel>().middleChatPanel;
		Assert.True(middle.gameObject.activeInHierarchy);
		Assert.Equal("[公會]Bob:rally at 8", middle.msg1.GetComponent<UILabel>().text);

		sdChatBigPanel big = OpenPrivateChat("Carol");
		Assert.Contains(big.GetComponentsInChildren<sdChatMsgItem_1>(), item => item.msg.GetComponent<UILabel>().text.EndsWith("psst"));

		// Puts a sword (UID 5001, TID 1001, upgrade 3, count 1) into the bag so the link window
		// has an item to offer.
		CliProto.SC_ROLE_BAG_SINGLE_ENTER_NTF sword = new CliProto.SC_ROLE_BAG_SINGLE_ENTER_NTF();
		sword.m_Item.m_UID = 5001;
		sword.m_Item.m_TID = 1001;
		sword.m_Item.m_CT = 1;
		sword.m_Item.m_UP = 3;
		TownFixture.Receive(sword);
		big.OnShowLinkWnd();
		big.OnClickLinkBtn1();
		// Single also checks that this sword is the only link cell holding an item.
		sdChatLinkItem_1 link = big.GetComponentsInChildren<sdChatLinkItem_1>().Single(item => item.m_GameItem != null);
		link.gameObject.SendMessage("OnClick");
		UIInput input = big.chatInput2.GetComponent<UIInput>();
		Assert.Equal("[新手長劍]", input.value);
		input.value += " for sale";
		int sent = ChatsSent();
		big.sendBtn.gameObject.SendMessage("OnClick");
		TownFixture.Frames();

		// Waits for the server side to read the request, because the click returns before it is
		// read.
		Assert.Equal(sent + 1, AwaitChatsSent(sent + 1));
		sdChatInfo mine = mgr.chatListPrivate.Last();
		Assert.Equal("[新手長劍] for sale", mine.txt);
		Assert.Equal("Carol", mine.to);
		// The user data starts with the link text, then the sword's TID 1001 and UID 5001, so the
		// receiver can rebuild the link.
		Assert.Equal("[新手長劍],1001,5001,3,1,1,0,0,1", mine.m_ChatUserData);
		Assert.Equal(string.Empty, input.value);
		// In the shown line the link is underlined with [u]...[/u], and the text after it is
		// colored [000000].
		Assert.Contains(big.GetComponentsInChildren<sdChatMsgItem_1>(), item => item.msg.GetComponent<UILabel>().text.Contains("[u][新手長劍][/u][000000] for sale"));
		Assert.Empty(PlayerLoop.Exceptions);
	}

	[Fact]
	public void EmptyLine_AndWorldChannelBelowLevel10_AreNotSent()
	{
		sdChatBigPanel big = OpenPrivateChat("Carol");
		int sent = ChatsSent();
		// A line of spaces counts as empty and is refused like an empty one.
		big.chatInput2.GetComponent<UIInput>().value = "  ";
		big.sendBtn.gameObject.SendMessage("OnClick");
		Assert.Equal("請輸入聊天內容！", TownFixture.LastMsgLine());

		Singleton<sdChatMgr>.Instance.OnReturnTownChat();
		// Going from the small panel to the big one brings the world channel and its own input,
		// chatInput rather than chatInput2. The expected refusal shows the role is below level 10
		// there.
		sdChatControl.m_ChatSmallPanel.GetComponent<sdChatSmallPanel>().OnSwitchBtnClick();
		TownFixture.Frames();
		Assert.True(big.gameObject.activeInHierarchy);
		big.chatInput.GetComponent<UIInput>().value = "anyone?";
		big.sendBtn.gameObject.SendMessage("OnClick");
		Assert.Equal("等級達到10級才能在世界頻道發送聊天信息！", TownFixture.LastMsgLine());

		// No count can rise here, so a fixed sleep gives any late request time to arrive before
		// the count is compared.
		Thread.Sleep(200);
		Assert.Equal(sent, ChatsSent());
	}

	[Fact]
	public void VoiceButton_SendsVoiceChat_WhenRecognitionAndUploadFail_ButNotATap()
	{
		sdChatBigPanel big = OpenPrivateChat("Carol");
		GameObject voice = big.transform.FindChild("big_voice_btn").gameObject;
		voice.GetComponent<sdVoiceControl>();
		int sent = ChatsSent();

		// Two frames of pressing count as a tap: nothing is recorded and a hint to hold the button
		// is shown.
		voice.SendMessage("OnPress", true);
		TownFixture.Frames(2);
		voice.SendMessage("OnPress", false);
		Assert.Equal("長按可發送語音。", TownFixture.LastMsgLine());

		// Recording starts on the press itself, before any frame runs; 40 frames of holding make
		// it a real recording.
		voice.SendMessage("OnPress", true);
		Assert.True(Singleton<sdVoiceMgr>.Instance.Begin_Record);
		TownFixture.Frames(40);
		voice.SendMessage("OnPress", false);

		// Releasing ends the recording, and a voice chat is still sent even though the voice
		// services fail.
		Assert.False(Singleton<sdVoiceMgr>.Instance.Begin_Record);
		Assert.Equal(sent + 1, AwaitChatsSent(sent + 1));
	}
	// The voice button on the system channel is refused; the game's sound, lowered only while recording, stays as it was.
	[Fact]
	public void VoiceButtonOnSystemChannel_IsRefused_VolumeStays()
	{
		// Clears the voice queue, which TeamVoiceFromAnotherPlayer_IsQueuedAndPlays fills, before
		// the volume is read.
		Singleton<sdVoiceMgr>.Instance.Voice_Queue_Clear();
		sdChatBigPanel big = OpenPrivateChat("Carol");
		ClickChannel(big.channel_sys);
		GameObject voice = big.transform.FindChild("big_voice_btn").gameObject;
		voice.GetComponent<sdVoiceControl>();
		// The volume is read before the press, so any lowering from a recording that starts would
		// show as a change at the end.
		float volume = AudioListener.volume;

		voice.SendMessage("OnPress", true);
		Assert.Equal("此頻道僅供查看系統消息,不可發言！", TownFixture.LastMsgLine());
		voice.SendMessage("OnPress", false);
		Assert.Equal(volume, AudioListener.volume);
	}
	// Clicks a channel button of the big panel (its click script, as the prefab holds it).
	static void ClickChannel(GameObject channel)
	{
		channel.GetComponent<sdChatBtnClick>();
		TownFixture.Click(channel);
	}

	[Fact]
	public void ChannelButtons_ShowThatChannel_SystemChannelRefusesToSend()
	{
		TownFixture.Receive(Chat(EChatType.CHAT_TYPE_WORLD, "Dave", "trade?"));
		TownFixture.Receive(Chat(EChatType.CHAT_TYPE_SYSTEM, "", "double exp tonight"));
		sdChatBigPanel big = OpenPrivateChat("Carol");

		// Switching to world marks only that radio button as active, shows the send button and
		// lists the world line received earlier.
		ClickChannel(big.channel_world);
		Assert.Equal(EChatType.CHAT_TYPE_WORLD, Singleton<sdChatMgr>.Instance.curChatType);
		Assert.True(big.channel_world.GetComponent<sdRadioButton>().isActive);
		Assert.False(big.channel_private.GetComponent<sdRadioButton>().isActive);
		Assert.True(big.btn_Send.activeSelf);
		Assert.Contains(big.GetComponentsInChildren<sdChatMsgItem_1>(), item => item.msg.GetComponent<UILabel>().text.EndsWith("trade?"));

		// The system channel hides the send button and shows its hint. A send through sendBtn is
		// still refused with a message and sends nothing.
		ClickChannel(big.channel_sys);
		Assert.Equal(EChatType.CHAT_TYPE_SYSTEM, Singleton<sdChatMgr>.Instance.curChatType);
		Assert.False(big.btn_Send.activeSelf);
		Assert.True(big.sysHint.activeSelf);
		Assert.Contains(big.GetComponentsInChildren<sdChatMsgItem_1>(), item => item.msg.GetComponent<UILabel>().text.EndsWith("double exp tonight"));
		int sent = ChatsSent();
		big.sendBtn.gameObject.SendMessage("OnClick");
		Assert.Equal("此頻道僅供查看系統消息,不可發言！", TownFixture.LastMsgLine());
		Thread.Sleep(200);
		Assert.Equal(sent, ChatsSent());
		Assert.Empty(PlayerLoop.Exceptions);
	}

	[Fact]
	public void PrivateChatFromTheBigPanelOnWorld_ShowsThePrivateLines()
	{
		TownFixture.Receive(Chat(EChatType.CHAT_TYPE_WORLD, "Erin", "selling potions"));
		TownFixture.Receive(Chat(EChatType.CHAT_TYPE_PRIVATE, "Frank", "are you there?"));
		Singleton<sdChatMgr>.Instance.OnReturnTownChat();
		sdChatControl.m_ChatSmallPanel.GetComponent<sdChatSmallPanel>().OnSwitchBtnClick();
		// The big panel is first opened on the world channel, then changed to private with Frank.
		// The world line must not stay in its list.
		TownFixture.Frames(40);
		sdChatBigPanel big = OpenPrivateChat("Frank");
		string[] lines = big.GetComponentsInChildren<sdChatMsgItem_1>().Select(item => item.msg.GetComponent<UILabel>().text).ToArray();
		Assert.Contains(lines, line => line.EndsWith("are you there?"));
		Assert.DoesNotContain(lines, line => line.EndsWith("selling potions"));
	}

	[Fact]
	public void EnteringTheGame_LoadsTheRolesVoiceSettings()
	{
		// 进入游戏时 sdVoiceMgr.ClearData: 没存过的设置取默认值(队伍、公会开, 世界关)并按角色存下
		Assert.Equal("1", sdConfDataMgr.Instance().GetRoleSetting("team_voice"));
		Assert.Equal("1", sdConfDataMgr.Instance().GetRoleSetting("guild_voice"));
		Assert.Equal("0", sdConfDataMgr.Instance().GetRoleSetting("world_voice"));
		Assert.True(sdGlobalDatabase.m_team_voice);
		Assert.False(sdGlobalDatabase.m_world_voice);
	}

	// Another player's voice message on the team channel (3 s long, at that address), with team voice on as the role's
	// settings have it: it goes into the team voice queue, which starts playing it.
	[Fact]
	public void TeamVoiceFromAnotherPlayer_IsQueuedAndPlays()
	{
		// A team voice message uses CHAT_TYPE_GROUP with empty text. Its payload goes in
		// m_ChatUserData, and m_ChatDataType marks it as voice.
		CliProto.SC_CHAT msg = Chat(EChatType.CHAT_TYPE_GROUP, "阿明", "");
		msg.m_Chat.m_ChatDataType = (byte)EChatDataType.CHAT_DATA_TYPE_VOICE;
		msg.m_Chat.m_ChatUserData = Encoding.UTF8.GetBytes("3|http://127.0.0.1/voice/1");
		TownFixture.Receive(msg);
		Assert.True(Singleton<sdVoiceMgr>.Instance.is_queue_team_playing);
	}
}
