/*
 * Fills the campaign star-box window from a BattleBoxItem and sends the claim request. The take
 * button is shown only when the star count reaches the requirement and the box has not been taken.
 * A null box shows zero rewards and hides the button. OnTake checks IsTake again on the stored
 * box; the window itself never marks the box as taken.
 */
using UnityEngine;
using static CliProto;

/// <summary>
/// 战役星数宝箱窗口: 需要的星数, 奖励的金币/钻石/物品, 星数够且未领取时可领取.
/// </summary>
public class LevelReward_1 : MonoBehaviour
{
	public UILabel m_StarLabel;
	public UILabel m_MoneyLabel;
	public UILabel m_CashLabel;
	public UILabel m_ItemLabel;
	public GameObject m_TakeBtn;

	protected BattleBoxItem m_Box;

	/// <summary>
	/// Shows box for a campaign with iStars stars; iNeedStar stars open it.
	/// </summary>
	public void ShowLevelRewardWnd(BattleBoxItem box, int iStars, int iNeedStar)
	{
		m_Box = box;
		gameObject.SetActive(true);
		m_StarLabel.text = string.Format("{0}/{1}", iStars, iNeedStar);
		if (box == null)
		{
			m_MoneyLabel.text = "0";
			m_CashLabel.text = "0";
			m_ItemLabel.text = string.Empty;
			m_TakeBtn.SetActive(false);
			return;
		}
		m_MoneyLabel.text = box.NonMoney.ToString();
		m_CashLabel.text = box.NonCash.ToString();
		// Only the first item slot is shown, as id and count; for example, id 2001 with count 3
		// reads "2001 x3".
		m_ItemLabel.text = box.Item1ID != 0 ? string.Format("{0} x{1}", box.Item1ID, box.Item1Count) : string.Empty;
		m_TakeBtn.SetActive(iStars >= iNeedStar && !box.IsTake);
		// The handler is assigned rather than added, so repeated calls still leave exactly one
		// handler.
		UIEventListener.Get(m_TakeBtn).onClick = OnTake;
	}

	void OnTake(GameObject go)
	{
		if (m_Box == null || m_Box.IsTake)
		{
			return;
		}
		CS_GET_BATTLE_BOX_REQ req = new CS_GET_BATTLE_BOX_REQ();
		req.m_BattleboxID = m_Box.BoxID;
		SDNetGlobal.SendMessage(req);
	}
}
