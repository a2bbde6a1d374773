/*
 * Shows the cost of buying extra attempts for one of six modes, chosen by the byte passed to
 * Refresh. Awake caches labels, icons and buttons from a scene object found by name. Refresh
 * stores the mode in sdPVPManager, takes the price of the next purchase and the summed price of
 * all remaining purchases from config tables or managers, picks a currency icon, writes the labels
 * and hooks up the two buttons. The button handlers read the stored mode back, and only modes 2
 * and 3 send anything to the server.
 */
using System;
using UnityEngine;

public class sdPVPTimeBuyWnd : MonoBehaviour
{
	/// <summary>
	/// Label for the price of the next single purchase; lb12 shows the total for all remaining
	/// purchases and lb13 the remaining count.
	/// </summary>
	private UILabel lb11;

	private UILabel lb12;

	/// <summary>
	/// Currency icon placed beside lb11; sprite12 is the matching icon beside lb12.
	/// </summary>
	private GameObject sprite11;

	private UILabel lb13;

	private GameObject sprite12;

	private GameObject btn_one;

	private GameObject btn_all;

	private UILabel lbTitle;

	private void Awake()
	{
		// The children are found under a scene-wide lookup of "pvpbuytime(Clone)", not under this
		// component's own transform, so that object must be active in the scene when Awake runs.
		GameObject gameObject = GameObject.Find("pvpbuytime(Clone)").transform.FindChild("Sprite_pvpbuytimewnd_bg").gameObject;
		this.lb11 = gameObject.transform.FindChild("Label11").GetComponent<UILabel>();
		this.lb12 = gameObject.transform.FindChild("Label12").GetComponent<UILabel>();
		this.sprite11 = gameObject.transform.FindChild("Sprite11").gameObject;
		this.lb13 = gameObject.transform.FindChild("Label13").GetComponent<UILabel>();
		this.sprite12 = gameObject.transform.FindChild("Sprite12").gameObject;
		this.btn_one = gameObject.transform.FindChild("Button_onetime").gameObject;
		this.btn_all = gameObject.transform.FindChild("Button_all").gameObject;
		this.lbTitle = gameObject.transform.FindChild("Label_title").GetComponent<UILabel>();
	}

