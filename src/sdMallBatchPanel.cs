/*
 * Quantity picker for batch buying. The plus and minus buttons keep m_iNum between 1 and
 * m_iMaxNum, both of which sdMallManager.ActiveBatchPanel sets when it opens the panel, and the
 * label is redrawn after every press.
 */
using UnityEngine;

/// <summary>
/// 商城批量购买面板：加减购买数量，购买
/// </summary>
public class sdMallBatchPanel : MonoBehaviour
{
	public UILabel m_lbNum;
	public int m_iNum = 1;					//当前购买数量
	public int m_iMaxNum = 99;				//最多可买数量

	public void OnAddBatchNum()
	{
		if (m_iNum < m_iMaxNum)
			m_iNum++;
		RefreshNum();
	}

	public void OnMinusBatchNum()
	{
		if (m_iNum > 1)
			m_iNum--;
		RefreshNum();
	}

	// 买打开面板时 sdMallManager 记下的商品, 成功回应时它调用记下的回调
	public void OnBuy()
	{
		sdMallMsg.Send_CS_SHOP_BUY_GOODS_REQ((uint)Singleton<sdMallManager>.Instance.m_iCurrentBatchBoughtProductId, (uint)m_iNum);
	}

	void RefreshNum()
	{
		if (m_lbNum != null)
			m_lbNum.text = m_iNum.ToString();
	}
}
