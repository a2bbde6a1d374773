/*
 * Drives the guild creation popup: Awake finds the input fields, the two cost-type toggles, the OK
 * and close buttons and a cover sprite under fixed scene paths, and wires the click handlers. The
 * toggles set m_costtype to 1 or 2, and SendCreateMessage sends it with the name and declaration
 * once its checks pass. Update runs two clocks. One is a one-second fade that starts with FadeOut
 * and then hands over to the guild main window and closes this one. The other is a 0.1-second tick
 * that strips newlines from the declaration and refreshes its counter. OnEnable resets the form
 * each time the window is shown.
 */
using UnityEngine;

public class sdGuildCreate : MonoBehaviour {
	
	GameObject costmoney;
	GameObject costnocash;
	
	UIInput input_name;
	UIInput input_declaration;

    /// <summary>
    /// Cost type carried by the create request: 1 after Money_click, 2 after Cash_click. Awake and
    /// OnEnable both reset it to 1.
    /// </summary>
    byte m_costtype = 1;
	GameObject root;
	
	GameObject money_gou;
	GameObject cash_gou;
	
	UISprite money_bg;
	UISprite cash_bg;
	
	UISprite sprite_cover;
	
	/// <summary>
	/// Seconds Update waits after FadeOut before it switches to the guild main window.
	/// </summary>
	float ms_FadeOutTime = 1.0f;

    bool m_bFadeOut = false;
    float m_fTime = 0.0f;

	UILabel lb_NameCount;
	UILabel lb_DeclarationCount;
	
	void Awake()
	{
		root = GameObject.Find("GuildCreate(Clone)").transform.FindChild("Panel_Create").gameObject;
		
		GameObject btn_close = GameObject.Find("GuildCreate(Clone)").transform.FindChild("PopwndFrame").FindChild("titlebar").FindChild("btn_close").gameObject;
		UIEventListener.Get(btn_close).onClick = this.Close_wnd;
		
		costmoney = root.transform.FindChild("Label_info").FindChild("btn_costmoney").FindChild("Sprite_bg").FindChild("Sprite_gou").gameObject;
		costnocash = root.transform.FindChild("Label_info").FindChild("btn_costnocash").FindChild("Sprite_bg").FindChild("Sprite_gou").gameObject;
		
		input_name = root.transform.FindChild("Label_name").FindChild("Input").GetComponent<UIInput>();
		input_declaration = root.transform.FindChild("Label_declaration").FindChild("Input").GetComponent<UIInput>();
		lb_NameCount = root.transform.FindChild("Label_name/Label_count").GetComponent<UILabel>();
		lb_DeclarationCount = root.transform.FindChild("Label_declaration/Label_count").GetComponent<UILabel>();
		
		GameObject btn_ok = root.transform.FindChild("btn_guild_create").gameObject;
		UIEventListener.Get(btn_ok).onClick = this.SendCreateMessage;
		
		GameObject btn_money = root.transform.FindChild("Label_info").FindChild("btn_costmoney").gameObject;
		GameObject btn_cash = root.transform.FindChild("Label_info").FindChild("btn_costnocash").gameObject;
		UIEventListener.Get(btn_money).onClick = this.Money_click;
		UIEventListener.Get(btn_cash).onClick = this.Cash_click;
		
		money_gou = btn_money.transform.FindChild("Sprite_bg").FindChild("Sprite_gou").gameObject;
		cash_gou = btn_cash.transform.FindChild("Sprite_bg").FindChild("Sprite_gou").gameObject;
		
		money_bg = btn_money.transform.FindChild("Background").GetComponent<UISprite>();
		cash_bg = btn_cash.transform.FindChild("Background").GetComponent<UISprite>();
		
		// Must come after money_gou, cash_gou and both backgrounds are found, since Money_click
		// writes to all four. The handler ignores its argument, so null is fine here.
		Money_click(null);

		// The cover sits beside Panel_Create, under root's parent, not inside it.
		sprite_cover = root.transform.parent.FindChild("Sprite_cover").GetComponent<UISprite>();
	}
	
	/// <summary>
	/// Marks the first cost option: shows its check mark and hides the other one. Restores its own
	/// background to white and greys the other with equal RGB of 102/255, about 0.4.
	/// </summary>
	void Money_click(GameObject obj)
	{
		money_gou.SetActive(true);
		cash_gou.SetActive(false);
		m_costtype = 1;
		
		money_bg.color = new Color(1, 1, 1);
		cash_bg.color = new Color((float)102/255, (float)102/255, (float)102/255);
	}		
	
	/// <summary>
	/// Mirror of Money_click for the second cost option; it sets m_costtype to 2.
	/// </summary>
	void Cash_click(GameObject obj)
	{
		money_gou.SetActive(false);
		cash_gou.SetActive(true);
		m_costtype = 2;
		
		cash_bg.color = new Color(1, 1, 1);
		money_bg.color = new Color((float)102/255, (float)102/255, (float)102/255);
	}
	
