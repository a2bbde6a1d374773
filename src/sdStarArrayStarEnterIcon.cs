/*
 * Draws one star array's entry button from its `info` record and drives the main window's shared
 * action buttons and can-get marker from that record's lock, piece and active state.
 */
using UnityEngine;

public class sdStarArrayStarEnterIcon : MonoBehaviour 
{
	//星陣大區域內容
    public UISprite frame;//己啟用星陣 特效顯示
    public UISprite starIcon;
    public UILabel pieceTxt;
    public UISprite active;
    public UISprite canGet;
    public GameObject btn;
    public UILabel name;
    public UISprite chooseEffect;
    /// <summary>
    /// Message handlers replace this with manager entries. The default instance keeps `SetInfo`
    /// from seeing null before the first assignment.
    /// </summary>
    public sdStarArrayMgr.StarArrayBgProperty info = new sdStarArrayMgr.StarArrayBgProperty();
	
    void Start () 
    {
	}
	void Update () 
    {
	}


     /// <summary>
     /// Sprite and name are set only when the main window component exists, and the name is always
     /// hidden. A locked array shows held/needed pieces with a dimmed icon, and the can-get mark
     /// appears when held ≥ needed: 5/5 shows it, 4/5 hides it. An unlocked array shows its piece
     /// count at full colour.
     /// </summary>
     public  void SetInfo()
    {
        if (info != null)
        {
            sdStarArrayMainWnd script =  sdStarArrayWndControl.m_UIStarArrayMainWnd.GetComponent<sdStarArrayMainWnd>();
            if (script != null)
            {
                 starIcon.spriteName = info.iconPash;
                 name.text = info.name;
                 name.gameObject.SetActive(false);
            }
            if (info.isLock == true)
            {
                pieceTxt.text = info.starPiece + "/" + info.unlockStarMapPiece;
                starIcon.color = new Color(0.3f, 0.3f, 0.3f, 1f);
                if (info.starPiece >= info.unlockStarMapPiece)
                {
                   canGet.gameObject.SetActive(true);
                }
                else
                {
                    canGet.gameObject.SetActive(false);
                }
            }
            else
            {
                canGet.gameObject.SetActive(false);
                pieceTxt.text = "碎片  " + info.starPiece;
                starIcon.color = new Color(1, 1, 1, 1);
            }
            if (info.isActive == true)
            {
                active.gameObject.SetActive(true);
             }
               else
            {
                active.gameObject.SetActive(false);
            }
        }
    }
    /// <summary>
    /// Writes to the main window's single shared button, so the last entry to call this decides its
    /// look. A locked array with enough pieces gets the bright background and the can-get marker.
    /// Otherwise the background is dimmed and the marker is cleared. An unlocked array picks its
    /// word sprite by active state and always clears the marker.
    /// </summary>
    public void SetBtnStatue()
    {
        sdStarArrayMainWnd script = sdStarArrayWndControl.m_UIStarArrayMainWnd.GetComponent<sdStarArrayMainWnd>();

        if (info.isLock == true)
        {
            script.transform.FindChild("bg/btn_StarIconBtn/word").GetComponent<UISprite>().spriteName = "hecheng";
            script.transform.FindChild("bg/btn_StarIconBtn/word").GetComponent<UISprite>().MakePixelPerfect();

            if (info.starPiece >= info.unlockStarMapPiece)
            {
                script.transform.FindChild("bg/btn_StarIconBtn/Background").GetComponent<UISprite>().spriteName = "btn";

                Singleton<sdNewInfoMgr>.Instance.CreateNewInfo(NewInfoType.Type_StarArrayCanGet);
            }
            else
            {
                script.transform.FindChild("bg/btn_StarIconBtn/Background").GetComponent<UISprite>().spriteName = "btn_2d";

                Singleton<sdNewInfoMgr>.Instance.ClearNewInfo(NewInfoType.Type_StarArrayCanGet);
            }
        }
        else
        {
            if (info.isActive == true)
            {
                script.transform.FindChild("bg/btn_StarIconBtn/word").GetComponent<UISprite>().spriteName = "qvxiaojihuo";
                script.transform.FindChild("bg/btn_StarIconBtn/word").GetComponent<UISprite>().MakePixelPerfect();
            }
            else
            {
                script.transform.FindChild("bg/btn_StarIconBtn/word").GetComponent<UISprite>().spriteName = "jh";
                script.transform.FindChild("bg/btn_StarIconBtn/word").GetComponent<UISprite>().MakePixelPerfect();
            }
            script.transform.FindChild("bg/btn_StarIconBtn/Background").GetComponent<UISprite>().spriteName = "btn";

            Singleton<sdNewInfoMgr>.Instance.ClearNewInfo(NewInfoType.Type_StarArrayCanGet);
        }
    }
    /// <summary>
    /// The embattle button stays dimmed unless this array is active.
    /// </summary>
    public void SetEmbattleBtn()
    {
        sdStarArrayMainWnd script = sdStarArrayWndControl.m_UIStarArrayMainWnd.GetComponent<sdStarArrayMainWnd>();
        if (info.isActive == false)
        {
            script.transform.FindChild("bg/btn_Embattle/Background").GetComponent<UISprite>().spriteName = "btn_2d";
        }
        else
        {
            script.transform.FindChild("bg/btn_Embattle/Background").GetComponent<UISprite>().spriteName = "btn";
        }
    }


}