	public void Refresh(byte byType)
	{
		// Stored on the shared manager so OnBuyOneTimeBtn and OnBuyAllBtn know which mode the
		// window was last refreshed for.
		Singleton<sdPVPManager>.Instance.m_buyWndType = byType;
		switch (byType)
		{
		case 0:
		{
			sdHashtable table = sdConfDataMgr.Instance().GetTable("dmdscreatureconfig.pvpbuytime");
			int count = table.Count;
			this.lbTitle.text = "競技場挑戰次數";
			// An out-of-range bought count returns before any text is set and before the buttons
			// are wired, so the window keeps whatever it showed before.
			if (Singleton<sdPVPManager>.Instance.m_ChallengeBought < 0 || Singleton<sdPVPManager>.Instance.m_ChallengeBought >= table.Count)
			{
				return;
			}
			// The row at the bought count holds the next purchase's price; the loop sums rows from
			// bought through bought + left - 1, so bought 2 with 3 left adds rows 2, 3 and 4.
			sdHashtable sdHashtable = table.ValueByIndex(Singleton<sdPVPManager>.Instance.m_ChallengeBought) as sdHashtable;
			HeaderProto.EMoneyType eMoneyType = (HeaderProto.EMoneyType)((int)sdHashtable["MoneyType"]);
			uint num = (uint)((int)sdHashtable["BuyMoney"]);
			uint num2 = 0u;
			for (int i = Singleton<sdPVPManager>.Instance.m_ChallengeBought; i < Singleton<sdPVPManager>.Instance.m_ChallengeBought + Singleton<sdPVPManager>.Instance.m_ChallengeBuyLeft; i++)
			{
				sdHashtable sdHashtable2 = table.ValueByIndex(i) as sdHashtable;
				num2 += (uint)((int)sdHashtable2["BuyMoney"]);
			}
			// Only cash and money types change the icons; any other currency type leaves the
			// sprites as they were.
			switch (eMoneyType)
			{
			case HeaderProto.EMoneyType.MONEYTYPE_CASH:
				this.sprite11.GetComponent<UISprite>().atlas = sdConfDataMgr.Instance().commonAtlas;
				this.sprite11.GetComponent<UISprite>().spriteName = "icon_xz";
				this.sprite11.GetComponent<UISprite>().width = 60;
				this.sprite11.GetComponent<UISprite>().height = 60;
				this.sprite12.GetComponent<UISprite>().atlas = sdConfDataMgr.Instance().commonAtlas;
				this.sprite12.GetComponent<UISprite>().spriteName = "icon_xz";
				this.sprite12.GetComponent<UISprite>().width = 60;
				this.sprite12.GetComponent<UISprite>().height = 60;
				break;
			case HeaderProto.EMoneyType.MONEYTYPE_MONEY:
				this.sprite11.GetComponent<UISprite>().atlas = sdConfDataMgr.Instance().commonAtlas;
				this.sprite11.GetComponent<UISprite>().spriteName = "icon_jinb";
				this.sprite11.GetComponent<UISprite>().width = 60;
				this.sprite11.GetComponent<UISprite>().height = 60;
				this.sprite12.GetComponent<UISprite>().atlas = sdConfDataMgr.Instance().commonAtlas;
				this.sprite12.GetComponent<UISprite>().spriteName = "icon_jinb";
				this.sprite12.GetComponent<UISprite>().width = 60;
				this.sprite12.GetComponent<UISprite>().height = 60;
				break;
			}
			// The [10ff10]...[-] tags are NGUI colour markup; the purchase number shown is the
			// bought count plus one.
			this.lb11.text = "購買第[10ff10]" + (1 + Singleton<sdPVPManager>.Instance.m_ChallengeBought).ToString() + "[-]次，花費[10ff10]" + num.ToString();
			this.lb12.text = "購買全部次數花費[10ff10]" + num2.ToString();
			// The icon's x becomes half the label's width and its y is kept, lining it up with the
			// label's text.
			this.sprite11.transform.localPosition = new Vector3((float)this.lb11.width / 2f, this.sprite11.transform.localPosition.y, 0f);
			this.sprite12.transform.localPosition = new Vector3((float)this.lb12.width / 2f, this.sprite12.transform.localPosition.y, 0f);
			this.lb13.GetComponent<UILabel>().text = "(您還可以購買" + Singleton<sdPVPManager>.Instance.m_ChallengeBuyLeft.ToString() + "次)";
			break;
		}
		case 1:
		{
			// The next price uses the current m_BuyTimes, and the total adds GetBuyTimeCost for
			// every count from m_BuyTimes down to 1; with 3 it adds the costs at 3, 2 and 1. This
			// mode always shows the cash icon.
			int buyTimeCost = Singleton<sdPTManager>.Instance.GetBuyTimeCost(eActivityType.eAT_PT, Singleton<sdPTManager>.Instance.m_BuyTimes);
			int num3 = 0;
			for (int j = Singleton<sdPTManager>.Instance.m_BuyTimes; j > 0; j--)
			{
				num3 += Singleton<sdPTManager>.Instance.GetBuyTimeCost(eActivityType.eAT_PT, j);
			}
			this.lbTitle.text = "戰魂試煉次數";
			this.sprite11.GetComponent<UISprite>().atlas = sdConfDataMgr.Instance().commonAtlas;
			this.sprite11.GetComponent<UISprite>().spriteName = "icon_xz";
			this.sprite11.GetComponent<UISprite>().width = 60;
			this.sprite11.GetComponent<UISprite>().height = 60;
			this.sprite12.GetComponent<UISprite>().atlas = sdConfDataMgr.Instance().commonAtlas;
			this.sprite12.GetComponent<UISprite>().spriteName = "icon_xz";
			this.sprite12.GetComponent<UISprite>().width = 60;
			this.sprite12.GetComponent<UISprite>().height = 60;
			this.lb11.text = "本次購買花費[10ff10]" + buyTimeCost.ToString();
			this.sprite11.transform.localPosition = new Vector3((float)this.lb11.width / 2f, this.sprite11.transform.localPosition.y, 0f);
			this.lb12.text = "購買全部次數花費[10ff10]" + num3.ToString();
			this.sprite12.transform.localPosition = new Vector3((float)this.lb12.width / 2f, this.sprite12.transform.localPosition.y, 0f);
			this.lb13.GetComponent<UILabel>().text = "(您還可以購買" + Singleton<sdPTManager>.Instance.m_BuyTimes.ToString() + "次)";
			break;
		}
		case 2:
		{
			sdHashtable table2 = sdConfDataMgr.Instance().GetTable("dmdscreatureconfig.skywars");
			this.lbTitle.text = "英雄榜挑戰次數";
			// The row index is the number of hero-list attempts already bought; if that row is
			// missing, the labels are left unchanged but the buttons are still wired below.
			sdHashtable sdHashtable3 = table2.ValueByIndex(Singleton<sdWorldHeroesMgr>.Instance.m_boughtpkTimes) as sdHashtable;
			if (sdHashtable3 == null)
			{
				break;
			}
			// Values go through ToString and Parse here, so a cell works whether it is stored as
			// text or as a number.
			HeaderProto.EMoneyType eMoneyType2 = (HeaderProto.EMoneyType)(int.Parse(sdHashtable3["MoneyType"].ToString()));
			uint num4 = uint.Parse(sdHashtable3["BuyMoney"].ToString());
			uint num5 = 0u;
			for (int k = Singleton<sdWorldHeroesMgr>.Instance.m_boughtpkTimes; k < Singleton<sdWorldHeroesMgr>.Instance.m_boughtpkTimes + Singleton<sdWorldHeroesMgr>.Instance.m_buypkTimes; k++)
			{
				// The total stops at the first missing row, so it only counts purchases that the
				// table prices.
				sdHashtable sdHashtable4 = table2.ValueByIndex(k) as sdHashtable;
				if (sdHashtable4 == null)
				{
					break;
				}
				num5 += uint.Parse(sdHashtable4["BuyMoney"].ToString());
			}
			switch (eMoneyType2)
			{
			case HeaderProto.EMoneyType.MONEYTYPE_CASH:
				this.sprite11.GetComponent<UISprite>().atlas = sdConfDataMgr.Instance().commonAtlas;
				this.sprite11.GetComponent<UISprite>().spriteName = "icon_xz";
				this.sprite11.GetComponent<UISprite>().width = 60;
				this.sprite11.GetComponent<UISprite>().height = 60;
				this.sprite12.GetComponent<UISprite>().atlas = sdConfDataMgr.Instance().commonAtlas;
				this.sprite12.GetComponent<UISprite>().spriteName = "icon_xz";
				this.sprite12.GetComponent<UISprite>().width = 60;
				this.sprite12.GetComponent<UISprite>().height = 60;
				break;
			case HeaderProto.EMoneyType.MONEYTYPE_MONEY:
				this.sprite11.GetComponent<UISprite>().atlas = sdConfDataMgr.Instance().commonAtlas;
				this.sprite11.GetComponent<UISprite>().spriteName = "icon_jinb";
				this.sprite11.GetComponent<UISprite>().width = 60;
				this.sprite11.GetComponent<UISprite>().height = 60;
				this.sprite12.GetComponent<UISprite>().atlas = sdConfDataMgr.Instance().commonAtlas;
				this.sprite12.GetComponent<UISprite>().spriteName = "icon_jinb";
				this.sprite12.GetComponent<UISprite>().width = 60;
				this.sprite12.GetComponent<UISprite>().height = 60;
				break;
			}
			this.lb11.text = "本次購買花費[10ff10]" + num4.ToString();
			this.sprite11.transform.localPosition = new Vector3((float)this.lb11.width / 2f, this.sprite11.transform.localPosition.y, 0f);
			this.lb12.text = "購買全部次數花費[10ff10]" + num5.ToString();
			this.sprite12.transform.localPosition = new Vector3((float)this.lb12.width / 2f, this.sprite12.transform.localPosition.y, 0f);
			this.lb13.GetComponent<UILabel>().text = "(您還可以購買" + Singleton<sdWorldHeroesMgr>.Instance.m_buypkTimes.ToString() + "次)";
			break;
		}
		case 3:
		{
			this.lbTitle.text = "生死亂鬥挑戰次數";
			// Chaos costs are keyed by m_AvaBuyResult + 1; the total covers keys from that value
			// through m_AvaBuyTimes more minus one, so 0 bought with 2 available sums keys 1 and
			// 2.
			sdHashtable chaosCost = sdConfDataMgr.Instance().GetChaosCost(Singleton<ChaosEnterPanel>.Instance.m_AvaBuyResult + 1);
			if (chaosCost == null)
			{
				break;
			}
			HeaderProto.EMoneyType eMoneyType3 = (HeaderProto.EMoneyType)(int.Parse(chaosCost["MoneyType"].ToString()));
			// Unlike MoneyType above, BuyMoney is unboxed directly and so must be stored as an
			// int.
			uint num6 = (uint)((int)chaosCost["BuyMoney"]);
			uint num7 = 0u;
			for (int l = Singleton<ChaosEnterPanel>.Instance.m_AvaBuyResult + 1; l < Singleton<ChaosEnterPanel>.Instance.m_AvaBuyResult + 1 + Singleton<ChaosEnterPanel>.Instance.m_AvaBuyTimes; l++)
			{
				sdHashtable chaosCost2 = sdConfDataMgr.Instance().GetChaosCost(l);
				if (chaosCost2 == null)
				{
					break;
				}
				num7 += (uint)((int)chaosCost2["BuyMoney"]);
			}
			switch (eMoneyType3)
			{
			case HeaderProto.EMoneyType.MONEYTYPE_CASH:
				this.sprite11.GetComponent<UISprite>().atlas = sdConfDataMgr.Instance().commonAtlas;
				this.sprite11.GetComponent<UISprite>().spriteName = "icon_xz";
				this.sprite11.GetComponent<UISprite>().width = 60;
				this.sprite11.GetComponent<UISprite>().height = 60;
				this.sprite12.GetComponent<UISprite>().atlas = sdConfDataMgr.Instance().commonAtlas;
				this.sprite12.GetComponent<UISprite>().spriteName = "icon_xz";
				this.sprite12.GetComponent<UISprite>().width = 60;
				this.sprite12.GetComponent<UISprite>().height = 60;
				break;
			case HeaderProto.EMoneyType.MONEYTYPE_MONEY:
				this.sprite11.GetComponent<UISprite>().atlas = sdConfDataMgr.Instance().commonAtlas;
				this.sprite11.GetComponent<UISprite>().spriteName = "icon_jinb";
				this.sprite11.GetComponent<UISprite>().width = 60;
				this.sprite11.GetComponent<UISprite>().height = 60;
				this.sprite12.GetComponent<UISprite>().atlas = sdConfDataMgr.Instance().commonAtlas;
				this.sprite12.GetComponent<UISprite>().spriteName = "icon_jinb";
				this.sprite12.GetComponent<UISprite>().width = 60;
				this.sprite12.GetComponent<UISprite>().height = 60;
				break;
			}
			this.lb11.text = "本次購買花費[10ff10]" + num6.ToString();
			this.sprite11.transform.localPosition = new Vector3((float)this.lb11.width / 2f, this.sprite11.transform.localPosition.y, 0f);
			this.lb12.text = "購買全部次數花費[10ff10]" + num7.ToString();
			this.sprite12.transform.localPosition = new Vector3((float)this.lb12.width / 2f, this.sprite12.transform.localPosition.y, 0f);
			this.lb13.GetComponent<UILabel>().text = "(您還可以購買" + Singleton<ChaosEnterPanel>.Instance.m_AvaBuyTimes.ToString() + "次)";
			break;
		}
		case 4:
		{
			// Same steps as mode 1, but for activity eAT_MD and its own m_MDBuyTimes count.
			int buyTimeCost2 = Singleton<sdPTManager>.Instance.GetBuyTimeCost(eActivityType.eAT_MD, Singleton<sdPTManager>.Instance.m_MDBuyTimes);
			int num8 = 0;
			for (int m = Singleton<sdPTManager>.Instance.m_MDBuyTimes; m > 0; m--)
			{
				num8 += Singleton<sdPTManager>.Instance.GetBuyTimeCost(eActivityType.eAT_MD, m);
			}
			this.lbTitle.text = "金錢試煉次數";
			this.sprite11.GetComponent<UISprite>().atlas = sdConfDataMgr.Instance().commonAtlas;
			this.sprite11.GetComponent<UISprite>().spriteName = "icon_xz";
			this.sprite11.GetComponent<UISprite>().width = 60;
			this.sprite11.GetComponent<UISprite>().height = 60;
			this.sprite12.GetComponent<UISprite>().atlas = sdConfDataMgr.Instance().commonAtlas;
			this.sprite12.GetComponent<UISprite>().spriteName = "icon_xz";
			this.sprite12.GetComponent<UISprite>().width = 60;
			this.sprite12.GetComponent<UISprite>().height = 60;
			this.lb11.text = "本次購買花費[10ff10]" + buyTimeCost2.ToString();
			this.sprite11.transform.localPosition = new Vector3((float)this.lb11.width / 2f, this.sprite11.transform.localPosition.y, 0f);
			this.lb12.text = "購買全部次數花費[10ff10]" + num8.ToString();
			this.sprite12.transform.localPosition = new Vector3((float)this.lb12.width / 2f, this.sprite12.transform.localPosition.y, 0f);
			this.lb13.GetComponent<UILabel>().text = "(您還可以購買" + Singleton<sdPTManager>.Instance.m_MDBuyTimes.ToString() + "次)";
			break;
		}
		case 5:
		{
			// Same steps as mode 1, but for activity eAT_FD and its own m_FDBuyTimes count.
			int buyTimeCost3 = Singleton<sdPTManager>.Instance.GetBuyTimeCost(eActivityType.eAT_FD, Singleton<sdPTManager>.Instance.m_FDBuyTimes);
			int num9 = 0;
			for (int n = Singleton<sdPTManager>.Instance.m_FDBuyTimes; n > 0; n--)
			{
				num9 += Singleton<sdPTManager>.Instance.GetBuyTimeCost(eActivityType.eAT_FD, n);
			}
			this.lbTitle.text = "裝備試煉次數";
			this.sprite11.GetComponent<UISprite>().atlas = sdConfDataMgr.Instance().commonAtlas;
			this.sprite11.GetComponent<UISprite>().spriteName = "icon_xz";
			this.sprite11.GetComponent<UISprite>().width = 60;
			this.sprite11.GetComponent<UISprite>().height = 60;
			this.sprite12.GetComponent<UISprite>().atlas = sdConfDataMgr.Instance().commonAtlas;
			this.sprite12.GetComponent<UISprite>().spriteName = "icon_xz";
			this.sprite12.GetComponent<UISprite>().width = 60;
			this.sprite12.GetComponent<UISprite>().height = 60;
			this.lb11.text = "本次購買花費[10ff10]" + buyTimeCost3.ToString();
			this.sprite11.transform.localPosition = new Vector3((float)this.lb11.width / 2f, this.sprite11.transform.localPosition.y, 0f);
			this.lb12.text = "購買全部次數花費[10ff10]" + num9.ToString();
			this.sprite12.transform.localPosition = new Vector3((float)this.lb12.width / 2f, this.sprite12.transform.localPosition.y, 0f);
			this.lb13.GetComponent<UILabel>().text = "(您還可以購買" + Singleton<sdPTManager>.Instance.m_FDBuyTimes.ToString() + "次)";
			break;
		}
		}
		// The handlers are re-bound on every Refresh that gets this far; assigning onClick
		// replaces the delegate, so repeated refreshes do not stack handlers.
		Transform transform = base.transform.FindChild("Sprite_pvpbuytimewnd_bg/Button_onetime");
		Transform transform2 = base.transform.FindChild("Sprite_pvpbuytimewnd_bg/Button_all");
		UIEventListener.Get(transform.gameObject).onClick = new UIEventListener.VoidDelegate(this.OnBuyOneTimeBtn);
		UIEventListener.Get(transform2.gameObject).onClick = new UIEventListener.VoidDelegate(this.OnBuyAllBtn);
	}

