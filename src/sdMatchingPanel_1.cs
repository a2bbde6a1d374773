/*
 * Runs a matchmaking wait screen of up to five friend and five enemy role icons. Init sets the
 * team sizes, fills known teammates and pads the rest with generated placeholder looks. Until
 * matching finishes, Update rotates a tip every two seconds and regenerates those placeholders.
 * SetInfo then either shows the real rosters and stops the rotation, or posts a message and hides
 * the panel. Init runs Start first when needed, because it relies on the icon and grid references
 * that Start caches.
 */
using UnityEngine;
using static HeaderProto;
using System.Text;

public class sdMatchingPanel_1 : MonoBehaviour {
	public GameObject cancelBtn;
	int curSex;
	int curHair;
	int curColor;
	int curText;
	public UILabel tipText;
	public UILabel readyText;
	sdMsgBox.OnCancel onCancel;
	public sdRoleIcon[] friList = new sdRoleIcon[5];
	public sdRoleIcon[] enemyList = new sdRoleIcon[5];
	int teamNum;
	int maxNum;

	bool bMatchFinished;

	bool hasStart;
	/// <summary>
	/// Starting at 2 makes the first Update show a tip at once.
	/// </summary>
	float textTime = 2f;
    int[] joblst = new int[] { 1, 2, 4, 5, 7, 9, 10, 12 };

