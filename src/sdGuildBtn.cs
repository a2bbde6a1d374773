/*
 * Handles clicks for all these buttons in one OnClick, choosing the action by the object's name.
 * It sends the matching guild request or manager call, and a name not listed does nothing.
 */
using UnityEngine;
using System.Collections.Generic;
using static HeaderProto;

/// <summary>
/// 公会各窗口的按钮(祈福, 公会列表, 会员申请, 公会商店, 公告): 按物体名分派, 和 sdGuildMineBtn 一样.
/// 列表行里的按钮从父物体名 "itemN" 取行号 N.
/// </summary>
public class sdGuildBtn : MonoBehaviour
{
	void OnClick()
	{
		string name = gameObject.name;
		//祈福: 低, 中, 高 三档为 1, 2, 3
		if (name == "Sprite_lowpray")
		{
			sdGuildMsg.Send_CS_GUILD_PRAY_REQ(1);
		}
		else if (name == "Sprite_middlepray")
		{
			sdGuildMsg.Send_CS_GUILD_PRAY_REQ(2);
		}
		else if (name == "Sprite_highpray")
		{
			sdGuildMsg.Send_CS_GUILD_PRAY_REQ(3);
		}
		//公会列表: 搜索
		else if (name == "btn_search")
		{
			Singleton<sdGuildManager>.Instance.SendGuildSearchMsg();
		}
		//公会列表: 申请加入该行的公会, 行号与 SelectGuild 一样按排序方向换算
		else if (name == "btn_enterguild")
		{
			sdGuildViewWnd viewWnd = Singleton<sdUICharacter>.Instance.guildViewWnd.GetComponent<sdGuildViewWnd>();
			List<SGuildListInfo> list = viewWnd.m_bSearch ? Singleton<sdGuildManager>.Instance.m_guildFoundlist : Singleton<sdGuildManager>.Instance.m_guildlist;
			int index = RowIndex();
			if (index < list.Count)
			{
				// When sorting descending, the row counts from the end of the list: with 5 guilds,
				// row 1 uses entry 3.
				int realIndex = Singleton<sdGuildManager>.Instance.m_Guildlist_sortAscend ? index : (list.Count - 1 - index);
				sdGuildMsg.Send_CSID_GUILD_ENTER_REQ(list[realIndex].m_GuildDBId);
			}
		}
		//公会列表: 表头排序, 再点同一列则反向
		else if (name == "lbguild_id" || name == "lbguild_name" || name == "lbguild_level" || name == "lbguild_chairman" || name == "lbguild_count" || name == "lbguild_apply")
		{
			string[] heads = { "lbguild_id", "lbguild_name", "lbguild_level", "lbguild_chairman", "lbguild_count", "lbguild_apply" };
			// The sort type is the header's position in heads, so lbguild_id gives 0 and
			// lbguild_apply gives 5.
			ESortType sortType = (ESortType)System.Array.IndexOf(heads, name);
			sdGuildManager mgr = Singleton<sdGuildManager>.Instance;
			// A new column starts ascending; clicking the same column again toggles the direction.
			mgr.m_Guildlist_sortAscend = mgr.m_Guildlist_sortType == sortType ? !mgr.m_Guildlist_sortAscend : true;
			mgr.m_Guildlist_sortType = sortType;
			// Only the list currently shown, search results or the full list, is re-sorted.
			if (Singleton<sdUICharacter>.Instance.guildViewWnd.GetComponent<sdGuildViewWnd>().m_bSearch)
				mgr.SortGuildFindList();
			else
				mgr.SortGuildList();
		}
		//会员申请: 同意该行的申请
		else if (name == "btn_agree")
		{
			Singleton<sdGuildManager>.Instance.SendApplyMessage(RowIndex(), true);
		}
		//公会商店: 购买该行的商品
		else if (name == "btn_guildbuy")
		{
			sdGuildShopWnd shopWnd = GameObject.Find("GuildShopWnd(Clone)").GetComponent<sdGuildShopWnd>();
			Singleton<sdMysteryShopMgr>.Instance.Buy(RowIndex(), (int)shopWnd.GetShopType());
		}
		//公会主界面: 编辑公告
		else if (name == "btn_editnotice")
		{
			Singleton<sdUICharacter>.Instance.ShowGuildNoticeEdit(true, Singleton<sdGuildManager>.Instance.m_notice, 2);
		}
	}

	// 所在行 "itemN" 的 N
	int RowIndex()
	{
		// Skips the four characters of "item" and parses the rest, so a parent named item7 gives
		// 7.
		return int.Parse(transform.parent.name.Substring(4));
	}
}
