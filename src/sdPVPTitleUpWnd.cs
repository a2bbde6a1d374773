using UnityEngine;

/// <summary>
/// 峡谷征程(PVP)称号升级界面
/// </summary>
public class sdPVPTitleUpWnd : MonoBehaviour
{
	int m_iType = 0;				//打开方式：1 关闭时回到峡谷征程界面

	/// <summary>
	/// Hides object.GetType; a call through an object reference still returns the System.Type.
	/// </summary>
	public new int GetType()
	{
		return m_iType;
	}
}
