/*
 * Shows the buy-stamina panel and sends the purchase request. The first OpenPanel loads the prefab
 * through the resource manager. OnPanelLoaded instantiates it under the UI camera, wires the close
 * and OK buttons, and calls OpenPanel again, which now finds the root and shows it with the window
 * animation. Closing only plays the hide animation, and the root is kept for reuse.
 */
using UnityEngine;

/// <summary>
/// 购买体力面板：第一次打开时加载预制件，之后显示/隐藏复用；确定后向服务器请求购买体力
/// </summary>
public class BuyActionPanel : Singleton<BuyActionPanel>
{
	public GameObject m_goWndRoot = null;

	public void OpenPanel()
	{
		if (m_goWndRoot != null)
		{
			m_goWndRoot.SetActive(true);
			WndAni.ShowWndAni(m_goWndRoot, true, "bg_grey");
		}
		else
		{
			ResLoadParams param = new ResLoadParams();
			param.info = "BuyActionPanel";
			Singleton<sdResourceMgr>.Instance.LoadResourceImmediately("UI/Shop/$ShopPrefab/BuyActionPanel.prefab", OnPanelLoaded, param, typeof(GameObject));
		}
	}

	public void OnPanelLoaded(ResLoadParams param, UnityEngine.Object obj)
	{
		// The info tag rejects callbacks for other requests; a null object leaves the root unset,
		// so the next OpenPanel loads the prefab again.
		if (obj == null || param.info != "BuyActionPanel")
			return;
		m_goWndRoot = UnityEngine.Object.Instantiate(obj) as GameObject;
		m_goWndRoot.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
		m_goWndRoot.transform.localScale = Vector3.one;
		m_goWndRoot.transform.localPosition = Vector3.zero;
		UIEventListener.Get(m_goWndRoot.transform.FindChild("btn_close").gameObject).onClick = OnCloseBtn;
		UIEventListener.Get(m_goWndRoot.transform.FindChild("btn_ok").gameObject).onClick = OnBuyBtn;
		OpenPanel();
	}

	void OnBuyBtn(GameObject go)
	{
		// The request is sent and the panel closes at once; no server reply is waited for here.
		Send_CS_SHOP_BUY_ACTION_POINT_REQ();
		ClosePanel();
	}

	void OnCloseBtn(GameObject go)
	{
		ClosePanel();
	}

	public void ClosePanel()
	{
		if (m_goWndRoot == null)
			return;
		WndAni.HideWndAni(m_goWndRoot, true, "bg_grey");
	}

	// 购买体力
	public static void Send_CS_SHOP_BUY_ACTION_POINT_REQ()
	{
		CliProto.CS_SHOP_BUY_ACTION_POINT_REQ req = new CliProto.CS_SHOP_BUY_ACTION_POINT_REQ();
		SDNetGlobal.SendMessage(req);
	}
}
