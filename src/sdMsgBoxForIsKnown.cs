/*
 * A modal prompt that shows a message with either a single OK button or OK and Cancel buttons. It
 * can run a per-second countdown that presses a button by itself when time runs out, and it has
 * hideable icons and a toggle the player can check. ShowOkMsg or ShowOkCancelMsg stores the
 * callbacks and arms the timer, and Update counts down. ClickOk and ClickCancel run the stored
 * callback, then hide the window unless mbOpenagain holds it open.
 */
using UnityEngine;


public class sdMsgBoxForIsKnown : MonoBehaviour
{
	public delegate void OnConfirm();
	public delegate void OnCancel();

	public GameObject okBtn;
	public GameObject cancelBtn;
    public GameObject isKnownBtn;

	public GameObject txt;
	public UISprite[] icon;

	bool mAtlasLoading = false;
	UIAtlas mAtlas = null;

	int mTime = 0;
	bool mbTick = false;
	float mDeltaTime = 0;

	OnConfirm m_confirm = null;
	OnCancel m_cancel = null;

	public bool isOkCancelMode = false;

    public bool isKnownMode = false;

	/// <summary>
	/// When true, the next OK or Cancel keeps its callback and leaves the window open, then resets
	/// this flag, so it covers one click only.
	/// </summary>
	public bool mbOpenagain = false;

	string mstr = string.Empty;

	void Start()
	{
	}

	void Awake()
	{
		if (isKnownBtn)
		{
			UIEventListener.Get(isKnownBtn).onClick = isKnownBtn_Click;
		}
		else
		{
            isKnownBtn = gameObject.transform.FindChild("bg/msg_IsKnown").gameObject;
			UIEventListener.Get(isKnownBtn).onClick = isKnownBtn_Click;
		}
	}

    //设置isKnow按钮状态
    void SetIsKnown(bool isKnown)
    {
        if (isKnownBtn)
        {
            GameObject select = isKnownBtn.transform.FindChild("select").gameObject;
            if (select)
            {
                select.SetActive(isKnown);
            }
        }
    }
    //全局提示框不再提示按钮
    void isKnownBtn_Click(GameObject obj)
    {
        if (isKnownBtn)
        {
            // Each click flips the mode, and SetIsKnown mirrors it by showing or hiding the
            // toggle's "select" child.
            isKnownMode = !isKnownMode;
            SetIsKnown(isKnownMode);
        }
    }
    public void Init()
	{
		for (int j = 0; j < icon.Length; j++)
		{
			icon[j].gameObject.SetActive(false);
		}
	}
    //塞入倒计时tick
	void Update()
	{
		if (mbTick)
		{
			mDeltaTime += Time.deltaTime;
			// Only whole seconds are taken off and the remainder is kept, so uneven frame times do
			// not drift the count. With nSecond 3, the label shows 3, then 2, then 1, and at the
			// third second Cancel fires in OK/Cancel mode and OK fires otherwise.
			if (mDeltaTime >= 1)
			{
				mTime--;
				mDeltaTime -= 1;
				if (mTime <= 0)
				{
					mbTick = false;
					if (isOkCancelMode)
						ClickCancel();
					else
						ClickOk();
				}
				else
				{
					SetTickText(mstr, mTime);
				}
			}
		}
	}

	public void SetIcon(int idx, string iconName = null, int x = 0, int y = 0, int w = 0, int h = 0)
	{
		if (idx >= icon.Length)
			return;

		// A negative index hides every icon. Both Show methods pass -1 to clear icons left over
		// from an earlier message.
		if (idx < 0)
		{
			for (int i = 0; i < icon.Length; i++)
			{
				icon[i].gameObject.SetActive(false);
			}
			return;
		}

		// The atlas is requested on the first visible icon only. The sprite name and size are set
		// at once and render after OnLoadAtlas hands the atlas to every icon.
		if (mAtlas == null && !mAtlasLoading)
		{
			mAtlasLoading = true;
			ResLoadParams para = new ResLoadParams();
			Singleton<sdResourceMgr>.Instance.LoadResource("UI/$common/common.prefab", OnLoadAtlas, para, typeof(UIAtlas));
		}

		icon[idx].gameObject.SetActive(true);
		icon[idx].spriteName = iconName;
		icon[idx].width = w;
		icon[idx].height = h;
		icon[idx].gameObject.transform.localPosition = new Vector3(x, y, 0);
	}

