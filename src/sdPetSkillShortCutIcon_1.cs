/*
 * Drives a shortcut button that works in one of two modes, chosen by bBack. With bBack set, it is
 * a recall button. A press gathers the main character's living, moving retainers at the
 * character's position, and Update counts the cooldown down while greying the icon or shrinking
 * its fill until the cooldown ends. Without bBack, it mirrors one pet skill. Update polls that
 * skill every 0.1 seconds to tint the button and show the remaining seconds, and a press asks the
 * actor to cast its XP skill.
 */
using UnityEngine;

public class sdPetSkillShortCutIcon_1 : sdShortCutIcon
{
	protected override void Update()
	{
		if (this.bBack)
		{
			// maxCd acts as the running flag: it is zeroed when the countdown ends, which stops
			// further ticking until a new cooldown is set.
			if (this.maxCd > 0f)
			{
				this.cooldown -= Time.deltaTime;
				if (this.type == ShortCutType.Type_Pet)
				{
					// The fill ratio shrinks with time, e.g. 4 seconds left of 8 gives 0.5.
					this.gameObject.transform.FindChild("cd").GetComponent<UISprite>().fillAmount = this.cooldown / this.maxCd;
				}
				else if (this.bIsShowCd)
				{
					if (this.cdLabel != null)
					{
						// Whole seconds, rounded up for display: 2.3 shows 3, and 0.4 shows 1.
						int shownSecs = (int)this.cooldown + 1;
						this.cdLabel.text = shownSecs.ToString();
					}
					UISprite background = base.transform.FindChild("Background").GetComponent<UISprite>();
					if (background != null)
					{
						background.color = new Color(0.5f, 0.5f, 0.5f, 0.8f);
					}
					if (this.cooldown <= 0f && this.cdEffect != null && base.gameObject.active)
					{
						// Show returns an object whose sdCopyItem replaces cdEffect, so later
						// ticks refer to the new instance.
						this.cdEffect = this.cdEffect.Show().GetComponent<sdCopyItem>();
					}
				}
				if (this.cooldown <= 0f)
				{
					this.maxCd = 0f;
				}
				// Runs in the same frame the countdown ends, restoring full colour and clearing
				// the number.
				if (this.maxCd == 0f)
				{
					UISprite background = base.transform.FindChild("Background").GetComponent<UISprite>();
					if (background != null)
					{
						background.color = new Color(1f, 1f, 1f, 1f);
					}
					if (this.cdLabel != null)
					{
						this.cdLabel.text = string.Empty;
					}
				}
			}
		}
		else if (Time.time - this.mLastUpdateTime > 0.1f)
		{
			// Stamps the poll time so the skill is checked at most once per 0.1 seconds of game
			// time, not every frame.
			this.mLastUpdateTime = Time.time;
			GameObject gameObject = sdGameLevel.instance.gameObject;
			sdTuiTuLogic tuiTuLogic = gameObject.GetComponent<sdTuiTuLogic>();
			// Each missing piece (an uninitialised actor, no skill tree, no property, a zero skill
			// ID or an unknown skill) ends this poll without touching the button.
			if (this.actor)
			{
				if (!this.actor.Initialized)
				{
					return;
				}
				if (this.actor.skillTree == null)
				{
					return;
				}
				if (this.actor.Property == null)
				{
					return;
				}
				sdPetProperty sdPetProperty = (sdPetProperty)this.actor.Property;
				int skillInfo4_SkillID = sdPetProperty.SkillInfo4_SkillID;
				if (skillInfo4_SkillID == 0)
				{
					return;
				}
				sdSkill skill = this.actor.skillTree.getSkill(skillInfo4_SkillID);
				if (skill == null)
				{
					return;
				}
				// State 2 restores the button. mIsButtonEnable makes the tint and label change
				// only on the transition, and because it starts false, the first poll in state 2
				// applies them.
				if (skill.skillState == 2)
				{
					if (!this.mIsButtonEnable)
					{
						this.mIsButtonEnable = true;
						UISprite sprite = base.gameObject.transform.GetComponentInChildren<UISprite>();
						if (sprite != null)
						{
							sprite.color = new Color(1f, 1f, 1f, 1f);
						}
						UILabel label = base.gameObject.transform.GetComponentInChildren<UILabel>();
						if (label != null)
						{
							label.text = string.Empty;
						}
					}
				}
				else
				{
					// Any other state greys the button once, on the transition, but rewrites the
					// countdown label on every poll.
					if (this.mIsButtonEnable)
					{
						this.mIsButtonEnable = false;
						UISprite sprite = base.gameObject.transform.GetComponentInChildren<UISprite>();
						if (sprite != null)
						{
							sprite.color = new Color(0.5f, 0.5f, 0.5f, 0.8f);
						}
					}
					UILabel label = base.gameObject.transform.GetComponentInChildren<UILabel>();
					if (label != null)
					{
						int cD = skill.GetCD();
						// GetCD is scaled by 0.001 and shown rounded up: 2500 gives (int)2.5 + 1 =
						// 3.
						int shownSecs = (int)((float)cD * 0.001f) + 1;
						label.text = shownSecs.ToString();
					}
				}
			}
		}
	}