	/// <summary>
	/// The cover starts fully transparent (alpha 0) and OnPlayTweenAnimation animates it. Resetting
	/// m_fTime makes Update count a full ms_FadeOutTime before handing over.
	/// </summary>
	public void FadeOut()
	{
		sprite_cover.color = new Color(1,1,1,0);
		sprite_cover.gameObject.SetActive(true);
		Singleton<sdUICharacter>.Instance.OnPlayTweenAnimation(sprite_cover.gameObject);
		m_fTime = 0.0f;
		m_bFadeOut = true;
	}

    void Update()
    {
		if(m_bFadeOut)
		{
           m_fTime += Time.deltaTime;
		   // The flag is cleared before the lookups. If the main window or its sdGuildMainWnd is
		   // missing, the handover is dropped and not tried again on later frames.
		   if(m_fTime >= ms_FadeOutTime)
		   {
				m_bFadeOut = false;
				
				GameObject main = Singleton<sdUICharacter>.Instance.guildMainWnd;
				if(null != main)
				{
					sdGuildMainWnd mainwnd = main.GetComponent<sdGuildMainWnd>();
					if(null != mainwnd)
					{
						mainwnd.FadeIn();
                        // The main window starts fading in before this window closes; then the
                        // guild view is hidden and guild chat is opened.
                        this.Close_wnd(null);
                        Singleton<sdUICharacter>.Instance.ShowGuildViewWnd(false);
                        Singleton<sdChatMgr>.Instance.OnGuildChat();
					}
				}
		   }
		}

		// Runs every frame whether or not a fade is active. Subtracting 0.1 instead of zeroing
		// keeps the leftover time: 0.13 s accumulated leaves 0.03 toward the next tick.
		m_fTimeTick+= Time.deltaTime;
		if(m_fTimeTick >= 0.1f)
		{
			m_fTimeTick-= 0.1f;
			Text_change();
		}
    }
	
	float m_fTimeTick;
	/// <summary>
	/// Reads the visible label text, not UIInput.value, and removes only the last newline it finds,
	/// writing the result to both the input and its label. With two newlines, one is gone after
	/// this tick and the other after the next.
	/// </summary>
	void Text_change()
	{
		string declarationstr = input_declaration.transform.FindChild("Label").GetComponent<UILabel>().text;
		
		if(declarationstr.Contains("\n"))
		{
			input_declaration.GetComponent<UIInput>().value = declarationstr.Substring(0, declarationstr.LastIndexOf("\n")) 
				    + declarationstr.Substring(declarationstr.LastIndexOf("\n") + 1);
			input_declaration.transform.FindChild("Label").GetComponent<UILabel>().text = declarationstr.Substring(0, declarationstr.LastIndexOf("\n")) 
				    + declarationstr.Substring(declarationstr.LastIndexOf("\n") + 1);
		}
		
		// The counter is the length of the input value over a fixed 50; nothing here limits that
		// length.
		lb_DeclarationCount.text = input_declaration.GetComponent<UIInput>().value.Length.ToString() + "/50";
	}

    /// <summary>
    /// Clears both inputs and their labels, restores the first cost option, refreshes the counter
    /// to 0/50, then hides any cover left over from an earlier FadeOut.
    /// </summary>
    public void OnEnable()
    {
        input_name.value = string.Empty;
        input_declaration.value = string.Empty;
        input_name.transform.FindChild("Label").GetComponent<UILabel>().text = string.Empty;
        input_declaration.transform.FindChild("Label").GetComponent<UILabel>().text = string.Empty;
        Money_click(null);

        Text_change();

		sprite_cover.gameObject.SetActive(false);
    }

	public void Close_wnd(GameObject obj)
	{
		Singleton<sdUICharacter>.Instance.ShowGuildCreateWnd(false);
	}
	
	/// <summary>
	/// Checks run in order: empty name, underscore in the name, ASCII or full-width space in the
	/// name, empty declaration. The first failure shows a dialog and returns without sending. The
	/// first and last messages come from configured strings by key; the other two are hard-coded.
	/// </summary>
	void SendCreateMessage(GameObject obj)
	{
		if(input_name.value.Length <= 0)
		{
			Singleton<sdUICharacter>.Instance.ShowOkMsg(sdConfDataMgr.Instance().GetShowStr("namenull"), null, false, 0, true);
			return;
		}
		
		if(input_name.value.Contains("_"))
		{
			Singleton<sdUICharacter>.Instance.ShowOkMsg("公會名字不能包含「_」！", null, false, 0, true);
			return;			
		}
		if(input_name.value.Contains(" ") || input_name.value.Contains("　"))
		{
			Singleton<sdUICharacter>.Instance.ShowOkMsg("公會名字不能包含空格！", null, false, 0, true);
			return;			
		}
		
		if(input_declaration.value.Length <= 0)
		{
			Singleton<sdUICharacter>.Instance.ShowOkMsg(sdConfDataMgr.Instance().GetShowStr("declarationnull"),null, false, 0, true);
			return;
		}
		
		// The checks above use UIInput.value, but the request carries the text of the label under
		// each input.
		string name = root.transform.FindChild("Label_name").FindChild("Input").FindChild("Label").GetComponent<UILabel>().text;
		string declaration = root.transform.FindChild("Label_declaration").FindChild("Input").FindChild("Label").GetComponent<UILabel>().text;
		
		sdGuildMsg.Send_CSID_GUILD_CREATE_REQ(name, declaration, m_costtype);
	}
}
