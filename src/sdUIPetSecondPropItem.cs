/*
 * Shows one secondary pet property as a UI row and plays two effects on it. sdPetSecondProp is the
 * plain data that SetInfo copies into the row's labels and lock buttons. Clicking a cloned row
 * toggles its lock through the training window, which may refuse and revert it. The training glow
 * is loaded once and after that only hidden and shown. The accept effect is destroyed and reloaded
 * each time, then made visible after a delay of 0.1 seconds per anmIndex, counted in Update. Both
 * loads show the small loading UI until their callback runs.
 */
using UnityEngine;

public class sdPetSecondProp
{
	public int iId = 0;
	public HeaderProto.EProperty type = HeaderProto.EProperty.PROPERTY_Pierce;
	public string strName = string.Empty;
	public int iLevel = 0;
	public int iNum = 0;
	public int iExtNum = 0;
	public int iMaxNum = 0;
	public bool bLock = false;
}

class sdUIPetSecondPropItem : MonoBehaviour
{
	public GameObject m_select = null;
	public GameObject m_level  = null;
	public GameObject m_title  = null;
	public GameObject m_num    = null;
	public GameObject m_btnLockState = null;
	public GameObject m_btnUnLockState = null;
	
	public int m_Id = 0;
	public int m_ExtNum = 0;
	/// <summary>
	/// Local lock state. OnClick flips it before asking the training window and flips it back if
	/// the window refuses.
	/// </summary>
	public bool m_IsLocked = false;

	// 训练流转光效
	private GameObject petSecondPropTrainAnm = null;
	// 二级属性产生光效
	public GameObject petSecondPropAcceptAnm = null;

	// 是否是属性产生光效
	private bool bUpdateAcceptAnm = false;
	// 飞行延迟时间
	private float delayAcceptAnmTime = 1.1f;
	// 当前计时
	private float curTime = 0.0f;
	
	/// <summary>
	/// A null prop hides the row and leaves its fields unchanged. Otherwise the row is shown
	/// unselected and takes its id, lock state and texts from prop.
	/// </summary>
	public void SetInfo(sdPetSecondProp prop)
	{
		if (prop == null)
		{
			gameObject.SetActive(false);
			return;
		}

		gameObject.SetActive(true);

		SetSelected(false);
		m_Id = prop.iId;

		if (m_title)
		{
			m_title.GetComponent<UILabel>().text = prop.strName;
		}
		if (m_num)
		{
			string numStr = prop.iNum.ToString();
			m_ExtNum = prop.iExtNum;

			// Example: value 50, bonus 5 and maximum 100 give "50 [00FF00]+5 [FFFFFF] / 100", and
			// a bonus of -5 gives "50 [FF0000]-5 [FFFFFF] / 100". A zero bonus adds nothing.
			if (prop.iExtNum != 0)
			{
				if (prop.iExtNum > 0)
				{
					numStr += " [00FF00]+" + prop.iExtNum;
				}
				else
				{
					numStr += " [FF0000]" + prop.iExtNum;
				}
			}
			numStr += " [FFFFFF] / " + prop.iMaxNum;
			m_num.GetComponent<UILabel>().text = numStr;

		}
		
		// 设置锁定状态
		m_IsLocked = prop.bLock;
		SetLocked(m_IsLocked);
	}
	
	public void SetSelected(bool bSelect)
	{
		if (m_select)
		{
			m_select.SetActive(bSelect);
		}
	}
	
	public void SetLocked(bool bLock)
	{
		// Nothing changes unless both buttons are assigned; then exactly one of them is shown.
		if (m_btnLockState != null && m_btnUnLockState != null)
		{
			m_btnLockState.SetActive(bLock);
			m_btnUnLockState.SetActive(!bLock);
		}
	}
	
	void OnClick()
	{
		// Only instantiated copies react, since Unity names a clone after its prefab plus (Clone).
		if (gameObject.name == "petPropInfoItem(Clone)")
		{
			if (sdUIPetControl.m_UIPetTrainingWnd)
			{
				sdUIPetTrainingWnd script = sdUIPetControl.m_UIPetTrainingWnd.GetComponent<sdUIPetTrainingWnd>();
				if (script != null)
				{
					script.SetAllPetPropUnSelected();
					// The lock is flipped before asking the window, which reads the new state. If
					// the window returns false, the flip is undone and only the protect counts are
					// refreshed, leaving the buttons as they were.
					m_IsLocked = !m_IsLocked;
					SetSelected(true);
					
					if (script.UpdatePetSecondPropUiInfoByClick(m_IsLocked))
					{
						SetLocked(m_IsLocked);
					}
					else
					{
						m_IsLocked = !m_IsLocked;
						script.UpdateProtectNums();
					}
				}
			}
		}
	}

	//--------------------------------------------------------------
	// 训练流转光效
	public void PlayTrainingAnmDestory()
	{
		if (petSecondPropTrainAnm)
		{
			petSecondPropTrainAnm.SetActive(false);
		}
	}
	
	public void PlayTrainingAnm(bool play)
	{
		// 先隐藏之前的训练流光特效
		PlayTrainingAnmDestory();

		// Locked rows never get the glow. An already created glow is reused instead of being
		// loaded again.
		if (play && !m_IsLocked)
		{
			if (petSecondPropTrainAnm == null)
			{
				LoadConciseAnm();
			}
			else
			{
				petSecondPropTrainAnm.SetActive(true);
			}
		}
	}
	
