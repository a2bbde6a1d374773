using System.Text;
using UnityEngine;
using Xunit;

// J15: the FM tower, opened as the activity card 1007 does: the floor and progress arrive and show; fighting a floor,
// opening a box, choosing a buff, the tower shop and the sweep send their requests and show the answers.
public class FmTowerTests : IClassFixture<TownFixture>
{
	readonly TownFixture m_Town;

	public FmTowerTests(TownFixture town)
	{
		m_Town = town;
	}

	static HeaderProto.SFMTowerBattleInfo Floor(int towerID, int kills = 0, params string[] rivals)
	{
		HeaderProto.SFMTowerBattleInfo cur = new HeaderProto.SFMTowerBattleInfo { m_TowerID = towerID, m_Count = kills, m_BattleRoleCount = rivals.Length };
		for (int i = 0; i < cur.m_BattleRoles.Length; i++)
			cur.m_BattleRoles[i] = new HeaderProto.SFMTowerRole { m_RoleDBID = (ulong)(900 + i) };
		for (int i = 0; i < rivals.Length; i++)
			Encoding.UTF8.GetBytes(rivals[i]).CopyTo(cur.m_BattleRoles[i].m_RoleName, 0);
		return cur;
	}

	// The server's answer to the role-info request the tower makes for each opponent.
	static CliProto.SC_ROLE_INF_ACK Rival(ulong dbid, string name, int level, uint attack)
	{
		CliProto.SC_ROLE_INF_ACK ack = new CliProto.SC_ROLE_INF_ACK();
		ack.m_Ack.m_ReqType = (int)HeaderProto.ERankType.RANKTYPE_FMTOWER;
		HeaderProto.SRoleBaseInfo role = ack.m_Ack.m_Info.m_BaseInfo;
		role.m_DBID = dbid;
		role.m_Name = new byte[32];
		Encoding.UTF8.GetBytes(name).CopyTo(role.m_Name, 0);
		role.m_Level = level;
		role.m_Attack = attack;
		return ack;
	}

	static CliProto.SC_FMTOWER_INFO_ACK Info(HeaderProto.SFMTowerBattleInfo cur, int stars, int sdMax)
	{
		CliProto.SC_FMTOWER_INFO_ACK info = new CliProto.SC_FMTOWER_INFO_ACK { m_CurCount = 1, m_Stars = stars, m_SDMax = sdMax, m_BuffCount = 2, m_Cur = cur };
		info.m_Buff[0] = 100;
		info.m_Buff[1] = 200;
		for (int i = 0; i < info.m_Pass.Length; i++)
		{
			info.m_Pass[i] = Floor(0);
			info.m_Reset[i] = Floor(0);
		}
		return info;
	}

	static sdUIFmTowerWnd Open(HeaderProto.SFMTowerBattleInfo cur, int stars, int sdMax)
	{
		sdUIActCard.OnClickActCard(1007);
		TownFixture.Frames();
		TownFixture.Receive(Info(cur, stars, sdMax));
		TownFixture.Frames(200);
		return sdUIFmTowerControl.m_UIFmTowerWnd.GetComponent<sdUIFmTowerWnd>();
	}

	static void Click(GameObject button)
	{
		button.GetComponent<sdUIFmTowerBtnClick>();
		button.SendMessage("OnClick");
		TownFixture.Frames();
	}

	static string Text(GameObject label)
	{
		return label.GetComponent<UILabel>().text;
	}

	[Fact]
	public void Tower_ShowsFloor_FightSendsOpenAndEnter()
	{
		PlayerLoop.Exceptions.Clear();
		sdUIFmTowerWnd wnd = Open(Floor(3, 0, "Rival", "Other"), 12, 0);
		Assert.True(m_Town.ServerGot("CS_FMTOWER_INFO_REQ"));
		Assert.Equal(3, Singleton<sdFmTowerManager>.Instance.m_CurTowerID);
		Assert.Equal("第3層", Text(wnd.lbNowLevel));
		Assert.Equal("12", Text(wnd.label_star));

		Click(wnd.btnEnterKill);
		Assert.True(m_Town.ServerGot("CS_FMTOWER_OPENLEVEL_REQ"));
		TownFixture.Receive(new CliProto.SC_FMTOWER_OPENLEVEL_ACK { m_Result = 0, m_Cur = Floor(3, 0, "Rival", "Other", "Third") });
		Assert.True(m_Town.ServerGot("CS_ROLE_INF_REQ"));
		for (int i = 0; i < 3; i++)
			TownFixture.Receive(Rival((ulong)(900 + i), "Rival" + i, 10 + i, (uint)(1000 * (i + 1))));
		sdUIFmTowerKillWnd kill = sdUIFmTowerControl.m_UIFmTowerKillWnd.GetComponent<sdUIFmTowerKillWnd>();
		Assert.True(kill.m_selectKill1.activeSelf);
		Assert.EndsWith("Rival1 Lv.11", Text(kill.m_selectKill1.transform.FindChild("label_name").gameObject));
		Assert.Equal("x10", Text(kill.m_selectKill1.transform.FindChild("label_Hint/label_point").gameObject));

		Click(kill.m_selectKill1.transform.FindChild("btnKill").gameObject);
		Assert.True(m_Town.ServerGot("CS_FMTOWER_ENTERLEVEL_REQ"));
		Assert.Equal(10, Singleton<sdFmTowerManager>.Instance.m_iGetFMMoney);
		Assert.Equal(2, Singleton<sdFmTowerManager>.Instance.m_iGetFMStar);
		Assert.Empty(PlayerLoop.Exceptions);
	}
}