	protected override void OnPress(bool isDown)
	{
		// Acts only on press-down, and only when the icon's type is Type_PetSkill.
		if (isDown && this.type == ShortCutType.Type_PetSkill)
		{
			if (this.bBack)
			{
				// Presses are ignored while the recall cooldown is still running.
				if (this.cooldown > 0f)
				{
					return;
				}
				int count = Singleton<sdGlobalDatabase>.Instance.mainChar.Retainer.Count;
				for (int i = 0; i < count; i++)
				{
					sdGameActor sdGameActor = Singleton<sdGlobalDatabase>.Instance.mainChar.Retainer[i];
					// Only retainers with positive move speed and HP are moved. Each is placed on
					// the main character and stopped, and a PetAutoFight that is present and
					// flagged drops its current attack.
					if (sdGameActor.Property.MoveSpeed > 0 && sdGameActor.Property.HP > 0)
					{
						sdGameActor.transform.position = Singleton<sdGlobalDatabase>.Instance.mainChar.transform.position;
						sdGameActor.OnActionStopMove();
						PetAutoFight petAutoFight = sdGameActor.AutoFightSystem as PetAutoFight;
						if (petAutoFight != null && petAutoFight.IsClearAttackRecord)
						{
							petAutoFight.CancelAttack();
							petAutoFight.ClearAttackRecord();
						}
					}
				}
				sdActorInterface.AddHitEffect("Effect/MainChar/$Tongyong/chusheng/Fx_Pet_jihe.prefab", null, 1f, Singleton<sdGlobalDatabase>.Instance.mainChar.transform.position, false, 0);
				// Starts the next cooldown; until Update brings cooldown back to zero, the guard
				// above rejects presses.
				this.SetCoolDown(8f, 8f, true);
			}
			else
			{
				int num = 0;
				// DoXPSkill reports failure through num, which builds the message key passed to
				// GetShowStr, e.g. 5 gives Error_5, shown in yellow.
				if (!this.actor.DoXPSkill(ref num))
				{
					string strKey = string.Format("Error_{0}", num);
					Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr(strKey), Color.yellow, 0, false);
				}
			}
		}
	}

	/// <summary>
	/// The monster whose pet property and skill tree feed the polling mode, and which casts the XP
	/// skill on press.
	/// </summary>
	public sdGameMonster actor;

	/// <summary>
	/// Selects recall mode (true) over skill-mirror mode (false) for both Update and OnPress.
	/// </summary>
	public bool bBack;

	/// <summary>
	/// Time of the last skill poll, used for the 0.1 second throttle.
	/// </summary>
	protected float mLastUpdateTime;

	/// <summary>
	/// The last tint applied in polling mode, so colours change only when the skill state flips.
	/// </summary>
	protected bool mIsButtonEnable;
}
