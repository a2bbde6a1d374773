/*
 * Runs the large chat window: it sets up the input widgets for each channel, checks and sends
 * typed messages, tracks scroll lock and the new-message hint, and fills a grid of link buttons
 * for equipment, spells and pets. Most shared state lives in the sdChatMgr singleton: the current
 * channel, the lock flag, the new-message count, the pending link data and the sent-message
 * history. This component reads and writes that state every frame and in each button callback. A
 * send runs from OnSendChat into SendChat, which handles "@ccmd" client commands, records history,
 * passes "#" text to sdGMCmd, applies the guild, team, level and cooldown checks, and then calls
 * sdChatMsg.SendChat before adding the message to the local list. Hiding tweens the window back to
 * sdChatMgr.BigPanelBeginPos, and OnMovePanelEnd then shows the middle or small chat panel.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using static HeaderProto;
public class sdChatBigPanel : MonoBehaviour
{
    /// <summary>
    /// Set by ActiveChatBigPanel from the window that opened this panel.
    /// </summary>
    public GameObject m_preWnd;

    /// <summary>
    /// Update watches drag scrolling only while this object is assigned and active.
    /// </summary>
    public GameObject bigPanel;

    //消息提示UI
    public GameObject msgHintPanel;
    /// <summary>
    /// Popup holding the link tabs; while it is open, OnClick closes it instead of hiding the whole
    /// panel.
    /// </summary>
    public GameObject linkWnd;
    /// <summary>
    /// Label whose text Update rewrites with the unread count while the view is locked.
    /// </summary>
    public GameObject newMsgNum;

    //锁定滚屏
    public GameObject lockBtn;

    //系统提示
    public GameObject sysHint;

    //聊天类型(发送，输入框)
    public GameObject chatType;
    public GameObject chatInput;

    //私聊
    public GameObject privateName;
    /// <summary>
    /// The second row (chatType2 and chatInput2) is shown only for the private channel, and
    /// OnSendChat reads private text from chatInput2.
    /// </summary>
    public GameObject chatType2;
    public GameObject chatInput2;

    //发送按钮
    public GameObject btn_Send;

    //频道
    public GameObject channel_sys;

    public GameObject channel_world;
    //场景 当前
    public GameObject channel_cur;
    public GameObject channel_guild;
    public GameObject channel_team;
    /// <summary>
    /// Not serialized; OnChatTypeChanged looks it up by child path the first time the
    /// customer-service channel is laid out, then reuses the cached object.
    /// </summary>
    GameObject channel_Kefu;            //客服频道
    public GameObject channel_private;
    public GameObject channel_applyteam;

    //表情和链接
    public GameObject btnEm;
    public GameObject btnEquip;
    public GameObject btnSpell;
    public GameObject btnPet;

    /// <summary>
    /// Start replaces this button's click listeners with OnSendChat.
    /// </summary>
    public UIButton sendBtn;
    /// <summary>
    /// History-recall button; Start disables it, and SendChat enables it once a text message has
    /// been stored in history.
    /// </summary>
    public UIButton prebtn;

    /// <summary>
    /// Template cloned to make link buttons; ReflashChatLinkItem expects its parent to carry a
    /// UIScrollView.
    /// </summary>
    public GameObject copyLinkItem;
    /// <summary>
    /// Pool of cloned link buttons shared by the equipment, spell and pet tabs. It grows as needed,
    /// is never shrunk by a rebuild, and is destroyed only by DestoryLinkObj.
    /// </summary>
    List<GameObject> listLinkItem = new List<GameObject>();
    /// <summary>
    /// Selected link tab: -1 none, 0 emoji, 1 equipment, 2 spell, 3 pet. Starting at -1 makes the
    /// first OnClickLinkBtn1 rebuild the list.
    /// </summary>
    int iLinkBtnSelected = -1;

    /// <summary>
    /// Cursor into the sent-message history. SendChat sets it to the history count, so the next
    /// OnPreBtnClick steps back to the newest entry.
    /// </summary>
    int iIterTempChatList = 0;
    /// <summary>
    /// Message list view; RefreshChat asks it to rebuild, and Update reads its UIScrollView drag
    /// position to drive the scroll lock.
    /// </summary>
    public sdChatMsgPanel bigChatPanel = new sdChatMsgPanel();

    /// <summary>
    /// Static Time.time stamps of the last world and scene sends, shared by all instances. Starting
    /// at -120 lets the first send pass the 30 s and 5 s cooldowns, because Time.time - (-120) is
    /// at least 120.
    /// </summary>
    public static float sendTime_World = -120;
    public static float sendTime_Scene = -120;

    void Awake()
    {
    }

    // Use this for initialization
    void Start()
    {
        // Both popups start hidden; Update and OnShowLinkWnd turn them on later.
        msgHintPanel.SetActive(false);
        linkWnd.SetActive(false);

        // Clearing before adding leaves OnSendChat as the single click handler, even if listeners
        // were set in the inspector.
        sendBtn.onClick.Clear();
        sendBtn.onClick.Add(new EventDelegate(OnSendChat));

        // Recall stays off until there is history to step through.
        prebtn.enabled = false;
        prebtn.disabledColor = Color.grey;

        need_refresh = false;

        showChatMsgPanel = false;
    }

    /// <summary>
    /// Empties the customer-service message list, and only does so while that channel is current.
    /// </summary>
    void ClearUnusedMsg()
    {
        if (Singleton<sdChatMgr>.Instance.curChatType == EChatType.CHAT_TYPE_KEFU)      //当前聊天为客服，不算聊天记录进去
        {
            Singleton<sdChatMgr>.Instance.chatListKeFu.Clear();
        }
    }


    /// <summary>
    /// Static pending-refresh flag. OnEnable honors it and clears it. RefreshChat also clears it,
    /// but only after its active check, so a request made while the panel is hidden survives until
    /// the next enable.
    /// </summary>
    public static bool need_refresh = false;

    void OnEnable()
    {
        // The refresh on enable also depends on sdGlobalDatabase.m_open_voice; the flag is cleared
        // either way.
        if (need_refresh)
        {
            if (sdGlobalDatabase.m_open_voice)
            {
                RefreshChat();
            }
        }
        need_refresh = false;

        // Stops any voice recording when the panel opens, passing CHAT_TYPE_MAX rather than a real
        // channel.
        Singleton<sdVoiceMgr>.Instance.StopRecord(EChatType.CHAT_TYPE_MAX);

        // Customer service is not kept as the selected channel across openings; the next open
        // starts on world chat.
        if (Singleton<sdChatMgr>.Instance.curChatType == EChatType.CHAT_TYPE_KEFU)
        {
            Singleton<sdChatMgr>.Instance.curChatType = EChatType.CHAT_TYPE_WORLD;          //如果再上一次是客服,则默认选中世界频道
        }
    }

    /// <summary>
    /// One-shot request consumed in the next Update: refresh the list, select the equipment tab,
    /// and show the message list.
    /// </summary>
    public bool showChatMsgPanel = false;



    // Update is called once per frame
    void Update()
    {
        if (gameObject.activeSelf)
        {
            // While the user drags the message list, the scroll panel's local y decides the lock.
            // Above 0 means scrolled away from the newest messages, so the view locks. At or below
            // 0 it unlocks and refreshes. For example, y = 35 locks and y = -2 unlocks.
            if (bigPanel != null && bigPanel.activeSelf
                && bigChatPanel.gameObject.GetComponent<UIScrollView>().isDragging)
            {
                //设置滚屏
                float pos_y = bigChatPanel.gameObject.GetComponent<UIScrollView>().panel.transform.localPosition.y;
                if (pos_y > 0)
                {
                    // Acting only on a change of state keeps UpdateLockBtnUI and RefreshChat from
                    // running every frame of a drag.
                    if (!Singleton<sdChatMgr>.Instance.bIsChatPanelLock)
                    {
                        Singleton<sdChatMgr>.Instance.bIsChatPanelLock = true;
                        Singleton<sdChatMgr>.Instance.iNewMsgNumber = 0;
                        UpdateLockBtnUI();
                    }
                }
                else
                {
                    if (Singleton<sdChatMgr>.Instance.bIsChatPanelLock)
                    {
                        Singleton<sdChatMgr>.Instance.bIsChatPanelLock = false;
                        Singleton<sdChatMgr>.Instance.iNewMsgNumber = 0;
                        UpdateLockBtnUI();
                        // Unlocking pulls in messages that arrived while locked.
                        RefreshChat();
                    }
                }
            }

            // While locked, the hint appears only when the unread count is above zero; the label
            // is rewritten in both branches.
            if (Singleton<sdChatMgr>.Instance.bIsChatPanelLock)
            {
                if (msgHintPanel != null)
                {
                    if (Singleton<sdChatMgr>.Instance.iNewMsgNumber > 0)
                    {
                        newMsgNum.GetComponent<UILabel>().text = Singleton<sdChatMgr>.Instance.iNewMsgNumber.ToString() + "條新信息 ↑↑↑";
                        msgHintPanel.SetActive(true);
                    }
                    else
                    {
                        newMsgNum.GetComponent<UILabel>().text = Singleton<sdChatMgr>.Instance.iNewMsgNumber.ToString() + "條新信息 ↑↑↑";
                        msgHintPanel.SetActive(false);
                    }
                }
            }
            else
            {
                if (msgHintPanel != null)
                {
                    msgHintPanel.SetActive(false);
                }
            }
        }

        // Checked outside the activeSelf test and reset before use, so the request runs once even
        // if RefreshChat returns early.
        if (showChatMsgPanel)
        {
            showChatMsgPanel = false;
            RefreshChat();          //強制刷新一次 聊天記錄界面
            // Selects the equipment tab; it only rebuilds when another tab or none was selected.
            OnClickLinkBtn1();      //默认装备

            bigChatPanel.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Click handler on this object: the first click closes the link popup if it is open, and a
    /// later click hides the panel.
    /// </summary>
    void OnClick()
    {
        if (linkWnd != null && linkWnd.activeSelf)
        {
            OnHideLinkWnd();
        }
        else
        {
            OnHideBigChatPanel();
        }
    }

    //外部调用，设置参数
    public void ActiveChatBigPanel(GameObject PreWnd)
    {
        m_preWnd = PreWnd;

        // Registers the input handlers and applies the layout for the current channel before the
        // message list is shown.
        ReflashChatUI();

        if (bigChatPanel != null)
        {
            bigChatPanel.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Clear followed by Add keeps exactly one OnChatMsgChanged handler on each input, however
    /// often this is called.
    /// </summary>
    public void ReflashChatUI()
    {
        chatInput.GetComponent<UIInput>().onChange.Clear();
        chatInput.GetComponent<UIInput>().onChange.Add(new EventDelegate(OnChatMsgChanged));

        chatInput2.GetComponent<UIInput>().onChange.Clear();
        chatInput2.GetComponent<UIInput>().onChange.Add(new EventDelegate(OnChatMsgChanged));

        //当前聊天频道
        OnChatTypeChanged();
    }

    /// <summary>
    /// Builds an sdChatInfo from the visible input and the player's profile, then passes it to
    /// SendChat. The system and team-apply channels are read-only and are rejected before anything
    /// is read.
    /// </summary>
    void OnSendChat()
    {
        if (Singleton<sdChatMgr>.Instance.curChatType == EChatType.CHAT_TYPE_SYSTEM)//当前聊天为系统消息
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("此頻道僅供查看系統消息,不可發言！", Color.yellow, 0, false);
            return;
        }
        else if (Singleton<sdChatMgr>.Instance.curChatType == EChatType.CHAT_TYPE_APPLYTEAM)//当前为组队频道
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("此頻道僅供查看組隊消息,不可發言！", Color.yellow, 0, false);
            return;
        }

        sdChatInfo sendChatInfo = new sdChatInfo();
        // The channel byte comes from sdChatMgr.curChatType, so it matches the layout chosen in
        // OnChatTypeChanged.
        sendChatInfo.channelType = (byte)(Singleton<sdChatMgr>.Instance.curChatType);

        string txtChat = string.Empty;
        // Private text comes from the second input row. The recipient name is trimmed of '\0'
        // characters, and an empty name or the player's own name is rejected. If privateName is
        // unassigned, no recipient check is done and 'to' keeps its default.
        if (Singleton<sdChatMgr>.Instance.curChatType == EChatType.CHAT_TYPE_PRIVATE)
        {
            txtChat = chatInput2.GetComponent<UIInput>().value;
            if (privateName != null)
            {
                string privateTo = privateName.GetComponent<UIInput>().value.Trim('\0');
                if (privateTo != string.Empty)
                {
                    if (Singleton<sdGlobalDatabase>.Instance.mainChar.Name == privateTo)
                    {
                        Singleton<sdUICharacter>.Instance.ShowMsgLine("私聊對像不能是自己！", Color.yellow, 0, false);
                        return;
                    }
                    sendChatInfo.to = privateTo;
                }
                else
                {
                    Singleton<sdUICharacter>.Instance.ShowMsgLine("您沒有選擇私聊對象！", Color.yellow, 0, false);
                    return;
                }
            }
        }
        else
        {
            txtChat = chatInput.GetComponent<UIInput>().value;
            sendChatInfo.to = string.Empty;
        }

        // A whitespace-only message is refused; the untrimmed text is what gets sent.
        if (txtChat.Trim() == string.Empty)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("請輸入聊天內容！", Color.yellow, 0, false);
            return;
        }
        // Snapshot of the speaker's identity, rank and appearance, copied into every message so
        // receivers can show the sender.
        sendChatInfo.from = Singleton<sdGlobalDatabase>.Instance.mainChar.Name;
        sendChatInfo.m_WhoRoleDBID = Singleton<sdGlobalDatabase>.Instance.mainChar.DBID;
        sendChatInfo.m_GmLevel = (byte)Singleton<sdUICharacter>.Instance.gmLevel;
        sendChatInfo.m_SpeakerVIPLevel = (byte)Singleton<sdMallManager>.Instance.m_iCurrentVIPLevel;
        sendChatInfo.m_WhoSex = Singleton<sdGlobalDatabase>.Instance.mainChar.Gender;
        sendChatInfo.m_WhoBaseJob = Singleton<sdGlobalDatabase>.Instance.mainChar.BaseJob;
        sendChatInfo.m_WhoSkinColor = Singleton<sdGlobalDatabase>.Instance.mainChar.SkinColor;
        sendChatInfo.m_WhoHairStyle = Singleton<sdGlobalDatabase>.Instance.mainChar.HairStyle;
        sendChatInfo.m_WhoMilitaryLevel = Singleton<sdGlobalDatabase>.Instance.mainChar.MilitaryLevel;
        sendChatInfo.m_WhoLevel = Singleton<sdGlobalDatabase>.Instance.mainChar.Level;
        sendChatInfo.m_WhoGuildDBID = Singleton<sdGlobalDatabase>.Instance.mainChar.GuildID;
        // Attaches the pending item, spell or pet link chosen in the link window, if any.
        sendChatInfo.m_ChatDataType = (byte)Singleton<sdChatMgr>.Instance.linkTempData.m_ChatDataType;
        sendChatInfo.m_ChatUserData = Singleton<sdChatMgr>.Instance.linkTempData.m_ChatUserData;
        sendChatInfo.txt = txtChat;

        // The inputs are cleared and the link data reset after SendChat returns, whether or not
        // SendChat accepted the message.
        SendChat(ref sendChatInfo);

        //清空输入框中文字
        chatInput.GetComponent<UIInput>().value = string.Empty;
        // Both value and text are set on both inputs, so whichever row is visible is emptied.
        chatInput.GetComponent<UIInput>().text = string.Empty;

        chatInput2.GetComponent<UIInput>().value = string.Empty;
        chatInput2.GetComponent<UIInput>().text = string.Empty;

        Singleton<sdChatMgr>.Instance.linkTempData.Reset();
    }

    public static void OnSendChat_Voice(int Chanal_Type, byte[] data, string translate_txt)
    {
    }

    /// <summary>
    /// Validates and dispatches one message. It is public and takes the channel from sendChatInfo,
    /// but the guild, team and customer-service checks read sdChatMgr.curChatType. The ref
    /// parameter lets the caller see the channelType rewrite made for GM '@' messages.
    /// </summary>
    public void SendChat(ref sdChatInfo sendChatInfo)
    {
        EChatType chaType = (EChatType)sendChatInfo.channelType;
        string strChat = sendChatInfo.txt;

        if (strChat.Trim() == string.Empty)
            return;

        //首先对自定义guicmd指令做特殊处理
        bool bIsGuiCmd = false;
        // "@ccmd" text is a client-side command. It is split on spaces with empty entries dropped,
        // and the second word picks the command. For example, "@ccmd maxpet 6" becomes
        // ["@ccmd","maxpet","6"] and sets MaxPetCount to 6.
        if (strChat.StartsWith("@ccmd"))
        {
            bIsGuiCmd = true;

            char[] cpara = { ' ' };
            string[] strCmd = strChat.Split(cpara, System.StringSplitOptions.RemoveEmptyEntries);
            // Any command with a second word returns at the end of this block, matched or not, so
            // it is neither stored nor sent. A bare "@ccmd" falls through as a normal message with
            // bIsGuiCmd set.
            if (strCmd.Length > 1)
            {
                if (strCmd[1].Equals("loadtestmap"))
                {
                    {
                        Singleton<sdNewPetMgr>.Instance.OnEnterLevel();
                        sdUICharacter.SwitchSceneOnlyClient(@"Level/testScene/$testScene3.unity.unity3d", "$testScene3");
                    }
                }

                //测试点击按钮拖动和预加载相关参数用的
                if (strCmd[1].Equals("inputsetting"))
                {
                    // Drag limits are clamped to 1..1000, so "@ccmd inputsetting dragtimelimit
                    // 5000" stores 1000.
                    if (strCmd.Length >= 4 && strCmd[2].Equals("dragtimelimit"))
                    {
                        int a = int.Parse(strCmd[3].ToString());
                        Singleton<sdGlobalDatabase>.Instance.DragTimeLimit = Mathf.Clamp(a, 1, 1000);
                    }
                    if (strCmd.Length >= 4 && strCmd[2].Equals("dragdistancelimit"))
                    {
                        int a = int.Parse(strCmd[3].ToString());
                        Singleton<sdGlobalDatabase>.Instance.DragDistanceLimit = Mathf.Clamp(a, 1, 1000);
                    }
                }

                if (strCmd[1].Equals("maxpet"))
                {
                    if (strCmd.Length > 2)
                    {
                        Singleton<sdGlobalDatabase>.Instance.MaxPetCount = int.Parse(strCmd[2]);
                    }
                }

                if (strCmd[1].Equals("lognet"))
                {
                    if (strCmd.Length > 2)
                    {
                        SDNetGlobal.LogNetMessage = int.Parse(strCmd[2]);
                    }
                }

                if (strCmd[1].Equals("dps"))
                {
                    if (strCmd.Length > 2)
                    {
                        Singleton<sdGlobalDatabase>.Instance.ShowDPS = int.Parse(strCmd[2]);
                    }
                }

                if (strCmd[1].Equals("deadoralive"))
                {
                    CliProto.CS_CHAOS_APPLY_REQ req = new CliProto.CS_CHAOS_APPLY_REQ();
                    SDNetGlobal.SendMessage(req);
                }

                if (strCmd[1].Equals("profiler"))
                {
                    if (strCmd.Length > 2)
                    {
                        int p = int.Parse(strCmd[2]);
                        // Argument 0 turns the profiler off, 1 turns it on, 2 prints timestamps
                        // and 3 clears them; other values do nothing.
                        if (0 == p)
                            sdProfiler.bEnbale = false;
                        else if (1 == p)
                            sdProfiler.bEnbale = true;
                        else if (2 == p)
                            sdProfiler.PrintTimeStamp();
                        else if (3 == p)
                            sdProfiler.ClearTimeStamp();
                    }
                }

                if (strCmd[1].Equals("autodir"))
                {
                    if (strCmd.Length > 2)
                    {
                        int p = int.Parse(strCmd[2]);
                        // Only the argument 1 enables auto direction; any other number disables
                        // it.
                        Singleton<sdGlobalDatabase>.Instance.AutoDir = (p == 1);
                    }
                }

                if (strCmd[1].Equals("allowdeleterole"))
                {
                    Singleton<sdGlobalDatabase>.Instance.AllowDeleteRole = 1;
                }
                if (strCmd[1].Equals("forecast"))
                {
                    int forecast = int.Parse(strCmd[2]);
                    // The argument is in milliseconds and is stored as seconds: "250" gives 0.25.
                    Singleton<sdGlobalDatabase>.Instance.ForecastTime = forecast * 0.001f;
                }
                if (strCmd[1].Equals("MinRollTime"))
                {
                    int time = int.Parse(strCmd[2]);
                    // Floored at 1 ms, so "0" becomes 0.001 s.
                    if(time < 1)
                    {
                        time = 1;
                    }
                    Singleton<sdGlobalDatabase>.Instance.MinRollTime = time * 0.001f;
                }
                 if (strCmd[1].Equals("MinRollDistance"))
                {
                    // Floored at 1, so zero or negative input gives 1.
                    int distance = int.Parse(strCmd[2]);
                    if (distance < 1)
                    {
                        distance = 1;
                    }
                    Singleton<sdGlobalDatabase>.Instance.MinRollDistance = distance;
                }
                if (strCmd[1].Equals("openurl"))
                {
                    GPUSH_API.OpenUrl(strCmd[2]);
                }
                if (strCmd[1].Equals("rename"))
                {
                    sdActorMsg.ReName(Singleton<sdGlobalDatabase>.Instance.mainChar.DBID, strCmd[2]);
                }
                if (strCmd[1].Equals("loginout"))
                {
                    ConfigWndBtn.OnLoginOutAccount(true);
                }
                if (strCmd[1].Equals("restart"))
                {
                    GPUSH_API.Restart();
                }
                if (strCmd[1].Equals("debugload"))
                {
                    int load = int.Parse(strCmd[2]);
                    // Only 1 enables load profiling; negatives are raised to 0, and every value
                    // other than 1 disables it.
                    if (load < 0)
                        load = 0;
                    BundleGlobal.LoadProfile = (load == 1);
                }
                if (strCmd[1].Equals("switchscene"))
                {
                    // Takes two integer arguments, a player id and a position, and passes them to
                    // sdUICharacter.SwitchScene.
                    int player_id = int.Parse(strCmd[2]);
                    int pos = int.Parse(strCmd[3]);
                    sdUICharacter.SwitchScene(player_id, pos);
                }
                return;
            }
        }

        //非语音信息 保存聊天消息到列表
        if (sendChatInfo.m_ChatDataType != (byte)EChatDataType.CHAT_DATA_TYPE_BATTLE_RECORD
            && sendChatInfo.m_ChatDataType != (byte)EChatDataType.CHAT_DATA_TYPE_PVPMATCH_RECORD
            && sendChatInfo.m_ChatDataType != (byte)EChatDataType.CHAT_DATA_TYPE_WORLDMAP_PROGRESS
            && sendChatInfo.m_ChatDataType != (byte)EChatDataType.CHAT_DATA_TYPE_VOICE)
        {
            Singleton<sdChatMgr>.Instance.setChatList(strChat);
            Singleton<sdChatMgr>.Instance.setTempLinkTempDataList();

            // Setting the cursor to the new count makes the next recall show this message.
            iIterTempChatList = Singleton<sdChatMgr>.Instance.getChatListNums();
            prebtn.enabled = true;
        }

        //是否GM命令
        if (strChat[0] == '#')
        {
            sdGMCmd.GMCommand(strChat);
        }
        else //非GM命令
        {
            // A guild message needs a nonzero guild id, and a team message needs a nonzero team
            // id; otherwise a configured notice is shown and nothing is sent.
            if (Singleton<sdChatMgr>.Instance.curChatType == EChatType.CHAT_TYPE_GUILD    //公会聊天
                && Singleton<sdGuildManager>.Instance.m_DBID == 0)
            {
                Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("NoGuild"), Color.yellow, 0, false);
                return;
            }

            if (Singleton<sdChatMgr>.Instance.curChatType == EChatType.CHAT_TYPE_GROUP    //队伍聊天
                && Singleton<sdTeamMgr>.Instance.CurTeamId == 0)
            {
                Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("ChatNoTeam"), Color.yellow, 0, false);
                return;
            }

            //客服频道
            if (Singleton<sdChatMgr>.Instance.curChatType == EChatType.CHAT_TYPE_KEFU)
            {
                // Customer-service text is added to the local list and posted through WebAPI, with
                // no cooldown and no sdChatMsg send.
                Singleton<sdChatMgr>.Instance.AddChatInfo(sendChatInfo);
                Singleton<WebAPI>.Instance.SendHttPMsg(sendChatInfo.txt);
                return;
            }

            //走网络消息发送聊天
            bool isGM = Singleton<sdUICharacter>.Instance.gmLevel > 0 ? true : false;
            if (!bIsGuiCmd && !isGM)
            {

                //世界频道时间间隔判断
                if (sendChatInfo.channelType == (byte)EChatType.CHAT_TYPE_WORLD)
                {
                    // World chat needs level 10 and 30 s between sends. If the last send was at t
                    // = 100 and the player tries at t = 112, time is 12 and the notice shows
                    // (int)18 = 18 seconds left.
                    if (Singleton<sdGlobalDatabase>.Instance.mainChar.Level < 10)
                    {
                        Singleton<sdUICharacter>.Instance.ShowMsgLine("等級達到10級才能在世界頻道發送聊天信息！", Color.yellow, 0, false);
                        return;
                    }

                    float time = UnityEngine.Time.time - sdChatBigPanel.sendTime_World;
                    if (time < 30)
                    {
                        Singleton<sdUICharacter>.Instance.ShowMsgLine(string.Format(sdConfDataMgr.Instance().GetShowStr("ChatTime"),
                                                        (int)(30 - time)), Color.yellow, 0, false);
                        return;
                    }
                }

                //场景频道时间间隔判断
                if (sendChatInfo.channelType == (byte)EChatType.CHAT_TYPE_SCENE)
                {
                    // Scene chat needs 5 s between sends. A gap of 3.4 s shows (int)1.6 = 1 second
                    // left.
                    float time = UnityEngine.Time.time - sdChatBigPanel.sendTime_Scene;
                    if (time < 5)
                    {
                        Singleton<sdUICharacter>.Instance.ShowMsgLine(string.Format(sdConfDataMgr.Instance().GetShowStr("ChatTime"),
                                                        (int)(5 - time)), Color.yellow, 0, false);
                        return;
                    }
                }
            }

            //非GUI命令
            if (bIsGuiCmd == false)
            {
                //发送GM命令到服务器，有权限的再执行命令
                if (isGM)
                {
                    // A GM message starting with '@' is rewritten to the system channel before
                    // sending. The rewrite also changes how it is added to the list below, and it
                    // skips the cooldown timestamps. Every other path sends unchanged.
                    if (strChat[0] == '@')      //GM说话
                    {
                        sendChatInfo.channelType = (byte)EChatType.CHAT_TYPE_SYSTEM;
                        sdChatMsg.SendChat(sendChatInfo);
                    }
                    else
                    {
                        sdChatMsg.SendChat(sendChatInfo);
                    }
                }
                else
                {
                    sdChatMsg.SendChat(sendChatInfo);
                }
            }
            else
            {
                sdChatMsg.SendChat(sendChatInfo);
            }

            // Adds the sent message to the local list so the speaker sees it without waiting for
            // the server.
            if (sendChatInfo.channelType != (byte)EChatType.CHAT_TYPE_KEFU)
            {
                Singleton<sdChatMgr>.Instance.AddChatInfo(sendChatInfo);
            }

            //第一次说话也算
            if (sendChatInfo.channelType == (byte)EChatType.CHAT_TYPE_WORLD)
                sdChatBigPanel.sendTime_World = UnityEngine.Time.time;
            else if (sendChatInfo.channelType == (byte)EChatType.CHAT_TYPE_SCENE)
                sdChatBigPanel.sendTime_Scene = UnityEngine.Time.time;
        }
    }

    /// <summary>
    /// Rebuilds the message list only while this object is active; otherwise it leaves need_refresh
    /// untouched so OnEnable can refresh later.
    /// </summary>
    public void RefreshChat()
    {
        if (bigChatPanel == null)
        {
            return;
        }

        if (!gameObject.activeSelf) return;

        need_refresh = false;
        bigChatPanel.ReflashChatMsgPanel();

        // Viewing the private channel counts as reading it, so the private new-info marker is
        // cleared.
        if (gameObject.activeSelf
            && Singleton<sdChatMgr>.Instance.curChatType == HeaderProto.EChatType.CHAT_TYPE_PRIVATE)
        {
            Singleton<sdNewInfoMgr>.Instance.ClearNewInfo(NewInfoType.Type_ChatPrivate);            //清除标记
        }
    }

    /// <summary>
    /// Shows the lock state on the sprite of the button's "Background" child; callers invoke it
    /// after every change to bIsChatPanelLock.
    /// </summary>
    public void UpdateLockBtnUI()
    {
        if (Singleton<sdChatMgr>.Instance.bIsChatPanelLock)
        {
            lockBtn.transform.FindChild("Background").gameObject.GetComponent<UISprite>().spriteName = "btn_check1";
        }
        else
        {
            lockBtn.transform.FindChild("Background").gameObject.GetComponent<UISprite>().spriteName = "btn_check0";
        }
    }

    /// <summary>
    /// Input change handler. If the pending link's name no longer appears whole in the visible
    /// input, the link data is dropped, so a partly deleted link is not sent with a payload.
    /// Deleting "]" from "[Sword]" is enough to drop it. With neither input active, the content is
    /// empty and the link is also dropped.
    /// </summary>
    public void OnChatMsgChanged()
    {

        if (Singleton<sdChatMgr>.Instance.linkTempData.m_strName != string.Empty)
        {
            // 当已获取的超链接名出现在编辑框，则进行字符检查，看是否有残留
            string strChatContent = string.Empty;
            if (chatInput != null && chatInput.activeSelf)
            {
                strChatContent = chatInput.GetComponent<UIInput>().value;
            }
            else if (chatInput2 != null && chatInput2.activeSelf)
            {
                strChatContent = chatInput2.GetComponent<UIInput>().value;
            }

            if (!strChatContent.Contains(Singleton<sdChatMgr>.Instance.linkTempData.m_strName))
            {
                Singleton<sdChatMgr>.Instance.linkTempData.Reset();
            }
        }
    }

    //显示链接面板
    public void OnShowLinkWnd()
    {
        if (Singleton<sdChatMgr>.Instance.curChatType == EChatType.CHAT_TYPE_SYSTEM)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("不能在系統頻道發送消息！", MSGCOLOR.Yellow);
            return;
        }
        else if (Singleton<sdChatMgr>.Instance.curChatType == EChatType.CHAT_TYPE_APPLYTEAM)//当前为组队频道
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("不能在組隊頻道發送消息！", MSGCOLOR.Yellow);
            return;
        }

        if (linkWnd != null)
        {
            linkWnd.SetActive(true);
        }
    }

    //隐藏链接面板
    public void OnHideLinkWnd()
    {
        if (linkWnd != null)
        {
            linkWnd.SetActive(false);
        }
    }

    /// <summary>
    /// Toggles the link popup, with the same read-only channel checks as OnShowLinkWnd.
    /// </summary>
    public void OnClickEmBtn()
    {
        if (Singleton<sdChatMgr>.Instance.curChatType == EChatType.CHAT_TYPE_SYSTEM)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("不能在系統頻道發送消息！", MSGCOLOR.Yellow);
            return;
        }
        else if (Singleton<sdChatMgr>.Instance.curChatType == EChatType.CHAT_TYPE_APPLYTEAM)//当前为组队频道
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("不能在組隊頻道發送消息！", MSGCOLOR.Yellow);
            return;
        }

        if (linkWnd != null)
        {
            bool vis = linkWnd.activeSelf;
            linkWnd.SetActive(!vis);
        }
    }

    //点击表情按钮显示表情
    public void OnClickLinkBtn0()
    {
        if (iLinkBtnSelected != 0)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("功能暫未開放,敬請期待！", MSGCOLOR.Yellow);
        }
    }

    //点击装备按钮显示装备
    public void OnClickLinkBtn1()
    {
        // The guard skips the highlight update and pool rebuild when this tab is already selected.
        if (iLinkBtnSelected != 1)
        {
            iLinkBtnSelected = 1;

            //更新选中UI
            OnLinkBtnClicked();

            ReflashChatLinkItem();
        }
    }

    //技能
    public void OnClickLinkBtn2()
    {
        if (iLinkBtnSelected != 2)
        {
            iLinkBtnSelected = 2;
            //更新选中UI
            OnLinkBtnClicked();

            ReflashChatLinkItem();
        }
    }

    //宠物
    public void OnClickLinkBtn3()
    {
        if (iLinkBtnSelected != 3)
        {
            iLinkBtnSelected = 3;
            //更新选中UI
            OnLinkBtnClicked();

            ReflashChatLinkItem();
        }
    }

    //点击链接按钮更新界面
    public void OnLinkBtnClicked()
    {
        if (iLinkBtnSelected == 0)
        {
            if (btnEm != null)
            {
                btnEm.transform.FindChild("select").gameObject.SetActive(true);
            }
            if (btnEquip != null)
            {
                btnEquip.transform.FindChild("select").gameObject.SetActive(false);
            }
            if (btnSpell != null)
            {
                btnSpell.transform.FindChild("select").gameObject.SetActive(false);
            }
            if (btnPet != null)
            {
                btnPet.transform.FindChild("select").gameObject.SetActive(false);
            }
        }
        else if (iLinkBtnSelected == 1)
        {
            if (btnEm != null)
            {
                btnEm.transform.FindChild("select").gameObject.SetActive(false);
            }
            if (btnEquip != null)
            {
                btnEquip.transform.FindChild("select").gameObject.SetActive(true);
            }
            if (btnSpell != null)
            {
                btnSpell.transform.FindChild("select").gameObject.SetActive(false);
            }
            if (btnPet != null)
            {
                btnPet.transform.FindChild("select").gameObject.SetActive(false);
            }
        }
        else if (iLinkBtnSelected == 2)
        {
            if (btnEm != null)
            {
                btnEm.transform.FindChild("select").gameObject.SetActive(false);
            }
            if (btnEquip != null)
            {
                btnEquip.transform.FindChild("select").gameObject.SetActive(false);
            }
            if (btnSpell != null)
            {
                btnSpell.transform.FindChild("select").gameObject.SetActive(true);
            }
            if (btnPet != null)
            {
                btnPet.transform.FindChild("select").gameObject.SetActive(false);
            }
        }
        else if (iLinkBtnSelected == 3)
        {
            if (btnEm != null)
            {
                btnEm.transform.FindChild("select").gameObject.SetActive(false);
            }
            if (btnEquip != null)
            {
                btnEquip.transform.FindChild("select").gameObject.SetActive(false);
            }
            if (btnSpell != null)
            {
                btnSpell.transform.FindChild("select").gameObject.SetActive(false);
            }
            if (btnPet != null)
            {
                btnPet.transform.FindChild("select").gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Steps backward through sent-message history into the visible input and restores that entry's
    /// link data. When the cursor reaches 0, the next press wraps to the newest entry. With 3
    /// entries, presses show indices 2, 1, 0, then 2 again.
    /// </summary>
    public void OnPreBtnClick()
    {
        if (Singleton<sdChatMgr>.Instance.curChatType == EChatType.CHAT_TYPE_SYSTEM)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("系統頻道不支持切換歷史消息！", MSGCOLOR.Yellow);
            return;
        }
        else if (Singleton<sdChatMgr>.Instance.curChatType == EChatType.CHAT_TYPE_APPLYTEAM)//当前为组队频道
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("組隊頻道不支持切換歷史消息！", MSGCOLOR.Yellow);
            return;
        }

        // With no history there is nothing to show, and the cursor is left alone.
        int nums = Singleton<sdChatMgr>.Instance.getChatListNums();
        if (nums <= 0)
        {
            return;
        }

        if (iIterTempChatList > 0)
        {
            iIterTempChatList--;
            string text = Singleton<sdChatMgr>.Instance.findChatListTxtByno(iIterTempChatList);
            sdChatLinkTempData data = Singleton<sdChatMgr>.Instance.findTempLinkTempDataByno(iIterTempChatList);
            // If neither input row is active, the cursor still moves but nothing is displayed.
            if (chatInput != null && chatInput.activeSelf)
            {
                chatInput.GetComponent<UIInput>().value = text;
                Singleton<sdChatMgr>.Instance.linkTempData.Copy(data);
            }
            else if (chatInput2 != null && chatInput2.activeSelf)
            {
                chatInput2.GetComponent<UIInput>().value = text;
                Singleton<sdChatMgr>.Instance.linkTempData.Copy(data);
            }
        }
        else
        {
            // Wrap: the cursor is moved past the end, and the decrement below lands on the newest
            // entry.
            iIterTempChatList = nums;

            iIterTempChatList--;
            string text = Singleton<sdChatMgr>.Instance.findChatListTxtByno(iIterTempChatList);
            sdChatLinkTempData data = Singleton<sdChatMgr>.Instance.findTempLinkTempDataByno(iIterTempChatList);
            if (chatInput != null && chatInput.activeSelf)
            {
                chatInput.GetComponent<UIInput>().value = text;
                Singleton<sdChatMgr>.Instance.linkTempData.Copy(data);
            }
            else if (chatInput2 != null && chatInput2.activeSelf)
            {
                chatInput2.GetComponent<UIInput>().value = text;
                Singleton<sdChatMgr>.Instance.linkTempData.Copy(data);
            }
        }
    }

    /// <summary>
    /// Applies the layout for sdChatMgr.curChatType. It resets the scroll lock, sets the channel
    /// sprite, shows or hides the two input rows and the send button, and activates that channel's
    /// radio button through sdUICharacter. Afterwards both inputs and the pending link are cleared,
    /// so switching channel discards any draft.
    /// </summary>
    public void OnChatTypeChanged()
    {
        // A new channel starts unlocked with zero unread messages.
        Singleton<sdChatMgr>.Instance.bIsChatPanelLock = false;
        Singleton<sdChatMgr>.Instance.iNewMsgNumber = 0;
        UpdateLockBtnUI();

        //隐藏系统提示
        if (sysHint != null)
        {
            // Hidden first; only the read-only channels below turn it back on with their own text.
            sysHint.SetActive(false);
        }

        if (Singleton<sdChatMgr>.Instance.curChatType == EChatType.CHAT_TYPE_SYSTEM)       //系统频道
        {
            //chatType显示图片设置
            if (chatType != null)
            {
                chatType.GetComponent<UISprite>().spriteName = "Cxtb";
                chatType.SetActive(true);
            }

            //显示系统不可聊天
            if (sysHint != null)
            {
                sysHint.transform.FindChild("Label").gameObject.GetComponent<UILabel>().text = "此頻道僅供查看系統消息,不可發言";
                sysHint.SetActive(true);
            }
            if (chatInput != null)
            {
                chatInput.transform.FindChild("Label").gameObject.GetComponent<UILabel>().text = "此頻道僅供查看系統消息,不可發言";
                // The system channel gets no typing or send button, and its placeholder explains
                // why.
                chatInput.GetComponent<UIInput>().enabled = false;
                chatInput.SetActive(false);
            }
            if (chatType2)
            {
                chatType2.SetActive(false);
            }
            if (chatInput2)
            {
                chatInput2.SetActive(false);
            }
            if (btn_Send)
            {
                btn_Send.SetActive(false);      //系统频道不显示,避免玩家发送消息
            }
            // Each branch activates its own radio button, which keeps the tab highlight in step
            // with curChatType.
            sdRadioButton radioBtn = channel_sys.GetComponent<sdRadioButton>();
            if (radioBtn != null)
            {
                radioBtn.Active();
                Singleton<sdUICharacter>.Instance.ActiceRadioBtn(radioBtn);
            }
        }
        else if (Singleton<sdChatMgr>.Instance.curChatType == EChatType.CHAT_TYPE_WORLD)     //世界频道
        {
            //chatType显示图片设置
            if (chatType != null)
            {
                chatType.GetComponent<UISprite>().spriteName = "Csjb";
                chatType.SetActive(true);
            }

            if (chatInput != null)
            {
                chatInput.transform.FindChild("Label").gameObject.GetComponent<UILabel>().text = "點擊輸入聊天內容(最多40字)";
                chatInput.GetComponent<UIInput>().enabled = true;
                chatInput.SetActive(true);
            }
            if (chatType2)
            {
                chatType2.SetActive(false);
            }
            if (chatInput2)
            {
                chatInput2.SetActive(false);
            }
            if (btn_Send)
            {
                btn_Send.SetActive(true);
            }

            sdRadioButton radioBtn = channel_world.GetComponent<sdRadioButton>();
            if (radioBtn != null)
            {
                radioBtn.Active();
                Singleton<sdUICharacter>.Instance.ActiceRadioBtn(radioBtn);
            }
        }
        else if (Singleton<sdChatMgr>.Instance.curChatType == EChatType.CHAT_TYPE_SCENE)        //场景频道
        {
            if (chatType != null)
            {
                chatType.GetComponent<UISprite>().spriteName = "Cdqb";
                chatType.SetActive(true);
            }

            if (chatInput != null)
            {
                chatInput.transform.FindChild("Label").gameObject.GetComponent<UILabel>().text = "點擊輸入聊天內容(最多40字)";
                chatInput.GetComponent<UIInput>().enabled = true;
                chatInput.SetActive(true);
            }
            if (chatType2)
            {
                chatType2.SetActive(false);
            }
            if (chatInput2)
            {
                chatInput2.SetActive(false);
            }
            if (btn_Send)
            {
                btn_Send.SetActive(true);
            }


            sdRadioButton radioBtn = channel_cur.GetComponent<sdRadioButton>();
            if (radioBtn != null)
            {
                radioBtn.Active();
                Singleton<sdUICharacter>.Instance.ActiceRadioBtn(radioBtn);
            }
        }
        else if (Singleton<sdChatMgr>.Instance.curChatType == EChatType.CHAT_TYPE_GUILD)        //公会频道
        {
            if (chatType != null)
            {
                chatType.GetComponent<UISprite>().spriteName = "Cghb";
                chatType.SetActive(true);
            }

            if (chatInput != null)
            {
                chatInput.transform.FindChild("Label").gameObject.GetComponent<UILabel>().text = "點擊輸入聊天內容(最多40字)";
                chatInput.GetComponent<UIInput>().enabled = true;
                chatInput.SetActive(true);
            }
            if (chatType2)
            {
                chatType2.SetActive(false);
            }
            if (chatInput2)
            {
                chatInput2.SetActive(false);
            }
            if (btn_Send)
            {
                btn_Send.SetActive(true);
            }

            sdRadioButton radioBtn = channel_guild.GetComponent<sdRadioButton>();
            if (radioBtn != null)
            {
                radioBtn.Active();
                Singleton<sdUICharacter>.Instance.ActiceRadioBtn(radioBtn);
            }
        }
        else if (Singleton<sdChatMgr>.Instance.curChatType == EChatType.CHAT_TYPE_GROUP)//队伍频道
        {
            //chatType显示图片设置
            if (chatType != null)
            {
                chatType.GetComponent<UISprite>().spriteName = "Cdwb";
                chatType.SetActive(true);
            }

            if (chatInput != null)
            {
                chatInput.transform.FindChild("Label").gameObject.GetComponent<UILabel>().text = "點擊輸入聊天內容(最多40字)";
                chatInput.GetComponent<UIInput>().enabled = true;
                chatInput.SetActive(true);
            }
            if (chatType2)
            {
                chatType2.SetActive(false);
            }
            if (chatInput2)
            {
                chatInput2.SetActive(false);
            }
            if (btn_Send)
            {
                btn_Send.SetActive(true);
            }

            sdRadioButton radioBtn = channel_team.GetComponent<sdRadioButton>();
            if (radioBtn != null)
            {
                radioBtn.Active();
                Singleton<sdUICharacter>.Instance.ActiceRadioBtn(radioBtn);
            }
        }
        else if (Singleton<sdChatMgr>.Instance.curChatType == EChatType.CHAT_TYPE_PRIVATE) //私聊频道
        {
            //chatType显示图片设置
            if (chatType != null)
            {
                chatType.GetComponent<UISprite>().spriteName = "Cslb";
                // The private channel uses the second row, so the shared sprite and first input
                // are hidden while their content is still set.
                chatType.SetActive(false);
            }

            if (chatInput != null)
            {
                chatInput.transform.FindChild("Label").gameObject.GetComponent<UILabel>().text = "點擊輸入聊天內容(最多40字)";
                chatInput.GetComponent<UIInput>().enabled = true;
                chatInput.SetActive(false);
            }
            if (chatType2)
            {
                // Fills in the current private target before the row becomes visible.
                ReflashPrivateName();           //显示名字
                chatType2.SetActive(true);
            }
            if (chatInput2)
            {
                chatInput2.transform.FindChild("Label").gameObject.GetComponent<UILabel>().text = "點擊輸入聊天內容(最多40字)";
                chatInput2.GetComponent<UIInput>().enabled = true;
                chatInput2.SetActive(true);
            }
            if (btn_Send)
            {
                btn_Send.SetActive(true);
            }

            sdRadioButton radioBtn = channel_private.GetComponent<sdRadioButton>();
            if (radioBtn != null)
            {
                radioBtn.Active();
                Singleton<sdUICharacter>.Instance.ActiceRadioBtn(radioBtn);
            }
        }
        else if (Singleton<sdChatMgr>.Instance.curChatType == EChatType.CHAT_TYPE_APPLYTEAM)//组队频道
        {
            //chatType显示图片设置
            if (chatType != null)
            {
                // The team-apply channel is read-only like the system channel: the hint is shown
                // and both inputs and the send button are hidden.
                chatType.GetComponent<UISprite>().spriteName = "Czds";
                chatType.SetActive(true);
            }

            //显示不可聊天
            if (sysHint != null)
            {
                sysHint.transform.FindChild("Label").gameObject.GetComponent<UILabel>().text = "此頻道僅供查看組隊消息,不可發言";
                sysHint.SetActive(true);
            }
            if (chatInput != null)
            {
                chatInput.transform.FindChild("Label").gameObject.GetComponent<UILabel>().text = "此頻道僅供查看組隊消息,不可發言";
                chatInput.GetComponent<UIInput>().enabled = false;
                chatInput.SetActive(false);
            }

            if (chatType2)
            {
                chatType2.SetActive(false);
            }
            if (chatInput2)
            {
                chatInput2.SetActive(false);
            }
            if (btn_Send)
            {
                btn_Send.SetActive(false);
            }

            sdRadioButton radioBtn = channel_applyteam.GetComponent<sdRadioButton>();
            if (radioBtn != null)
            {
                radioBtn.Active();
                Singleton<sdUICharacter>.Instance.ActiceRadioBtn(radioBtn);
            }
        }
        else if (Singleton<sdChatMgr>.Instance.curChatType == EChatType.CHAT_TYPE_KEFU)//客服频道
        {
            if (chatType != null)
            {
                chatType.GetComponent<UISprite>().spriteName = "kfpd";
                chatType.SetActive(true);
            }

            if (chatInput != null)
            {
                chatInput.transform.FindChild("Label").gameObject.GetComponent<UILabel>().text = "點擊輸入聊天內容(最多40字)";
                chatInput.GetComponent<UIInput>().enabled = true;
                chatInput.SetActive(true);
            }
            if (chatType2)
            {
                chatType2.SetActive(false);
            }
            if (chatInput2)
            {
                chatInput2.SetActive(false);
            }
            if (btn_Send)
            {
                btn_Send.SetActive(true);
            }

            // Found by child path and cached, because this channel button is not assigned in the
            // inspector.
            if (channel_Kefu == null)
            {
                channel_Kefu = this.transform.FindChild("msgPnl/channel_online").gameObject;
            }

            sdRadioButton radioBtn = channel_Kefu.GetComponent<sdRadioButton>();
            if (radioBtn != null)
            {
                radioBtn.Active();
                Singleton<sdUICharacter>.Instance.ActiceRadioBtn(radioBtn);
            }
        }
        //清空聊天输入框
        if (chatInput != null)
        {
            // Clearing the value of both inputs and the link data leaves no text or link from the
            // previous channel.
            chatInput.GetComponent<UIInput>().value = string.Empty;
        }
        if (chatInput2 != null)
        {
            chatInput2.GetComponent<UIInput>().value = string.Empty;
        }
        Singleton<sdChatMgr>.Instance.linkTempData.Reset();
    }

    /// <summary>
    /// Copies sdChatMgr.curPrivateToName into the name field, which OnSendChat later reads back as
    /// the recipient.
    /// </summary>
    public void ReflashPrivateName()
    {
        if (privateName)
        {
            privateName.GetComponent<UIInput>().value = Singleton<sdChatMgr>.Instance.curPrivateToName;
        }
    }

    /// <summary>
    /// Lock button toggle. Both directions zero the unread count, and unlocking also refreshes so
    /// messages that arrived while locked appear.
    /// </summary>
    public void OnLockBtnClick()
    {
        if (!Singleton<sdChatMgr>.Instance.bIsChatPanelLock)
        {
            Singleton<sdChatMgr>.Instance.bIsChatPanelLock = true;
            Singleton<sdChatMgr>.Instance.iNewMsgNumber = 0;
            UpdateLockBtnUI();
        }
        else
        {
            Singleton<sdChatMgr>.Instance.bIsChatPanelLock = false;
            Singleton<sdChatMgr>.Instance.iNewMsgNumber = 0;
            UpdateLockBtnUI();
            RefreshChat();
        }
    }

    /// <summary>
    /// Clicking the new-message hint unlocks the view and jumps to the latest messages.
    /// </summary>
    public void OnMsgHintBtnClick()
    {
        Singleton<sdChatMgr>.Instance.bIsChatPanelLock = false;
        Singleton<sdChatMgr>.Instance.iNewMsgNumber = 0;
        UpdateLockBtnUI();
        RefreshChat();
    }

    //刷新聊天链接列表
    public void ReflashChatLinkItem()
    {
        if (copyLinkItem == null)
        {
            return;
        }

        if (iLinkBtnSelected == 0)		//表情界面
        {
            return;
        }

        if (iLinkBtnSelected == 1 || iLinkBtnSelected == 2)	//装备界面或技能界面
        {
            Hashtable hashChatItemLinks = null;
            Hashtable hashRuneSpellLinks;
            if (iLinkBtnSelected == 1)
            {
                hashChatItemLinks = Singleton<sdGameItemMgr>.Instance.GetChatLinkEquipItems();
                hashRuneSpellLinks = null;
            }
            else
            {
                // The spell tab shows two groups, GetAllRealSpellItem(2) first and then
                // GetAllRealSpellItem(1) after it. Each group is sorted separately with
                // bagSpellSort.
                hashChatItemLinks = Singleton<sdGameItemMgr>.Instance.GetAllRealSpellItem(2);   //2为技能
                hashRuneSpellLinks = Singleton<sdGameItemMgr>.Instance.GetAllRealSpellItem(1);
                //符文技能放在技能选项里
            }

            //创建需要的链接按钮
            int totalCount = 0;
            if (hashChatItemLinks != null)
            {
                totalCount += hashChatItemLinks.Count;
            }
            if (hashRuneSpellLinks != null)
            {
                totalCount += hashRuneSpellLinks.Count;
            }

            int copyCount = listLinkItem.Count;
            // Only the shortfall is cloned. A pool of 3 needing 6 clones 3 more, named linkItem3
            // to linkItem5.
            if (totalCount > copyCount)
            {
                totalCount = totalCount - copyCount;
                for (int i = 0; i < totalCount; i++)
                {
                    GameObject linkItem = (GameObject)GameObject.Instantiate(copyLinkItem);
                    linkItem.name = "linkItem" + copyCount.ToString();
                    linkItem.transform.parent = copyLinkItem.transform.parent;
                    linkItem.transform.localPosition = copyLinkItem.transform.localPosition;
                    linkItem.transform.localScale = copyLinkItem.transform.localScale;

                    //每2个后显示在第二排
                    Vector3 tempPos = linkItem.transform.localPosition;
                    // Two columns, 250 apart, with rows 102 apart, all offset from the template's
                    // position. Clone index 3 sits at x+250, y-102; index 4 at x, y-204; index 5
                    // at x+250, y-204.
                    tempPos.y = tempPos.y - 102 * (copyCount / 2);
                    int temp = (copyCount % 2) * 250;
                    tempPos.x = tempPos.x + temp;
                    linkItem.transform.localPosition = tempPos;

                    listLinkItem.Add(linkItem);
                    copyCount++;
                }
            }

            //设置链接按钮相关数据
            int iIterItem = 0;
            if (hashChatItemLinks != null)
            {
                ArrayList ChatItemLink = new ArrayList(hashChatItemLinks.Values);
                if (ChatItemLink != null)
                {
                    ChatItemLink.Sort(new bagSpellSort());		//按一定方式排序
                    foreach (sdGameItem it in ChatItemLink)
                    {
                        // The pool is at least as large as the entry count here, so this bound
                        // only stops a write past the end.
                        if (iIterItem < listLinkItem.Count)
                        {
                            GameObject link = listLinkItem[iIterItem];
                            link.GetComponent<sdChatLinkItem_1>().SetLinkItemGameItem(it);

                            iIterItem++;
                        }
                    }
                }
            }

            if (hashRuneSpellLinks != null)
            {
                ArrayList ChatItemLink = new ArrayList(hashRuneSpellLinks.Values);
                if (ChatItemLink != null)
                {
                    ChatItemLink.Sort(new bagSpellSort());		//按一定方式排序
                    foreach (sdGameItem it in ChatItemLink)
                    {
                        if (iIterItem < listLinkItem.Count)
                        {
                            GameObject link = listLinkItem[iIterItem];
                            link.GetComponent<sdChatLinkItem_1>().SetLinkItemGameItem(it);

                            iIterItem++;
                        }
                    }
                }
            }

            //清除多余的链接物体
            if (iIterItem < listLinkItem.Count)
            {
                // Leftover buttons from a larger earlier list are given null so they show as empty
                // instead of stale entries.
                for (int i = iIterItem; i < listLinkItem.Count; i++)
                {
                    GameObject link = listLinkItem[i];
                    link.GetComponent<sdChatLinkItem_1>().SetLinkItemGameItem(null);
                }
            }
        }
        else if (iLinkBtnSelected == 3)	//宠物界面
        {
            // Every non-null pet is wrapped as an SPetSmallClass with its battle-team number so
            // PetBagSort can order the list; bIsCalled is set to true for all of them.
            Dictionary<ulong, sdPetProperty> tempPetProp = Singleton<sdNewPetMgr>.Instance.GetPetList();

            List<SPetSmallClass> bagPetList = new List<SPetSmallClass>();

            foreach (KeyValuePair<ulong, sdPetProperty> petItem in tempPetProp)
            {
                sdPetProperty proprety = petItem.Value;

                if (proprety != null)
                {
                    SPetSmallClass stru = new SPetSmallClass();
                    stru.petProp = proprety;
                    stru.uuPetDBID = proprety.DBID;
                    stru.iTemplateID = proprety.TemplateID;
                    stru.bIsCalled = true;
                    stru.iTeamNum = Singleton<sdNewPetMgr>.Instance.GetIsInBattleTeam(proprety.DBID);
                    stru.iBaseJob = proprety.BaseJob;

                    bagPetList.Add(stru);
                }
            }

            //排序
            bagPetList.Sort(new System.Comparison<SPetSmallClass>(SPetSmallClass.PetBagSort));

            //创建需要的链接按钮
            int totalCount = bagPetList.Count;
            int copyCount = listLinkItem.Count;
            if (totalCount > copyCount)
            {
                totalCount = totalCount - copyCount;
                for (int i = 0; i < totalCount; i++)
                {
                    GameObject linkItem = (GameObject)GameObject.Instantiate(copyLinkItem);
                    linkItem.name = "linkItem" + copyCount.ToString();
                    linkItem.transform.parent = copyLinkItem.transform.parent;
                    linkItem.transform.localPosition = copyLinkItem.transform.localPosition;
                    linkItem.transform.localScale = copyLinkItem.transform.localScale;

                    //每2个后显示在第二排
                    Vector3 tempPos = linkItem.transform.localPosition;
                    tempPos.y = tempPos.y - 102 * (copyCount / 2);
                    int temp = (copyCount % 2) * 250;
                    tempPos.x = tempPos.x + temp;
                    linkItem.transform.localPosition = tempPos;

                    listLinkItem.Add(linkItem);
                    copyCount++;
                }
            }

            int iIterItem = 0;
            foreach (SPetSmallClass it in bagPetList)
            {
                if (iIterItem < listLinkItem.Count)
                {
                    GameObject link = listLinkItem[iIterItem];
                    link.GetComponent<sdChatLinkItem_1>().SetLinkItemPet(it.petProp);

                    iIterItem++;
                }
            }

            if (iIterItem < listLinkItem.Count)
            {
                // Surplus buttons are blanked with a null pet.
                for (int i = iIterItem; i < listLinkItem.Count; i++)
                {
                    GameObject link = listLinkItem[i];
                    link.GetComponent<sdChatLinkItem_1>().SetLinkItemPet(null);
                }
            }
        }

        // Resets the scroll view that parents the template so the rebuilt grid starts at its first
        // row.
        if (copyLinkItem != null)
        {
            copyLinkItem.transform.parent.GetComponent<UIScrollView>().ResetPosition();
        }
    }

    //点击链接按钮回调，把链接放在聊天界面
    public void OnClickChatLinkItem(string strItemName)
    {
        // An empty name would add nothing and would clear the pending link name, so it is ignored.
        if (strItemName == string.Empty)
        {
            return;
        }

        UIInput currentInput = null;
        string strChatContent = string.Empty;
        if (chatInput != null && chatInput.activeSelf)
        {
            currentInput = chatInput.GetComponent<UIInput>();
            strChatContent = chatInput.GetComponent<UIInput>().value;
        }
        else if (chatInput2 != null && chatInput2.activeSelf)
        {
            currentInput = chatInput2.GetComponent<UIInput>();
            strChatContent = chatInput2.GetComponent<UIInput>().value;
        }

        if (Singleton<sdChatMgr>.Instance.linkTempData.m_strName != string.Empty)
        {
            if (!strChatContent.Contains(Singleton<sdChatMgr>.Instance.linkTempData.m_strName))
            {
                strChatContent += strItemName;
            }
            else
            {
                strChatContent = strChatContent.Replace(Singleton<sdChatMgr>.Instance.linkTempData.m_strName, strItemName);
            }
        }
        else
        {
            strChatContent += strItemName;
        }

        Singleton<sdChatMgr>.Instance.linkTempData.m_strName = strItemName;

        //光标移至文末
        if (currentInput != null)
        {
            currentInput.value = strChatContent;
            // Focuses this input and puts the caret after the last character, so typing continues
            // after the link.
            UIInput.selection = currentInput;
            currentInput.selectionStart = strChatContent.Length;
            currentInput.selectionEnd = strChatContent.Length;
        }

        //隐藏链接界面
        OnHideLinkWnd();
    }

    /// <summary>
    /// Finish callback of the hide tween. Guild, PVE and PVP window types return to the middle chat
    /// panel and the rest return to the small panel; then the message list is hidden.
    /// </summary>
    public void OnMovePanelEnd()
    {
        if (Singleton<sdChatMgr>.Instance.m_EChatWndType == EChatWndType.CWT_GUILD
            || Singleton<sdChatMgr>.Instance.m_EChatWndType == EChatWndType.CWT_PVE
            || Singleton<sdChatMgr>.Instance.m_EChatWndType == EChatWndType.CWT_PVP)
        {
            Singleton<sdChatControl>.Instance.ShowChatPanel(EChatPanelType.chatMiddlePanel);
        }
        else
        {
            Singleton<sdChatControl>.Instance.ShowChatPanel(EChatPanelType.chatSmallPanel);
        }
        if (bigChatPanel != null)
        {
            bigChatPanel.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Hides the panel only when sdChatControl holds a big panel. In customer service, an active
    /// chat or connection asks for confirmation and hides only on OK. States other than Coming or
    /// None quit customer service first, and Coming or None hide directly.
    /// </summary>
    public void OnHideBigChatPanel()
    {
        if (sdChatControl.m_ChatBigPanel)
        {
            if (Singleton<sdChatMgr>.Instance.curChatType == EChatType.CHAT_TYPE_KEFU)
            {
                if (Singleton<WebAPI>.Instance.myMsgType == WebAPI.MsgType.Chatting
                    || Singleton<WebAPI>.Instance.myMsgType == WebAPI.MsgType.Connecting)
                {
                    Singleton<sdUICharacter>.Instance.ShowOkCanelMsg("確定要離開客服隊列嗎？", OnHideBigChatPanel2, null, 0, -710);

                    return;
                }
                else if (Singleton<WebAPI>.Instance.myMsgType != WebAPI.MsgType.Coming
                    && Singleton<WebAPI>.Instance.myMsgType != WebAPI.MsgType.None)
                {
                    Singleton<WebAPI>.Instance.QuitKeFu();
                }
            }

            OnHideBigChatPanel2();
        }
    }

    /// <summary>
    /// Second stage of hiding. A customer-service session still chatting or connecting opens the
    /// comment window. The panel then tweens from its current position back to its start position,
    /// and OnMovePanelEnd runs when the tween finishes.
    /// </summary>
    private void OnHideBigChatPanel2()
    {
        if (Singleton<sdChatMgr>.Instance.curChatType == EChatType.CHAT_TYPE_KEFU)
        {
            if (Singleton<WebAPI>.Instance.myMsgType == WebAPI.MsgType.Chatting
                    || Singleton<WebAPI>.Instance.myMsgType == WebAPI.MsgType.Connecting)
            {
                Singleton<WebAPI>.Instance.ShowCommentWnd(true);
            }
        }

        TweenPosition scaleWnd = sdChatControl.m_ChatBigPanel.GetComponent<TweenPosition>();
        if (scaleWnd != null)
        {
            // The start point is taken from the current position so the tween does not jump,
            // whatever position the panel was opened to.
            scaleWnd.from = sdChatControl.m_ChatBigPanel.transform.localPosition;
            scaleWnd.to = sdChatMgr.BigPanelBeginPos;
            // Replacing the finish listeners keeps repeated hides from stacking several
            // OnMovePanelEnd calls.
            scaleWnd.onFinished.Clear();
            scaleWnd.onFinished.Add(new EventDelegate(OnMovePanelEnd));
            // Rewinding before enabling makes the tween play from its new start point; without a
            // TweenPosition the panel does not move or hand over.
            scaleWnd.ResetToBeginning();
            scaleWnd.enabled = true;
        }
    }

    /// <summary>
    /// Destroys every pooled link button, but not the template. The emptied list makes the next
    /// ReflashChatLinkItem clone a fresh set.
    /// </summary>
    public void DestoryLinkObj()
    {
        for (int i = 0; i < listLinkItem.Count; i++)
        {
            Destroy(listLinkItem[i]);
            listLinkItem[i] = null;
        }
        listLinkItem.Clear();
    }

    /// <summary>
    /// Passes the cleanup on to the message list view, if one is attached.
    /// </summary>
    public void DestoryMsgObj()
    {
        if (bigChatPanel != null)
        {
            bigChatPanel.DestoryMsgObj();
        }
    }
}
