/*
 * Fills a scrollable rank-reward list from either the guild or the personal ranking table. Awake
 * caches the list panel and a template row by name, and Refresh(type) must run after that. Refresh
 * reuses rows named pvprewarditem00, 01 and so on under the panel, and clones the template for any
 * that are missing. For each table row it writes a rank badge or rank range and up to two reward
 * icons, then hides leftover rows from an earlier, longer list.
 */
using UnityEngine;

public class sdGuildMineRobRewards : MonoBehaviour
{
	private GameObject pvpRewards; 
    private GameObject pvpRewardsItem;

    private UILabel tip; // 注释文字

    private int iType; // 1:公会，2:个人

    public sdGuildMineRobRewards()
    {
        
    }

    void Awake()
    {
        // GameObject.Find only returns active objects, so these lookups depend on both the panel
        // and the template being active when this component wakes.
        pvpRewards = GameObject.Find ("panel_pvpreward");        
        pvpRewardsItem = GameObject.Find("pvprewarditem00");

        tip = transform.FindChild("Sprite/Label").GetComponent<UILabel>();
    }


    void ClosePnl()
    {
    }

	void Start()
    {
        
    }	
    
    void OnClick () 
    {
	
	}

    /// <summary>
    ///  刷新
    /// </summary>
    public void Refresh(int type)
    {
        if (pvpRewards)
        {
            pvpRewards.transform.GetComponent<UIDraggablePanel>().ResetPosition();
        }        

        iType = type;

        if (pvpRewardsItem == null)
        {
            return;
        }

        // The template itself is hidden; the rows used are made visible one by one below.
        pvpRewardsItem.SetActive(false);

        sdHashtable rewardTable = null;
        // Type 1 reads the guild ranking table and type 2 the personal one.
        if (iType == 1)
        {
            rewardTable = sdConfDataMgr.Instance().GetTable("dmdsskyrankconfig.guildpirateranks");
        }
        else if (iType == 2)
        {
            rewardTable = sdConfDataMgr.Instance().GetTable("dmdsskyrankconfig.rolepirateranks");
        }

        tip.text = sdConfDataMgr.Instance ().GetShowStr ("DualRewardTip");
        int count = 0;
        for (; count < rewardTable.Count; count++)
        {
            // Rows are found by a two-digit name, so index 3 is "pvprewarditem03". A missing row
            // is cloned from the template and stacked 140 units lower per index, so index 3 sits
            // at y = -420.
            Transform trans = pvpRewards.transform.FindChild(string.Format("pvprewarditem{0:D2}", count));
            
            if (trans == null)
            {
                GameObject iGo = Instantiate(pvpRewardsItem) as GameObject;
                trans = iGo.transform;
                trans.transform.parent = pvpRewards.transform;
                trans.transform.localPosition = new Vector3(0, 0-140*count, 0);                
                trans.transform.localScale = Vector3.one;
				trans.transform.localRotation = Quaternion.identity;
                trans.name = string.Format("pvprewarditem{0:D2}", count);
            }
            
            trans.gameObject.SetActive(true);
			sdHashtable rewardData = rewardTable.ValueByIndex(count) as sdHashtable;

            // The first three rows show a badge sprite, if-n1 to if-n3, and hide the text label.
            // Later rows use if-n5 and spell out the rank range from the table.
            if (count <= 2)
            {
                trans.transform.FindChild("Sprite_rank").gameObject.SetActive(true);
                UISprite sprite = trans.transform.FindChild("Sprite_rank").GetComponent<UISprite>();
                sprite.spriteName = "if-n" + (count + 1).ToString();
                trans.transform.FindChild("Label_reward1").gameObject.SetActive(false);
            }
            else
            {
                trans.transform.FindChild("Label_reward1").gameObject.SetActive(true);
                UISprite sprite = trans.transform.FindChild("Sprite_rank").GetComponent<UISprite>();
                sprite.spriteName = "if-n5";

                // 解析名次
                string strStart = rewardData["StartRank"].ToString();
                string strEnd = rewardData["EndRank"].ToString();
                // Equal bounds give a single place such as "第5名"; otherwise a span such as
                // "第4-10名".
                if (strStart == strEnd)
                {
                    trans.transform.FindChild("Label_reward1").GetComponent<UILabel>().text = "第" + strStart.ToString() + "名";
                }
                else
                {
                    trans.transform.FindChild("Label_reward1").GetComponent<UILabel>().text = "第" + strStart.ToString() + "-" + strEnd.ToString() + "名";
                }
            }

			string str1Id = rewardData ["i1.TID"].ToString ();
			string str1Num = rewardData ["i1.Count"].ToString ();
			string str2Id = rewardData ["i2.TID"].ToString ();
			string str2Num = rewardData ["i2.Count"].ToString ();

			// Both rewards are packed as "id-count;id-count" and split again, so sections has two
			// entries, mapped to icons Sprite_rewardicon1_1 and Sprite_rewardicon1_2.
			string strRank = str1Id + "-" + str1Num + ";" + str2Id + "-" + str2Num;
			string[] sections = strRank.Split (';');

            int rankIndex = 1;
            for (rankIndex = 1; rankIndex <= sections.Length; rankIndex++)
            {
                sdItemIcon_1 icon = trans.transform.FindChild("Sprite_rewardicon1_" + rankIndex).GetComponent<sdItemIcon_1>();
                icon.panelType = PanelType.Panel_PVPRankReward;                
				string[] keys  = sections[rankIndex - 1].Split('-');
                if (keys.Length == 2)
                {
                    int iItemId = int.Parse(keys[0]);
                    sdItemProperty item = sdConfDataMgr.Instance().GetItemById(iItemId);
                    if (item == null)
                    {
                        // An unknown item ends the loop with rankIndex at that slot, so the loop
                        // below hides that slot and any later one. When both items resolve,
                        // rankIndex ends at 3 and nothing is hidden.
                        break;
                    }

                    icon.gameObject.SetActive(true);
                    icon.SetInfo((ulong)iItemId, int.Parse(keys[1]));
                }
            }

            for (; rankIndex <= 2; rankIndex++)
            {
                trans.transform.FindChild("Sprite_rewardicon1_" + rankIndex).gameObject.SetActive(false);
            }
        }        

		// count now equals the table size, so any child with a higher index is hidden. With 8 old
		// rows and 5 new ones, rows 05 to 07 are hidden.
		for (; count < pvpRewards.transform.childCount; count++) 
		{
			Transform trans = pvpRewards.transform.FindChild(string.Format("pvprewarditem{0:D2}", count));		
            if (trans)
            {
                trans.gameObject.SetActive(false);
            }
		}
    }
}