	private void OnBuyOneTimeBtn(GameObject go)
	{
		// Modes 0 and 1 do nothing, and modes 4 and 5 match no case, so only 2 and 3 act on a
		// click.
		switch (Singleton<sdPVPManager>.Instance.m_buyWndType)
		{
		case 0:
			break;
		case 1:
			break;
		case 2:
			// Requests a single hero-list purchase.
			sdWorldHeroMsg.Send_CS_SKY_WAR_BUY_REQ(1);
			break;
		case 3:
		{
			sdPlayerProperty sdPlayerProperty = (sdPlayerProperty)Singleton<sdGlobalDatabase>.Instance.mainChar.Property;
			// Cash and NonCash are added and compared with the fixed 20; below that, the recharge
			// prompt is shown and no request is sent.
			uint num = sdPlayerProperty.Cash + sdPlayerProperty.NonCash;
			if (num < 20u)
			{
				Singleton<sdUICharacter>.Instance.ShowReChargeOkCanel();
			}
			else
			{
				// The buy request is sent first and a chaos info request right after it.
				SDNetGlobal.SendMessage(new CliProto.CS_CHAOS_BUY_TIMES_REQ
				{
					m_BuyTimes = 1
				});
				CliProto.CS_CHAOS_INFO_REQ message = new CliProto.CS_CHAOS_INFO_REQ();
				SDNetGlobal.SendMessage(message);
			}
			break;
		}
		}
	}

