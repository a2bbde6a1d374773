/*
 * Drives a quantity-picking item button in the smelting window. A click or held press on an
 * "Item…" object raises countNum up to maxCountNum, and one on its "sub" child lowers the parent's
 * count. Accepted changes are reported to sdSmeltWnd through AddOrDeleteSelectIconInSoul for
 * meltingKind 1 to 4, then the label and the window bar are refreshed. Only objects with
 * m_bIsMeltingItemBtn set react to input.
 */
using UnityEngine;

public class sdUISmeltEvent : MonoBehaviour {
	public ulong m_uuDBID = (ulong)0xFFFFFFFFFFFFFFFF;
	public int itemTid;
	public ulong itemUid;
	public int itemNum;
	public string m_strJinhuaType = "normal";
	public int maxCountNum = -1;
	public float m_fPressTime = 0f;
	public bool m_bIsMeltingItemBtn = false;
	bool isPressDown = false;
	bool isBeginCount = false;
	public int countNum;
	public GameObject subIcon;
	public UILabel itemNumLabel;
	float fValTime = 0.1f;
	public float deltaTime = 0;
	
	// Use this for initialization
	void Start () {
		if (subIcon!=null){
			// The cap comes from the icon's count text. Empty text or meltingKind 4 gives 1;
			// otherwise the text is parsed, with a trailing 万 replaced by four zeros, so "3万"
			// becomes 30000.
			if (transform.GetComponent<sdItemIcon_1>().count.text == string.Empty){
				maxCountNum=1;
			}
			else {
				//幻灵转移处理
				if (sdSmeltWnd.meltingKind == 4){
					maxCountNum = 1;
				}
				else{
					string strCount = transform.GetComponent<sdItemIcon_1>().count.text;
					if (strCount.Substring(strCount.Length-1,1)=="万"){
						strCount = strCount.Substring(0,strCount.Length-1)+"0000";
					}								
					maxCountNum = int.Parse(strCount);
				}
			}
			
			if (m_bIsMeltingItemBtn){
				itemNumLabel.text = maxCountNum.ToString()+"";	
			}
		}
	}
	
	void OnPress(bool isDown) {
		if (!m_bIsMeltingItemBtn){return;}

		// Press and release both reset the hold timer and ramp state, so each hold starts again
		// from the 0.6 second delay.
		if(isDown){
			if(!isPressDown){
				m_fPressTime = 0;
				isPressDown = true;
				isBeginCount = false;
				fValTime = 0.1f;
				deltaTime = 0;
			}
		}
		else{
			if(isPressDown){
				m_fPressTime = 0;
				isPressDown = false;
				isBeginCount = false;
				fValTime = 0.1f;
				deltaTime = 0;
			}
		}
	}


	void Update () {
		if (!m_bIsMeltingItemBtn){return;}   

		if(isPressDown) {
			if(gameObject.activeSelf){
				if(!isBeginCount){
					// A hold must last 0.6 seconds of unscaled time before repeating starts;
					// m_fPressTime then serves as the countdown to the next step.
					if(m_fPressTime >= 0.6f){
						isBeginCount = true;
						m_fPressTime = 0.0f;							
					}		
					m_fPressTime += Time.unscaledDeltaTime;					
				}
				else{
					//因为幻灵的删减属于一次性添加删减分几个批次 而顶框就判断为超上限
					if(0 == m_fPressTime)
					{
						// A repeat step runs only once the countdown is zero. A "sub" button steps
						// its parent down, an "Item…" button steps itself up, and any other name
						// stops here.
						if(name == "sub")
						{
							sdUISmeltEvent self= gameObject.transform.parent.GetComponent<sdUISmeltEvent>();
							self.ShowCountNum( false );
						}
						else 
						if(name.Substring(0,4)=="Item")
						{
							ShowCountNum(true);
						}
						else
						{
							return;
						}
						
						//满足条件做安放计算
						deltaTime += Time.deltaTime ;
						// deltaTime gains one frame's time per step, and the interval shrinks as
						// it grows: 0.2 s up to 0.1, then 0.1, then 0.05, and 0.01 past 0.6, so a
						// long hold speeds up.
						if( deltaTime >= 0.0f && deltaTime <= 0.1f)
						{
							fValTime = 0.2f;
						}
						else
						if( deltaTime >= 0.1f && deltaTime<=0.3f)
						{
							fValTime = 0.1f;
						}
						else
						if (deltaTime >= 0.3f&& deltaTime <= 0.6f)
						{
							fValTime = 0.05f;
						}
						else{
							fValTime = 0.01f;
						}						
						m_fPressTime += fValTime;
					}                    
					
					if(m_fPressTime > 0){
						// The countdown is clamped at zero so that the equality test above fires
						// on a later frame.
						m_fPressTime -= Time.deltaTime;
						if(m_fPressTime < 0){
							m_fPressTime = 0;						
						}
					}					
				}				
			}
			else{
				// A deactivated button drops its hold state and its count.
				m_fPressTime = 0;
				isPressDown = false;
				isBeginCount = false;
				countNum = 0;
				fValTime = 0.1f;
			}
		}
	}
	
	
	void OnClick(){    		
		if (!m_bIsMeltingItemBtn){return;}

		if(name == "sub"){	
			// A click on "sub" lowers the parent only while the parent has something to remove.
			int num = transform.parent.GetComponent<sdUISmeltEvent>().countNum;	
			if(num>0){
				transform.parent.GetComponent<sdUISmeltEvent>().ShowCountNum(false);
			}
		}
		else if(name.Substring(0,4)=="Item"){	
			ShowCountNum(true);	
		}	
	}
	
