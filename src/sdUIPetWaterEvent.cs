/*
 * Click and hold handler shared by several pet growth buttons, all reaching sdUIPetGrowPnl through
 * sdUIPetControl.m_UIPetGrowPnl. OnClick chooses its action by the GameObject's name. When
 * m_bIsWaterBtn is set, OnPress and Update form a hold-to-repeat loop: after 0.6 s held,
 * OnEatPetWater fires repeatedly at shrinking intervals. The evolve and break buttons act on
 * m_strJinhuaType: evolve asks for confirmation before OnPetJinHuaOk sends its request, while
 * break calls OnPetTupoOk at once.
 */
using UnityEngine;

public class sdUIPetWaterEvent : MonoBehaviour {

	/// <summary>
	/// Item ID passed to the grow panel by OnEatPetWater, and looked up to name the evolve cost.
	/// </summary>
	public int m_iPetWaterID;		
	public int m_iPetWaterNum;
	public ulong m_uuDBID = ulong.MaxValue;
	
	/// <summary>
	/// Held time. In the wait phase it counts up to 0.6 s; in the repeat phase it counts the time
	/// left until the next eat down to 0.
	/// </summary>
	public float m_fPressTime = 0;
	
    public bool m_bIsWaterBtn = false;
    private bool isPressDown = false;
	
	/// <summary>
	/// Any value other than these three makes the evolve and break clicks do nothing.
	/// </summary>
	public string m_strJinhuaType = "normal"; // 三种状态 normal, max, notenough
    private bool bBeginEat = false;
    private int iEatNum = 0;
    private float fValTime = 0.1f;
		
	// Use this for initialization
	void Awake () {		
	}

	// Use this for initialization
	void Start () {		
	}
	
	/// <summary>
	/// Both press and release reset all hold state. isPressDown makes a repeated event of the same
	/// kind a no-op.
	/// </summary>
	void OnPress(bool isDown)
	{
		if (!m_bIsWaterBtn)
			return;

	    if (isDown)
        {
            if (!isPressDown)
            {
                m_fPressTime = 0;
                isPressDown = true;

                bBeginEat = false;
                iEatNum = 0;
                fValTime = 0.10f;
            }
        }
		else
		{
			if(isPressDown)
			{
                m_fPressTime = 0;
				isPressDown = false;
								
				bBeginEat = false;
				iEatNum = 0;
				fValTime = 0.10f;
			}
        }			
	}
	
	// Update is called once per frame
	void Update () {
		
		if (!m_bIsWaterBtn)
			return;

        // The hold continues only while the grow panel is active and its level-up panel is
        // showing.
        if (isPressDown)
        {
			if (sdUIPetControl.m_UIPetGrowPnl != null && sdUIPetControl.m_UIPetGrowPnl.activeSelf)
			{
				sdUIPetGrowPnl scr = sdUIPetControl.m_UIPetGrowPnl.GetComponent<sdUIPetGrowPnl>();
				if(scr!=null && scr.IsPetLevelupPanelShowed())
				{
					if(bBeginEat == false) //開始喜好按鈕的計時
					{
						// The threshold is tested before this frame's time is added, so the switch
						// comes one frame after 0.6 s is passed. Unscaled time keeps this working
						// when the time scale is 0.
						if(m_fPressTime >= 0.6f)
						{
							bBeginEat = true;
							m_fPressTime = 0;
						}
						
						m_fPressTime += Time.unscaledDeltaTime;
					}
					else
					{	
						// Zero means the wait is over: eat once, then set the next wait from the
						// count. Calls 1 to 10 wait 0.2 s, calls 11 to 20 wait 0.1 s, calls 21 to
						// 50 wait 0.05 s, and later calls wait 0.01 s. At most one eat happens per
						// frame however short the wait.
						if(m_fPressTime == 0)
						{
							OnEatPetWater();
							
							iEatNum++;
							if(iEatNum > 0 && iEatNum <= 10)
							{
								fValTime = 0.2f;
							}
							else if(iEatNum > 10 && iEatNum <= 20)
							{
								fValTime = 0.1f;
							}
							else if(iEatNum > 20 && iEatNum <= 50)
							{
								fValTime = 0.05f;
							}
							else
							{
								fValTime = 0.01f;
							}
							
							m_fPressTime += fValTime;
						}
						
						if(m_fPressTime > 0)
						{
							m_fPressTime -= Time.unscaledDeltaTime;
							if(m_fPressTime < 0)
							{
								m_fPressTime = 0;
							}
						}					
					}
				}
				else
				{
					// The level-up panel is gone, so the hold is cancelled exactly as a release
					// would do.
					m_fPressTime = 0;
					isPressDown = false;
								
					bBeginEat = false;
					iEatNum = 0;
					fValTime = 0.10f;				
				}
			}
        }			
	}
	
