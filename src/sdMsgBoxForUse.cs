/*
 * A modal prompt offering a one-use action, or one-use and ten-use actions, with an optional
 * countdown that triggers an action automatically. ShowOneUseMsg or ShowOneTenUseMsg stores the
 * callbacks, places the buttons and arms the timer, and Update counts down. ClickOneUse and
 * ClickTenUse run their callback, then hide the window unless mbOpenagain keeps it open.
 * ClickCancel runs no callback.
 */
using UnityEngine;


public class sdMsgBoxForUse : MonoBehaviour
{
	public delegate void OnOneConfirm();
	public delegate void OnTenConfirm();
	
	public GameObject oneUseBtn;
	public GameObject TenUseBtn;

	public GameObject txt;
	public UISprite[] icon;

	bool mAtlasLoading = false;
	UIAtlas mAtlas = null;

	int mTime = 0;
	bool mbTick = false;
	float mDeltaTime = 0;

	OnOneConfirm m_oneconfirm = null;
	OnTenConfirm m_tenconfirm = null;

	/// <summary>
	/// Chooses what the countdown fires at zero: ten-use in the two-button mode, one-use otherwise.
	/// </summary>
	public bool isOneTenUseMode = false;

	public bool mbOpenagain = false;

	string mstr = string.Empty;

	void Start()
	{
	}
	
	public void Init()
	{
		for (int j = 0; j < icon.Length; j++)
		{
			icon[j].gameObject.SetActive(false);
		}
	}
	
	void Update()
	{
		if (mbTick)
		{
			mDeltaTime += Time.deltaTime;
			// Whole seconds are subtracted and the remainder is kept. With nSecond 2, the label
			// shows 2, then 1, and the action fires when the second full second ends.
			if (mDeltaTime >= 1)
			{
				mTime--;
				mDeltaTime -= 1;
				if (mTime <= 0)
				{
					mbTick = false;
					if (isOneTenUseMode)
						ClickTenUse();
					else
						ClickOneUse();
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

		if (idx < 0)
		{
			for (int i = 0; i < icon.Length; i++)
			{
				icon[i].gameObject.SetActive(false);
			}
			return;
		}
		
		// This box loads its icon atlas from the common3 prefab, once, and OnLoadAtlas then
		// assigns it to every icon.
		if (mAtlas == null && !mAtlasLoading)
		{
			mAtlasLoading = true;
			ResLoadParams para = new ResLoadParams();
			Singleton<sdResourceMgr>.Instance.LoadResource("UI/$common3/common3.prefab", OnLoadAtlas, para, typeof(UIAtlas));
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
	
	void SetTickText(string str, int nSecond)
	{
		if (txt != null)
		{
			// The message is used as a format string with the remaining seconds as {0}.
			txt.GetComponent<UILabel>().text = string.Format(str, nSecond.ToString());
		}

	}


	//显示一个1次召唤的消息框
	//text:消息摘要
	//oneConfirm:回调하여 OnOneConfirm가 입력 됐을 때 수행 된 것
	//nSecond: 카운트 다운 começa a dizer os segundos 0 걸리게 되는 시간
	public void ShowOneUseMsg(string text, OnOneConfirm oneConfirm, int nSecond = 0, bool bShowOneUseConfirmBtn = true)
	{
		mbTick = false;

		if (TenUseBtn != null)
		{
			TenUseBtn.SetActive(false);
		}
		if (oneUseBtn != null)
		{
			// With a single button, it is centred horizontally and keeps its height.
			Vector3 pos = oneUseBtn.transform.localPosition;
			pos.x = 0;
			oneUseBtn.transform.localPosition = pos;
			oneUseBtn.SetActive(bShowOneUseConfirmBtn);
		}

		if (txt != null)
		{
			txt.GetComponent<UILabel>().text = text;
		}
		m_oneconfirm = oneConfirm;

		isOneTenUseMode = false;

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

	//显示一个1次、10次召唤虚拟硬币消息框
	//text:消息摘要
	//oneConfirm:回调하여 OnOneConfirm가 입력 됐을 때 수행 된 것
	//tenConfirm:回调하여 OnTenConfirm가 입력 됐을 때 수행 된 것
	//nSecond: 카운트 다운 começa a dizer os segundos 0 걸리게 되는 시간 
	public void ShowOneTenUseMsg(string text, OnOneConfirm oneConfirm, OnTenConfirm tenConfirm, int nSecond)
	{
		if (TenUseBtn != null)
		{
			TenUseBtn.SetActive(true);
		}
		if (oneUseBtn != null)
		{
			oneUseBtn.SetActive(true);
			// The one-use button is mirrored across the centre from the ten-use button, so ten-use
			// at x = 90 puts one-use at x = -90.
			Vector3 pos = TenUseBtn.transform.localPosition;
			pos.x = -pos.x;
			oneUseBtn.transform.localPosition = pos;
		}

		mstr = text;

		m_oneconfirm = oneConfirm;
		m_tenconfirm = tenConfirm;

		isOneTenUseMode = true;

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
	
	//1次召唤
	public void ClickOneUse()
	{
		if (m_oneconfirm != null)
		{
			m_oneconfirm();
			if (!mbOpenagain)
				m_oneconfirm = null;
		}
		// True after the callback destroyed this box, through Unity's overloaded equality.
		// Returning here avoids hiding a destroyed object.
		if (this == null)
			return;

		if (!mbOpenagain)
			WndAni.HideWndAni3(gameObject);
		else
			mbOpenagain = false;
		
	}

	//10次召唤
	public void ClickTenUse()
	{
		if (m_tenconfirm != null)
		{
			m_tenconfirm();
			if (!mbOpenagain)
				m_tenconfirm = null;
		}
		if (!mbOpenagain)
			WndAni.HideWndAni3(gameObject);
		else
			mbOpenagain = false;
	}

	//取消
	public void ClickCancel()
	{
		// Cancel only hides the window, or just clears a pending mbOpenagain.
		if (!mbOpenagain)
			WndAni.HideWndAni3(gameObject);
		else
			mbOpenagain = false;
	}
	
	public void ClearClick()
	{
		m_oneconfirm = null;
		m_tenconfirm = null;
	}
	
	void OnClick()
	{
		// Clicks on the box cancel only when its object name contains this text.
		if (gameObject.name.Contains("msgBoxPrefabForUse"))
		{
			ClickCancel();
		}
	}
}
