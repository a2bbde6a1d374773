/*
 * Gives a mall batch-count button press-and-hold auto-repeat. OnPress tracks the hold, and Update
 * waits 0.6 s of unscaled time before stepping the count on the sdMallBatchPanel that
 * sdMallManager holds. A positive m_iBatchBtnNum adds and any other value subtracts, and the
 * interval shrinks as repeats pile up. A GameObject named ButtonBuy forwards its clicks to the
 * panel's OnBuy instead.
 */
using UnityEngine;

public class sdMallBatchBtnEvent : MonoBehaviour
{
	public int m_iBatchBtnNum;

	/// <summary>
	/// Counts up during the initial hold delay, then counts down to the next repeat; 0 means fire
	/// now.
	/// </summary>
	public float m_fPressTime;

	public bool m_bIsBatchBtnBtn;

	private bool isPressDown;

	private bool bBeginAdd;

	private int iAddNum;

	private float fValTime = 0.1f;

	private void Awake()
	{
	}

	private void Start()
	{
	}

	/// <summary>
	/// Only the first down event and the matching up event reset state, so repeated down events
	/// during one hold do not restart the delay.
	/// </summary>
	private void OnPress(bool isDown)
	{
		if (!m_bIsBatchBtnBtn)
		{
			return;
		}
		if (isDown)
		{
			if (!isPressDown)
			{
				m_fPressTime = 0f;
				isPressDown = true;
				bBeginAdd = false;
				iAddNum = 0;
				fValTime = 0.1f;
			}
		}
		else if (isPressDown)
		{
			m_fPressTime = 0f;
			isPressDown = false;
			bBeginAdd = false;
			iAddNum = 0;
			fValTime = 0.1f;
		}
	}

	private void Update()
	{
		if (!m_bIsBatchBtnBtn || !isPressDown || !(Singleton<sdMallManager>.Instance.m_BatchPanel != null) || !Singleton<sdMallManager>.Instance.m_BatchPanel)
		{
			return;
		}
		sdMallBatchPanel component = Singleton<sdMallManager>.Instance.m_BatchPanel.GetComponent<sdMallBatchPanel>();
		if (component != null)
		{
			if (!bBeginAdd)
			{
				// The delay ends after 0.6 s; this frame's time is still added, so the first step
				// fires once that carried-over time has counted down.
				if (m_fPressTime >= 0.6f)
				{
					bBeginAdd = true;
					m_fPressTime = 0f;
				}
				m_fPressTime += Time.unscaledDeltaTime;
				return;
			}
			if (0f == m_fPressTime)
			{
				if (m_iBatchBtnNum > 0)
				{
					OnAddBatchNum();
				}
				else
				{
					OnMinusBatchNum();
				}
				iAddNum++;
				// Repeats 1–10 wait 0.2 s, 11–20 wait 0.1 s, 21–50 wait 0.05 s and later ones 0.01
				// s, so 50 steps take roughly 2+1+1.5 = 4.5 s after the delay.
				if (0 < iAddNum && 10 >= iAddNum)
				{
					fValTime = 0.2f;
				}
				else if (10 < iAddNum && 20 >= iAddNum)
				{
					fValTime = 0.1f;
				}
				else if (20 < iAddNum && 50 >= iAddNum)
				{
					fValTime = 0.05f;
				}
				else
				{
					fValTime = 0.01f;
				}
				m_fPressTime += fValTime;
			}
			if (!(m_fPressTime <= 0f))
			{
				m_fPressTime -= Time.unscaledDeltaTime;
				if (m_fPressTime < 0f)
				{
					m_fPressTime = 0f;
				}
			}
		}
		else
		{
			// If the panel object lacks the component, the hold is dropped and every counter is
			// reset.
			m_fPressTime = 0f;
			isPressDown = false;
			bBeginAdd = false;
			iAddNum = 0;
			fValTime = 0.1f;
		}
	}

	// 面板的购买按钮
	private void OnClick()
	{
		if (gameObject.name == "ButtonBuy" && Singleton<sdMallManager>.Instance.m_BatchPanel != null)
		{
			Singleton<sdMallManager>.Instance.m_BatchPanel.GetComponent<sdMallBatchPanel>().OnBuy();
		}
	}

	public void OnAddBatchNum()
	{
		if (Singleton<sdMallManager>.Instance.m_BatchPanel != null && (bool)Singleton<sdMallManager>.Instance.m_BatchPanel)
		{
			sdMallBatchPanel component = Singleton<sdMallManager>.Instance.m_BatchPanel.GetComponent<sdMallBatchPanel>();
			if (component != null)
			{
				component.OnAddBatchNum();
			}
		}
	}

	public void OnMinusBatchNum()
	{
		if (Singleton<sdMallManager>.Instance.m_BatchPanel != null && (bool)Singleton<sdMallManager>.Instance.m_BatchPanel)
		{
			sdMallBatchPanel component = Singleton<sdMallManager>.Instance.m_BatchPanel.GetComponent<sdMallBatchPanel>();
			if (component != null)
			{
				component.OnMinusBatchNum();
			}
		}
	}
}
