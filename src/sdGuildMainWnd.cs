/*
 * Shows the guild's member count, name and notice from sdGuildManager, with the notice edit button
 * visible only to the president or vice president. Awake subscribes Refresh to the manager's list,
 * member and base-info events, and Start draws the window once. OnOpen and FadeIn control a cover
 * sprite, which the creation window uses to fade this one in.
 */
using UnityEngine;

public class sdGuildMainWnd : MonoBehaviour 
{
	UILabel      lb_count;
	UILabel      lb_name;
	
	UILabel      lb_notice;
	
	GameObject   btn_editNotice;

	UISprite     sprite_cover;
	
	void Awake()
	{
		GameObject root = null;
		root = GameObject.Find("GuildMainWnd(Clone)").transform.FindChild("4:3").gameObject;
		
		lb_count = root.transform.FindChild("Sprite_bottom/Sprite_top/Label_count").GetComponent<UILabel>();
		lb_name = root.transform.FindChild("Sprite_name").FindChild("Label_name").GetComponent<UILabel>();
		
		lb_notice = root.transform.FindChild("Sprite_bottom/Input/Label").GetComponent<UILabel>();
		
		btn_editNotice = root.transform.FindChild("Sprite_bottom").FindChild("btn_editnotice").gameObject;
		
		sprite_cover = root.transform.FindChild("Sprite_cover").GetComponent<UISprite>();
		sprite_cover.gameObject.SetActive(false);

        Singleton<sdGuildManager>.Instance.RefreshList += this.RefreshList;
		Singleton<sdGuildManager>.Instance.RefreshMember += this.Refresh;
        Singleton<sdGuildManager>.Instance.RefreshBaseInfo += this.Refresh;
    }
	
	/// <summary>
	/// Sets the cover to fully opaque white and shows it only when a fade-in is wanted; FadeIn
	/// later plays its tween.
	/// </summary>
	public void OnOpen(bool bFadeIn)
	{
		sprite_cover.color = new Color(1,1,1,1);
		sprite_cover.gameObject.SetActive(bFadeIn);
	}
	
	public void FadeIn()
	{
		sprite_cover.gameObject.SetActive(true);
		Singleton<sdUICharacter>.Instance.OnPlayTweenAnimation(sprite_cover.gameObject);
	}
	
	void Start()
	{
		Refresh ();
	}
    
    void RefreshList(bool bResetpos)
    {
       Refresh();
    }

	void Refresh()
	{
		// A destroyed window that is still subscribed to the manager's events stops here.
		if (null == this) {
			return;
		}
		lb_count.text = "人數：" + Singleton<sdGuildManager>.Instance.m_members.ToString() + "/" + Singleton<sdGuildManager>.Instance.m_membersMax.ToString();
		
		lb_name.text = Singleton<sdGuildManager>.Instance.m_name;
		
		bool canedit = Singleton<sdGuildManager>.Instance.m_position == HeaderProto.EGuildPosition.EGuildPosition_President || 
			                                   Singleton<sdGuildManager>.Instance.m_position == HeaderProto.EGuildPosition.EGuildPosition_VicePresident;
		btn_editNotice.SetActive(canedit);
        
        // An empty notice shows a configured placeholder, with a different key for members who may
        // edit the notice.
        if(Singleton<sdGuildManager>.Instance.m_notice.Length == 0)
        {
			if(canedit)
				lb_notice.text = sdConfDataMgr.Instance().GetShowStr("guildnoticenull2");
            else
				lb_notice.text = sdConfDataMgr.Instance().GetShowStr("guildnoticenull");
        }
        else
        {
            lb_notice.text = Singleton<sdGuildManager>.Instance.m_notice;
        }
	}
}
