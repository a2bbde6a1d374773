using UnityEngine;

/// <summary>
/// 战役窗口的战役切换: 上一个/下一个战役, 当前选中的关卡按钮 (m_ActiveBtn, -1 为未选).
/// </summary>
public class CampaignMgr : MonoBehaviour
{
	public int m_ActiveBtn = -1;

	/// <summary>
	/// Shows the next (bNext) or previous campaign, if it has an open level at the current difficulty.
	/// </summary>
	public void ShowCampaignNext(bool bNext)
	{
		int index = sdLevelInfo.BattleInfoID(Singleton<sdUICharacter>.Instance.iLastCampaignID) + (bNext ? 1 : -1);
		int campaignID = sdLevelInfo.BattleIDByIndex(index);
		if (campaignID == 0)
		{
			return;
		}
		int difficulty = Singleton<sdUICharacter>.Instance.iCampaignDifficulty;
		// 该战役第一关
		if (!sdLevelInfo.GetLevelValid(campaignID * 1000 + 10 + difficulty))
		{
			return;
		}
		m_ActiveBtn = -1;
		Singleton<sdUICharacter>.Instance.iLastCampaignID = campaignID;
		LevelWnd_1 wnd = GetComponent<LevelWnd_1>();
		if (wnd != null)
		{
			wnd.ShowCampaign(campaignID);
		}
	}
}
