using UnityEngine;

/// <summary>
/// 商城批量购买面板：加减购买数量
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

	void RefreshNum()
	{
		if (m_lbNum != null)
			m_lbNum.text = m_iNum.ToString();
	}
}
