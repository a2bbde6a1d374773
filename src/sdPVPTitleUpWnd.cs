using UnityEngine;

/// <summary>
/// 峡谷征程(PVP)称号升级界面
/// </summary>
public class sdPVPTitleUpWnd : MonoBehaviour
{
	public UILabel m_lbTitle;
	int m_iType = 0;				//打开方式：1 关闭时回到峡谷征程界面

	// ShowPVPTitleUpWnd打开时设置
	public void SetType(int iType)
	{
		m_iType = iType;
	}

	public new int GetType()
	{
		return m_iType;
	}
}