	private void OnBuyAllBtn(GameObject go)
	{
		switch (Singleton<sdPVPManager>.Instance.m_buyWndType)
		{
		case 0:
			break;
		case 1:
			break;
		case 2:
			// Requests every remaining purchase at once, using m_buypkTimes as the count.
			sdWorldHeroMsg.Send_CS_SKY_WAR_BUY_REQ(Singleton<sdWorldHeroesMgr>.Instance.m_buypkTimes);
			break;
		case 3:
		{
			sdPlayerProperty sdPlayerProperty = (sdPlayerProperty)Singleton<sdGlobalDatabase>.Instance.mainChar.Property;
			uint num = sdPlayerProperty.Cash + sdPlayerProperty.NonCash;
			// The threshold is 20 times the remaining purchases, so 3 remaining needs at least 60;
			// the balance is widened to long for the comparison.
			if ((long)num < Singleton<ChaosEnterPanel>.Instance.m_AvaBuyTimes * 20)
			{
				Singleton<sdUICharacter>.Instance.ShowReChargeOkCanel();
			}
			else
			{
				int count = sdConfDataMgr.Instance().GetChaosCostTable().Count;
				// Buys all m_AvaBuyTimes in one request, then sends the info request, as the
				// single-buy path does.
				SDNetGlobal.SendMessage(new CliProto.CS_CHAOS_BUY_TIMES_REQ
				{
					m_BuyTimes = Singleton<ChaosEnterPanel>.Instance.m_AvaBuyTimes
				});
				CliProto.CS_CHAOS_INFO_REQ message = new CliProto.CS_CHAOS_INFO_REQ();
				SDNetGlobal.SendMessage(message);
			}
			break;
		}
		}
	}
}
