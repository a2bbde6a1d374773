/*
 * Holds the friend state that sdFriendMsg writes and the UI reads: the friend list, paged search
 * results with their page flags, and the support list keyed by id text. Friend lookups scan the
 * list in order.
 */
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// 好友管理: 好友列表(sdFriendMsg 收到的好友列表通知填写), 查找结果分页, 可选的支援好友.
/// </summary>
public class sdFriendMgr : Singleton<sdFriendMgr>
{
	List<sdFriend> m_FriendList = new List<sdFriend>();

	//查找玩家: 当前页, 是否已收到上一页的结果
	public int curPage = 0;
	public bool isReceive = true;
	public List<sdFriend> m_SearchList = new List<sdFriend>();

	//支援好友列表(id -> sdFriend)和选中的支援好友
	Hashtable m_FightList = new Hashtable();
	public sdFriend fightFriend = null;

	public void SetFriendList(List<sdFriend> list)
	{
		// Stores the caller's list itself, so later AddFriend calls change that same list.
		m_FriendList = list;
	}

	public void AddFriend(sdFriend friend)
	{
		// A friend with the same id is replaced and moved to the end instead of being duplicated.
		sdFriend old = GetFriend(friend.id);
		if (old != null)
			m_FriendList.Remove(old);
		m_FriendList.Add(friend);
	}

	public sdFriend GetFriend(string id)
	{
		foreach (sdFriend f in m_FriendList)
		{
			if (f.id == id)
				return f;
		}
		return null;
	}

	public int GetFriendNum()
	{
		return m_FriendList.Count;
	}

	//返回新列表, 调用者可以修改
	public List<sdFriend> GetOnlineFriends()
	{
		List<sdFriend> list = new List<sdFriend>();
		foreach (sdFriend f in m_FriendList)
		{
			if (f.isOnline)
				list.Add(f);
		}
		return list;
	}

	public bool IsFriend(string name)
	{
		foreach (sdFriend f in m_FriendList)
		{
			if (f.name == name)
				return true;
		}
		return false;
	}

	public Hashtable GetFightList()
	{
		// Returns the live table, which sdFriendMsg clears and refills in place.
		return m_FightList;
	}
}
