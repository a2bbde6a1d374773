/*
 * Shows a confirmation popup for buying fashion items. RefreshItem lays out up to six item icons,
 * totals their prices per currency from the shop goods pool, and records whether the player can
 * afford them. The buy button then either hands off to the fashion window's cart payment or shows
 * a shortage message, and every click closes the popup through sdUICharacter.
 */
using UnityEngine;
using System.Collections;

public class FashionBuyWnd : MonoBehaviour
{
    private UILabel lb_cash;
    private UILabel lb_fragment;
    private sdItemIcon_1[] itemSlot = new sdItemIcon_1[6];

    /// <summary>
    /// Payment state set by RefreshItem: 1 means both totals are affordable, 2 means cash is short,
    /// and 3 means fragments are short. When both are short, the later fragment check leaves it at
    /// 3.
    /// </summary>
    private byte bPayEnable = 1;

    void Awake()
    {
        // The prefab instance must already be active under exactly this clone name when Awake
        // runs, because GameObject.Find only returns active objects and every lookup below hangs
        // off it.
        GameObject BuyMissionObj = GameObject.Find("FashionBuyWnd_prefab(Clone)");

        GameObject BuyBtn = BuyMissionObj.transform.FindChild("btn_confirm").gameObject;
        UIEventListener.Get(BuyBtn).onClick = BuyBtn_Click;

        GameObject bg_grey = BuyMissionObj.transform.FindChild("FullscreenFrame/bg_grey").gameObject;
        UIEventListener.Get(bg_grey).onClick = Close_wnd;

        GameObject Btn_Close = BuyMissionObj.transform.FindChild("FullscreenFrame/btn_close").gameObject;
        UIEventListener.Get(Btn_Close).onClick = Close_wnd;

        for (int i = 0; i < itemSlot.Length; i++)
        {
            itemSlot[i] = BuyMissionObj.transform.FindChild("item" + i.ToString()).GetComponent<sdItemIcon_1>();
        }

        lb_cash = BuyMissionObj.transform.FindChild("Label_cash").GetComponent<UILabel>();
        lb_fragment = BuyMissionObj.transform.FindChild("Label_fragment").GetComponent<UILabel>();
    }

    public void RefreshItem(Hashtable itemTable)
    {
        int cash = 0;
        int newcoin4 = 0;

        int start = -400;
        int end = 400;
        int gap = 160;
        int modellength = itemTable.Count;
        // Centres the row of icons between -400 and 400. With three items, (800 + 160 - 480) / 2 =
        // 240, so x starts at -160 and the icons sit at -160, 0 and 160. With six items, x starts
        // at -400 and ends at 400.
        int localx = start + (end - start + gap - modellength * gap) / 2;
        int index = 0;
        foreach (DictionaryEntry item in itemTable)
        {
            sdGameItem gItem = (sdGameItem)item.Value;
            itemSlot[index].gameObject.SetActive(true);
            itemSlot[index].SetInfo((ulong)gItem.templateID, 1);

            itemSlot[index].gameObject.transform.localPosition = new Vector3((float)localx + index * gap, itemSlot[index].gameObject.transform.localPosition.y, itemSlot[index].gameObject.transform.localPosition.z);

            sdHashtable ht = (sdHashtable)sdConfDataMgr.Instance().GetTable("dmdsshopconfig.commonshops_goodspool");
			sdItemProperty itemdb=sdConfDataMgr.Instance().GetItemById(gItem.templateID);
			 if (itemdb != null) {
				itemSlot [index].gameObject.transform.FindChild ("name").GetComponent<UILabel> ().color = sdConfDataMgr.Instance ().GetItemQuilityColor (itemdb.Quility);//装备品质颜色；
				itemSlot [index].gameObject.transform.FindChild ("name").GetComponent<UILabel> ().text = itemdb.ShowName;
			}
			// Prices come from the goods-pool entry keyed by the table key, not by the template
			// ID. Keys missing from the pool, and cost types other than cash and avatar coin, add
			// nothing to either total.
			if (ht.ContainsKey((int)item.Key))
            {
                sdHashtable goodsTable = (sdHashtable)ht[(int)item.Key];
                int costnum = (int)goodsTable["CostNum"];
                HeaderProto.ECostType costtype = (HeaderProto.ECostType)(int)goodsTable["CostType"];
                switch (costtype)
                {
                    case HeaderProto.ECostType.ECostType_Cash: cash += costnum; break;
                    case HeaderProto.ECostType.ECostType_AvatarCoin: newcoin4 += costnum; break;
                }
            }

            index++;
        }

        // Hides slots left over from an earlier, longer cart.
        for (; index < itemSlot.Length; index++)
        {
            itemSlot[index].gameObject.SetActive(false);
        }

        // Resets to payable before the checks, so an earlier shortage does not stick after the
        // cart changes.
        bPayEnable = 1;
        lb_cash.text = cash.ToString();
        bool ret1 = Singleton<sdUICharacter>.Instance.CheckMoney(HeaderProto.EMoneyType.MONEYTYPE_CASH, (uint)cash);
        lb_cash.color = ret1 ? Color.white : Color.red;
        if (!ret1)
        {
            bPayEnable = 2;
        }

        lb_fragment.text = newcoin4.ToString();
        bool ret2 = Singleton<sdUICharacter>.Instance.CheckMoney(HeaderProto.EMoneyType.MONEYTYPE_NEWCOIN4, (uint)newcoin4);
        lb_fragment.color = ret2 ? Color.white : Color.red;
        if (!ret2)
        {
            bPayEnable = 3;
        }
    }

    void BuyBtn_Click(GameObject obj)
    {
        if (this.bPayEnable == 1)
        {
            GameObject GoFashionWnd = Singleton<sdUICharacter>.Instance.fashionWnd;
            if (GoFashionWnd != null)
            {
                GoFashionWnd.GetComponent<FashionWnd_2>().PayShoppingCart();
            }
        }
        else if (this.bPayEnable == 2)
        {
            Singleton<sdUICharacter>.Instance.ShowOkMsg("鑽石不足，無法購買！");
        }
        else if (this.bPayEnable == 3)
        {
            Singleton<sdUICharacter>.Instance.ShowOkMsg("時裝碎片不足，無法購買！");
        }
        // Runs in every state, so the popup closes after a purchase attempt as well as after a
        // shortage message.
        Close_wnd(null);
    }

    public void Close_wnd(GameObject obj)
    {
        Singleton<sdUICharacter>.Instance.ShowFashionBuyWnd(false);
    }
}
