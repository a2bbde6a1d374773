/*
 * Detail button on a guild world boss rank row: once a guild id is set, a click hides the boss
 * model in the open boss window and opens the detail window for that guild.
 */
using UnityEngine;

public class sdGuildWorldBossRankBtn : MonoBehaviour {

	/// <summary>
	/// ulong.MaxValue means no guild assigned, so clicks do nothing until SetGuildID stores a real
	/// id.
	/// </summary>
	private ulong m_uuGuildID = ulong.MaxValue;

	void Update(){
	}

	/// <summary>
	/// Raises the click event.
	/// </summary>
	void OnClick(){
		
		if (this.gameObject.activeSelf) {
			if(m_uuGuildID != ulong.MaxValue)
			{
				if(sdGuildWorldBossControl.m_GuildWorldBossWnd!=null){
					sdGuildWorldBossWnd GuildWorldBossWnd = sdGuildWorldBossControl.m_GuildWorldBossWnd.GetComponent<sdGuildWorldBossWnd>();
					if(GuildWorldBossWnd!=null){
						GuildWorldBossWnd.setbossmodelVisible(false);
					}
				}
				Singleton<sdGuildWorldBossControl>.Instance.ActiveGuildWorldBossDetailWnd(null, m_uuGuildID);
			}
		}
	}

	public void SetGuildID(ulong uuGuildID)
	{
		m_uuGuildID = uuGuildID;
	}
}
