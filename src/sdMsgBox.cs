/*
 * Drives a shared modal message box that has either one confirm button or confirm and cancel
 * buttons, an optional countdown in whole seconds and optional icons. ShowOkMsg or ShowOkCancelMsg
 * stores the callbacks and the mode, then Begin hides the icons, resets the timer and writes the
 * text. Update ticks the countdown once per second of accumulated frame time. At zero it finishes
 * through the same ClickOk or ClickCancel path that the buttons use. Each finishing path stops the
 * timer, clears both callbacks and hides the window before invoking the saved callback.
 */
using UnityEngine;

/// <summary>
/// 全局消息框: 确定框(ShowOkMsg)和确定/取消框(ShowOkCancelMsg), 可带倒计时和图标.
/// 由sdUICharacter.ShowOkMsg/ShowOkCanelMsg打开.
/// </summary>
public class sdMsgBox : MonoBehaviour
{
	public delegate void OnConfirm();
	public delegate void OnCancel();

	public GameObject okBtn;
	public GameObject cancelBtn;
	public GameObject txt;
	public UISprite[] icon;

	/// <summary>
	/// Keeps SetIcon from asking for the shared atlas a second time while a load is still pending;
	/// it is reset only when a non-null atlas arrives.
	/// </summary>
	bool mAtlasLoading = false;
	UIAtlas mAtlas = null;

	int mTime = 0;
	bool mbTick = false;
	float mDeltaTime = 0;
	string mstr = string.Empty;

	OnConfirm m_confirm = null;
	OnCancel m_cancel = null;

	public bool isOkCancelMode = false;

	void Awake()
	{
		if (okBtn != null)
			UIEventListener.Get(okBtn).onClick = delegate(GameObject go) { ClickOk(); };
		if (cancelBtn != null)
			UIEventListener.Get(cancelBtn).onClick = delegate(GameObject go) { ClickCancel(); };
	}

	//倒计时
	void Update()
	{
		if (!mbTick)
			return;
		mDeltaTime += Time.deltaTime;
		if (mDeltaTime < 1)
			return;
		mTime--;
		// Subtracting one second instead of zeroing keeps the leftover time, so a 1.3 s frame
		// leaves 0.3 s toward the next tick.
		mDeltaTime -= 1;
		if (mTime <= 0)
		{
			mbTick = false;
			// 时间到: 确定/取消框走取消, 确定框走确定
			if (isOkCancelMode)
				ClickCancel();
			else
				ClickOk();
		}
		else
		{
			SetText(mstr, mTime);
		}
	}

	public void SetIcon(int idx, string iconName = null, int x = 0, int y = 0, int w = 0, int h = 0)
	{
		if (icon == null || idx >= icon.Length)
			return;
		// A negative index hides every icon. Begin calls SetIcon(-1) so icons from the previous
		// message do not carry over.
		if (idx < 0)
		{
			for (int i = 0; i < icon.Length; i++)
				icon[i].gameObject.SetActive(false);
			return;
		}
		if (mAtlas == null && !mAtlasLoading)
		{
			mAtlasLoading = true;
			Singleton<sdResourceMgr>.Instance.LoadResource("UI/$common/common.prefab", OnLoadAtlas, new ResLoadParams(), typeof(UIAtlas));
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

	//text中的{0}显示剩余秒数
	void SetText(string str, int nSecond)
	{
		if (txt == null)
			return;
		// The text is formatted only while ticking, so a message without a countdown may contain
		// braces freely. With a countdown, "Closing in {0}s" and 5 gives "Closing in 5s".
		txt.GetComponent<UILabel>().text = mbTick ? string.Format(str, nSecond.ToString()) : str;
	}

	//显示一个确认消息框; nSecond不为0时倒计时结束自动确定
	public void ShowOkMsg(string text, OnConfirm confirm, int nSecond = 0, bool bShowConfirmBtn = true)
	{
		if (cancelBtn != null)
			cancelBtn.SetActive(false);
		if (okBtn != null)
		{
			Vector3 pos = okBtn.transform.localPosition;
			// In single-button mode the OK button is centred horizontally, keeping its height.
			pos.x = 0;
			okBtn.transform.localPosition = pos;
			okBtn.SetActive(bShowConfirmBtn);
		}
		m_confirm = confirm;
		m_cancel = null;
		isOkCancelMode = false;
		Begin(text, nSecond);
	}

	//显示一个确认/取消消息框; nSecond不为0时倒计时结束自动取消
	public void ShowOkCancelMsg(string text, OnConfirm confirm, OnCancel cancel, int nSecond)
	{
		if (cancelBtn != null)
			cancelBtn.SetActive(true);
		if (okBtn != null)
		{
			okBtn.SetActive(true);
			if (cancelBtn != null)
			{
				// 确定按钮与取消按钮关于中线对称
				Vector3 pos = cancelBtn.transform.localPosition;
				pos.x = -pos.x;
				okBtn.transform.localPosition = pos;
			}
		}
		m_confirm = confirm;
		m_cancel = cancel;
		isOkCancelMode = true;
		Begin(text, nSecond);
	}

	void Begin(string text, int nSecond)
	{
		SetIcon(-1);
		mstr = text;
		// A zero duration turns the countdown off entirely.
		mbTick = (nSecond != 0);
		mTime = nSecond;
		mDeltaTime = 0;
		SetText(text, nSecond);
	}

	//确定
	public void ClickOk()
	{
		mbTick = false;
		// The callback is copied and both fields are cleared before hiding and invoking, so a
		// callback that opens another message box can set fresh callbacks without them being wiped
		// afterwards.
		OnConfirm confirm = m_confirm;
		m_confirm = null;
		m_cancel = null;
		WndAni.HideWndAni3(gameObject);
		if (confirm != null)
			confirm();
	}

	//取消
	public void ClickCancel()
	{
		mbTick = false;
		OnCancel cancel = m_cancel;
		m_confirm = null;
		m_cancel = null;
		WndAni.HideWndAni3(gameObject);
		if (cancel != null)
			cancel();
	}
}
