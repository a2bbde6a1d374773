/// <summary>
/// 行为状态基类: Active(true) 激活并调用 Begin, Active(false) 停止并调用 End, 激活时每帧 Update.
/// </summary>
public class BehaviourState
{
	protected bool mActive = false;

	public bool Active()
	{
		return mActive;
	}

	/// <summary>
	/// Activating an active state runs Begin again (re-planning); deactivating an inactive one does nothing.
	/// </summary>
	public void Active(bool bActive, AutoFight kAutoFight)
	{
		if (bActive)
		{
			mActive = true;
			Begin(kAutoFight);
		}
		else if (mActive)
		{
			mActive = false;
			End(kAutoFight);
		}
	}

	public virtual void Begin(AutoFight kAutoFight)
	{
	}

	public virtual void End(AutoFight kAutoFight)
	{
	}

	public virtual void Update(AutoFight kAutoFight)
	{
	}
}
