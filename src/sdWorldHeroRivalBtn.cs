using UnityEngine;

/// <summary>
/// 英雄榜窗口按钮的点击, 按物体名分派: 对手 role0..role4 上向所点的对手发起挑战,
/// 膜拜按钮, 兑换商店的购买, 购买挑战次数.
/// </summary>
public class sdWorldHeroRivalBtn : MonoBehaviour
{
	void OnClick()
	{
		sdWorldHeroesMgr mgr = Singleton<sdWorldHeroesMgr>.Instance;
		// 膜拜: avatarN 下的按钮, N 是膜拜列表的下标; 窗口把不能膜拜的按钮禁用
		if (gameObject.name == "btn_worship")
		{
			int i = int.Parse(transform.parent.name.Substring(6));
			if (!GetComponent<UIButton>().isEnabled)
				return;
			mgr.m_bClickWorship = true;
			mgr.m_clickWorshipIndex = (byte)i;
			sdWorldHeroMsg.Send_CS_SKY_RANK_WORSHIP_RPT(mgr.m_listWorshipMark[i].m_Rank);
			return;
		}
		// 兑换: itemN 下的按钮, N 是商店(类型2)商品的下标
		if (gameObject.name == "btn_wh_buy")
		{
			int i = int.Parse(transform.parent.name.Substring(4));
			sdWorldHeroMsg.Send_CS_SKY_RANK_BUY_RPT(Singleton<sdMysteryShopMgr>.Instance.ShopItem[2][i].m_UID);
			return;
		}
		// 购买挑战次数: 打开购买次数窗口(英雄榜)
		if (gameObject.name == "btn_hero_addtimes")
		{
			Singleton<sdUICharacter>.Instance.ShowChallengeBuyWnd(2);
			return;
		}

		// 物体名 "roleN" 的 N 是对手列表的下标
		int index = int.Parse(gameObject.name.Substring(4));
		if (index >= mgr.m_listRival.Count)
			return;

		HeaderProto.SRoleRsServerInfo info = mgr.m_listRival[index];
		mgr.m_RivalIndex = index;
		sdWorldHeroMsg.Send_CS_SKY_RANK_WAR_REQ(info.m_BaseInfo.m_DBID, info.m_SkyRank.m_Rank, (int)mgr.m_Rank);
	}
}
