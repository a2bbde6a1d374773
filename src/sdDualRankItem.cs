/*
 * Holds a ranked player's DBID; a click sends a role-info request for it, unless the DBID is 0.
 */
using UnityEngine;

/// <summary>
/// 决斗(1V1/15V15)排行榜中的一行：点击查看该玩家信息
/// </summary>
public class sdDualRankItem : MonoBehaviour
{
	public ulong m_uuDBID = 0;

	public void SetDBID(ulong uuDBID)
	{
		m_uuDBID = uuDBID;
	}

	void OnClick()
	{
		if (m_uuDBID == 0)
			return;
		sdGuildMsg.Send_CS_ROLE_INF_REQ(m_uuDBID, 101);
	}
}
