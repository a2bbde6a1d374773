/*
 * Drives one purchase icon for a team-challenge buff or for extra challenge time, with
 * press-and-hold showing a tip and a short tap opening a purchase dialog. OnPress starts a timer
 * that Update advances each frame: after 0.2 seconds held, Update shows the tip and blocks the
 * click, and on release it hides the tip. OnClick builds the confirm dialog, and its confirm
 * callback OnClickBuy checks the player's diamonds before sending the request. RefreshIcon tints
 * and animates the icon by bought state.
 */
using static CliProto;
using static HeaderProto;
using UnityEngine;

public class sdBuyBuffIcon : MonoBehaviour
{
	public int buffid;

	public GameObject buffTip;

	public GameObject icon;

	/// <summary>
	/// True from OnPress(true) until OnPress(false) or Disable.
	/// </summary>
	private bool isPressed;

	/// <summary>
	/// When set, OnClick ignores taps and RefreshIcon greys the icon.
	/// </summary>
	public bool isBought;

	public BuyBuffType type;

	public bool isBuff = true;

	/// <summary>
	/// Set only by Update during a press: true while held under 0.2 seconds, false once the tip is
	/// shown; OnClick requires it.
	/// </summary>
	private bool isCanOnClick;

	/// <summary>
	/// Seconds the icon has been held; -1 means idle, and Update does nothing until the next press
	/// sets it to 0.
	/// </summary>
	private float delttime = -1f;

	private void OnPress(bool isPress)
	{
		if (isPress)
		{
			this.isPressed = true;
			// Setting 0 rather than -1 is what arms the timer in Update.
			this.delttime = 0f;
		}
		else
		{
			// Only the flag is cleared; Update then sees a released press with a non-negative
			// timer, hides the tip and resets the timer.
			this.isPressed = false;
		}
	}

	private void Disable()
	{
		if (this.isPressed)
		{
			// The timer is left as is, so the next Update still runs the release branch and sets
			// it back to -1.
			this.isPressed = false;
			if (this.isBuff && this.buffTip != null)
			{
				this.HideTip(this.buffTip);
			}
		}
	}

	private void ShowTip(GameObject obj)
	{
		if (obj == null)
		{
			return;
		}
		obj.SetActive(true);
		// Places the tip right of and below the icon by half the bg sprite's size, keeping the
		// tip's z; e.g. icon at (10, 20) with a 200x100 bg gives (110, -30, z).
		UISprite componentInChildren = obj.transform.FindChild("bg").GetComponent<UISprite>();
		obj.transform.localPosition = new Vector3(this.transform.localPosition.x + componentInChildren.GetComponent<UISprite>().localSize.x / 2f, this.transform.localPosition.y - componentInChildren.GetComponent<UISprite>().localSize.y / 2f, obj.transform.localPosition.z);
		string tipName = string.Empty;
		string tipDesc = string.Empty;
		if (this.type == BuyBuffType.Type_Common)
		{
			SBuffProperty sBuffProperty = sdConfDataMgr.Instance().m_Buff[this.buffid] as SBuffProperty;
			// The tip is already active here, so a missing buff entry leaves it showing its
			// previous labels.
			if (sBuffProperty == null)
			{
				return;
			}
			tipName = sBuffProperty.szName_ROLE_NAME_LEN_;
			tipDesc = sBuffProperty.szDescription_DESCRIPTION_LEN_;
		}
		else if (this.type == BuyBuffType.Type_Time)
		{
			// The added-time show string is appended to both the name and the description.
			string showStr = sdConfDataMgr.Instance().GetShowStr("teamChallengeBuyAddTime");
			tipName = sdConfDataMgr.Instance().GetShowStr("teamChallengeBuyTimeName") + showStr;
			tipDesc = sdConfDataMgr.Instance().GetShowStr("teamChallengeBuyTimeTip") + showStr;
		}
		Transform nameNode = obj.transform.FindChild("bufftip_name");
		// Each label node is optional and is skipped when absent.
		if (nameNode != null)
		{
			nameNode.GetComponent<UILabel>().text = tipName;
		}
		Transform descNode = obj.transform.FindChild("bufftip_des");
		if (descNode != null)
		{
			descNode.GetComponent<UILabel>().text = tipDesc;
		}
	}