	void Update(){
		if(bMatchFinished){
			return;
		}
		textTime+=Time.deltaTime;
		if(textTime>=2){
			textTime = 0;
			// The team size picks the tip key prefix: 1 uses Solo, 5 uses Guild, and anything else
			// uses Team.
			if(maxNum==1){
				tipText.text = sdConfDataMgr.Instance().GetShowStr(string.Format("SoloMatching{0}",curText));
			}else if(maxNum==5){
				tipText.text = sdConfDataMgr.Instance().GetShowStr(string.Format("GuildMatching{0}",curText));
			}else {
				tipText.text = sdConfDataMgr.Instance().GetShowStr(string.Format("TeamMatching{0}",curText));
			}
			// Adding 3 and wrapping above 4 cycles the suffix through 0, 3, 1, 4, 2 and back to 0.
			curText +=3;
			if(curText>4){
				curText -= 5;
			}
			SetOtherInfo();
		}
	}
	/// <summary>
	/// Looks change for each icon: sex alternates between 0 and 1, hair steps by 2 and colour by 3,
	/// each wrapped by 7 to stay within 0 to 7, e.g. hair 6 becomes 1.
	/// </summary>
	void SetOtherInfo() {
		for(int i=teamNum;i<maxNum;i++){
			int index = Random.Range(0, joblst.Length); 
            friList[i].SetInfo(curSex++,curHair,curColor,1, joblst[index],string.Empty);
			if(curSex>1){
				curSex = 0;
			}
			curHair +=2;
			if(curHair>7){
				curHair -=7;
			}
			curColor+=3;
			if(curColor>7){
				curColor-=7;
			}
		}
		for(int i=0;i<maxNum;i++){
            int index = Random.Range(0, joblst.Length); 
            enemyList[i].SetInfo(curSex++,curHair,curColor,1, joblst[index],string.Empty);
            if (curSex > 1)
            {
				curSex = 0;
            }
			curHair +=2;
			if(curHair>7){
				curHair -=7;
			}
			curColor+=3;
			if(curColor>7){
				curColor-=7;
			}
		}
	}
	public void SetInfo(int type,int selfNum,SRoleRsServerInfo[] selflist,int enemyNum,SRoleRsServerInfo[] enemylist) {
		// Type 0 is a finished match; both counts must not exceed the five icon slots.
		if(type==0){
			for(int i=0;i<selfNum;i++){
				SRoleRsServerInfo info=selflist[i];
				// Names arrive as UTF-8 bytes, and NUL padding is trimmed off.
				friList[i].SetInfo(info.m_BaseInfo.m_Sex,info.m_BaseInfo.m_HairStyle,info.m_BaseInfo.m_SkinColor,info.m_BaseInfo.m_MilitaryLevel,info.m_BaseInfo.m_Job,Encoding.UTF8.GetString(info.m_BaseInfo.m_Name).Trim('\0'));
			}
			for(int i=0;i<enemyNum;i++){
				SRoleRsServerInfo info=enemylist[i];
				enemyList[i].SetInfo(info.m_BaseInfo.m_Sex,info.m_BaseInfo.m_HairStyle,info.m_BaseInfo.m_SkinColor,info.m_BaseInfo.m_MilitaryLevel,info.m_BaseInfo.m_Job,Encoding.UTF8.GetString(info.m_BaseInfo.m_Name).Trim('\0'));
			}
			readyText.text = sdConfDataMgr.Instance().GetShowStr("ReadyFight");
			tipText.gameObject.SetActive(false);
			bMatchFinished = true;
			cancelBtn.SetActive(false);
		}else {
			// Other types close the panel without calling onCancel.
			if(type==1){
				Singleton<sdUICharacter>.Instance.ShowMsgLine(string.Format(sdConfDataMgr.Instance().GetShowStr("TeamMatchingCancel"),"隊友"),Color.yellow);
			}else if(type==2){
				Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("TeamMatchingLevel"),Color.yellow);
			}else if(type==3){
				Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("TeamMatchingError"),Color.yellow);
			}
			gameObject.SetActive(false);
		}
	}
	UIGrid selfGrid;
	UIGrid enemyGrid;
	public void Init(int max,int num,SRoleRsServerInfo[] list,sdMsgBox.OnCancel cancel){
		bMatchFinished = false;
		if(!hasStart){
			Start();
		}
		maxNum = max;
		teamNum = num;
		cancelBtn.SetActive(false);
		for(int i=0;i<max;i++){
            friList[i].gameObject.SetActive(true);
            enemyList[i].gameObject.SetActive(true);
		}
		
		for(int i=0;i<num;i++){
			SRoleRsServerInfo info =list[i];
            // A null entry stops the filling early.
            if (info == null)
            {
                Debug.Log("sdmatchingpanel info == null");
                break;
            }
			// The cancel button appears only when the main character is first in the list.
			if(i==0 && info.m_BaseInfo.m_DBID==Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.DBID){
				//取消
				cancelBtn.SetActive(true);
			}
			friList[i].SetInfo(info.m_BaseInfo.m_Sex,info.m_BaseInfo.m_HairStyle,info.m_BaseInfo.m_SkinColor,info.m_BaseInfo.m_MilitaryLevel,info.m_BaseInfo.m_Job,string.Empty);
		}
		// Slots from max onward are hidden.
		for(int i=max;i< friList.Length;i++)
		{
			friList[i].gameObject.SetActive(false);
            enemyList[i].gameObject.SetActive(false);
		}
		SetOtherInfo();
		selfGrid.Reposition();
		enemyGrid.Reposition();
		onCancel = cancel;
	}

	/// <summary>
	/// hasStart makes this run once, whether Unity or Init calls it first; at most five children
	/// per side are bound.
	/// </summary>
	public void Start(){
		if(hasStart){
			return;
		}
		Transform parent = transform.FindChild("fri/fripanel");
        selfGrid = parent.GetComponent<UIGrid>();
        int n = parent.childCount;
        for (int i = 0; i < n; i++)
        {
            if (i > 4)
                break;
            friList[i] = parent.GetChild(i).GetComponent<sdRoleIcon>();
        }
		parent = transform.FindChild("enemy/enemypanel");
		enemyGrid = parent.GetComponent<UIGrid>();
		n = parent.childCount;
        for (int i = 0; i < n; i++)
        {
            if (i > 4)
                break;
            enemyList[i] = parent.GetChild(i).GetComponent<sdRoleIcon>();
        }
		hasStart = true;
	}

	/// <summary>
	/// Runs the cancel callback stored by Init, then hides the panel.
	/// </summary>
	public void OnLeaveWait(){
		if(onCancel!=null){
			onCancel();
		}
		gameObject.SetActive(false);
	}
}