	// 培養界面顯示的按鈕的事件
	void OnClick()
	{			
		// The four eat buttons pass fixed values 510 to 513 rather than m_iPetWaterID. The three
		// colour buttons below pass 1, 2 and 3.
		if(gameObject.name == "btnEatWater0")
		{
			if(sdUIPetControl.m_UIPetGrowPnl != null)
			{
				sdUIPetGrowPnl scr = sdUIPetControl.m_UIPetGrowPnl.GetComponent<sdUIPetGrowPnl>();
				if (scr)
				{
					scr.OnClickEatPetLevelWater(510);
				}
			}
		}
		else if(gameObject.name == "btnEatWater1")
		{
			if(sdUIPetControl.m_UIPetGrowPnl != null)
			{
				sdUIPetGrowPnl scr = sdUIPetControl.m_UIPetGrowPnl.GetComponent<sdUIPetGrowPnl>();
				if (scr)
				{
					scr.OnClickEatPetLevelWater(511);
				}
			}			
		}
		else if(gameObject.name == "btnEatWater2")
		{
			if(sdUIPetControl.m_UIPetGrowPnl != null)
			{
				sdUIPetGrowPnl scr = sdUIPetControl.m_UIPetGrowPnl.GetComponent<sdUIPetGrowPnl>();
				if (scr)
				{
					scr.OnClickEatPetLevelWater(512);
				}
			}	
		}
		else if(gameObject.name == "btnEatWater3")
		{
			if(sdUIPetControl.m_UIPetGrowPnl != null)
			{
				sdUIPetGrowPnl scr  = sdUIPetControl.m_UIPetGrowPnl.GetComponent<sdUIPetGrowPnl>();
				if (scr)
				{
					scr.OnClickEatPetLevelWater(513);
				}
			}	
		}
		else if(gameObject.name == "btnWhite")
		{
			if(sdUIPetControl.m_UIPetGrowPnl != null)
			{
				sdUIPetGrowPnl scr = sdUIPetControl.m_UIPetGrowPnl.GetComponent<sdUIPetGrowPnl>();
				if (scr)
				{
					scr.OnClickChooseButton(1);
				}
			}		
		}
		else if(gameObject.name == "btnGreen")
		{
			if(sdUIPetControl.m_UIPetGrowPnl != null)
			{
				sdUIPetGrowPnl scr = sdUIPetControl.m_UIPetGrowPnl.GetComponent<sdUIPetGrowPnl>();
				if (scr)
				{
					scr.OnClickChooseButton(2);
				}
			}		
		}
		else if(gameObject.name == "btnBlue")
		{
			if(sdUIPetControl.m_UIPetGrowPnl != null)
			{
				sdUIPetGrowPnl scr = sdUIPetControl.m_UIPetGrowPnl.GetComponent<sdUIPetGrowPnl>();
				if (scr)
				{
					scr.OnClickChooseButton(3);
				}
			}		
		}
		else if(gameObject.name == "btnPetJh") // 进化按钮
		{
			if(m_strJinhuaType == "normal")
			{
				// No dialog is shown if the item lookup returns null. OnPetJinHuaOk runs only if
				// the player confirms.
				sdItemProperty IP = sdConfDataMgr.Instance().GetItemById(m_iPetWaterID);
				if(IP != null)
				{
					string str = "[e1c8af]確定要消耗" + m_iPetWaterNum.ToString() + "個";
					str += Singleton<sdNewPetMgr>.Instance.GetColorStringByAbility(IP.Quility);
					str += IP.ShowName + "[e1c8af]進化該戰魂嗎?";
					Singleton<sdUICharacter>.Instance.ShowOkCanelMsg(str, new sdMsgBox.OnConfirm(OnPetJinHuaOk), null, 0, -710f);
				}					
			}
			else if(m_strJinhuaType == "max")
			{
				Singleton<sdUICharacter>.Instance.ShowMsgLine("該戰魂已經進化到最高級！", MSGCOLOR.Yellow);
			}
			else if(m_strJinhuaType == "notenough")
			{
				Singleton<sdUICharacter>.Instance.ShowMsgLine("您的進化石不足！", MSGCOLOR.Yellow);
			}
		}
		else if(gameObject.name == "btnPetTp") // 突破按钮
		{
			if(m_strJinhuaType == "normal")
			{
				// Unlike evolve, break sends its request without a confirmation dialog.
				OnPetTupoOk();
			}
			else if(m_strJinhuaType == "max")
			{
				Singleton<sdUICharacter>.Instance.ShowMsgLine("該戰魂已經突破到最高級！", MSGCOLOR.Yellow);
			}
			else if(m_strJinhuaType == "notenough")
			{
				Singleton<sdUICharacter>.Instance.ShowMsgLine("戰魂對應的魂晶不足！", MSGCOLOR.Yellow);
			}
		}
	}
	
	public void OnEatPetWater()
	{
		if(sdUIPetControl.m_UIPetGrowPnl != null)
		{
			sdUIPetGrowPnl scr = sdUIPetControl.m_UIPetGrowPnl.GetComponent<sdUIPetGrowPnl>();
			if (scr)
			{
				scr.OnClickEatPetLevelWater(m_iPetWaterID);
			}
		}
	}
	
	public void OnPetJinHuaOk()
	{
		if(sdUIPetControl.m_UIPetGrowPnl != null)
		{
			sdUIPetGrowPnl scr = sdUIPetControl.m_UIPetGrowPnl.GetComponent<sdUIPetGrowPnl>();
			if (scr)
			{
				// The panel stores the pet's current properties before the evolve request for
				// m_uuDBID is sent.
				scr.SetOldPetPropForStrong();
			}
		}		
		sdPetMsg.Send_CS_PET_UP2_REQ(m_uuDBID);
	}

	public void OnPetTupoOk()
	{
		if(sdUIPetControl.m_UIPetGrowPnl != null)
		{
			sdUIPetGrowPnl scr = sdUIPetControl.m_UIPetGrowPnl.GetComponent<sdUIPetGrowPnl>();
			if (scr)
			{
				// Same as evolve: properties are stored first, then the break request is sent.
				scr.SetOldPetPropForTupo();
			}
		}		
		sdPetMsg.Send_CS_PET_BR_REQ(m_uuDBID);
	}	
}
