/*
 * Acts as the UI hub reached through Instance: most public Show and Hide methods are thin wrappers
 * that give a prefab name and a setup callback to ShowWnd. ShowWnd reuses the instance cached in
 * m_Wnds, or loads the prefab once and parks the newest callback in m_PendingShow until OnLoadWnd
 * instantiates it under UIRoot and runs OpenWnd. Closing a window, HideAllWnd and DestroyWnd all
 * clear the pending entry, so a load that finishes afterwards leaves its window inactive instead
 * of opening it. Alongside the windows it keeps a key/value property store that pushes string
 * values to registered sdUICharacterChild listeners and records level-up changes, a capped list of
 * floating message lines, one lazily created AudioSource, and static scene-switch state. The
 * remaining fields are plain state that other windows read and write directly.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 界面总管: 保存UI根节点和已打开的窗口, 打开/关闭各个窗口(加载预制件, 挂到UI根节点下, 取窗口脚本),
/// 显示提示框和飘字, 保存各窗口共用的状态和通知事件.
/// </summary>
public class sdUICharacter
{
	/// <summary>
	/// Forwards to the Singleton&lt;sdUICharacter&gt; instance, so static helpers such as
	/// SwitchSceneOnlyClient and instance calls share the same window cache.
	/// </summary>
	public static sdUICharacter Instance
	{
		get { return Singleton<sdUICharacter>.Instance; }
	}

	public delegate void NotifyPetDrugEquipDelegate();

	// ---------------------------------------------------------------------------------------
	// 窗口管理
	// ---------------------------------------------------------------------------------------

	const string WND_PATH = "UI/UIPrefab/";

	/// <summary>
	/// Filled lazily by UIRoot; every window, message line and the shared AudioSource hang off this
	/// object.
	/// </summary>
	GameObject m_UIRoot = null;
	Dictionary<string, GameObject> m_Wnds = new Dictionary<string, GameObject>();				//已加载的窗口
	Dictionary<string, Action<GameObject>> m_PendingShow = new Dictionary<string, Action<GameObject>>();	//加载中等待打开的窗口
	/// <summary>
	/// PopWnd reopens entries last in, first out; names are looked up in m_Wnds again, so a window
	/// destroyed in between is popped with no effect.
	/// </summary>
	Stack<string> m_WndStack = new Stack<string>();	//PushWnd/PopWnd记录的窗口
	/// <summary>
	/// Set by SetTownUI; HideAllWnd skips it and ShowFullScreenUI toggles it opposite to the
	/// full-screen flag.
	/// </summary>
	GameObject m_TownUI = null;

	//UI根节点: UICamera, 没有时建一个切换场景不销毁的根节点
	public GameObject UIRoot
	{
		get
		{
			// Unity's overloaded null check is true for a destroyed root, so a destroyed root is
			// resolved again on the next access instead of being reused.
			if (m_UIRoot == null)
			{
				Camera cam = Singleton<sdGlobalDatabase>.Instance.UICamera;
				if (cam != null)
				{
					m_UIRoot = cam.gameObject;
				}
				else
				{
					// The fallback object is only created when sdGlobalDatabase has no UICamera;
					// DontDestroyOnLoad keeps it, and the windows parented to it, across
					// Application.LoadLevel.
					m_UIRoot = new GameObject("UIRoot");
					UnityEngine.Object.DontDestroyOnLoad(m_UIRoot);
				}
			}
			return m_UIRoot;
		}
	}

	//已加载的窗口, 没有返回null
	GameObject GetWnd(string name)
	{
		GameObject wnd = null;
		// A dictionary entry can outlive its GameObject; Unity reports destroyed objects as null,
		// so such entries are dropped here and the next ShowWnd loads the prefab again.
		if (m_Wnds.TryGetValue(name, out wnd) && wnd == null)
		{
			m_Wnds.Remove(name);
			wnd = null;
		}
		return wnd;
	}

	//打开(bShow)或关闭窗口name(预制件名, WND_PATH下或"UI/"开头的完整路径; 实例保持Unity的名字"<预制件>(Clone)", 窗口脚本按它查找); 窗口未加载时先加载预制件, 加载完再打开并调用onShow
	void ShowWnd(string name, bool bShow, Action<GameObject> onShow = null)
	{
		GameObject wnd = GetWnd(name);
		// Closing also cancels any load still pending for this name, so OnLoadWnd finds no request
		// and keeps the new instance inactive.
		if (!bShow)
		{
			m_PendingShow.Remove(name);
			if (wnd != null)
				WndAni.HideWndAniImm(wnd);
			return;
		}
		// An already loaded window is reopened at once with the new callback and no reload.
		if (wnd != null)
		{
			OpenWnd(wnd, onShow);
			return;
		}
		// Only the first show request starts a load; a repeat request while loading just replaces
		// the stored callback, so the last onShow wins and earlier ones are never called.
		bool bLoading = m_PendingShow.ContainsKey(name);
		m_PendingShow[name] = onShow;
		if (bLoading)
			return;
		ResLoadParams param = new ResLoadParams();
		param.info = name;
		// Example: "sdMsgBox" loads "UI/UIPrefab/sdMsgBox.prefab", while
		// "UI/AwardCenter/$AwardPrefab/PvpCenterPanel" keeps its own path and only gains
		// ".prefab".
		Singleton<sdResourceMgr>.Instance.LoadResourceImmediately((name.StartsWith("UI/") ? name : WND_PATH + name) + ".prefab", OnLoadWnd, param);
	}

	//由窗口自己的ShowWnd打开(它隐藏时才播放打开动画、切换聊天频道): 已加载的直接交给show, 新加载的先隐藏
	void ShowSelfOpeningWnd<T>(string name, Action<T> show) where T : Component
	{
		GameObject wnd = GetWnd(name);
		// A loaded window is handed straight to show without going through OpenWnd, so the
		// window's own ShowWnd decides whether to animate.
		if (wnd != null)
			show(wnd.GetComponent<T>());
		else
			ShowWnd<T>(name, true, delegate(T w) { w.gameObject.SetActive(false); show(w); });
	}

	//打开窗口并取它的脚本T交给onShow
	void ShowWnd<T>(string name, bool bShow, Action<T> onShow = null) where T : Component
	{
		ShowWnd(name, bShow, delegate(GameObject wnd)
		{
			// GetComponent gives null when the prefab lacks T, and that null is still passed to
			// onShow.
			T script = wnd.GetComponent<T>();
			if (onShow != null)
				onShow(script);
		});
	}

	void OnLoadWnd(ResLoadParams param, UnityEngine.Object obj)
	{
		string name = param.info;
		Action<GameObject> onShow = null;
		// The pending entry decides whether this load still has an open request; a null callback
		// stored for the name still counts as one.
		bool bShow = m_PendingShow.TryGetValue(name, out onShow);
		m_PendingShow.Remove(name);
		// A failed load, or a window already cached under this name, ends here and the pending
		// callback is dropped.
		if (obj == null || GetWnd(name) != null)
			return;

		GameObject wnd = GameObject.Instantiate(obj) as GameObject;
		// Parented to UIRoot with position reset to zero and scale to one, so the window sits at
		// the root's origin at unit scale whatever transform the prefab was saved with.
		wnd.transform.parent = UIRoot.transform;
		wnd.transform.localPosition = Vector3.zero;
		wnd.transform.localScale = Vector3.one;
		// Cached under the requested name rather than the instance name, so GetWnd finds it by the
		// same string the Show methods use.
		m_Wnds[name] = wnd;
		if (bShow)
			OpenWnd(wnd, onShow);
		else
			wnd.SetActive(false);
	}

	void OpenWnd(GameObject wnd, Action<GameObject> onShow)
	{
		// The show animation is requested before onShow runs, so setup callbacks act on a window
		// WndAni has already been asked to show.
		WndAni.ShowWndAniImm(wnd, "bg_grey");
		if (onShow != null)
			onShow(wnd);
	}

	//关闭所有窗口(主城界面除外)
	public void HideAllWnd()
	{
		// Clearing pending requests first makes loads still in flight come up inactive instead of
		// opening after the hide.
		m_PendingShow.Clear();
		foreach (GameObject wnd in m_Wnds.Values)
		{
			// Windows are only deactivated, not destroyed, so they stay cached; entries destroyed
			// elsewhere are skipped by the null check.
			if (wnd != null && wnd != m_TownUI)
				wnd.SetActive(false);
		}
	}

	//记录当前打开的窗口, PopWnd时重新打开
	public void PushWnd(string name)
	{
		m_WndStack.Push(name);
	}

	//道具来源跳转前记住当前的提示窗口
	public void PushTipWnd()
	{
		// Uses the same key ShowTip opens, so PopWnd can reactivate the tip window once it has
		// been loaded.
		PushWnd("$TipWnd");
	}

	public void PopWnd()
	{
		// Popping an empty stack does nothing.
		if (m_WndStack.Count == 0)
			return;
		string name = m_WndStack.Pop();
		GameObject wnd = GetWnd(name);
		// Reopening only sets the window active; no OpenWnd animation or setup callback runs, so
		// the window shows whatever state it was left in.
		if (wnd != null)
			wnd.SetActive(true);
	}

	// ---------------------------------------------------------------------------------------
	// 消息框, 飘字, 提示
	// ---------------------------------------------------------------------------------------

	public static Color[] MsgColors = new Color[] { Color.white, Color.red, Color.green, new Color(0f, 0f, 1f), Color.yellow, Color.grey };

	/// <summary>
	/// Live message lines, oldest first; at most MAX_MSGLINE of them are kept.
	/// </summary>
	List<sdMsgLine> m_MsgLines = new List<sdMsgLine>();
	const int MAX_MSGLINE = 5;

	//屏幕中间的一行飘字
	public void ShowMsgLine(string msg)
	{
		ShowMsgLine(msg, MSGCOLOR.White);
	}

	public void ShowMsgLine(string msg, MSGCOLOR color)
	{
		// The enum value indexes MsgColors directly, so MSGCOLOR values must line up with the
		// array order; a value of 6 or more throws IndexOutOfRangeException.
		ShowMsgLine(msg, MsgColors[(int)color], 0, false);
	}

	//iPosY: 相对默认位置的上下偏移; bImm: 立即显示, 不排队
	public void ShowMsgLine(string msg, Color color, int iPosY = 0, bool bImm = false)
	{
		// Lines that destroyed themselves read as null and are pruned first, so only lines still
		// on screen take up the five slots.
		m_MsgLines.RemoveAll(delegate(sdMsgLine l) { return l == null; });
		// With five live lines the oldest is destroyed before the new one is added, so a burst of
		// messages keeps only the latest five.
		if (m_MsgLines.Count >= MAX_MSGLINE)
		{
			GameObject.Destroy(m_MsgLines[0].gameObject);
			m_MsgLines.RemoveAt(0);
		}
		// Each line is a new GameObject under UIRoot with its own UILabel; iPosY becomes the local
		// y coordinate, so 40 places it 40 units higher than the default 0.
		GameObject go = new GameObject("MsgLine");
		go.transform.parent = UIRoot.transform;
		go.transform.localPosition = new Vector3(0f, iPosY, 0f);
		go.transform.localScale = Vector3.one;
		sdMsgLine line = go.AddComponent<sdMsgLine>();
		line.txt = go.AddComponent<UILabel>();
		line.txt.text = msg;
		line.txt.color = color;
		// Both clocks are stored: Time.time follows Time.timeScale, while realtimeSinceStartup
		// keeps running when the game is paused or slowed.
		line.fShowStartTime = Time.time;
		line.fRealShowStartTime = Time.realtimeSinceStartup;
		m_MsgLines.Add(line);
	}

	sdMsgBox GetMsgBoxWnd()
	{
		// Null until the sdMsgBox prefab has been loaded by one of the Show calls.
		GameObject wnd = GetWnd("sdMsgBox");
		return wnd != null ? wnd.GetComponent<sdMsgBox>() : null;
	}

	public sdMsgBox GetMsgBox()
	{
		return GetMsgBoxWnd();
	}

	//确定框; bPlayAudio: 播放提示音; nSecond: 倒计时秒数; bShowConfirmBtn: 显示确定按钮
	public void ShowOkMsg(string text, sdMsgBox.OnConfirm confirm = null, bool bPlayAudio = true, int nSecond = 0, bool bShowConfirmBtn = true)
	{
		if (bPlayAudio)
			PlayAudio("$UI_sound_1/tip_appear.wav");
		// Calls made while the box is still loading replace the earlier callback, so only the last
		// text and confirm handler are shown.
		ShowWnd<sdMsgBox>("sdMsgBox", true, delegate(sdMsgBox box)
		{
			box.ShowOkMsg(text, confirm, nSecond, bShowConfirmBtn);
		});
	}

	//确定/取消框; z为窗口深度
	public void ShowOkCanelMsg(string text, sdMsgBox.OnConfirm confirm, sdMsgBox.OnCancel cancel = null, int nSecond = 0, float z = -710f)
	{
		ShowWnd<sdMsgBox>("sdMsgBox", true, delegate(sdMsgBox box)
		{
			// Only the local z changes; z is the window depth, -710 by default, and x and y stay
			// as in the prefab.
			Vector3 pos = box.transform.localPosition;
			box.transform.localPosition = new Vector3(pos.x, pos.y, z);
			box.ShowOkCancelMsg(text, confirm, cancel, nSecond);
		});
		PlayAudio("$UI_sound_1/tip_appear.wav");
	}

	public void HideOkCanelMsg()
	{
		// The OK box and the OK/Cancel box share the sdMsgBox window, so this closes whichever one
		// is showing.
		ShowWnd("sdMsgBox", false);
	}

	//钻石不足, 询问是否充值
	public void ShowReChargeOkCanel()
	{
		// Both recharge prompts confirm into ReCharge, which only opens RechargeWnd.
		ShowOkCanelMsg("您的鑽石不足，是否前往充值？", ReCharge, null, 0, -710f);
	}

	//点金手次数用完, 询问是否充值
	public void ShowGoldFingerOkCancel()
	{
		ShowOkCanelMsg("今日點金次數已用完，提升VIP等級可獲得更多次數，是否前往充值？", ReCharge, null, 0, -710f);
	}

	//打开充值界面
	public void ReCharge()
	{
		ShowWnd("RechargeWnd", true);
	}

	//带"不再提示"的确认框
	public void ShowIsKnownMsg(string text, sdMsgBoxForIsKnown.OnConfirm confirm, sdMsgBoxForIsKnown.OnCancel cancel, string okName, string cancelName, int nSecond, float z)
	{
		ShowWnd<sdMsgBoxForIsKnown>("sdMsgBoxForIsKnown", true, delegate(sdMsgBoxForIsKnown box)
		{
			Vector3 pos = box.transform.localPosition;
			// Same depth rule as ShowOkCanelMsg: z replaces only the local z of this window.
			box.transform.localPosition = new Vector3(pos.x, pos.y, z);
			box.ShowOkCancelMsg(text, confirm, cancel, nSecond);
		});
	}

	public GameObject GetMsgBoxForIsKnownWnd()
	{
		return GetWnd("sdMsgBoxForIsKnown");
	}

	//"不再提示"的选择保存在本地
	public int GetIsKnownMsgConfig(string key)
	{
		// The key is "IsKnownMsg_" + key, for example "IsKnownMsg_Smelt"; a key never written
		// reads as 0.
		return PlayerPrefs.GetInt("IsKnownMsg_" + key, 0);
	}

	public void OnWriteIsKnownMsgConfig(string key, int value)
	{
		PlayerPrefs.SetInt("IsKnownMsg_" + key, value);
		// PlayerPrefs.Save writes to disk at once, so the choice survives a forced quit.
		PlayerPrefs.Save();
	}

	//使用1个/10个的选择框
	public void ShowOneTenUseMsg(string text, sdMsgBoxForUse.OnOneConfirm one, sdMsgBoxForUse.OnTenConfirm ten, string oneBtnName, string tenBtnName, int maxUseNum)
	{
		ShowWnd<sdMsgBoxForUse>("sdMsgBoxForUse", true, delegate(sdMsgBoxForUse box)
		{
			box.ShowOneTenUseMsg(text, one, ten, 0);
		});
	}

	// ---------------------------------------------------------------------------------------
	// 道具提示
	// ---------------------------------------------------------------------------------------

	public ulong lastTipId = 0;
	public TipType lastTipType = TipType.Item;

	public void ShowTip(TipType type, ulong id, bool bSelf = false, bool bShowBtn = false, bool bShowBg = true, PanelType panelType = PanelType.Panel_None, bool bChatLink = false, bool bTop = true)
	{
		// Only bShowBtn reaches the window, so lastTipId and lastTipType are where this item is
		// kept for the tip window.
		lastTipId = id;
		lastTipType = type;
		// 已打开的提示先关上, 打开时(OnEnable)按新的物品重画
		HideTip();
		ShowWnd<sdTipWnd_2>("$TipWnd", true, delegate(sdTipWnd_2 tip) { tip.ShowBtn(bShowBtn); });
	}

	public void HideTip(bool bImm = false)
	{
		ShowWnd("$TipWnd", false);
	}

	public GameObject GetTipWnd()
	{
		return GetWnd("$TipWnd");
	}

	//道具来源
	public void ShowSourcePanel(int tid, bool bShowTip)
	{
		// A repeat call while the panel is loading keeps only the last tid.
		ShowWnd<sdSourcePanel>("sdSourcePanel", true, delegate(sdSourcePanel p) { p.ShowItemSource(tid); });
	}

	public void HideSourcePanel()
	{
		ShowWnd("sdSourcePanel", false);
	}

	// ---------------------------------------------------------------------------------------
	// 声音, 图集
	// ---------------------------------------------------------------------------------------

	AudioSource m_AudioSource = null;

	//播放界面音效; type见EAudioPlayType
	public void PlayAudio(string path, float volume = 1f, int type = 0)
	{
		// The volume rides in userdata0 as a boxed float and is unboxed in OnLoadAudio.
		ResLoadParams param = new ResLoadParams();
		param.info = path;
		param.userdata0 = volume;
		// The path is used as given, with no folder prefix, and loaded as an AudioClip.
		Singleton<sdResourceMgr>.Instance.LoadResource(path, OnLoadAudio, param, typeof(AudioClip));
	}

	void OnLoadAudio(ResLoadParams param, UnityEngine.Object obj)
	{
		AudioClip clip = obj as AudioClip;
		// A missing or non-clip asset is ignored silently.
		if (clip == null)
			return;
		if (m_AudioSource == null)
			m_AudioSource = UIRoot.AddComponent<AudioSource>();
		m_AudioSource.PlayOneShot(clip, (float)param.userdata0);
	}

	//宠物语音, bTalk: 对话语音, 否则为出场语音
	public void PlayPetVoice(uint templateID, bool bTalk = false)
	{
		// Example: templateID 1001 with bTalk builds "$PetVoice/1001_talk.ogg", and without it
		// "$PetVoice/1001.ogg".
		PlayAudio("$PetVoice/" + templateID + (bTalk ? "_talk" : string.Empty) + ".ogg");
	}

	public void Vibrate(int ms)
	{
		// Reaches the Android Vibrator service through JNI, passing ms as a long duration; any
		// exception is swallowed, so a failure gives no vibration and no error.
		try
		{
			AndroidJavaClass player = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject activity = player.GetStatic<AndroidJavaObject>("currentActivity");
			AndroidJavaObject vibrator = activity.Call<AndroidJavaObject>("getSystemService", "vibrator");
			vibrator.Call("vibrate", (long)ms);
		}
		catch (Exception)
		{
		}
	}

	//加载图集后给sprite设置图片
	public void LoadAtlas(string path, UISprite sprite, string spriteName)
	{
		ResLoadParams param = new ResLoadParams();
		param.info = spriteName;
		param.userdata0 = sprite;
		// The sprite name travels in info and the target sprite in userdata0, and the asset is
		// loaded as a UIAtlas.
		Singleton<sdResourceMgr>.Instance.LoadResource(path, OnLoadAtlas, param, typeof(UIAtlas));
	}

	void OnLoadAtlas(ResLoadParams param, UnityEngine.Object obj)
	{
		UISprite sprite = param.userdata0 as UISprite;
		// A sprite destroyed while the atlas was loading is skipped.
		if (sprite == null)
			return;
		UIAtlas atlas = obj as UIAtlas;
		if (atlas != null)
			sprite.atlas = atlas;
		// The sprite name is set even when the atlas failed to load, so it is then looked up in
		// the sprite's current atlas.
		sprite.spriteName = param.info;
	}

	//播放物体上的所有UI动画
	public void OnPlayTweenAnimation(GameObject obj)
	{
		if (obj == null)
			return;
		// The object is activated first; GetComponentsInChildren then returns tweens on active
		// objects only, so tweens under inactive children are not restarted.
		obj.SetActive(true);
		foreach (UITweener tween in obj.GetComponentsInChildren<UITweener>())
		{
			// Resetting before enabling makes each tween play again from its start instead of
			// resuming where it stopped.
			tween.ResetToBeginning();
			tween.enabled = true;
		}
	}

	// ---------------------------------------------------------------------------------------
	// 属性通知(sdUICharacterChild)
	// ---------------------------------------------------------------------------------------

	Dictionary<string, Hashtable> m_Property = new Dictionary<string, Hashtable>();
	/// <summary>
	/// Listeners matched by their strKey; several children can listen to the same key.
	/// </summary>
	List<sdUICharacterChild> m_Children = new List<sdUICharacterChild>();

	//升级时各属性的增加值
	public Hashtable lvupChange = new Hashtable();

	public void RegisterChild(sdUICharacterChild child)
	{
		// A child registering after its value was set receives it at once, so a window opened
		// later still shows current data.
		m_Children.Add(child);
		Hashtable table;
		if (m_Property.TryGetValue(child.strKey, out table))
			NotifyChild(child, table);
	}

	public void RemoveChild(sdUICharacterChild child)
	{
		// Children have to remove themselves; SetProperty also skips entries Unity reports as
		// destroyed.
		m_Children.Remove(child);
	}

	//保存属性并通知显示该属性的界面, table["value"]为属性值(字符串);
	//数值属性记下变化量(lvupChange, 等级记旧值), 等级提高时置hasLvUp
	public void SetProperty(string key, Hashtable table)
	{
		Hashtable old;
		int oldValue, newValue;
		// A change is only recorded when both the stored and the new value parse as integers, so
		// the first set of any key records nothing.
		if (m_Property.TryGetValue(key, out old) && TryGetInt(old, out oldValue) && TryGetInt(table, out newValue))
		{
			// Example: Gold going from "100" to "150" stores 50; Level going from "10" to "11"
			// stores 10, the level before the change.
			lvupChange[key] = key == "Level" ? oldValue : newValue - oldValue;	//等级记升级前的等级(sdLevelUpPanel显示 Lv.旧 >> Lv.新)
			// An equal or lower level leaves hasLvUp as it was; nothing in this method resets
			// hasLvUp or clears lvupChange.
			if (key == "Level" && newValue > oldValue)
			{
				hasLvUp = true;
				// On a level-up every other numeric property without a recorded change gets 0, so
				// each numeric key has an entry; non-numeric ones such as Name are skipped.
				foreach (KeyValuePair<string, Hashtable> kv in m_Property)
				{
					int v;
					if (!lvupChange.Contains(kv.Key) && TryGetInt(kv.Value, out v))
						lvupChange[kv.Key] = 0;
				}
			}
		}
		// The new table replaces the old one before listeners run, so a listener calling
		// GetProperty sees the new value.
		m_Property[key] = table;
		// Iterates a copy because a Notify may register or remove children while the loop is
		// running.
		foreach (sdUICharacterChild child in m_Children.ToArray())
		{
			if (child != null && child.strKey == key)
				NotifyChild(child, table);
		}
	}

	static bool TryGetInt(Hashtable table, out int value)
	{
		value = 0;
		// Values are compared through their text, so an int, a uint or the string "42" all parse,
		// while "4.5" or a missing value fails.
		object v = table["value"];
		return v != null && int.TryParse(v.ToString(), out value);
	}

	void NotifyChild(sdUICharacterChild child, Hashtable table)
	{
		object value = table["value"];
		// A missing value is sent as an empty string.
		child.Notify(value != null ? value.ToString() : string.Empty);
	}

	public Hashtable GetProperty(string key)
	{
		Hashtable table = null;
		// Returns null for a key never set; the returned table is the stored object itself, so
		// changing it changes the store without notifying anyone.
		m_Property.TryGetValue(key, out table);
		return table;
	}

	// ---------------------------------------------------------------------------------------
	// 钱, 背包
	// ---------------------------------------------------------------------------------------

	//钱是否足够
	public bool CheckMoney(HeaderProto.EMoneyType type, uint cost)
	{
		sdPlayerProperty prop = Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp;
		// Money types not listed fall through to false.
		switch (type)
		{
			case HeaderProto.EMoneyType.MONEYTYPE_MONEY: return prop.NonMoney >= cost;
			// Both cash pools count; the ulong cast makes the addition 64-bit. Example: Cash 30
			// and NonCash 80 cover a cost of 100.
			case HeaderProto.EMoneyType.MONEYTYPE_CASH: return (ulong)prop.Cash + prop.NonCash >= cost;
			case HeaderProto.EMoneyType.MONEYTYPE_NEWCOIN1: return prop.NewCoin1 >= cost;
			case HeaderProto.EMoneyType.MONEYTYPE_NEWCOIN2: return prop.NewCoin2 >= cost;
			case HeaderProto.EMoneyType.MONEYTYPE_NEWCOIN3: return prop.NewCoin3 >= cost;
			case HeaderProto.EMoneyType.MONEYTYPE_NEWCOIN4: return prop.NewCoin4 >= cost;
			case HeaderProto.EMoneyType.MONEYTYPE_NEWCOIN5: return prop.NewCoin5 >= cost;
		}
		return false;
	}

	public bool CheckMoney(HeaderProto.ECostType type, uint cost)
	{
		sdPlayerProperty prop = Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp;
		switch (type)
		{
			case HeaderProto.ECostType.ECostType_Cash: return (ulong)prop.Cash + prop.NonCash >= cost;
			// Cash_Only ignores NonCash: Cash 30 with NonCash 80 fails a cost of 100.
			case HeaderProto.ECostType.ECostType_Cash_Only: return prop.Cash >= cost;
			case HeaderProto.ECostType.ECostType_Money: return prop.NonMoney >= cost;
			case HeaderProto.ECostType.ECostType_NewCoin5: return prop.NewCoin5 >= cost;
		}
		return false;
	}

	//背包剩余格子不足num时提示并返回true
	public bool CheckBagFull(int num)
	{
		// Example: maxBagNum 100 with 98 items leaves 2 free slots, so num 3 shows the message and
		// returns true, while num 2 returns false.
		int free = Singleton<sdGameItemMgr>.Instance.maxBagNum - Singleton<sdGameItemMgr>.Instance.GetBagItemCount();
		if (free >= num)
			return false;
		ShowMsgLine("背包已滿，請先清理背包。", MSGCOLOR.Yellow);
		return true;
	}

	// ---------------------------------------------------------------------------------------
	// 各窗口共用的状态
	// ---------------------------------------------------------------------------------------

	public static bool backWorld = false;		//从关卡返回主城
	public bool isInit = false;
	public bool isReady = false;				//主城界面已就绪
	public bool bBossMovie = false;				//正在播放BOSS出场动画
	public bool bCampaignLastLevel = false;
	public bool bIsFullScreenUIShow = false;
	public bool fightFail = false;
	public bool hasLvUp = false;
	public bool ResetBagPos = false;
	public bool m_bFMTowerQuickSaoDang = false;
	public bool m_bOpenTreaSure = false;
	internal FailChooseType failType = FailChooseType.None;
	public ResultType resultType = ResultType.End;
	public int gmLevel = 0;
	public int iCampaignDifficulty = 1;
	public int iCurrentLevelID = 0;
	public int iLastCampaignID = 0;
	public int m_nRoleTipPosZ = 0;
	public int needNum = 0;
	public int playerScore = 0;
	public int lastfashionPos = -1;
	public int lastFashionUid = 0;
	public LevelWnd_1 mCampaignMgr = null;
	public sdLootPanel lootPanel = null;
	internal List<stDialogueCharacter> DialogueCharacterList = new List<stDialogueCharacter>();
	public List<LastLevelInfo> lastLevelList = new List<LastLevelInfo>();
	public List<stTreasure> m_lstopenTreasure = new List<stTreasure>();
	public List<string> m_lstScrollText = new List<string>();

	//时装界面里的子窗口, 由FashionWnd_2设置
	public GameObject FEnchantsSelectItemWnd_1 = null;
	public GameObject FMergeSelectItemWnd_2 = null;
	public GameObject FTransformSelectItemWnd_1 = null;

	/// <summary>
	/// Assigned directly by windows; of the three, only mNotifyStarArrayActive has a null-checked
	/// invoker here.
	/// </summary>
	public NotifyPetDrugEquipDelegate mNotifyPetDrugEquip = null;
	public Action mNotifyPetTrain = null;
	public Action mNotifyStarArrayActive = null;

	public void NotifyStarArrayActive()
	{
		if (mNotifyStarArrayActive != null)
			mNotifyStarArrayActive();
	}

	//升级面板; iType 1: 同时升军衔
	public void LevelUp(int iType)
	{
		ShowWnd<sdLevelUpPanel>("sdLevelUpPanel", true, delegate(sdLevelUpPanel w) { w.ShowPanel(); });
	}

	// 已加载的窗口
	public GameObject awardMsgDlg { get { return GetWnd("sdAwardMsgDlg"); } }
	/// <summary>
	/// Each getter returns the cached instance or null; none of them loads a prefab.
	/// </summary>
	public GameObject fashionWnd { get { return GetWnd("FashionPanel"); } }
	public GameObject fashionHandbook { get { return GetWnd("FashionHandbookWnd_prefab"); } }
	public GameObject FMergeSelectWnd { get { return GetWnd("FMergeSelectWnd"); } }
	public GameObject fundWnd { get { return GetWnd("FundWnd"); } }
	public GameObject newSrvAwardWnd { get { return GetWnd("NewServerAwardWnd"); } }
	public GameObject guildActivityIntroduce { get { return GetWnd("ActivityIntroduce"); } }
	public GameObject guildCreate { get { return GetWnd("GuildCreate"); } }
	public GameObject guildMainWnd { get { return GetWnd("GuildMainWnd"); } }
	public GameObject guildPartyDetail { get { return GetWnd("GuildPartyDetail"); } }
	public GameObject guildPartyHold { get { return GetWnd("GuildPartyHold"); } }
	public GameObject guildPrayWnd { get { return GetWnd("GuildPrayWnd"); } }
	public GameObject guildRoomWnd { get { return GetWnd("GuildRoomWnd"); } }
	public GameObject guildViewWnd { get { return GetWnd("GuildViewWnd"); } }
	public GameObject guildWarTeamlistWnd { get { return GetWnd("sdGuildWarTeamListWnd"); } }
	public GameObject guildWarTeammateWnd { get { return GetWnd("sdGuildTeammateWnd"); } }
	public GameObject inviteWnd { get { return GetWnd("sdInviteWnd"); } }
	public GameObject mTeamChallengeWnd { get { return GetWnd("sdTeamChallengeWnd"); } }
	public GameObject petDrugWnd { get { return GetWnd("sdPetDrugWnd"); } }
	public GameObject roleTipWnd { get { return GetWnd("sdRoleTipWnd"); } }
	public GameObject roleTitleWnd { get { return GetWnd("sdRoleTitleWnd"); } }
	public GameObject scrolTextWnd { get { return GetWnd("sdScrollTextWnd"); } }
	public GameObject smallMap { get { return GetWnd("sdSmallMap"); } }
	public GameObject smeltWnd { get { return GetWnd("smeltPnl"); } }
	public GameObject teamPvpWnd { get { return GetWnd("sdTeamPVPWnd_1"); } }
	public GameObject worldheroHpbar { get { return GetWnd("sdWorldheroHpBarWnd"); } }
	public GameObject worldheroWnd { get { return GetWnd("WorldHeroesWnd"); } }
	public GameObject maskPanel { get { return GetWnd("MaskPanel"); } }

	// ---------------------------------------------------------------------------------------
	// 主城, 场景切换
	// ---------------------------------------------------------------------------------------

	const string MAINCITY_SCENE = "$MainCity";	//主城场景
	const int MAINCITY_TEMPLATE = 2;	//主城的场景模板 (换线 sdLineBtn)
	public static string ms_strSceneBundle = string.Empty;
	public static string ms_strSceneName = string.Empty;
	public static int ms_iSceneTemplateID = 0;
	public static int ms_iSceneID = 0;
	static bool ms_bShowWorldMap = false;		//回到主城后打开推图界面

	public void SetTownUI(GameObject town)
	{
		m_TownUI = town;
	}

	public GameObject GetTownUI()
	{
		return m_TownUI;
	}

	//主城界面就绪: 需要时打开推图界面
	public void JumpOver()
	{
		// The flag is consumed once, so later JumpOver calls in the same main-city visit do
		// nothing.
		if (ms_bShowWorldMap)
		{
			ms_bShowWorldMap = false;
			ShowTuitu(true);
		}
	}

	//只在客户端切换场景(无需服务器)
	public static void SwitchSceneOnlyClient(string bundlePath, string sceneName)
	{
		ms_strSceneBundle = bundlePath;
		ms_strSceneName = sceneName;
		// Windows are hidden before the scene loads, and their entries stay in m_Wnds.
		Instance.HideAllWnd();
		// sceneName has to be a scene in the build; bundlePath is only stored in
		// ms_strSceneBundle.
		Application.LoadLevel(sceneName);
	}

	//请求切换到sceneTemplateID的场景, 实例sceneID (服务器通知进入场景, 换线); 回复 GSPKG_SWITCHSCENE_ACK 后 OnSwitchScene
	public static void SwitchScene(int sceneTemplateID, int sceneID)
	{
		CliProto.GSPKG_SWITCHSCENE_REQ req = new CliProto.GSPKG_SWITCHSCENE_REQ();
		// The ints are cast to uint, so a negative id wraps to a large value.
		req.m_SceneTemplateID = (uint)sceneTemplateID;
		req.m_SceneID = (uint)sceneID;
		SDNetGlobal.SendMessage(req);
	}

	//服务器同意切换: 主城换线重新进主城, 其它加载场景
	public static void OnSwitchScene(int sceneTemplateID, int sceneID)
	{
		// The main-city template reloads the main city on the client and leaves
		// ms_iSceneTemplateID and ms_iSceneID unchanged.
		if (sceneTemplateID == MAINCITY_TEMPLATE)
		{
			JumpToMainCity();
			return;
		}
		ms_iSceneTemplateID = sceneTemplateID;
		ms_iSceneID = sceneID;
		sdLevelInfo.SetCurLevelId(sceneTemplateID);	//当前关卡即场景模板 (小地图表 smallMap 按它查)
		Instance.HideAllWnd();
		// Example: template 105 loads the scene named "$Scene105".
		Application.LoadLevel("$Scene" + sceneTemplateID);
	}

	public static void JumpToMainCity()
	{
		// backWorld is set here and not cleared by this class.
		backWorld = true;
		SwitchSceneOnlyClient(string.Empty, MAINCITY_SCENE);
	}

	//回主城并打开推图界面
	public static void JumpToWorldMap()
	{
		// Set before the jump so JumpOver, called once the main-city UI is ready, opens the
		// campaign window.
		ms_bShowWorldMap = true;
		JumpToMainCity();
	}

	public void TuiTu_To_WorldMap()
	{
		JumpToWorldMap();
	}

	public static void RefreshLoginUI()
	{
		Instance.ShowSelectSrvWnd(false);
	}

	public sdLoginMsg m_LoginMsg = null;

	public void SetLoginMsg(sdLoginMsg loginMsg)
	{
		m_LoginMsg = loginMsg;
	}

	public void ShowSelectSrvWnd(bool bShow)
	{
		ShowWnd("SdRoleWndSelectServer", bShow);
	}

	public void ShowAgreementWnd(bool bShow, int nType)
	{
		ShowWnd<sdAgreementWnd>("AgreementWnd", bShow, delegate(sdAgreementWnd w) { w.Open(nType); });
	}

	//设置窗口
	public void ShowConfigWnd(bool bShow)
	{
		ShowWnd<sdConfigWnd>("ConfigWnd", bShow);
	}

	public void ShowWebviewWnd(bool bShow, string url)
	{
		ShowWnd<WebViewObject>("WebViewWnd", bShow, delegate(WebViewObject w)
		{
			w.Init();
			w.LoadURL(url);
			w.SetVisibility(true);
		});
	}

	public void ShowFullScreenUI(bool bShow)
	{
		bIsFullScreenUIShow = bShow;
		// Showing a full-screen window hides the town UI; hiding it shows the town UI again.
		if (m_TownUI != null)
			m_TownUI.SetActive(!bShow);
	}

	// ---------------------------------------------------------------------------------------
	// 战斗界面
	// ---------------------------------------------------------------------------------------

	int m_iBattleType = 0;
	int m_iReliveNum = 0;
	int m_iTeamerKilled = 0;
	float m_fBossStartTime = 0f;

	public GameObject GetFightUi()
	{
		return GetWnd("$Fight");
	}

	public void ShowFightUi()
	{
		// Only the GameObject name changes; the cache key stays "$Fight", so GetFightUi still
		// finds it.
		ShowWnd<sdFightUi_1>("$Fight", true, delegate(sdFightUi_1 w) { w.name = "FightUi"; });	//各玩法按名字"FightUi"查找战斗界面
	}

	public void HideFightUi()
	{
		ShowWnd("$Fight", false);
	}

	public void DestroyFightUi()
	{
		DestroyWnd("$Fight");
	}

	void DestroyWnd(string name)
	{
		GameObject wnd = GetWnd(name);
		m_Wnds.Remove(name);
		// With the pending entry gone, a load still in flight no longer has a request, so
		// OnLoadWnd creates the window hidden and caches it again.
		m_PendingShow.Remove(name);
		if (wnd != null)
			GameObject.Destroy(wnd);
	}

	public void SetBattleType(int iType)
	{
		m_iBattleType = iType;
	}

	//BOSS出场动画结束, 开始计时
	public void StartBossTime()
	{
		// Stored as game time, so it follows Time.timeScale.
		m_fBossStartTime = Time.time;
	}

	//首领血条: 当前值, 最大值, 第三个参数为血条层数/编号
	public void SetMonsterMaxHp(int iCur, int iMax, int iLayer)
	{
		GameObject fight = GetFightUi();
		// Does nothing until the fight UI has been loaded.
		if (fight == null)
			return;
		sdFightUi_1 ui = fight.GetComponent<sdFightUi_1>();
		ui.ShowMonsterHp();
		if (ui.monsterHp != null)
		{
			UISlider slider = ui.monsterHp.GetComponent<UISlider>();
			if (slider != null)
				slider.value = iMax > 0 ? (float)iCur / iMax : 0f;
		}
	}

	//战斗倒计时
	public void ShowCountDownTime(bool bShow, float fTime)
	{
		// Each show restarts the countdown from fTime with no end callback.
		ShowWnd<CountDown>("sdCountDownWnd", bShow, delegate(CountDown w) { w.Begin(fTime, null); });
	}

	//倒计时, 结束时执行onEnd
	public void ShowCountDownTime2(bool bShow, float fTime, EventDelegate onEnd = null)
	{
		ShowWnd<CountDown>("sdCountDownWnd2", bShow, delegate(CountDown w) { w.Begin(fTime, onEnd); });
	}

	//倒计时窗口: 标签time显示剩余秒数, 到时执行onEnd
	public class CountDown : MonoBehaviour
	{
		/// <summary>
		/// Found by the child name "time" on the first Begin when not set in the prefab.
		/// </summary>
		public UILabel time;
		float m_fEndTime = 0f;
		EventDelegate m_OnEnd = null;

		public void Begin(float fTime, EventDelegate onEnd)
		{
			// The end time is absolute game time, so it follows Time.timeScale and a pause stops
			// the countdown.
			m_fEndTime = Time.time + fTime;
			m_OnEnd = onEnd;
			if (time == null)
				time = transform.FindChild("time").GetComponent<UILabel>();
			// Calling Update at once fills the label immediately and ends the countdown straight
			// away when fTime is zero or negative.
			Update();
		}

		void Update()
		{
			float left = m_fEndTime - Time.time;
			if (time != null)
				time.text = ((int)Mathf.Max(0f, left)).ToString();
			if (left > 0f)
				return;
			// The callback is taken and cleared before the window hides and runs it, so it fires
			// once even if Begin is called again from inside it.
			EventDelegate onEnd = m_OnEnd;
			m_OnEnd = null;
			// Deactivating stops Update, so nothing more happens until the window is shown and
			// Begin is called again.
			gameObject.SetActive(false);
			if (onEnd != null)
				onEnd.Execute();
		}
	}

	public void ShowComboWnd(bool bShow, int num)
	{
		ShowWnd("sdComboWnd", bShow, delegate(GameObject w)
		{
			// The prefab needs a child named "num" carrying a UILabel.
			w.transform.FindChild("num").GetComponent<UILabel>().text = num.ToString();
		});
	}

	public void ShowDmgPanel()
	{
		ShowWnd("sdDmgPanel", true);
	}

	public void ShowMsgTipWnd(bool bShow, int tick, float beginTime)
	{
		ShowWnd<sdMsgTipWnd>("sdMsgTipWnd", bShow, delegate(sdMsgTipWnd w) { w.Init(tick, beginTime); });
	}

	//复活
	public void ShowReliveTimetickWnd(bool bShow, float fTime)
	{
		// Each show request counts as one revive, even if the window is already open; ReliveNum
		// returns the total.
		if (bShow)
			m_iReliveNum++;
		ShowWnd<sdReliveTimetickWnd>("sdReliveTimetickWnd", bShow, delegate(sdReliveTimetickWnd w) { w.Open(fTime); });
	}

	public void HideRelive()
	{
		ShowWnd("sdReliveTimetickWnd", false);
	}

	public void HidePVP15V15Relive()
	{
		HideRelive();
	}

	public int ReliveNum()
	{
		return m_iReliveNum;
	}

	//小地图
	sdSmallMap GetSmallMap()
	{
		GameObject map = smallMap;
		// Null until the sdSmallMap prefab has been opened once.
		return map != null ? map.GetComponent<sdSmallMap>() : null;
	}

	public void SetSmallMapChar(sdGameActor actor)
	{
		sdSmallMap map = GetSmallMap();
		if (map != null)
			map.SetChar(actor);
	}

	public void SetSmallMapFlag(sdLevelAddBuff_DeadOrAlive buff, bool bShow)
	{
		sdSmallMap map = GetSmallMap();
		if (map != null)
			map.SetFlag(buff, bShow);
	}

	//阵营战: 打开小地图并设置双方阵营底图
	public void SetSmallCampBg()
	{
		ShowWnd<sdSmallMap>("sdSmallMap", true, delegate(sdSmallMap map)
		{
			map.Open();
			map.SetSmallCampBg();
		});
	}

	//队友被杀
	public void KillTeamer(sdActorInterface actor)
	{
		m_iTeamerKilled++;
	}

	//同步PVP中自己被杀
	public void PVP_SyncKill(sdActorInterface actor)
	{
		// Both PVP kill calls show the SelfDead team result; the actor argument is not read.
		ShowTeamResult(TeamResultType.SelfDead);
	}

	public void PVP_TeamKill(sdActorInterface actor)
	{
		ShowTeamResult(TeamResultType.SelfDead);
	}

	// ---------------------------------------------------------------------------------------
	// 结算
	// ---------------------------------------------------------------------------------------

	public class JiesuanBtn
	{
		public string name;
		public EventDelegate onClick;
	}

	public ResultType m_JiesuanResult = ResultType.End;
	public List<JiesuanBtn> m_JiesuanBtns = new List<JiesuanBtn>();
	public bool m_bJiesuanShowCard = false;
	public CliProto.SC_TREASURE_CHEST_NTF m_JiesuanMsg = null;
	public int m_iJiesuanUpdateType = 0;

	//结算结果和按钮(名字, 点击事件); 名字为空的按钮不显示
	public void SetJiesuanInfo(ResultType result, string btn1, EventDelegate onBtn1, string btn2, EventDelegate onBtn2, bool bShowCard = false, string btn3 = null, EventDelegate onBtn3 = null, string btn4 = null, EventDelegate onBtn4 = null)
	{
		m_JiesuanResult = result;
		resultType = result;
		m_bJiesuanShowCard = bShowCard;
		// The list is rebuilt on every call, so buttons from an earlier result never carry over.
		m_JiesuanBtns.Clear();
		AddJiesuanBtn(btn1, onBtn1);
		AddJiesuanBtn(btn2, onBtn2);
		AddJiesuanBtn(btn3, onBtn3);
		// Up to four buttons are kept in argument order; SetGuildBossJiesuanInfo passes an empty
		// first name, so its list holds one button.
		AddJiesuanBtn(btn4, onBtn4);
	}

	void AddJiesuanBtn(string name, EventDelegate onClick)
	{
		// Null or empty names are skipped, which is how callers drop a button.
		if (string.IsNullOrEmpty(name))
			return;
		JiesuanBtn btn = new JiesuanBtn();
		btn.name = name;
		btn.onClick = onClick;
		m_JiesuanBtns.Add(btn);
	}

	public void SetJiesuanMsg(CliProto.SC_TREASURE_CHEST_NTF msg)
	{
		m_JiesuanMsg = msg;
	}

	public void SetGuildBossJiesuanInfo()
	{
		SetJiesuanInfo(ResultType.End, string.Empty, null, "fhzc", new EventDelegate(delegate() { JumpToMainCity(); }));
	}

	public void SetGuildWorldBossJiesuanInfo()
	{
		SetGuildBossJiesuanInfo();
	}

	//iUpdateType见sdResultUpdateType
	public void ShowJiesuanWnd(int iUpdateType)
	{
		m_iJiesuanUpdateType = iUpdateType;
		// Only RESULT_UPDATE_NET hands m_JiesuanMsg to the window, so SetJiesuanMsg must come
		// first for network results.
		ShowWnd<sdJiesuanWnd>("sdJiesuanWnd", true, delegate(sdJiesuanWnd w) { if (iUpdateType == (int)sdResultUpdateType.RESULT_UPDATE_NET) w.ShowResult(m_JiesuanMsg); });
	}

	public GameObject GetJiesuanWnd()
	{
		return GetWnd("sdJiesuanWnd");
	}

	//重新读取结算界面的上一关数据
	public void ReflashJiesuanLastLevel()
	{
		// Rebuilt from scratch: the list ends up with a single role entry holding the current
		// experience and level.
		lastLevelList.Clear();
		LastLevelInfo info = new LastLevelInfo();
		info.isRole = true;
		sdPlayerProperty property = Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp;
		info.exp = property.Experience;
		info.level = property.Level;
		lastLevelList.Add(info);
	}

	public CliProto.SC_GUILD_PIRATE_MINE_RESULT_NTF m_SweepResult = null;

	//扫荡结算
	public void ShowSweepJiesuanWnd(CliProto.SC_GUILD_PIRATE_MINE_RESULT_NTF result)
	{
		m_SweepResult = result;
		ShowWnd("sdSweepJiesuanWnd", true);
	}

	public void ShowTeamResult(TeamResultType type, bool bShow = true)
	{
		ShowWnd<sdTeamResultWnd>("sdTeamResultWnd", bShow, delegate(sdTeamResultWnd w) { w.ShowWnd(type); });
	}

	public void LoadTeamResult()
	{
		ShowWnd("sdTeamResultWnd", false);
	}

	public void ShowGuildWarJiesuanWnd(bool bShow, CliProto.SC_CROSS_PVPRESULT_NTF msg)
	{
		ShowWnd<sdGuildWarjiesuanWnd>("sdGuildWarjiesuanWnd", bShow, delegate(sdGuildWarjiesuanWnd w) { w.Refresh(msg); });
	}

	public void ShowGuildWarJiesuanWnd(bool bShow, CliProto.SC_5V5_RESULT_NTF msg)
	{
		ShowWnd<sdGuildWarjiesuanWnd>("sdGuildWarjiesuanWnd", bShow, delegate(sdGuildWarjiesuanWnd w) { w.Refresh(msg); });
	}

	public void ShowPVP15V15ResultWnd(bool bShow, CliProto.SC_CROSS_PVPRESULT_NTF msg)
	{
		ShowWnd<sdPVP15V15ResultWnd>("sdPVP15V15ResultWnd", bShow, delegate(sdPVP15V15ResultWnd w) { w.Refresh(msg); });
	}

	public void ShowGuildBossAwardMsgDlg(bool bShow, string msg)
	{
		ShowWnd<sdAwardMsgDlg>("sdAwardMsgDlg", bShow, delegate(sdAwardMsgDlg w) { w.ActiveGuildBossMsgDlg(msg); });
	}

	public void ShowGuildWorldBossAwardMsgDlg(bool bShow)
	{
		ShowWnd<sdAwardMsgDlg>("sdAwardMsgDlg", bShow, delegate(sdAwardMsgDlg w) { w.ActiveWBAwardMsgDlg(); });
	}

	public void ShowAwardMsgDlg(bool bShow)
	{
		ShowWnd<sdAwardMsgDlg>("sdAwardMsgDlg", bShow, delegate(sdAwardMsgDlg w) { w.ActiveAwardMsgDlg(); });
	}

	public void ShowTreasureResultWnd(bool bShow)
	{
		// The shared list goes by ref, so the window can change or replace m_lstopenTreasure
		// itself.
		ShowWnd<sdTreasureResultWnd>("TreasureResultWnd", bShow, delegate(sdTreasureResultWnd w) { w.Refresh(ref m_lstopenTreasure); });
	}

	// ---------------------------------------------------------------------------------------
	// 角色, 道具, 时装
	// ---------------------------------------------------------------------------------------

	public GameObject GetRoleWnd()
	{
		return GetWnd("RoleWnd");
	}

	//角色界面; bBag: 打开背包页, bHideOther: 隐藏其他窗口, bPet: 宠物页
	public void ShowRoleWnd(bool bBag = false, bool bHideOther = false, bool bPet = false)
	{
		if (bHideOther)
			HideAllWnd();
		// ShowMode receives true for the role page and false for the bag page.
		ShowWnd<sdRoleWnd_1>("RoleWnd", true, delegate(sdRoleWnd_1 w) { w.ShowMode(!bBag); });
	}

	public void HideRoleWnd()
	{
		ShowWnd("RoleWnd", false);
	}

	public void ShowRoleWndGem()
	{
		ShowItemUpWnd(true, ItemUpPanel.GemSet);
	}

	//角色界面的强化页(bShow)或道具页
	public void ShowRoleWndItemUp(bool bItemUp)
	{
		ShowWnd<sdRoleWnd_1>("RoleWnd", true, delegate(sdRoleWnd_1 w)
		{
			if (bItemUp)
				w.ShowItemUp();
		});
	}

	public ItemUpPanel m_ItemUpPanel = ItemUpPanel.GemSet;

	public void ShowItemUpWnd(bool bShow, ItemUpPanel panel)
	{
		m_ItemUpPanel = panel;
		if (!bShow)
		{
			// Closing hides the whole RoleWnd whatever panel was asked for; the panel choice is
			// still remembered.
			ShowWnd("RoleWnd", false);
			return;
		}
		//选中 ShowUpPanel 选的装备, 打开所要的页
		ShowWnd<sdRoleWnd_1>("RoleWnd", true, delegate(sdRoleWnd_1 w)
		{
			// m_ItemUpPanel is read when the callback runs, so a later call made before the load
			// finishes decides the page.
			sdGameItem item = Singleton<sdGameItemMgr>.Instance.upItem;
			// The stored item is only selected while the bag still holds an item with that
			// instance id.
			if (item != null && Singleton<sdGameItemMgr>.Instance.getItem(item.instanceID) != null)
				w.ShowUpPanelById(item.instanceID);
			if (m_ItemUpPanel == ItemUpPanel.ItemUp)
			{
				w.ShowItemUp();
				w.ActiveUpBtn();
			}
			else if (m_ItemUpPanel == ItemUpPanel.GemSet)
				w.ShowLinkGem();
			else if (m_ItemUpPanel == ItemUpPanel.ItemMake)
			{
				w.ShowItemMake();
				w.ActiveMakeBtn();
			}
		});
	}

	//强化界面打开道具
	public void ShowUpPanel(ulong instanceID)
	{
		// The getItem result, possibly null, becomes upItem; ShowItemUpWnd checks it again when
		// the window opens.
		Singleton<sdGameItemMgr>.Instance.upItem = Singleton<sdGameItemMgr>.Instance.getItem(instanceID);
		ShowItemUpWnd(true, ItemUpPanel.ItemUp);
	}

	public void ShowScorePanel(int oldScore, int newScore)
	{
		// Equal scores show nothing; a rise such as 1200 to 1350 is shown in green and a drop in
		// red.
		if (newScore == oldScore)
			return;
		ShowMsgLine("戰鬥力 " + oldScore + " → " + newScore, newScore > oldScore ? MSGCOLOR.Green : MSGCOLOR.Red);
	}

	public void ShowGemHelpWnd()
	{
		ShowWnd("sdGemHelpWnd", true);
	}

	public void ShowPowerUpWnd()
	{
		ShowWnd("sdPowerUpWnd", true);
	}

	public void ShowImproveSkill()
	{
		ShowSkillWnd();
	}

	//选择道具(镶嵌/合成宝石)
	Dictionary<ulong, int> m_SelectList = new Dictionary<ulong, int>();
	List<EventDelegate> m_OnSelectWnd = new List<EventDelegate>();
	public SelectType m_SelectType = SelectType.GemOn;

	public void ShowItemSelectWnd(SelectType type)
	{
		m_SelectType = type;
		// Each open starts with an empty selection and no confirm callbacks.
		m_SelectList.Clear();
		m_OnSelectWnd.Clear();
		ShowWnd("sdItemSelectWnd", true);
	}

	public void HideSelectWnd()
	{
		ShowWnd("sdItemSelectWnd", false);
	}

	//选择窗口确定时执行
	public void AddEventOnSelectWnd(EventDelegate ev)
	{
		// Callbacks pile up until the next ShowItemSelectWnd clears them.
		m_OnSelectWnd.Add(ev);
	}

	public void AddSelectItem(ulong itemId)
	{
		int num = 0;
		m_SelectList.TryGetValue(itemId, out num);
		// Each call adds one, so the same id added twice maps to 2.
		m_SelectList[itemId] = num + 1;
	}

	public Dictionary<ulong, int> GetSelectList()
	{
		return m_SelectList;
	}

	public string m_strGemMergeMoney = string.Empty;
	public string m_strGemMergeTotalMoney = string.Empty;

	public void SetGemMergeMoney(string money, string total)
	{
		m_strGemMergeMoney = money;
		m_strGemMergeTotalMoney = total;
		//合成面板的单次和全部合成的花费
		GameObject wnd = GetRoleWnd();
		// Pushed to the role window only if it is loaded; the strings are kept either way.
		if (wnd != null)
			wnd.GetComponent<sdRoleWnd_1>().SetMergeMoeny(money, total);
	}

	public void ShowOpenTreasureWnd(bool bShow, ulong treasureID = 0)
	{
		ShowWnd<sdOpenTreasureWnd>("OpenTreasureWnd", bShow, delegate(sdOpenTreasureWnd w) { w.Init(treasureID); });
	}

	public void ShowSmeltWnd(bool bShow)
	{
		ShowWnd<sdSmeltWnd>("smeltPnl", bShow, delegate(sdSmeltWnd w) { w.Init(); });
	}

	public void ShowFashionWnd(bool bShow, bool bHideOther)
	{
		if (bShow && bHideOther)
			HideAllWnd();
		ShowWnd<FashionWnd_2>("FashionPanel", bShow, delegate(FashionWnd_2 w) { w.ShowFashion(); });
	}

	public void ShowFashionBuyWnd(bool bShow, Hashtable cart = null)
	{
		ShowWnd<FashionBuyWnd>("FashionBuyWnd_prefab", bShow, delegate(FashionBuyWnd w) { w.RefreshItem(cart); });
	}

	public void ShowFashionHandbookWnd(bool bShow)
	{
		ShowWnd<FashionHandbookWnd>("FashionHandbookWnd_prefab", bShow, delegate(FashionHandbookWnd w) { w.Init(); });
	}

	public void ShowFPropertyWnd(bool bShow)
	{
		ShowWnd<FPropertyWnd>("FashionProWnd", bShow, delegate(FPropertyWnd w) { w.RefreshFProperty(); });
	}

	public void ShowFMergeOkWnd(bool bShow, ulong templateID)
	{
		ShowWnd<FMergeOkWnd>("FashionMergeOKWnd", bShow, delegate(FMergeOkWnd w) { w.SetItem(templateID); });
	}

	public void ShowFMergeSelectWnd(bool bShow, ulong instanceID)
	{
		ShowWnd<FMergeSelectWnd>("FMergeSelectWnd", bShow, delegate(FMergeSelectWnd w) { w.RefreshItems(instanceID); });
	}

	//时装界面里的子窗口
	public void ShowFMergeSelectItemWnd(bool bShow, ulong instanceID1, ulong instanceID2)
	{
		// These sub-window objects exist only after FashionWnd_2 assigns them; before that the
		// call does nothing.
		if (FMergeSelectItemWnd_2 == null)
			return;
		FMergeSelectItemWnd_2.SetActive(bShow);
		if (bShow)
			FMergeSelectItemWnd_2.GetComponent<FMergeSelectItemWnd_2>().RefreshItems(instanceID1, instanceID2);
	}

	public void RefreshMergeSelectItemWnd()
	{
		// Refreshes only while the sub-window is visible.
		if (FMergeSelectItemWnd_2 != null && FMergeSelectItemWnd_2.activeSelf)
			FMergeSelectItemWnd_2.GetComponent<FMergeSelectItemWnd_2>().RefreshMerger();
	}

	public void ShowFTransformSelectItemWnd(bool bShow, ulong instanceID1, ulong instanceID2)
	{
		if (FTransformSelectItemWnd_1 == null)
			return;
		FTransformSelectItemWnd_1.SetActive(bShow);
		if (bShow)
			FTransformSelectItemWnd_1.GetComponent<FTransformSelectItemWnd_1>().RefreshItems();
	}

	public void ShowFEnchantsSelectItemWnd(bool bShow, ulong enchantsUid)
	{
		if (FEnchantsSelectItemWnd_1 == null)
			return;
		FEnchantsSelectItemWnd_1.SetActive(bShow);
		if (bShow)
			fashionWnd.GetComponent<FashionWnd_2>().SetEnchantsItem(3, enchantsUid);
	}

	//宠物药剂
	public int m_iPetDrugUseTimes = 0;

	public int PetDrugUseTimes()
	{
		return m_iPetDrugUseTimes;
	}

	public void ShowPetDrugWnd(bool bShow)
	{
		ShowWnd<sdPetDrugWnd>("sdPetDrugWnd", bShow, delegate(sdPetDrugWnd w) { w.RefreshBag(true); });
	}

	public void showPetDrugEffectWnd(bool bShow, int petDrugID)
	{
		ShowWnd<sdPetDrugEffectWnd>("sdPetDrugEffectWnd", bShow, delegate(sdPetDrugEffectWnd w) { w.Refresh(petDrugID); });
	}

	public ulong m_uuFriPetTID = 0;

	//好友宠物的形象
	public void ShowFriPetAvatar(ulong tid)
	{
		m_uuFriPetTID = tid;
		ShowWnd("sdFriPetAvatarWnd", true);
	}

	// ---------------------------------------------------------------------------------------
	// 技能
	// ---------------------------------------------------------------------------------------

	public void ShowSkillWnd()
	{
		ShowWnd("SkillWnd", true);
	}

	public void DestroySkillWnd()
	{
		DestroyWnd("SkillWnd");
	}

	public void HideExpertSkillWnd()
	{
		ShowWnd("sdExpertWnd", false);
	}

	//遗忘专精后刷新专精界面
	public void OnForgetExpertSkill()
	{
		ShowWnd<sdExpertWnd>("sdExpertWnd", true, delegate(sdExpertWnd w) { w.Refesh(); });
	}

	public void ShowChangeJob(bool bShow)
	{
		ShowWnd<ChangeJobUI>("ChangeJobUI", bShow, delegate(ChangeJobUI w) { w.RefreshJobUI(); });
	}

	// ---------------------------------------------------------------------------------------
	// 关卡, 推图, 扫荡
	// ---------------------------------------------------------------------------------------

	public int sweepId = 0;
	public int sweepTime = 0;
	public int sweepEp = 0;
	public List<int> m_lstSweepIds = new List<int>();
	public List<int> m_lstSweepTimes = new List<int>();
	public List<int> m_lstSweepEps = new List<int>();
	public bool m_bSpecialSweep = false;

	public void ClearSweepIds() { m_lstSweepIds.Clear(); }
	public void ClearSweepTimes() { m_lstSweepTimes.Clear(); }
	public void ClearSweepEps() { m_lstSweepEps.Clear(); }
	public void AddSweepIds(int id) { m_lstSweepIds.Add(id); }
	public void AddSweepTimes(int times) { m_lstSweepTimes.Add(times); }
	public void AddSweepEps(int ep) { m_lstSweepEps.Add(ep); }

	public void SetIsSpecialSweep(bool bSpecial)
	{
		m_bSpecialSweep = bSpecial;
	}

	public void ShowSweepWnd(bool bShow)
	{
		ShowWnd("sdSweepWnd", bShow);
	}

	//推图(战役)界面
	public void ShowTuitu(bool bShow)
	{
		// The opened window is remembered in mCampaignMgr and shows the campaign iLastCampaignID.
		ShowWnd<LevelWnd_1>("$CampaignWnd", bShow, delegate(LevelWnd_1 w) { mCampaignMgr = w; w.ShowCampaign(iLastCampaignID); });
	}

	public void HideTuitu(bool bImm)
	{
		ShowTuitu(false);
	}

	public GameObject GetCampaignWnd()
	{
		return GetWnd("$CampaignWnd");
	}

	//关卡准备界面
	public void ShowLevelPrepare(int iLevelID)
	{
		// Stored before the window opens, so iCurrentLevelID is set even while the prefab is still
		// loading.
		iCurrentLevelID = iLevelID;
		ShowWnd<LevelPrepare_1>("$LevelPrepareWnd", true, delegate(LevelPrepare_1 w) { w.ShowLevelInfo(iLevelID); });
	}

	public void ShowChallengeBuyWnd(int iType)
	{
		// iType is narrowed to a byte, so values above 255 wrap.
		ShowWnd<sdPVPTimeBuyWnd>("pvpbuytime", true, delegate(sdPVPTimeBuyWnd w) { w.Refresh((byte)iType); });
	}

	public void ShowScrollTextWnd(bool bShow)
	{
		ShowWnd<sdScrollTextWnd>("sdScrollTextWnd", bShow, delegate(sdScrollTextWnd w)
		{
			// Each open takes the oldest queued text off m_lstScrollText; with an empty queue the
			// label keeps its previous text.
			if (m_lstScrollText.Count > 0)
			{
				w.m_lbText.text = m_lstScrollText[0];
				m_lstScrollText.RemoveAt(0);
			}
			w.SetStop(false);
		});
	}

	public void ShowPTWnd(bool bShow, eActivityType type, Vector3 pos, bool bHideOther = false)
	{
		if (bShow && bHideOther)
			HideAllWnd();
		ShowWnd("PTWnd", bShow);
	}

	public void ShowMysteryShop(bool bShow)
	{
		ShowWnd("sdMysteryShopWnd", bShow);
	}

	public void ShowMysteryShopOpen(bool bShow)
	{
		ShowWnd<sdMysteryShopOpen>("MysteryShopOpen", bShow, delegate(sdMysteryShopOpen w) { w.Begin(); });
	}

	public void RefreshTownQuickItem()
	{
		if (m_TownUI != null)
			m_TownUI.GetComponent<sdTown>().RefreshQuickItem();
	}

	//有红包时显示主城的红包按钮
	public void RefreshBonus()
	{
		if (m_TownUI == null)
			return;
		sdTown town = m_TownUI.GetComponent<sdTown>();
		// The bonus button shows only while bonusList has entries.
		if (town.bonusBtn != null)
			town.bonusBtn.SetActive(Singleton<sdGameItemMgr>.Instance.bonusList.Count > 0);
	}

	public void SelectCopy(sdCopyIcon_1 copy)
	{
		m_SelectCopy = copy;
	}

	public sdCopyIcon_1 m_SelectCopy = null;

	public void SetCurLine(int line)
	{
		m_iCurLine = line;
	}

	public int m_iCurLine = 0;

	// ---------------------------------------------------------------------------------------
	// 公会
	// ---------------------------------------------------------------------------------------

	public void ShowGuildMainWnd(bool bShow, bool bFadeIn = true)
	{
		ShowWnd<sdGuildMainWnd>("GuildMainWnd", bShow, delegate(sdGuildMainWnd w) { w.OnOpen(bFadeIn); });
	}

	public void ShowGuildCreateWnd(bool bShow)
	{
		ShowWnd<sdGuildCreate>("GuildCreate", bShow);
	}

	public void ShowGuildViewWnd(bool bShow)
	{
		ShowWnd<sdGuildViewWnd>("GuildViewWnd", bShow, delegate(sdGuildViewWnd w) { w.ShowTab(); });
	}

	public void ShowGuildRoomWnd(bool bShow)
	{
		ShowWnd<sdGuildRoomWnd>("GuildRoomWnd", bShow, delegate(sdGuildRoomWnd w) { w.OnOpen(); });
	}

	public void ShowGuildPrayWnd(bool bShow)
	{
		ShowWnd<sdGuildPrayWnd>("GuildPrayWnd", bShow);
	}

	public void ShowGuildParty(bool bShow)
	{
		ShowWnd<sdGuildPartyWnd>("GuildParty", bShow);
	}

	public void ShowGuildPartyIntroduce(bool bShow)
	{
		ShowWnd<sdGuildPartyIntroduce>("GuildPartyIntroduce", bShow);
	}

	public void ShowGuildPartyHoldWnd(bool bShow)
	{
		ShowWnd<sdGuildPartyHoldWnd>("GuildPartyHold", bShow, delegate(sdGuildPartyHoldWnd w) { w.Refresh(); });
	}

	public int m_iGuildPartyUID = 0;

	//宴会详情; uid为宴会ID
	public void ShowGuildPartyDetail(bool bShow, int uid = 0, bool bFadeIn = false)
	{
		// uid is stored only when showing; the callback reads the field, so a hide leaves it
		// unchanged.
		if (bShow)
			m_iGuildPartyUID = uid;
		ShowWnd<sdGuildPartyDetail>("GuildPartyDetail", bShow, delegate(sdGuildPartyDetail w) { w.OnOpen(bFadeIn); w.ShowAddSauce(m_iGuildPartyUID); });
	}

	public void ShowGuildNoticeEdit(bool bShow, string str, int nType)
	{
		ShowWnd<sdGuildNoticeEdit>("GuildNoticeEdit", bShow, delegate(sdGuildNoticeEdit w) { w.Init(str, nType); });
	}

	public void ShowGuildRewardWnd(bool bShow)
	{
		ShowWnd<sdGuildRewardWnd>("sdGuildRewardWnd", bShow, delegate(sdGuildRewardWnd w) { w.Open(); });
	}

	public void ShowGuildScienceTechWnd(bool bShow)
	{
		ShowWnd<sdGuildScienceTechWnd>("GuildScienceTechWnd", bShow);
	}

	public void ShowGuildShopWnd(bool bShow, eShopType shopType)
	{
		ShowWnd<sdGuildShopWnd>("GuildShopWnd", bShow, delegate(sdGuildShopWnd w) { w.OnOpen(shopType); });
	}

	public void ShowGuildActWnd(bool bShow)
	{
		ShowWnd<sdGuildActWnd>("GuildAct", bShow, delegate(sdGuildActWnd w) { w.ActiveActBaseWnd(); });
	}

	public void ShowGuildActivity(bool bShow)
	{
		ShowWnd<sdGuildDayActivityGift>("GuildActivity", bShow);
	}

	//公会活动说明; nType说明类型, z为窗口深度
	public void ShowGuildActivityIntroduce(bool bShow, int nType, int z = 0)
	{
		ShowWnd<sdGuildActivityIntroduce>("ActivityIntroduce", bShow, delegate(sdGuildActivityIntroduce w)
		{
			Vector3 pos = w.transform.localPosition;
			w.transform.localPosition = new Vector3(pos.x, pos.y, z);
			w.RefreshItem(nType);
		});
	}

	public int m_iGuildWarSceneID = 0;

	public void ShowGuildWarTeamlistWnd(bool bShow, int sceneID)
	{
		// Same pattern as ShowGuildPartyDetail: the scene id is kept only on show.
		if (bShow)
			m_iGuildWarSceneID = sceneID;
		ShowWnd<sdGuildWarTeamListWnd>("sdGuildWarTeamListWnd", bShow, delegate(sdGuildWarTeamListWnd w) { w.Open(); });
	}

	public void ShowGuildWarTeammateWnd(bool bShow)
	{
		ShowWnd<sdGuildTeammateWnd>("sdGuildTeammateWnd", bShow, delegate(sdGuildTeammateWnd w) { w.Refresh(); });
	}

	public void ShowGuildWarRanklistWnd(bool bShow)
	{
		ShowWnd<sdGuildWarRanklistWnd>("sdGuildWarRanklistWnd", bShow, delegate(sdGuildWarRanklistWnd w) { w.Open(); });
	}

	//邀请界面; z为窗口深度
	public void ShowInviteWnd(bool bShow, int inviteType, int type, int z)
	{
		ShowWnd<sdInviteWnd>("sdInviteWnd", bShow, delegate(sdInviteWnd w)
		{
			Vector3 pos = w.transform.localPosition;
			w.transform.localPosition = new Vector3(pos.x, pos.y, z);
			w.Open(inviteType, type);
		});
	}

	public void ShowRoleTipWnd(sdFriend friend, bool bShow, HeaderProto.ERankType rankType)
	{
		ShowWnd<sdRoleTipWnd>("sdRoleTipWnd", bShow, delegate(sdRoleTipWnd w)
		{
			Vector3 pos = w.transform.localPosition;
			// The depth comes from m_nRoleTipPosZ, which has to be set before the call.
			w.transform.localPosition = new Vector3(pos.x, pos.y, m_nRoleTipPosZ);
		});
	}

	public void ShowRoleTitleWnd(bool bShow)
	{
		ShowWnd<sdRoleTitleWnd>("sdRoleTitleWnd", bShow, delegate(sdRoleTitleWnd w) { w.Refresh(); });
	}

	public void RefreshRoleTitle()
	{
		GameObject wnd = roleTitleWnd;
		if (wnd != null && wnd.activeSelf)
			wnd.GetComponent<sdRoleTitleWnd>().RefreshAllTitle();
	}

	public void ShowPVPTitleUpWnd(bool bShow, int militaryLevel)
	{
		ShowWnd<sdPVPTitleUpWnd>("titleupgrade", bShow);
	}

	// ---------------------------------------------------------------------------------------
	// 组队, PVP
	// ---------------------------------------------------------------------------------------

	public sdTeamCopyWnd_1 GetTeamCopyWnd()
	{
		GameObject wnd = GetWnd("sdTeamCopyWnd_1");
		return wnd != null ? wnd.GetComponent<sdTeamCopyWnd_1>() : null;
	}

	public bool IsTeamCopyWndActive()
	{
		sdTeamCopyWnd_1 wnd = GetTeamCopyWnd();
		// activeInHierarchy is also false when a parent is inactive, not only when the window
		// itself is.
		return wnd != null && wnd.gameObject.activeInHierarchy;
	}

	//index 1 选副本, 2 当前队伍
	public void ShowTeamCopyWnd(int index)
	{
		// Opened through ShowSelfOpeningWnd, so a fresh load is hidden before ShowWnd(index) runs.
		ShowSelfOpeningWnd<sdTeamCopyWnd_1>("sdTeamCopyWnd_1", delegate(sdTeamCopyWnd_1 w) { w.ShowWnd(index); });
	}

	//bDestroy: 关闭时销毁窗口
	public void HideTeamCopyWnd(bool bDestroy)
	{
		// Destroying drops the cached instance, so the next ShowTeamCopyWnd loads the prefab
		// again.
		if (bDestroy)
			DestroyWnd("sdTeamCopyWnd_1");
		else
			ShowWnd("sdTeamCopyWnd_1", false);
	}

	public sdTeamPVPWnd_1 GetTeamPVPWnd()
	{
		GameObject wnd = GetWnd("sdTeamPVPWnd_1");
		return wnd != null ? wnd.GetComponent<sdTeamPVPWnd_1>() : null;
	}

	public void ShowTeamPVPWnd()
	{
		// Index 2 (current team) when the player has a team id, otherwise 1 (choose a dungeon).
		int index = Singleton<sdTeamMgr>.Instance.CurTeamId != 0 ? 2 : 1;
		ShowSelfOpeningWnd<sdTeamPVPWnd_1>("sdTeamPVPWnd_1", delegate(sdTeamPVPWnd_1 w) { w.ShowWnd(index); });
	}

	public void HideTeamPVPWnd()
	{
		ShowWnd("sdTeamPVPWnd_1", false);
	}

	public void RefreshTeamPVPWnd()
	{
		sdTeamPVPWnd_1 wnd = GetTeamPVPWnd();
		// Refreshes only while the window is visible.
		if (wnd != null && wnd.gameObject.activeSelf)
			wnd.ShowTeam();
	}

	public void RefreshTeamPVPInfo()
	{
		sdTeamPVPWnd_1 wnd = GetTeamPVPWnd();
		if (wnd != null && wnd.gameObject.activeSelf)
			wnd.ShowReward();
	}

	public void ShowPVPRewards(bool bShow)
	{
		// The name does not start with "UI/", so it resolves under WND_PATH.
		ShowWnd("$PVPPrefab/pvpreward", bShow);
	}

	public void ShowTeamInviteWnd()
	{
		ShowWnd<sdTeamInvitePanel>("sdTeamInviteWnd", true, delegate(sdTeamInvitePanel w) { w.ShowWnd(); });
	}

	public void HideTeamInviteWnd()
	{
		ShowWnd("sdTeamInviteWnd", false);
	}

	//匹配中界面
	public void ShowMatchingPanel(int max, int num, HeaderProto.SRoleRsServerInfo[] list, sdMsgBox.OnCancel cancel)
	{
		ShowWnd<sdMatchingPanel_1>("sdMatchingPanel_1", true, delegate(sdMatchingPanel_1 w) { w.Init(max, num, list, cancel); });
	}

	public void HideMathcing()
	{
		ShowWnd("sdMatchingPanel_1", false);
	}

	public void DeleteMatchingPanel()
	{
		DestroyWnd("sdMatchingPanel_1");
	}

	public int m_iMatchResult = 0;
	public HeaderProto.SRoleRsServerInfo[] m_OurCamps = null;
	public HeaderProto.SRoleRsServerInfo[] m_EnemyCamps = null;

	//匹配结果: 双方成员, 交给匹配界面显示
	public void SetMatchingInfo(int result, int ourCount, HeaderProto.SRoleRsServerInfo[] ourCamps, int enemyCount, HeaderProto.SRoleRsServerInfo[] enemyCamps)
	{
		m_iMatchResult = result;
		m_OurCamps = ourCamps;
		m_EnemyCamps = enemyCamps;
		GameObject wnd = GetWnd("sdMatchingPanel_1");
		// The match data is always stored and forwarded only if the panel is already loaded.
		if (wnd != null)
			wnd.GetComponent<sdMatchingPanel_1>().SetInfo(result, ourCount, ourCamps, enemyCount, enemyCamps);
	}

	public void ShowBattleWnd()
	{
		ShowWnd<sdBattleWnd>("sdBattleWnd", true, delegate(sdBattleWnd w) { w.ShowWnd(); });
	}

	public void HideBattleWnd()
	{
		ShowWnd("sdBattleWnd", false);
	}

	public sdBattleWnd GetBattleWnd()
	{
		GameObject wnd = GetWnd("sdBattleWnd");
		return wnd != null ? wnd.GetComponent<sdBattleWnd>() : null;
	}

	public void RefreshBattleReward()
	{
		sdBattleWnd wnd = GetBattleWnd();
		if (wnd != null)
			wnd.RefreshReward();
	}

	public void ShowBattleRewards(bool bShow)
	{
		ShowWnd<sdBattleWnd>("sdBattleWnd", bShow, delegate(sdBattleWnd w) { w.ShowRewardView(); });
	}

	public sdPVP15V15Wnd GetPVP15V15Wnd()
	{
		GameObject wnd = GetWnd("sdPVP15V15Wnd");
		return wnd != null ? wnd.GetComponent<sdPVP15V15Wnd>() : null;
	}

	public void ShowPVP15V15Wnd()
	{
		ShowWnd<sdPVP15V15Wnd>("sdPVP15V15Wnd", true, delegate(sdPVP15V15Wnd w) { w.RefreshWnd(); });
	}

	public void HidePVP15V15Wnd()
	{
		ShowWnd("sdPVP15V15Wnd", false);
	}

	public void ShowPVP15V15CampInfoWnd(bool bShow)
	{
		ShowWnd<sdPVP15V5CampInfoWnd>("sdPVP15V5CampInfoWnd", bShow, delegate(sdPVP15V5CampInfoWnd w) { w.Refresh(); });
	}

	public void ShowPVP15V15Rewards(bool bShow)
	{
		ShowWnd<sdPVP15V15Wnd>("sdPVP15V15Wnd", bShow, delegate(sdPVP15V15Wnd w) { w.RefreshReward(); });
	}

	public void ShowPVPMain(bool bShow)
	{
		// Starts with "UI/", so it is used as a full resource path.
		ShowWnd("UI/AwardCenter/$AwardPrefab/PvpCenterPanel", bShow);
	}

	public void showTeamChallengeWnd(bool bShow)
	{
		ShowWnd<sdTeamChallengeWnd>("sdTeamChallengeWnd", bShow, delegate(sdTeamChallengeWnd w) { w.ActiveTeamChallengeWnd(w.gameObject); });
	}

	public void ShowTeamChallengeRewardWnd(bool bShow)
	{
		ShowWnd<sdTeamChallengeRewardWnd>("sdTeamChallengeRewardWnd", bShow, delegate(sdTeamChallengeRewardWnd w) { w.Refresh(); });
	}

	public void ShowTeamChallengeSingleKillRankWnd(bool bShow)
	{
		// Expects sdTeamChallengeWnd to be loaded already, since the callback reaches it through
		// mTeamChallengeWnd.
		ShowWnd("sdTeamChallengeSingleKillRankWnd", bShow, delegate(GameObject w) { mTeamChallengeWnd.GetComponent<sdTeamChallengeWnd>().RefreshTeamChallengeSingleKillRankWnd(w); });
	}

	// ---------------------------------------------------------------------------------------
	// 世界英雄
	// ---------------------------------------------------------------------------------------

	public void ShowWorldHero(bool bShow = true)
	{
		ShowWnd<sdWorldHeroWnd>("WorldHeroesWnd", bShow);
	}

	public void ShowWorldHeroRewards(bool bShow)
	{
		ShowWnd<sdWorldHeroRewards>("WorldHeroRewards", bShow, delegate(sdWorldHeroRewards w) { w.Refresh(); });
	}

	public void ShowWorldheroHpbarWnd(bool bShow)
	{
		ShowWnd<sdWorldheroHpBarWnd>("sdWorldheroHpBarWnd", bShow, delegate(sdWorldheroHpBarWnd w) { w.Open(); });
	}

	public void InitpetWorldherohpBar()
	{
		GameObject wnd = worldheroHpbar;
		if (wnd != null)
			wnd.GetComponent<sdWorldheroHpBarWnd>().InitPetIcon();
	}

	//主角的名字和等级重新显示 (世界英雄界面刷新时调用)
	public void RefreshRoleInfo()
	{
		sdPlayerProperty prop = Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp;
		Hashtable name = new Hashtable();
		name["value"] = prop.Name;
		// Going through SetProperty notifies listeners; the Level write also updates lvupChange
		// with the old level even when it has not changed, and sets hasLvUp only if it rose.
		SetProperty("Name", name);
		Hashtable level = new Hashtable();
		level["value"] = prop.Level;
		SetProperty("Level", level);
	}

	// ---------------------------------------------------------------------------------------
	// 其他窗口
	// ---------------------------------------------------------------------------------------

	public void ShowFriendWnd()
	{
		ShowWnd("FriendWnd", true);
	}

	public string m_strSearchFriName = string.Empty;	//好友搜索的名字

	public string GetSearchFriName()
	{
		return m_strSearchFriName;
	}

	public void ShowTownInteraction(bool bShow, List<charInfo> lst, int nType)
	{
		ShowWnd<sdTownInteraction>("TownInteraction", bShow, delegate(sdTownInteraction w) { w.ShowCharacter(lst); });
	}

	//切换到私聊
	public void ChangeChatToPrivate(string name)
	{
		Singleton<sdChatMgr>.Instance.curPrivateToName = name;
		Singleton<sdChatMgr>.Instance.curChatType = HeaderProto.EChatType.CHAT_TYPE_PRIVATE;
		// The private target and chat type are set before the panel opens, so the refresh below
		// sees them.
		Singleton<sdChatControl>.Instance.ShowChatPanel(EChatPanelType.chatBigPanel);
		// The panel refresh is skipped when the big chat panel does not exist yet.
		if (sdChatControl.m_ChatBigPanel != null)
		{
			sdChatBigPanel panel = sdChatControl.m_ChatBigPanel.GetComponent<sdChatBigPanel>();
			panel.ReflashPrivateName();
			panel.RefreshChat();
		}
	}

	//聊天大面板滑入结束, 刷新聊天内容
	public void OnShowChatPanelMoveEnd()
	{
		if (sdChatControl.m_ChatBigPanel != null)
			sdChatControl.m_ChatBigPanel.GetComponent<sdChatBigPanel>().RefreshChat();
	}

	//邀请玩家组队
	public void SendInviteInfo(string name)
	{
		sdTeamMgr team = Singleton<sdTeamMgr>.Instance;
		sdTeamMsg.notifySendInvite(team.CurSenceId, team.CurTeamId, name, team.m_eTeamType);
	}

	public void ShowInputBoxWnd(bool bShow, int nType)
	{
		ShowWnd<InputBoxWnd>("InputBox_prefab", bShow, delegate(InputBoxWnd w) { w.Init(nType); });
	}

	public void ShowFundWnd(bool bShow)
	{
		ShowWnd<sdFundWnd>("FundWnd", bShow, delegate(sdFundWnd w) { w.Refresh(); });
	}

	public void ShowFirstChargeWnd(bool bShow)
	{
		ShowWnd<sdFirstChargeWnd>("sdFirstChargeWnd", bShow, delegate(sdFirstChargeWnd w) { w.Open(); });
	}

	public void ShowNewServerAward(bool bShow)
	{
		ShowWnd<NewServerAwardWnd>("NewServerAwardWnd", bShow, delegate(NewServerAwardWnd w) { w.Refresh(true); });
	}

	//同组的其他单选按钮取消激活
	public void ActiceRadioBtn(sdRadioButton radio)
	{
		if (radio == null || radio.transform.parent == null)
			return;
		// Inactive children are searched too, but only direct siblings under the same parent are
		// deactivated; the given radio button itself is left unchanged.
		foreach (sdRadioButton other in radio.transform.parent.GetComponentsInChildren<sdRadioButton>(true))
		{
			if (other != radio && other.transform.parent == radio.transform.parent)
				other.Active(false);
		}
	}

	public void HideGuidRoll()
	{
		ShowWnd("sdGuideRoll", false);
	}
}
