/*
 * Fills a reward panel from the "dmdsskyrankconfig.skyranks" config table, with one row per table
 * entry. Awake finds the panel, its template row and the close button under the object named
 * "WorldHeroRewards(Clone)", which must already exist, and hides the template. Refresh can then be
 * called repeatedly. Each row is reused by name if it is already present or cloned from the
 * template, then given a rank badge or rank text and two reward icons.
 */
using UnityEngine;

public class sdWorldHeroRewards : MonoBehaviour
{
    private GameObject pvpRewards;  //奖励信息的父节点
    private GameObject pvpRewardsItem;  //奖励信息的子Item

    /// <summary>
    /// Base MonoBehaviour messages
    /// </summary>
    private void Awake()
    {
        GameObject baseGenerals = GameObject.Find("WorldHeroRewards(Clone)");
        pvpRewards = baseGenerals.transform.FindChild("Sprite/panel_pvpreward").gameObject;
        // The template is itself named pvprewarditem00, so Refresh finds it as row 0 and shows it
        // again instead of cloning it.
        pvpRewardsItem = baseGenerals.transform.FindChild("Sprite/panel_pvpreward/pvprewarditem00").gameObject;
        pvpRewardsItem.SetActive(false);

        GameObject Btn = baseGenerals.transform.FindChild("Sprite/btn_close").gameObject;
        // Closing is handed to sdUICharacter rather than being handled on this object.
        UIEventListener.Get(Btn).onClick = Close_click;
    }

    private void Close_click(GameObject obj)
    {
        Singleton<sdUICharacter>.Instance.ShowWorldHeroRewards(false);
    }

    private void Start()
    {
    }

    private void OnClick()
    {
    }

    public void Refresh()
    {
        //如果奖励信息子Item为空则返回
        if (pvpRewardsItem == null)
        {
            // The template is only set in Awake, so before Awake has run there is nothing to clone
            // and no rows are built.
            return;
        }
        //设置奖励信息Item为不显示
        pvpRewardsItem.SetActive(false);
        //获取竞技场奖励表信息
        sdHashtable configTable = sdConfDataMgr.Instance().GetTable("dmdsskyrankconfig.skyranks");
        //根据竞技场的奖励信息遍历创建Item
        for (int i = 0; i < configTable.Count; i++)
        {
            //获取配置表一行信息
            sdHashtable child = configTable.ValueByIndex(i) as sdHashtable;

            // Rows are matched by a two-digit name, so i = 3 looks for "pvprewarditem03". A second
            // Refresh therefore reuses the clones made earlier.
            Transform trans = pvpRewards.transform.FindChild(string.Format("pvprewarditem{0:D2}", i));
            //子Item为空，则克隆子Item作为pvpRewards的子对象
            if (trans == null)
            {
                //克隆对象为pvpRewardsItem
                GameObject gameObj = Instantiate(pvpRewardsItem) as GameObject;
                //获取克隆对象的变换
                trans = gameObj.transform;
                //设置克隆对象的父节点对象
                trans.transform.parent = pvpRewards.transform;
                //设置克隆对象的本地位置
                trans.transform.localPosition = new Vector3(0, 0 - 140 * i, 0);
                //设置克隆对象的本地缩放
                trans.transform.localScale = Vector3.one;
                //设置克隆对象的本地旋转
                trans.transform.localRotation = Quaternion.identity;
                trans.name = string.Format("pvprewarditem{0:D2}", i);
            }
            //设置奖励信息Item为显示
            trans.gameObject.SetActive(true);
            //获取开始排名
            int begin = (int)child["StartRank"] + 1;
            //获取结束排名
            int end = (int)child["EndRank"] + 1;

            //当前奖励排名小于等于2时设置节点对象与显示奖励内容
            if (i <= 2)
            {
                // Rows 0 to 2 get the badge sprites "if-n1" to "if-n3" and hide the rank text.
                trans.transform.FindChild("Sprite_rank").gameObject.SetActive(true);
                UISprite rankSprite = trans.transform.FindChild("Sprite_rank").GetComponent<UISprite>();
                rankSprite.spriteName = "if-n" + (i + 1);
                trans.transform.FindChild("Label_reward1").gameObject.SetActive(false);

            }
            else
            {
                //当前奖励开始与结束排名相等时设置节点对象与显示奖励内容
                if (begin == end)
                {
                    trans.transform.FindChild("Label_reward1").gameObject.SetActive(true);
                    UISprite rankSprite = trans.transform.FindChild("Sprite_rank").GetComponent<UISprite>();
                    rankSprite.spriteName = "if-n5";
                    // Config ranks are zero-based, so StartRank 4 and EndRank 4 print "第5名".
                    trans.transform.FindChild("Label_reward1").GetComponent<UILabel>().text = "第" + begin + "名";
                }
                else//当前奖励开始与结束排名不相等时设置节点对象与显示奖励内容
                {
                    trans.transform.FindChild("Label_reward1").gameObject.SetActive(true);

                    UISprite rankSprite = trans.transform.FindChild("Sprite_rank").GetComponent<UISprite>();
                    rankSprite.spriteName = "if-n5";
                    // For example, StartRank 3 and EndRank 9 print "第4-10名".
                    trans.transform.FindChild("Label_reward1").GetComponent<UILabel>().text = "第" + begin + "-" + end + "名";
                }

            }


            for (int j = 1; j <= 2; j++)
            {
                // Icon 1 shows the row's cash value with item id 101, and icon 2 shows its honour
                // value with item id 98.
                sdItemIcon_1 item = trans.transform.FindChild("Sprite_rewardicon1_" + j).GetComponent<sdItemIcon_1>();
                item.panelType = PanelType.Panel_PVPRankReward;
                int count = j == 1 ? (int)child["cash"] : (int)child["honour"];
                item.SetInfo((ulong)(j == 1 ? 101 : 98), count);
            }

        }


    }
}
