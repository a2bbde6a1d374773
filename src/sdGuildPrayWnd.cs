/*
 * Shows the guild prayer window with three tiers, low, middle and high, stored at indexes 0, 1 and
 * 2 of every array. Awake caches each tier's labels and effect, fills rewards and costs from the
 * first rows of the guildprayconfig table, and subscribes Refresh to the manager's RefreshBaseInfo
 * event. OnEnable clears leftover bubble labels, shows the cached totals and requests fresh prayer
 * info from the server. PrayBubble takes a tier number from 1 to 3; it pops a text bubble and
 * plays that tier's effect and sound.
 */
using UnityEngine;

public class sdGuildPrayWnd : MonoBehaviour
{
	UILabel lb_selfcontribution;
	UILabel lb_guildactivity;
	UILabel lb_selfpraytimes;
    /// <summary>
    /// Every tier array uses index 0 for low, 1 for middle and 2 for high.
    /// </summary>
    UILabel[] lb_contribution = new UILabel[3];
    UILabel[] lb_money = new UILabel[3];
    UILabel[] lb_cost = new UILabel[3];
    /// <summary>
    /// Kept hidden; these serve as templates that PrayBubble clones.
    /// </summary>
    UILabel[] lb_bubble = new UILabel[3];
    GameObject[] effect = new GameObject[3];

    void Awake()
    {
		Transform guildprayWnd = GameObject.Find("GuildPrayWnd(Clone)").transform;

		Transform sprite = guildprayWnd.FindChild("Sprite_bottom");
		lb_selfcontribution = sprite.transform.FindChild("Label_contribution").GetComponent<UILabel>();
		lb_guildactivity = sprite.transform.FindChild("Label_money").GetComponent<UILabel>();
		lb_selfpraytimes = sprite.transform.FindChild("Label_praytimes").GetComponent<UILabel>();

        lb_contribution[0] = guildprayWnd.transform.FindChild("Sprite_lowpray").FindChild("Label_contribution").GetComponent<UILabel>();
        lb_money[0] = guildprayWnd.transform.FindChild("Sprite_lowpray").FindChild("Label_money").GetComponent<UILabel>();
        lb_cost[0] = guildprayWnd.transform.FindChild("Sprite_lowpray").FindChild("bg_money").FindChild("label_money").GetComponent<UILabel>();
        lb_bubble[0] = guildprayWnd.transform.FindChild("Sprite_lowpray").FindChild("Label_bubble").GetComponent<UILabel>();
        lb_bubble[0].gameObject.SetActive(false);
        effect[0] = guildprayWnd.transform.FindChild("Fx_Ui_Qifu_001").FindChild("quan1").gameObject;

        lb_contribution[1] = guildprayWnd.transform.FindChild("Sprite_middlepray").FindChild("Label_contribution").GetComponent<UILabel>();
        lb_money[1] = guildprayWnd.transform.FindChild("Sprite_middlepray").FindChild("Label_money").GetComponent<UILabel>();
        lb_cost[1] = guildprayWnd.transform.FindChild("Sprite_middlepray").FindChild("bg_money").FindChild("label_money").GetComponent<UILabel>();
        lb_bubble[1] = guildprayWnd.transform.FindChild("Sprite_middlepray").FindChild("Label_bubble").GetComponent<UILabel>();
        lb_bubble[1].gameObject.SetActive(false);
        effect[1] = guildprayWnd.transform.FindChild("Fx_Ui_Qifu_001").FindChild("quan2").gameObject;

        lb_contribution[2] = guildprayWnd.transform.FindChild("Sprite_highpray").FindChild("Label_contribution").GetComponent<UILabel>();
        lb_money[2] = guildprayWnd.transform.FindChild("Sprite_highpray").FindChild("Label_money").GetComponent<UILabel>();
        lb_cost[2] = guildprayWnd.transform.FindChild("Sprite_highpray").FindChild("bg_money").FindChild("label_money").GetComponent<UILabel>();
        lb_bubble[2] = guildprayWnd.transform.FindChild("Sprite_highpray").FindChild("Label_bubble").GetComponent<UILabel>();
        lb_bubble[2].gameObject.SetActive(false);
        effect[2] = guildprayWnd.transform.FindChild("Fx_Ui_Qifu_001").FindChild("quan3").gameObject;

        sdHashtable table = sdConfDataMgr.Instance().GetTable("dmdsroleconfig.guildprayconfig");
        // Rows are taken in table order, at most three; a shorter table leaves the remaining
        // tiers' labels untouched.
        for (int i = 0; i < 3 && i < table.Count; i++)
        {
            sdHashtable item = table.ValueByIndex(i) as sdHashtable;
            lb_contribution[i].text = item["Contribution"].ToString();
            lb_money[i].text = item["GuildMoney"].ToString();
            // The low tier shows its CostMoney price, while the middle and high tiers show
            // CostCash.
            if (i == 0)
            {
                lb_cost[i].text = item["CostMoney"].ToString();
            }
            else
            {
                lb_cost[i].text = item["CostCash"].ToString();
            }
        }

        Singleton<sdGuildManager>.Instance.RefreshBaseInfo += new RefreshGuildBaseInfoEvent(Refresh);
    }

