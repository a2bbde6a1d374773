using System.Text;
using UnityEngine;
using Xunit;

// J8 PVP: the 15v15 battle window with the record and ranks that arrive, the apply request.
public class PvpTests : IClassFixture<TownFixture>
{
	readonly TownFixture m_Town;

	public PvpTests(TownFixture town)
	{
		m_Town = town;
	}

	static byte[] Name(string name)
	{
		byte[] buf = new byte[32];
		Encoding.UTF8.GetBytes(name).CopyTo(buf, 0);
		return buf;
	}

	static string Label(string path)
	{
		return GameObject.Find(path).GetComponent<UILabel>().text;
	}

	[Fact]
	public void Battle15V15_RecordAndRanksArrive_ApplySends()
	{
		CliProto.SC_15V15_INFO_ACK info = new CliProto.SC_15V15_INFO_ACK();
		info.m_RoleInfo.m_Rank = 7;
		info.m_RoleInfo.m_Point = 1250;
		info.m_RoleInfo.m_Win = 4;
		info.m_RoleInfo.m_Lose = 2;
		TownFixture.Receive(info);
		Assert.Equal("我當前排名：7", Label("sdPVP15V15Wnd(Clone)/mainPanel/leftFrame/myrank"));
		Assert.Equal("我當前積分：1250", Label("sdPVP15V15Wnd(Clone)/mainPanel/leftFrame/myscore"));
		Assert.True(m_Town.ServerGot("CS_ROLE_RANK_REQ"));

		CliProto.SC_ROLE_RANK_ACK ranks = new CliProto.SC_ROLE_RANK_ACK();
		ranks.m_Ack.m_Req.m_RankType = 10;
		string[] names = { "阿明", "小紅", "老王", "阿花" };
		ranks.m_Ack.m_Rank = new HeaderProto.SRankRole[names.Length];
		for (int i = 0; i < names.Length; i++)
		{
			HeaderProto.SRankRole role = new HeaderProto.SRankRole();
			role.m_RoleInfo.m_BaseInfo.m_Name = Name(names[i]);
			role.m_RoleInfo.m_V15V15Info.m_Point = 2000 - i * 100;
			role.m_RoleInfo.m_V15V15Info.m_Win = 10 - i;
			ranks.m_Ack.m_Rank[i] = role;
		}
		ranks.m_Ack.m_RankCount = names.Length;
		TownFixture.Receive(ranks);
		Assert.Equal("1900", Label("sdPVP15V15Wnd(Clone)/mainPanel/rankPanel/panel/item1/pkvalue"));
		Assert.Equal("7/7", Label("sdPVP15V15Wnd(Clone)/mainPanel/rankPanel/panel/item3/pvLv"));

		TownFixture.Click("sdPVP15V15Wnd(Clone)/mainPanel/leftFrame/ButtonApply");
		Assert.True(m_Town.ServerGot("CS_15V15_APPLY_REQ"));
		Assert.Empty(PlayerLoop.Exceptions);
	}
}