	public void ShowCountNum(bool isAdd){
		// Kinds 2 to 4 pass the uid looked up in sw.UidList by item id, while kind 1 passes the
		// item id itself.
		sdSmeltWnd sw = Singleton<sdUICharacter>.Instance.smeltWnd.GetComponent<sdSmeltWnd>();
		sdItemIcon_1 iconScript = transform.GetComponent<sdItemIcon_1>();		
		if (isAdd){
			countNum++;				
			if (countNum > 0){
				// Adding past the cap keeps countNum at maxCountNum and reports nothing to the
				// window, so a cap of 3 stays at 3.
				if(countNum > maxCountNum){
					countNum = maxCountNum;
				}
				else{
					if (sdSmeltWnd.meltingKind == 1){
						sw.AddOrDeleteSelectIconInSoul(true,sdSmeltWnd.meltingKind,iconScript.itemId,(int)iconScript.itemId,1);						
					}
					else if (sdSmeltWnd.meltingKind == 2 || sdSmeltWnd.meltingKind == 3 ||sdSmeltWnd.meltingKind == 4){
						sw.AddOrDeleteSelectIconInSoul(true,sdSmeltWnd.meltingKind,iconScript.itemId,(int)sw.UidList[iconScript.itemId],1);						
					}						
				}
				
				if (subIcon!=null){
					subIcon.SetActive(true);
				}
                
				RefreshLabel();
			}			
		}	
		else{			
			countNum--; 
			if (countNum > 0){
				
				if (subIcon!=null){
					subIcon.SetActive(true);
					print(subIcon.transform.GetComponent<sdUISmeltEvent>().fValTime);
				}
			}
			else{
				// At zero the minus button is hidden and its own hold state cleared, so the next
				// press on it starts fresh.
				countNum = 0;
				if (subIcon!=null){
					subIcon.SetActive(false);

					//找到删除数据减去多余的项
					subIcon.transform.GetComponent<sdUISmeltEvent>().m_fPressTime = 0;
					subIcon.transform.GetComponent<sdUISmeltEvent>().isPressDown = false;
					subIcon.transform.GetComponent<sdUISmeltEvent>().isBeginCount = false;
					subIcon.transform.GetComponent<sdUISmeltEvent>().countNum = 0;
					subIcon.transform.GetComponent<sdUISmeltEvent>().fValTime = 0.1f;
					subIcon.transform.GetComponent<sdUISmeltEvent>().deltaTime = 0;
				}
			}
			if (sdSmeltWnd.meltingKind == 1){
				sw.AddOrDeleteSelectIconInSoul(false,sdSmeltWnd.meltingKind,iconScript.itemId,(int)iconScript.itemId,1);
				
			}
			else if (sdSmeltWnd.meltingKind == 2 || sdSmeltWnd.meltingKind == 3 || sdSmeltWnd.meltingKind == 4){
				sw.AddOrDeleteSelectIconInSoul(false,sdSmeltWnd.meltingKind,iconScript.itemId,(int)sw.UidList[iconScript.itemId],1);				
			}			
			//减数应该不需要判断最大值
			RefreshLabel();					
		}
		
		//突然觉得需要放到外面 不然数量窗口需要刷新多次
		sw.ShowBar();
	}
	
	public void GetMaxCount(){
		if (subIcon!=null){
			subIcon.SetActive(true);
		}
		// GetMaxCount and GetMinCount set the count directly and report nothing to sdSmeltWnd.
		countNum = maxCountNum;		
		RefreshLabel();
	}
	
	public void GetMinCount(){
		if (subIcon!=null){
			subIcon.SetActive(false);
		}
		countNum = 0;
		RefreshLabel();	
	}
	
	public void RefreshLabel(){
		// While maxCountNum is still -1 the label is left alone. A zero count shows only the cap;
		// otherwise it shows count/cap, such as "2/5".
		if (maxCountNum != -1){
			if (countNum == 0){
				itemNumLabel.text = maxCountNum.ToString()+"";	
			}
			else {
				itemNumLabel.text = countNum.ToString()+"/"+maxCountNum.ToString();	
			}
		}
	}
}