	public void LoadConciseAnm()
	{
		// 打开加载界面
		if (petSecondPropTrainAnm == null)
		{
			// The loading UI shown here is hidden by the callback below.
			sdUILoading.ActiveSmallLoadingUI(true, 60f);
			// 请求异步加载
			ResLoadParams param = new ResLoadParams();
			Singleton<sdResourceMgr>.Instance.LoadResourceImmediately("Effect/MainChar/FX_UI/$Fx_Divine/Fx_DivineEquipConcise.prefab", LoadConciseAnm, param, typeof(GameObject));
		}
		else
		{
			petSecondPropTrainAnm.SetActive(true);
		}
	}

	public void LoadConciseAnm(ResLoadParams param, Object obj)
	{
		// 关闭加载界面
		sdUILoading.ActiveSmallLoadingUI(false, 60f);

		// If a glow already exists when the load returns, the loaded object is not instantiated
		// again.
		if(petSecondPropTrainAnm != null)
		{
			return;
		}
		
		// 创建光效
		petSecondPropTrainAnm = Instantiate(obj) as GameObject;
		petSecondPropTrainAnm.transform.parent = gameObject.transform;
		petSecondPropTrainAnm.transform.localScale = new Vector3(0.98f, 0.75f, 1.0f);
		petSecondPropTrainAnm.transform.localPosition = new Vector3(5.0f , -18.0f, 0.0f);
		
		if(petSecondPropTrainAnm)
		{
			// Calls the parameterless overload, which now finds the glow and activates it.
			LoadConciseAnm();
		}
	}

	//--------------------------------------------------------------
	// 二级属性产生光效

	public void PlayAcceptAnmDestory()
	{
		bUpdateAcceptAnm = false;
		curTime = 0.0f;
		// Destroy is deferred, but the field is nulled now, so PlayAcceptAnm always goes on to
		// load a fresh effect.
		if (petSecondPropAcceptAnm)
		{
			Destroy(petSecondPropAcceptAnm);
			petSecondPropAcceptAnm = null;
		}
	}

	public void PlayAcceptAnm(bool play, int anmIndex)
	{
		// 先销毁之前的属性产生光效
		PlayAcceptAnmDestory();
		
		if (play && !m_IsLocked)
		{
			if (petSecondPropAcceptAnm == null)
			{
				LoadAcceptAnm(anmIndex);
			}
			else
			{
				petSecondPropAcceptAnm.SetActive(true);
			}
		}
	}

	void Update()
	{
		if(bUpdateAcceptAnm)
		{
			// Uses scaled time, unlike the list panel's voice delay, so the wait stops while
			// Time.timeScale is 0.
			curTime += Time.deltaTime;
			if(curTime > delayAcceptAnmTime)
			{
				UpdateAcceptAnm();
				curTime = 0.0f;
				bUpdateAcceptAnm = false;
			}
		}
	}

	public void LoadAcceptAnm(int anmIndex)
	{
		// 打开加载界面
		if (petSecondPropAcceptAnm == null)
		{
			sdUILoading.ActiveSmallLoadingUI(true, 60f);

			// 请求异步加载
			ResLoadParams param = new ResLoadParams();
			param.userdata0 = anmIndex;
			// The prefab is chosen by row id: m_Id 0 loads Fx_jieshouxunlian01 and m_Id 2 loads
			// Fx_jieshouxunlian03.
			Singleton<sdResourceMgr>.Instance.LoadResourceImmediately("Effect/MainChar/FX_UI/$Fx_zhanhunxunlian/Fx_jieshouxunlian0" + (m_Id+1) + ".prefab", LoadAcceptAnm, param, typeof(GameObject));
		}
		else
		{			
			// 开启用于延迟播放动画的update方法
			bUpdateAcceptAnm = true;
			curTime = 0.0f;
			// The delay is 0.1 seconds per index; e.g. anmIndex 3 waits until more than 0.3
			// seconds have passed. Index 0 activates on the first Update where any time has
			// elapsed.
			delayAcceptAnmTime = anmIndex * 0.1f;
		}
	}

	private void UpdateAcceptAnm()
	{
		petSecondPropAcceptAnm.SetActive(true);
	}
	
	public void LoadAcceptAnm(ResLoadParams param, Object obj)
	{
		// 关闭加载界面
		sdUILoading.ActiveSmallLoadingUI(false, 60f);

		if(petSecondPropAcceptAnm != null)
		{
			return;
		}
		
		// 创建光效
		petSecondPropAcceptAnm = Instantiate(obj) as GameObject;
		petSecondPropAcceptAnm.transform.parent = gameObject.transform;
		petSecondPropAcceptAnm.transform.localScale = new Vector3(224.982f , 224.982f, 224.982f);

		// Offsets differ for row ids 0 to 5. For any other id, no local position is set here.
		switch(m_Id)
		{
		case 0:
			petSecondPropAcceptAnm.transform.localPosition = new Vector3(19.5f , -15.4f, 0.0f);
			break;
		case 1:
			petSecondPropAcceptAnm.transform.localPosition = new Vector3(19.5f , -19.15f, 0.0f);
			break;
		case 2:
			petSecondPropAcceptAnm.transform.localPosition = new Vector3(19.5f , -18.4f, 0.0f);
			break;
		case 3:
			petSecondPropAcceptAnm.transform.localPosition = new Vector3(19.5f , -17.65f, 0.0f);
			break;
		case 4:
			petSecondPropAcceptAnm.transform.localPosition = new Vector3(19.5f , -21.40f, 0.0f);
			break;
		case 5:
			petSecondPropAcceptAnm.transform.localPosition = new Vector3(19.5f , -18.4f, 0.0f);
			break;
		default:
			break;
		}
		
		// 延迟播放特效
		if(petSecondPropAcceptAnm)
		{
			// Re-enters the int overload, which now takes the delay branch using the index stored
			// in userdata0.
			LoadAcceptAnm((int)param.userdata0);
		}
	}
}
