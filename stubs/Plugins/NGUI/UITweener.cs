// Stand-in for the NGUI plug-in (see README): UITweener, the base of the tweens that move a value over time.
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public enum Method
	{
		Linear,
		EaseIn,
		EaseOut,
		EaseInOut,
	}

	public enum Style
	{
		Once,
		Loop,
		PingPong,
	}

	/// <summary>The tween whose onFinished list is running.</summary>
	public static UITweener current;

	public Method method = Method.Linear;
	public Style style = Style.Once;
	/// <summary>Reshapes the eased factor when set.</summary>
	public AnimationCurve animationCurve;
	/// <summary>Runs on the unscaled clock, so it keeps going while the game is paused.</summary>
	public bool ignoreTimeScale = true;
	/// <summary>Seconds to wait, after a reset, before moving.</summary>
	public float delay = 0f;
	/// <summary>Seconds from start to end.</summary>
	public float duration = 1f;
	/// <summary>Lets callers tell apart several tweens on one object.</summary>
	public int tweenGroup = 0;
	public List<EventDelegate> onFinished = new List<EventDelegate>();
	/// <summary>Message sent to this object when a one-time tween ends.</summary>
	public string callWhenFinished;

	bool mStarted = false;
	float mStartTime = 0f;
	float mFactor = 0f;
	float mDirection = 1f;

	/// <summary>How far along the tween is, 0 (from) to 1 (to).</summary>
	public float tweenFactor
	{
		get { return mFactor; }
		set { mFactor = Mathf.Clamp01(value); }
	}

	float amountPerDelta
	{
		get { return mDirection * (duration > 0f ? 1f / duration : 1000f); }
	}

	protected virtual void Update()
	{
		float delta = ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
		float time = ignoreTimeScale ? Time.unscaledTime : Time.time;

		if (!mStarted)
		{
			mStarted = true;
			mStartTime = time + delay;
		}
		if (time < mStartTime)
			return;

		mFactor += amountPerDelta * delta;

		if (style == Style.Loop)
		{
			if (mFactor > 1f)
				mFactor -= Mathf.Floor(mFactor);
			else if (mFactor < 0f)
				mFactor -= Mathf.Floor(mFactor);
		}
		else if (style == Style.PingPong)
		{
			if (mFactor > 1f)
			{
				mFactor = 1f - (mFactor - Mathf.Floor(mFactor));
				mDirection = -mDirection;
			}
			else if (mFactor < 0f)
			{
				mFactor = -mFactor;
				mFactor -= Mathf.Floor(mFactor);
				mDirection = -mDirection;
			}
		}

		if (style == Style.Once && (duration == 0f || mFactor > 1f || mFactor < 0f))
		{
			mFactor = Mathf.Clamp01(mFactor);
			Sample(mFactor, true);
			enabled = false;
			Finish();
		}
		else
		{
			Sample(mFactor, false);
		}
	}

	/// <summary>Runs onFinished (one-shot entries once) and sends callWhenFinished.</summary>
	void Finish()
	{
		UITweener prev = current;
		current = this;
		try
		{
			EventDelegate.Execute(onFinished);
			if (!string.IsNullOrEmpty(callWhenFinished))
				gameObject.SendMessage(callWhenFinished, this, SendMessageOptions.DontRequireReceiver);
		}
		finally
		{
			current = prev;
		}
	}

	public void AddOnFinished(EventDelegate del)
	{
		EventDelegate.Add(onFinished, del);
	}

	public void RemoveOnFinished(EventDelegate del)
	{
		EventDelegate.Remove(onFinished, del);
	}

	/// <summary>Applies the value at the given factor, eased by method and the curve.</summary>
	public void Sample(float factor, bool isFinished)
	{
		float val = Mathf.Clamp01(factor);
		if (method == Method.EaseIn)
			val = 1f - Mathf.Sin(0.5f * Mathf.PI * (1f - val));
		else if (method == Method.EaseOut)
			val = Mathf.Sin(0.5f * Mathf.PI * val);
		else if (method == Method.EaseInOut)
			val = val - Mathf.Sin(val * 2f * Mathf.PI) / (2f * Mathf.PI);
		if (animationCurve != null)
			val = animationCurve.Evaluate(val);
		OnUpdate(val, isFinished);
	}

	/// <summary>Applies the value at the given factor, not finished.</summary>
	public void SimpleSample(float factor)
	{
		Sample(factor, false);
	}

	/// <summary>Starts (or turns) the tween toward its end (forward) or its start.</summary>
	public void Play(bool forward)
	{
		mDirection = forward ? 1f : -1f;
		enabled = true;
	}

	public void PlayForward()
	{
		Play(true);
	}

	public void PlayReverse()
	{
		Play(false);
	}

	/// <summary>Goes back to the start of the current direction and waits out the delay again.</summary>
	public void ResetToBeginning()
	{
		mStarted = false;
		mFactor = mDirection < 0f ? 1f : 0f;
		Sample(mFactor, false);
	}

	/// <summary>Sets the tweened value for the eased factor.</summary>
	protected abstract void OnUpdate(float factor, bool isFinished);
}
