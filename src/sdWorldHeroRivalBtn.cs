using UnityEngine;

/// <summary>
/// 英雄榜对手的点击: 挂在对手 role0..role4 上, 向所点的对手发起挑战.
/// </summary>
public class sdWorldHeroRivalBtn : MonoBehaviour
{
	void OnClick()
	{
		// 物体名 "roleN" 的 N 是对手列表的下标
		int index = int.Parse(gameObject.name.Substring(4));
		sdWorldHeroesMgr mgr = Singleton<sdWorldHeroesMgr>.Instance;
		if (index >= mgr.m_listRival.Count)
			return;

		HeaderProto.SRoleRsServerInfo info = mgr.m_listRival[index];
		mgr.m_RivalIndex = index;
		sdWorldHeroMsg.Send_CS_SKY_RANK_WAR_REQ(info.m_BaseInfo.m_DBID, info.m_SkyRank.m_Rank, (int)mgr.m_Rank);
	}
}