	public void HideTip(GameObject obj)
	{
		obj.SetActive(false);
	}

	public void RefreshIcon()
	{
		if (this.isBought)
		{
			UISprite iconSprite = this.icon.GetComponent<UISprite>();
			// Bought icons are tinted to half brightness and pulse from scale 1; unbought ones
			// keep full colour and pulse from 1.05.
			iconSprite.color = new Color(0.5f, 0.5f, 0.5f);
			base.gameObject.GetComponent<TweenScale>().from = new Vector3(1f, 1f, 1f);
			base.gameObject.GetComponent<TweenScale>().style = UITweener.Style.PingPong;
		}
		else
		{
			UISprite iconSprite = this.icon.GetComponent<UISprite>();
			iconSprite.color = new Color(1f, 1f, 1f);
			base.gameObject.GetComponent<TweenScale>().gameObject.GetComponent<TweenScale>().from = new Vector3(1.05f, 1.05f, 1.05f);
			base.gameObject.GetComponent<TweenScale>().style = UITweener.Style.PingPong;
		}
		if (this.type == BuyBuffType.Type_Common)
		{
			// Only buffs take their sprite from the buy-buff table; a time icon keeps its current
			// sprite.
			TeamChallengeBuyBuff itemFromTeamChallengeBuyBuffDBByBuffID = sdConfDataMgr.Instance().GetItemFromTeamChallengeBuyBuffDBByBuffID(this.buffid);
			if (itemFromTeamChallengeBuyBuffDBByBuffID != null && (this.icon != null))
			{
				this.icon.GetComponent<UISprite>().spriteName = itemFromTeamChallengeBuyBuffDBByBuffID.IconName;
			}
		}
	}

	private void OnClick()
	{
		if (this.type == BuyBuffType.Type_None)
		{
			return;
		}
		// A hold long enough to show the tip clears isCanOnClick, so releasing after reading the
		// tip opens no dialog.
		if (this.isCanOnClick && !this.isBought)
		{
			if (this.type == BuyBuffType.Type_Common)
			{
				TeamChallengeBuyBuff itemFromTeamChallengeBuyBuffDBByBuffID = sdConfDataMgr.Instance().GetItemFromTeamChallengeBuyBuffDBByBuffID(this.buffid);
				// Cost falls back to 0 when the table has no row, but a missing buff property
				// stops before any dialog.
				int num = 0;
				if (itemFromTeamChallengeBuyBuffDBByBuffID != null)
				{
					num = itemFromTeamChallengeBuyBuffDBByBuffID.Cost;
				}
				SBuffProperty sBuffProperty = sdConfDataMgr.Instance().m_Buff[this.buffid] as SBuffProperty;
				if (sBuffProperty == null)
				{
					return;
				}
				string szName_ROLE_NAME_LEN_ = sBuffProperty.szName_ROLE_NAME_LEN_;
				// The dialog asks whether to spend the cost in diamonds on the named buff;
				// confirming calls OnClickBuy.
				Singleton<sdUICharacter>.Instance.ShowOkCanelMsg(string.Concat(new string[]
				{
					"是否花費[ff6b00]",
					num.ToString(),
					"鑽石[-]購買[ff6b00]",
					szName_ROLE_NAME_LEN_,
					"[-]？"
				}), new sdMsgBox.OnConfirm(this.OnClickBuy), null, 0, -710f);
			}
			else if (this.type == BuyBuffType.Type_Time)
			{
				string text = sdConfDataMgr.Instance().GetConfigStringValue("teamChallengeBuyTimeCost").ToString();
				string text2 = sdConfDataMgr.Instance().GetShowStr("teamChallengeBuyAddTime").ToString();
				int teamChallengeHasBuyTimeCount = Singleton<sdTeamMgr>.Instance.m_TeamChallengeHasBuyTimeCount;
				// int.Parse throws if the configured maximum is not an integer; the dialog shows
				// purchases made against that maximum.
				int num2 = int.Parse(sdConfDataMgr.Instance().GetConfigStringValue("maxteamChallengeBuyTimeNums").ToString());
				Singleton<sdUICharacter>.Instance.ShowOkCanelMsg(string.Concat(new string[]
				{
					"是否花費[ff6b00]",
					text,
					"鑽石[-]增加[ff6b00]",
					text2,
					"[-]？\n[sub]購買次數: ",
					teamChallengeHasBuyTimeCount.ToString(),
					"/",
					num2.ToString(),
					"[/sub]"
				}), new sdMsgBox.OnConfirm(this.OnClickBuy), null, 0, -710f);
			}
		}
	}

