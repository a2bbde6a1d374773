/*
 * Runs the popup for editing the guild declaration (type 1, up to 50 characters) or the notice
 * (type 2, up to 40). Awake finds the window by name and wires its confirm and close buttons; Init
 * must then be called to set the text, limit and title. Every 0.1 seconds Update strips a newline
 * and refreshes the character counter. Confirm_Click filters the text, sends the change request
 * and closes the popup through sdUICharacter.
 */
using UnityEngine;

public class sdGuildNoticeEdit : MonoBehaviour
{
	private UISprite sprite_title;
	private UILabel lb_name;
	private UILabel lb_count;
	private GameObject input_Edit;
	private int m_nType;
	private float m_fTime;

	void Awake()
	{		
		// The widgets are looked up under the active object named "GuildNoticeEdit(Clone)" rather
		// than under this component's own transform.
		GameObject go=GameObject.Find("GuildNoticeEdit(Clone)");
		sprite_title=go.transform.FindChild ("frame/Sprite_title").GetComponent<UISprite>();
		lb_name=go.transform.FindChild ("Panel_Create/Label_declaration").GetComponent<UILabel>();
		lb_count=go.transform.FindChild ("Panel_Create/Label_count").GetComponent<UILabel>();
		input_Edit=go.transform.FindChild ("Panel_Create/Input").gameObject;
		
		GameObject btn_create=go.transform.FindChild("Panel_Create/btn_guild_create").gameObject;
		UIEventListener.Get(btn_create).onClick=Confirm_Click;

		GameObject btn_close=go.transform.FindChild("frame/btn_close").gameObject;
		UIEventListener.Get(btn_close).onClick=Close_Wnd;
	}

	void Text_change(GameObject go,KeyCode key)
	{
		string temp=input_Edit.transform.FindChild ("Label").GetComponent<UILabel>().text;
		// Only the last newline is removed per call, so "ab\ncd" becomes "abcd". Several newlines
		// are removed over successive ticks.
		if(temp.Contains("\n"))
		{
			input_Edit.GetComponent<UIInput>().value=temp.Substring(0,temp.LastIndexOf("\n"))+temp.Substring(temp.LastIndexOf("\n")+1);
			input_Edit.transform.FindChild ("Label").GetComponent<UILabel>().text=temp.Substring(0,temp.LastIndexOf("\n"))+temp.Substring(temp.LastIndexOf("\n")+1);
		}
		// The counter shows the input value after stripping. Before Init sets a type, it is left
		// unchanged.
		if(m_nType==1)
		{
			lb_count.text=input_Edit.GetComponent<UIInput>().value.Length.ToString()+"/50";
		}
		else if(m_nType==2)
		{
			lb_count.text=input_Edit.GetComponent<UIInput>().value.Length.ToString()+"/40";
		}
	}

	void Update()
	{
		m_fTime+=Time.deltaTime;
		if(m_fTime>=0.1f)
		{
			// Subtracting 0.1 instead of zeroing keeps leftover time, but at most one check runs
			// per frame.
			m_fTime-=0.1f;
			Text_change(null,KeyCode.A);
		}
	}

	void Close_Wnd(GameObject obj)
	{
		// Both confirm paths close through here after sending their request.
		Singleton<sdUICharacter>.Instance.ShowGuildNoticeEdit (false,string.Empty,1);
	}

	public void Init(string str,int type)
	{
		if(type==1)
		{
			lb_name.text="請輸入您的公會宣言：";
			input_Edit.GetComponent<UIInput>().value=str;
			input_Edit.transform.FindChild ("Label").GetComponent<UILabel>().text=str;
			lb_count.text=str.Length.ToString()+"/50";
			input_Edit.GetComponent<UIInput>().characterLimit=50;
			sprite_title.spriteName="Tghxy";
		}
		else if(type==2)
		{
			lb_name.text="請輸入您的公會公告：";
			input_Edit.GetComponent<UIInput>().value=str;
			input_Edit.transform.FindChild ("Label").GetComponent<UILabel>().text=str;
			lb_count.text=str.Length.ToString()+"/40";
			input_Edit.GetComponent<UIInput>().characterLimit=40;
			sprite_title.spriteName="Tghgg";
		}
		m_nType = type;
	}
		
	void Confirm_Click(GameObject obj)
	{
        if (m_nType == 1)
        {
            string Declaration = GetDeclaration();
            // Only the declaration rejects empty text; an empty notice is sent as is.
            if (Declaration.Length == 0)
            {
                Singleton<sdUICharacter>.Instance.ShowOkMsg(sdConfDataMgr.Instance().GetShowStr("declarationempty"), null, false, 0, true);
                return;
            }

            // A true result from Mask refuses the edit with a message. The string is passed by
            // ref, so the text sent is whatever Mask leaves in it.
            bool bRes = sdMaskWordMgr.Mask(ref Declaration);
            if (bRes)
            {
                Singleton<sdUICharacter>.Instance.ShowOkMsg("有非法字符，無法修改！", null, false, 0, true);
                return;
            }

            sdGuildMsg.Send_CS_GUILD_CHANGE_AIM_REQ(Declaration);
            Close_Wnd(null);
        }
        else if (m_nType == 2)
        {
            string Declaration = GetDeclaration();
            bool bRes = sdMaskWordMgr.Mask(ref Declaration);
            if (bRes)
            {
                Singleton<sdUICharacter>.Instance.ShowOkMsg("有非法字符，無法修改！", null, false, 0, true);
                return;
            }

            sdGuildMsg.Send_CSID_GUILD_CHANGE_NOTICE_REQ(Declaration);
            Close_Wnd(null);
        }
    }

    public string GetDeclaration()
    {
        // Returns empty when the input object is missing, which the declaration path then rejects
        // as empty.
        if (input_Edit)
        {
            return input_Edit.GetComponent<UIInput>().value;
        }
        else
        { 
            return string.Empty;
        }
    }
}
