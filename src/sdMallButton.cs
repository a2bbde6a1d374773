/*
 * Buy button for one mall product. SetInfo stores the product id and its shop row; a click then
 * either opens the batch panel for the row's ItemId or sends a request to buy one of the product.
 */
using UnityEngine;

/// <summary>
/// 商城物品的购买按钮
/// </summary>
public class sdMallButton : MonoBehaviour
{
	public int m_iProductID = 0;
	public sdHashtable m_ShopProduct = null;

	public void SetInfo(int iProductID, sdHashtable shopProduct)
	{
		m_iProductID = iProductID;
		m_ShopProduct = shopProduct;
	}

	// IfBatch为1的商品打开批量购买面板，否则直接买一个
	void OnClick()
	{
		if (m_ShopProduct == null)
			return;
		if (int.Parse(m_ShopProduct["IfBatch"].ToString()) == 1)
		{
			Singleton<sdMallManager>.Instance.ActiveBatchPanel(true, (int)m_ShopProduct["ItemId"], 1, eShopType.eST_Mall, null);
		}
		else
		{
			sdMallMsg.Send_CS_SHOP_BUY_GOODS_REQ((uint)m_iProductID, 1u);
		}
	}
}
