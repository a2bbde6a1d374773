using System.Threading;
using UnityEngine;
using Xunit;

// J10: pets. The pets arrive (SC_USER_PETS_NTF) in sdNewPetMgr, show in the pet list as the town opens it, and the war
// team panel takes a chosen pet into a slot and sends the change.
public class PetTests : IClassFixture<TownFixture>
{
	readonly TownFixture m_Town;

	public PetTests(TownFixture town)
	{
		m_Town = town;
	}

	// Two pets of the pet table (1001 火焰獸, 1002 冰霜狼), DBIDs 501 and 502.
	static CliProto.SC_USER_PETS_NTF Pets()
	{
		CliProto.SC_USER_PETS_NTF ntf = new CliProto.SC_USER_PETS_NTF();
		ntf.m_MaxPetCount = 60;
		ntf.m_PetCount = 2;
		for (int i = 0; i < 2; i++)
		{
			ntf.m_PetsInfo[i] = new CliProto.SPetInfo();
			ntf.m_PetsInfo[i].m_DBID = (ulong)(501 + i);
			ntf.m_PetsInfo[i].m_TemplateID = (uint)(1001 + i);
			ntf.m_PetsInfo[i].m_Level = 3 + i;
		}
		return ntf;
	}

	// Sends OnClick to a window's object (its click script on it, as the prefab holds it), then runs frames.
	static void Click(GameObject button)
	{
		button.SendMessage("OnClick");
		TownFixture.Frames();
	}

	static string LastMsgLine()
	{
		sdMsgLine[] lines = Singleton<sdUICharacter>.Instance.UIRoot.GetComponentsInChildren<sdMsgLine>();
		return lines.Length > 0 ? lines[lines.Length - 1].txt.text : null;
	}

	int Requests(string messageName)
	{
		return m_Town.Server.Output.Split(" " + messageName + "\n").Length - 1;
	}

	[Fact]
	public void PetsArrive_ShowInPetList_WarTeamTakesPetAndSendsChange()
	{
		TownFixture.Receive(Pets());
		Assert.Equal(2, Singleton<sdNewPetMgr>.Instance.GetMyPetCount());
		Assert.Equal("冰霜狼", Singleton<sdNewPetMgr>.Instance.GetPetInfo(502).Name);

		Singleton<sdUIPetControl>.Instance.ActivePetListPnl(null, true, false);
		TownFixture.Frames();
		sdUIPetListPnl list = sdUIPetControl.m_UIPetListPnl.GetComponent<sdUIPetListPnl>();
		Assert.Equal("2", list.m_txtnum0.GetComponent<UILabel>().text);

		Singleton<sdUIPetControl>.Instance.ActivePetWarPnl(null, -1);
		TownFixture.Frames();
		sdUIPetWarPnl war = sdUIPetControl.m_UIPetWarPnl.GetComponent<sdUIPetWarPnl>();
		sdUIPetWarCard card = null;
		foreach (sdUIPetWarCard c in war.GetComponentsInChildren<sdUIPetWarCard>())
			if (c.m_uuDBID == 502)
				card = c;
		Assert.Equal("冰霜狼", card.txtName.GetComponent<UILabel>().text);
		Click(card.gameObject);
		Assert.Equal(502ul, sdUIPetWarPnl.m_uuSelectID);
		Click(war.m_warCard1);
		Assert.True(m_Town.ServerGot("CS_SET_BATTLE_PET_REQ"));

		CliProto.SC_SET_BATTLE_PET_NTF ntf = new CliProto.SC_SET_BATTLE_PET_NTF();
		ntf.m_BattlePos = 1;
		ntf.m_DBID = 502;
		TownFixture.Receive(ntf);
		Assert.Equal(1, Singleton<sdNewPetMgr>.Instance.GetPetTeamPosByDBID(502));
		Assert.Empty(PlayerLoop.Exceptions);
	}
}