	private void OnClickBuy()
	{
		// The cost is looked up again here rather than carried over from OnClick.
		ulong num = 0uL;
		TeamChallengeBuyBuff teamChallengeBuyBuff = null;
		int num2 = 0;
		if (this.type == BuyBuffType.Type_Common)
		{
			teamChallengeBuyBuff = sdConfDataMgr.Instance().GetItemFromTeamChallengeBuyBuffDBByBuffID(this.buffid);
			if (teamChallengeBuyBuff != null)
			{
				num = (ulong)((long)teamChallengeBuyBuff.Cost);
				num2 = teamChallengeBuyBuff.TargetType;
			}
		}
		else if (this.type == BuyBuffType.Type_Time)
		{
			string text = sdConfDataMgr.Instance().GetConfigStringValue("teamChallengeBuyTimeCost").ToString();
			num = ulong.Parse(text);
		}
		// Both balances are cast to ulong before adding; e.g. cost 50 against NonCash 30 plus Cash
		// 15 = 45 fails and shows the not-enough-diamonds line.
		ulong num3 = (ulong)Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.NonCash + (ulong)Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.Cash;
		if (num > num3)
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine("鑽石不足！", MSGCOLOR.Red);
			return;
		}
		if (this.type == BuyBuffType.Type_Common)
		{
			if (teamChallengeBuyBuff != null)
			{
				// For TargetType 5 the request is sent only if FindActor, given that value as the
				// object type and a 10000 range around the main character, returns at least one
				// actor.
				if (num2 == 5)
				{
					ActorList actorList = sdGameLevel.instance.actorMgr.FindActor(Singleton<sdGlobalDatabase>.Instance.mainChar, (ESkillObjType)num2, Singleton<sdGlobalDatabase>.Instance.mainChar.transform.position, Vector3.zero, 1, 0, 10000f, true);
					if (actorList != null && actorList.Count != 0)
					{
						sdTeamMsg.notifyTeamChallengeBuyBuff(this.buffid);
					}
					else
					{
						// Otherwise a show-string message is shown and nothing is bought.
						Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("nonMostersToAttack"), Color.yellow, 0, false);
					}
				}
				else
				{
					sdTeamMsg.notifyTeamChallengeBuyBuff(this.buffid);
				}
			}
		}
		else if (this.type == BuyBuffType.Type_Time)
		{
			sdTeamMsg.notifyTeamChallengeBuyTime();
		}
	}

	private void Update()
	{
		if (this.isPressed && (double)this.delttime >= 0.0)
		{
			this.delttime += Time.deltaTime;
			// Under 0.2 seconds the press still counts as a tap.
			if ((double)this.delttime >= 0.20000000298023224)
			{
				if (this.isBuff && this.buffTip != null)
				{
					this.isCanOnClick = false;
					this.ShowTip(this.buffTip);
				}
			}
			else
			{
				this.isCanOnClick = true;
			}
		}
		else if (!this.isPressed && (double)this.delttime >= 0.0)
		{
			// Resetting to -1 makes this release branch run once per release.
			this.delttime = -1f;
			if (this.isBuff && this.buffTip != null)
			{
				this.HideTip(this.buffTip);
			}
		}
	}
}