    void OnEnable()
    {
        for(int i=0; i < 3; i++)
        {
            // Removes bubbles left from earlier prayers, found by the name PrayBubble gives them.
            // Unity's Destroy takes effect at the end of the frame, so childCount does not change
            // while this loop runs.
            for (int k = 0; k < lb_bubble[i].gameObject.transform.parent.childCount; k++)
            {
                Transform t = lb_bubble[i].gameObject.transform.parent.GetChild(k);
                if(t != null)
                {
                    if (t.gameObject.name == "bubble")
                    {
                        GameObject.Destroy(t.gameObject);
                    }
                }
            }
        }
        // Shows the manager's current values at once, then asks the server for fresh prayer info.
        Refresh();
        sdGuildMsg.Send_CS_GUILD_PRAY_INFO_REQ();
    }
	
	void Refresh()
	{      
        // Unity's == reports a destroyed component as null, which guards calls that arrive through
        // the event after the window is destroyed.
        if (this == null)
        {
            return;
        }

        lb_selfcontribution.text = Singleton<sdGuildManager>.Instance.m_contribution.ToString();
        lb_guildactivity.text = Singleton<sdGuildManager>.Instance.m_activity.ToString();
        lb_selfpraytimes.text = Singleton<sdGuildManager>.Instance.m_nPrayTime.ToString();
	}
    public void PrayBubble(int type, string str)
    {
        // type is 1-based; any value outside 1 to 3 does nothing.
        if (type >= 1 && type <= 3)
        {
            // The clone copies the template's local transform within the same parent, so it
            // appears exactly where the template sits.
            GameObject bubble = GameObject.Instantiate(lb_bubble[type - 1].gameObject) as GameObject;
            bubble.GetComponent<UILabel>().text = str;
            bubble.transform.parent = lb_bubble[type - 1].gameObject.transform.parent;
            bubble.transform.localPosition = lb_bubble[type - 1].gameObject.transform.localPosition;
            bubble.transform.localScale = lb_bubble[type - 1].gameObject.transform.localScale;
            bubble.transform.localRotation = lb_bubble[type - 1].gameObject.transform.localRotation;
            bubble.SetActive(true);
            // OnEnable finds and deletes bubbles by this name.
            bubble.name = "bubble";

            // The effect is enabled and its tween played on each prayer; this method does not
            // switch it off.
            effect[type - 1].SetActive(true);
            Singleton<sdUICharacter>.Instance.OnPlayTweenAnimation(effect[type - 1]);

            if (type == 1)
            {
                Singleton<sdUICharacter>.Instance.PlayAudio("$UI_sound_3/pray1.wav");
            }
            else if (type == 2)
            {
                Singleton<sdUICharacter>.Instance.PlayAudio("$UI_sound_3/pray2.wav");
            }
            else if (type == 3)
            {
                Singleton<sdUICharacter>.Instance.PlayAudio("$UI_sound_3/pray3.wav");
            }
        }
    }
}