	void OnLoadAtlas(ResLoadParams param, UnityEngine.Object obj)
	{
		if (obj == null)
			return;

		mAtlasLoading = false;

		mAtlas = obj as UIAtlas;

		for (int i = 0; i < icon.Length; i++)
			icon[i].atlas = mAtlas;
	}

	//设置倒计时
	void SetTickText(string str, int nSecond)
	{
		if (txt != null)
		{
			// The message acts as a format string, with the seconds as {0}. Text without a
			// placeholder shows unchanged.
			txt.GetComponent<UILabel>().text = string.Format(str, nSecond.ToString());
		}
	}


	//显示一个确认消息框
	//text:消息摘要
	//confirm:回调하여 OnConfirm가 입력 됐을 때 수행 된 것
	//nSecond: 카운트 다운 começa a dizer os segundos 0 걸리게 되는 시간
	public void ShowOkMsg(string text, OnConfirm confirm, int nSecond = 0, bool bShowConfirmBtn = true)
	{
		mbTick = false;

		if (cancelBtn != null)
		{
			cancelBtn.SetActive(false);
		}
		if (okBtn != null)
		{
			Vector3 pos = okBtn.transform.localPosition;
			pos.x = 0;
			okBtn.transform.localPosition = pos;
			okBtn.SetActive(bShowConfirmBtn);
		}

		if (txt != null)
		{
			txt.GetComponent<UILabel>().text = text;
		}
		m_confirm = confirm;

		isOkCancelMode = false;

		SetIcon(-1);


		mbTick = (nSecond != 0);
		mTime = nSecond;
		mDeltaTime = 0;

		mstr = text;

		if (mbTick)
		{
			SetTickText(text, nSecond);
		}
		else
		{
			if (txt != null)
			{
				txt.GetComponent<UILabel>().text = text;
			}
		}
	}

	//显示一个確认消息框
	//text:消息摘要
	//confirm:回调하여 OnConfirm가 입력 됐을 때 수행 된 것 
	//cancel:回调하여 OnCancel가 입력 됐을 때 수행 된 것
	//nSecond: 카운트 다운 começa a dizer os segundos 0 걸리게 되는 시간 
	public void ShowOkCancelMsg(string text, OnConfirm confirm, OnCancel cancel, int nSecond)
	{
		if (cancelBtn != null)
		{
			cancelBtn.SetActive(true);
		}
		if (okBtn != null)
		{
			okBtn.SetActive(true);
			// OK mirrors the Cancel button across the centre: Cancel at x = 120 puts OK at x =
			// -120 at the same height.
			Vector3 pos = cancelBtn.transform.localPosition;
			pos.x = -pos.x;
			okBtn.transform.localPosition = pos;
		}

		mstr = text;

		m_confirm = confirm;
		m_cancel = cancel;

		isOkCancelMode = true;

		SetIcon(-1);

		mbTick = (nSecond != 0);
		mTime = nSecond;
		mDeltaTime = 0;


		if (mbTick)
		{
			SetTickText(text, nSecond);
		}
		else
		{
			if (txt != null)
			{
				txt.GetComponent<UILabel>().text = text;
			}
		}
		Singleton<sdUICharacter>.Instance.PlayAudio("$UI_sound_1/tip_appear.wav");
	}

	//确定
	public void ClickOk()
	{
		if (m_confirm != null)
		{
			m_confirm();
			if (!mbOpenagain)
				m_confirm = null;
		}
		// Unity's overloaded equality makes this true if the callback destroyed the box, so the
		// hide step is skipped.
		if (this == null)
			return;

		if (!mbOpenagain)
			WndAni.HideWndAni3(gameObject);
		else
			mbOpenagain = false;
	}

	//取消
	public void ClickCancel()
	{
		if (m_cancel != null)
		{
			m_cancel();
			if (!mbOpenagain)
				m_cancel = null;
		}
		if (!mbOpenagain)
			WndAni.HideWndAni3(gameObject);
		else
			mbOpenagain = false;
	}

	public void ClearClick()
	{
		m_confirm = null;
		m_cancel = null;
	}

	void OnClick()
	{
		// A click on the box itself cancels while Cancel is visible, and confirms otherwise.
		if (cancelBtn != null && cancelBtn.activeSelf)
		{
			ClickCancel();
		}
		else
		{
			ClickOk();
		}
	}
}
