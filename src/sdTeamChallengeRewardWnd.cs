/*
 * Fills the team-challenge rank-reward list from the "dmdsskyrankconfig.teamchranks" table. Awake
 * caches the list panel, its first row (pvprewarditem00) and the tip label, so Refresh must run
 * after Awake. Refresh keeps only table rows whose PoolID matches the pool for the current server
 * time. For each match it reuses or clones a row, then fills its rank badge or rank-range text and
 * up to three reward icons. Finally it hides any rows left over from an earlier, longer list.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

public class sdTeamChallengeRewardWnd : MonoBehaviour
{
    /// <summary>
    /// Scrollable container whose children are the reward rows named pvprewarditemNN.
    /// </summary>
    private GameObject pvpRewards;
    /// <summary>
    /// The first row serves as the clone template, and Refresh also reuses it as row 0 by finding
    /// it again by name.
    /// </summary>
    private GameObject pvpRewardsItem;
    private UILabel tip;

    // Use this for initialization
    void Awake()
    {
        pvpRewards = transform.FindChild("Sprite/panel_pvpreward").gameObject;
        pvpRewardsItem = pvpRewards.transform.FindChild("pvprewarditem00").gameObject; 
        tip = transform.FindChild("Sprite/Label").GetComponent<UILabel>();
    }

    void ClosePnl()
    {
    }

    void Start()
    {

    }

    // 当button中Notification类型设置为Call Method时,可以使用
    void OnClick()
    {
    }

    public void Refresh()
    {
        if (pvpRewards)
        {
            // Scrolls the list back to its start before the rows are rebuilt.
            pvpRewards.transform.GetComponent<UIDraggablePanel>().ResetPosition();
        }
        if (pvpRewardsItem == null)
        {            
            return;
        }
        // The template is hidden here; if at least one table row matches, the lookup of
        // pvprewarditem00 finds it again and reactivates it as row 0.
        pvpRewardsItem.SetActive(false);
        sdHashtable dmdsskyrankconfig = null;
        dmdsskyrankconfig = sdConfDataMgr.Instance().GetTable("dmdsskyrankconfig.teamchranks");
        DateTime dateTime = sdConfDataMgr.Instance().GetResultTimeByCurSeverTime();
        // The tip is the result time as date plus time of day, followed by the configured tip
        // string.
        tip.text = dateTime.ToString("yyyy/MM/dd") + " " + dateTime.TimeOfDay.ToString() + sdConfDataMgr.Instance().GetShowStr("teamChallengeRewardTip");
        // Counts matched rows only, so row names, positions and badges follow the order of
        // matches, not table order.
        int index = 0;
        for (int i = 0; i < dmdsskyrankconfig.Count; i++)
        {
            sdHashtable item = dmdsskyrankconfig.ValueByIndex(i) as sdHashtable;
            int poolid = sdConfDataMgr.Instance().GetPoolIDByCurSeverTime();
            if (poolid != int.Parse(item["PoolID"].ToString()))
            {
                continue;
            }
            // Rows are found by zero-padded name, e.g. index 3 gives "pvprewarditem03". A missing
            // row is cloned from the template and placed 140 units below the previous one (index 3
            // gives y = -420).
            Transform trans = pvpRewards.transform.FindChild(string.Format("pvprewarditem{0:D2}", index));
            if (trans == null)
            {
                GameObject pvpRewardItem = Object.Instantiate(pvpRewardsItem) as GameObject;
                trans = pvpRewardItem.transform;
                trans.transform.parent = pvpRewards.transform;
                trans.transform.localPosition = new Vector3(0, 0 - 140 * index, 0);
                trans.transform.localScale = Vector3.one;
                trans.transform.localRotation = Quaternion.identity;
                trans.name = string.Format("pvprewarditem{0:D2}", index);
            }
            trans.gameObject.SetActive(true);
            // 排名图片
            if (index <= 2)
            {
                // The first three matched rows show badge sprites if-n1 to if-n3 instead of the
                // text label.
                trans.transform.FindChild("Sprite_rank").gameObject.SetActive(true);
                UISprite rankingSprite = trans.transform.FindChild("Sprite_rank").GetComponent<UISprite>();
                rankingSprite.spriteName = "if-n" + (index + 1).ToString();
                trans.transform.FindChild("Label_reward1").gameObject.SetActive(false);
            }
            else
            {
                trans.transform.FindChild("Label_reward1").gameObject.SetActive(true);
                UISprite rankingSprite = trans.transform.FindChild("Sprite_rank").GetComponent<UISprite>();
                rankingSprite.spriteName = "if-n5";
                // StartRank and EndRank are stored zero-based, so 3 and 9 display as "第4-10名", and
                // equal values show a single rank.
                string startRank = (int.Parse(item["StartRank"].ToString()) + 1).ToString();
                string endRank = (int.Parse(item["EndRank"].ToString()) + 1).ToString();

                if (startRank == endRank)
                {
                    trans.transform.FindChild("Label_reward1").GetComponent<UILabel>().text = "第" + startRank.ToString() + "名";
                }
                else
                {
                    trans.transform.FindChild("Label_reward1").GetComponent<UILabel>().text = "第" + startRank.ToString() + "-" + endRank.ToString() + "名";
                }
            }


            // 奖励物品
            string rewards1_TID = item["i1.TID"].ToString();
            string rewards1_count = item["i1.Count"].ToString();
            string rewards2_TID = item["i2.TID"].ToString();
            string rewards2_count = item["i2.Count"].ToString();
            string rewards3_TID = item["i3.TID"].ToString();
            string rewards3_count = item["i3.Count"].ToString();

            // The three item/count pairs are joined as "TID-Count;TID-Count;TID-Count" and split
            // again. This gives rewardArray three entries, which drive icon slots
            // Sprite_rewardicon1_1 to _3.
            string rewards = rewards1_TID + "-" + rewards1_count + ";" + rewards2_TID + "-" + rewards2_count + ";" + rewards3_TID + "-" + rewards3_count;
            string[] rewardArray = rewards.Split(new char[] { ';' });

            int entryIndex = 0;
            int rewardIndex = 1;
            for (rewardIndex = 1; rewardIndex <= rewardArray.Length; rewardIndex++)
            {
                sdItemIcon_1 itemIconScript = trans.transform.FindChild("Sprite_rewardicon1_" + rewardIndex).GetComponent<sdItemIcon_1>();
                itemIconScript.gameObject.SetActive(true);
                itemIconScript.panelType = PanelType.Panel_PVPRankReward;
                // Each slot is activated before its pair is read. A TID not found by GetItemById
                // ends the loop with rewardIndex still pointing at that slot.
                string[] rewardInfo = rewardArray[entryIndex].Split(new char[] { '-' });
                if (rewardInfo.Length == 2)
                {
                    int itemId = int.Parse(rewardInfo[0]);
                    sdItemProperty itemProperty = sdConfDataMgr.Instance().GetItemById(itemId);
                    if (itemProperty == null)
                    {
                        break;
                    }
                    itemIconScript.SetInfo((ulong)itemId, int.Parse(rewardInfo[1]));
                }
                entryIndex++;
            }

            // Hides the slot where the loop stopped and every slot after it; when all three were
            // filled, rewardIndex is 4 and nothing is hidden.
            for (; rewardIndex <= rewardArray.Length; rewardIndex++)
            {
                trans.transform.FindChild("Sprite_rewardicon1_" + rewardIndex).gameObject.SetActive(false);
            }

            index++;
        }


        // Hides rows beyond the last match that remain from an earlier refresh; names that are not
        // found are skipped.
        for(;index < pvpRewards.transform.childCount; index ++)
        {
            Transform trans = pvpRewards.transform.FindChild(string.Format("pvprewarditem{0:D2}", index));
            if (trans)
            {
                trans.gameObject.SetActive(false);
            }
        }
    }
}
