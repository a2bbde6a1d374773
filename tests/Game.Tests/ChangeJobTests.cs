using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static CliProto;

// J24 change job: the window lists the jobs the role can change to, choosing one asks the server for the cost and the
// answer shows it; below level 50 the change is refused.
public class ChangeJobTests : IClassFixture<TownFixture>
{
	readonly TownFixture m_Town;

	public ChangeJobTests(TownFixture town)
	{
		m_Town = town;
		town.NewTest();
	}

	[Fact]
	public void ChooseJob_AsksCost_AndShowsIt_ChangeRefusedBelowLevel50()
	{
		Singleton<sdUICharacter>.Instance.ShowChangeJob(true);
		TownFixture.Frames();
		Assert.Empty(PlayerLoop.Exceptions);
		Transform wnd = ChangeJobUI.Instance.transform;
		ChangeJobClick target = wnd.FindChild("jobpanel/job01").GetComponent<ChangeJobClick>();
		Assert.Equal(5, target.GetItemJob().ToJob);
		Assert.True(wnd.FindChild("jobpanel/job01").gameObject.activeSelf);
		Assert.False(wnd.FindChild("jobpanel/job02").gameObject.activeSelf);

		target.SendMessage("OnClick");
		TownFixture.Frames();
		Assert.Equal("雙手巨劍的近戰職業", wnd.FindChild("downui/lb_des").GetComponent<UILabel>().text);
		Assert.True(m_Town.ServerGot("CS_JOBCHANGE_REQ"));
		SC_JOBCHANGE_NTF cost = new SC_JOBCHANGE_NTF();
		cost.m_Enable = 1;
		cost.m_FromJob = 1;
		cost.m_ToJob = 5;
		cost.m_ItemID = 3701;
		cost.m_ItemCount = 3;
		TownFixture.Receive(cost);
		Assert.Equal("3", wnd.FindChild("downui/itemchangejob2/count").GetComponent<UILabel>().text);

		// 确认按钮(OnChoosenSure): 角色不到50级, 只提示
		wnd.gameObject.SendMessage("OnChoosenSure");
		TownFixture.Frames();
		Assert.Equal("50級開放轉職", TownFixture.MsgBoxText());
		Assert.Empty(PlayerLoop.Exceptions);
	}

	// The source button (OnOpenSource) lists the change-job item's sources (800001, GetID 3|2, table itemsource): the
	// crystal and the mall; the crystal row opens the batch buy on the mall goods selling it (goods pool row 11).
	[Fact]
	public void SourceButton_ListsItemSources_CrystalRowOpensItsBatchBuy()
	{
		Singleton<sdUICharacter>.Instance.ShowChangeJob(true);
		TownFixture.Frames();
		ChangeJobUI.Instance.gameObject.SendMessage("OnOpenSource");
		TownFixture.Frames();
		sdSourcePanel panel = (sdSourcePanel)UnityEngine.Object.FindObjectOfType(typeof(sdSourcePanel));
		sditemsourceicon[] rows = panel.copyItem.transform.parent.GetComponentsInChildren<sditemsourceicon>();
		Assert.Equal(new[] { "轉職水晶", "商城" }, rows.Select(r => r.transform.FindChild("txtName").GetComponent<UILabel>().text));

		TownFixture.Click(rows[0].gameObject);
		Assert.True(Singleton<sdMallManager>.Instance.m_BatchPanel.activeSelf);
		Assert.Equal(11, Singleton<sdMallManager>.Instance.m_iCurrentBatchBoughtProductId);
		Assert.False(panel.gameObject.activeSelf);
		Assert.Empty(PlayerLoop.Exceptions);
	}
}
