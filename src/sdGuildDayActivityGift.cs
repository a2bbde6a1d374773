/*
 * Shows the guild's daily activity total and one row per activity gift from sdGuildManager. Rows
 * are named item0, item1, and so on under a scroll view, and are reused or cloned from a template.
 * Start draws the list once and subscribes Refresh to RefreshDayActivityGift, so the list redraws
 * whenever the manager raises that event. Each row's claim button sends the gift's UID, found from
 * the row index in the row's name. The close sprite and the grey background both close the window.
 */
using UnityEngine;

public class sdGuildDayActivityGift : MonoBehaviour
{
    UILabel      lb_dayActivity;
    GameObject   scrollView;
    GameObject   template;
    /// <summary>
    /// Vertical spacing between rows; Refresh also uses it to decide whether the list overflows the
    /// panel.
    /// </summary>
    float        m_fChildHeight = 130f;
    
    void Awake()
    {
        GameObject root = GameObject.Find("GuildActivity(Clone)");
        lb_dayActivity = root.transform.FindChild("FullscreenFrame").FindChild("Sprite_bg").FindChild("Label_activity").GetComponent<UILabel>();

        scrollView = root.transform.FindChild("Scroll View").gameObject;
        template   = scrollView.transform.FindChild("item0").gameObject;
        // item0 is both the clone template and the first row. It is hidden here and turned back on
        // by Refresh when at least one gift exists.
        template.SetActive(false);
		
		GameObject closeObj = root.transform.FindChild("FullscreenFrame").FindChild("Sprite_close").gameObject;
		UIEventListener.Get(closeObj).onClick = this.CloseWnd;

		GameObject bgObj = root.transform.FindChild("FullscreenFrame").FindChild("bg_grey").gameObject;
		UIEventListener.Get(bgObj).onClick = this.CloseWnd;
    }
    
    void Start()
    {
        Refresh();
        Singleton<sdGuildManager>.Instance.RefreshDayActivityGift += Refresh;
    }
    
    void Refresh()
    {
        // Unity's overloaded == reports a destroyed component as null, so a callback still
        // registered on the manager after this window is destroyed stops here.
        if (this == null)
            return;

        this.lb_dayActivity.text = "今日累計活躍度：" + Singleton<sdGuildManager>.Instance.m_dayActivity.ToString();
		
		int childCount = scrollView.transform.childCount;
        int count = Singleton<sdGuildManager>.Instance.m_lstDayActivityGift.Count;
        float height = count * m_fChildHeight;
        float panelHeight = scrollView.GetComponent<UIPanel>().baseClipRegion.w;
        // Example: 5 gifts give 650 units of height. With a clip height of 600 the list scrolls,
        // the scroll bar shows and each row gets drag enabled; 4 gifts (520) would not scroll.
        bool dragable = height >= panelHeight;
        scrollView.GetComponent<UIScrollView>().verticalScrollBar.gameObject.SetActive(dragable);
		
		int i = 0;
        for (i = 0; i < count; ++i)
        {
            GameObject child = null;

            // Existing rows are reused by name. Only missing ones are cloned, each placed
            // m_fChildHeight below the template per index, so row 2 sits 260 units lower.
            Transform childTr = scrollView.transform.FindChild("item" + i.ToString());
            if (childTr != null)
            {
                child = childTr.gameObject;
            }
            else
            {
                child = UnityEngine.Object.Instantiate(template) as GameObject;
                child.transform.parent = scrollView.transform;
                child.transform.localPosition = new UnityEngine.Vector3(template.transform.localPosition.x, template.transform.localPosition.y - m_fChildHeight*i, template.transform.localPosition.z);
                child.transform.localScale = UnityEngine.Vector3.one;
                child.transform.localRotation = UnityEngine.Quaternion.identity;
            }
			
			child.name = "item" + i.ToString();
            child.SetActive(true);
			child.GetComponent<UIDragScrollView>().enabled = dragable;
			
			HeaderProto.SGuildDayActivityGift v = Singleton<sdGuildManager>.Instance.m_lstDayActivityGift[i];
			
			// Reward slots are filled for the first m_Count items. Slot names that don't exist are
			// skipped, and slots past m_Count keep whatever they showed before.
			for(int j = 0; j < v.m_Count; j++)
			{
				Transform rewardTF = child.transform.FindChild("reward"+j.ToString());
				if (rewardTF != null)
				{
					sdItemIcon_1 itemIcon = rewardTF.GetComponent<sdItemIcon_1>();
					itemIcon.SetInfo(v.m_GiftItems[j].m_TemplateId, v.m_GiftItems[j].m_Num);
				}
		    }
			
			UILabel label_Activity = child.transform.FindChild("Label_name").GetComponent<UILabel>();
			label_Activity.text = "活躍度 " + v.m_NeedActivity.ToString();
			
			GameObject buttonobj = child.transform.FindChild("btn_get").gameObject;
			GameObject bought = child.transform.FindChild("Sprite_bought").gameObject;
			
			// A received gift (flag 1) shows the bought marker. Otherwise the button stays: it
			// uses btn_2 plus the effect when the day's activity meets the requirement, and btn_2d
			// with no effect when it doesn't.
			if(v.m_GiftReceived == 1)
			{
				bought.SetActive(true);
				buttonobj.SetActive(false);
			}
			else
			{
				UISprite sprite = buttonobj.transform.FindChild("Background").GetComponent<UISprite>();
				if( v.m_NeedActivity <= Singleton<sdGuildManager>.Instance.m_dayActivity )
				{
					sprite.spriteName = "btn_2";
				}
				else
				{
					sprite.spriteName = "btn_2d";
				}
				
				bought.SetActive(false);
				buttonobj.SetActive(true);

				GameObject ballEffect = buttonobj.transform.FindChild("Fx_Tishi06").gameObject;
				ballEffect.SetActive(v.m_NeedActivity <= Singleton<sdGuildManager>.Instance.m_dayActivity);
			}
			
			// Assigned for every row; LQ_Click itself checks neither received state nor activity.
			UIEventListener.Get(buttonobj).onClick = LQ_Click;
		}
		
		// Rows left over from an earlier, longer list are hidden, not destroyed.
		for(; i < childCount; ++i)
        {
            Transform childTr = scrollView.transform.FindChild("item" + i.ToString());
            if (childTr != null)
            {
                childTr.gameObject.SetActive(false);
            }
        }
    }

    void LQ_Click(GameObject obj)
    {
		GameObject gobj = obj.transform.parent.gameObject;
        string name = gobj.name;
        // Drops the four-letter item prefix from the row name, so item3 gives index 3. The range
        // check guards against the gift list having shrunk since the row was drawn.
        name = name.Substring(4);
        int Num = int.Parse(name);
        if (Num >= 0 && Num < Singleton<sdGuildManager>.Instance.m_lstDayActivityGift.Count)
        {
            sdGuildMsg.Send_CS_GUILD_DAY_ACTIVITY_GIFT_REQ(Singleton<sdGuildManager>.Instance.m_lstDayActivityGift[Num].m_UID);
        }
    }
	
	void CloseWnd(GameObject obj)
	{
        Singleton<sdUICharacter>.Instance.ShowGuildActivity(false);
	}
}
