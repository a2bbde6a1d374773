/*
 * Records, transcribes, uploads and sends voice chat messages through the YunvaIM SDK, and plays
 * received team and guild voice clips one at a time. Recording runs as a chain: StartRecord checks
 * the channel and starts the SDK recording; StopRecord or the 20-second limit in Update stops it;
 * the stop callback calls Recognize, which calls UploadVoice, which calls OnSendVoice. All these
 * steps fill in the one shared voice_msg. Playback is also polled from Update, and each clip is
 * timed by its own countdown rather than by the SDK. The listener is turned down to 30% while
 * recording or playing, and the field volume holds the old level until it is restored. ClearData
 * has to run first, because it loads the voice settings and logs in to the SDK.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using YunvaIM;

public class sdVoiceMgr : Singleton<sdVoiceMgr>
{
    /// <summary>
    /// Set true only after every StartRecord check passes, and cleared in StopRecord. While it is
    /// true, further StartRecord calls return at once.
    /// </summary>
    public bool Begin_Record;
    /// <summary>
    /// Seconds counted in Update while recording. It is set to zero both when recording starts and
    /// when it stops.
    /// </summary>
    private float Record_Time;
    /// <summary>
    /// Recording length cut down to one decimal place. Recognize writes it as text at the start of
    /// m_ChatUserData.
    /// </summary>
    private float true_time;
    /// <summary>
    /// The message being built across the SDK callbacks. StartRecord replaces it with a new
    /// instance each time, and the later steps write into that one object.
    /// </summary>
    private sdChatInfo voice_msg;
    /// <summary>
    /// The channel accepted by the last StartRecord. Update passes it to StopRecord when the time
    /// limit ends a recording.
    /// </summary>
    public  HeaderProto.EChatType now_chat_type;

    /// <summary>
    /// File path returned by the SDK stop callback. Both recognition and upload read from this
    /// path.
    /// </summary>
    private string recordPath = string.Empty;

    /// <summary>
    /// The queues start a clip only while this equals "-1", which is the value Awake sets.
    /// </summary>
    public string playing_voice_id = string.Empty;
    public bool is_queue_team_playing;
    public bool is_queue_guild_playing;
    /// <summary>
    /// Countdowns in seconds, started from the clip's item.time. They are set to -1 when playback
    /// ends.
    /// </summary>
    private float queue_team_playing_time;
    private float queue_guild_playing_time;

    /// <summary>
    /// Clips waiting to play. Team clips win over guild clips, and starting or playing a team clip
    /// clears the guild queue.
    /// </summary>
    public Queue<VoiceItem> voice_queue_team;
    public Queue<VoiceItem> voice_queue_guild;

    /// <summary>
    /// Listener volume saved before it is turned down. Zero means nothing is waiting to be
    /// restored, and every restore path checks for a value above zero.
    /// </summary>
    private float volume;
    

    void Awake()
    {
        Begin_Record = false;
        Record_Time = 0.0f;
        true_time = 0.0f;
        is_queue_team_playing = false;
        is_queue_guild_playing = false;
        queue_team_playing_time = 0.0f;
        
        voice_queue_team = new Queue<VoiceItem>();
        voice_queue_guild = new Queue<VoiceItem>();
        playing_voice_id = "-1";
        voice_msg = new sdChatInfo();
    }

    void Update()
    {
        // Recording time is counted before the queues run, so one frame can both end a recording
        // and start a queued clip.
        if (Begin_Record)
        {
            Record_Time += Time.deltaTime;
            if (Singleton<sdChatControl>.Instance != null)
            {
                Singleton<sdChatControl>.Instance.SetRecordTime(Record_Time);
            }
            // Stopping with now_chat_type always matches voice_msg.channelType, so the channel
            // check in StopRecord lets this auto-stop through.
            if (Record_Time > 20.0f)
            {
                StopRecord(now_chat_type);
            }
        }
        Queue_Team_Play();
        Queue_Guild_Play();
    }

    void Queue_Team_Play()
    {
        // A clip starts only when nothing is playing at all, so team and guild playback never
        // overlap.
        if (playing_voice_id == "-1" && is_queue_team_playing == false && is_queue_guild_playing == false && voice_queue_team.Count > 0)
        {
            voice_queue_guild.Clear();
            VoiceItem item = voice_queue_team.Dequeue();
            Play(item.url);
            is_queue_team_playing = true;
            queue_team_playing_time = item.time;
            Debug.Log("開始播放組隊語音：" + item.url);
            if (!ConfigWndBtn.bMute)
            {
                volume = AudioListener.volume;
                // Example: a listener volume of 1.0 becomes 0.3, and 1.0 is kept in volume for the
                // restore.
                AudioListener.volume = volume * 0.3f;
            }
        }
        // The end of a clip is found by this countdown and not by the SDK's finish callback, so a
        // wrong item.time cuts the clip short or keeps the volume down for longer.
        if (is_queue_team_playing == true)
        {
            voice_queue_guild.Clear();
            queue_team_playing_time -= Time.deltaTime;
            if (queue_team_playing_time <= 0.0f)
            {
                is_queue_team_playing = false;
                queue_team_playing_time = -1.0f;
                Debug.Log("結束播放組隊語音：");
                if (!ConfigWndBtn.bMute)
                {
                    if (volume > 0.0f)
                    {
                        AudioListener.volume = volume;
                        volume = 0.0f;
                    }
                }
            }
        }
    }

    void Queue_Guild_Play()
    {
        if (playing_voice_id == "-1" && is_queue_guild_playing == false && is_queue_team_playing == false)
        {
            // Guild clips play only when the player is in no team. While the player is in a team,
            // the guild queue is thrown away each idle frame.
            if (voice_queue_guild.Count > 0 && Singleton<sdTeamMgr>.Instance.CurTeamId == 0)
            {
                VoiceItem item = voice_queue_guild.Dequeue();
                Play(item.url);
                is_queue_guild_playing = true;
                queue_guild_playing_time = item.time;
                Debug.Log("開始播放公會語音：" + item.url);
                if (!ConfigWndBtn.bMute)
                {
                    volume = AudioListener.volume;
                    AudioListener.volume = volume * 0.3f;
                }
            }
            else if (Singleton<sdTeamMgr>.Instance.CurTeamId != 0)
            {
                voice_queue_guild.Clear();
            }
        }
        if (is_queue_guild_playing == true)
        {
            queue_guild_playing_time -= Time.deltaTime;
            if (queue_guild_playing_time <= 0.0f)
            {
                is_queue_guild_playing = false;
                queue_guild_playing_time = -1.0f;
                Debug.Log("結束播放公會語音：");
                if (!ConfigWndBtn.bMute)
                {
                    if (volume > 0.0f)
                    {
                        AudioListener.volume = volume;
                        volume = 0.0f;
                    }
                }
            }
        }
    }

    /// <summary>
    /// The Stop_Immediately versions also call StopPlaying to halt the SDK audio. The plain Clear
    /// versions only reset the flags, the queues and the volume, so a clip already playing keeps
    /// going.
    /// </summary>
    public void Voice_Queue_Clear_Stop_Immediately()
    {
        Queue_Team_Clear_Stop_Immediately();
        Queue_Guild_Clear_Stop_Immediately();
    }

    public void Voice_Queue_Clear()
    {
        Queue_Team_Clear();
        Queue_Guild_Clear();
    }

    public void Queue_Team_Clear_Stop_Immediately()
    {
        if (!ConfigWndBtn.bMute)
        {
            if (volume > 0.0f)
            {
                AudioListener.volume = volume;
                volume = 0.0f;
            }
        }
        StopPlaying();
        is_queue_team_playing = false;
        voice_queue_team.Clear();
    }
    public void Queue_Team_Clear()
    {
        if (!ConfigWndBtn.bMute)
        {
            if (volume > 0.0f)
            {
                AudioListener.volume = volume;
                volume = 0.0f;
            }
        }
        is_queue_team_playing = false;
        voice_queue_team.Clear();
    }
    public void Queue_Guild_Clear_Stop_Immediately()
    {
        if (!ConfigWndBtn.bMute)
        {
            if (volume > 0.0f)
            {
                AudioListener.volume = volume;
                volume = 0.0f;
            }
        }
        StopPlaying();
        is_queue_guild_playing = false;
        voice_queue_guild.Clear();
    }
    public void Queue_Guild_Clear()
    {
        if (!ConfigWndBtn.bMute)
        {
            if (volume > 0.0f)
            {
                AudioListener.volume = volume;
                volume = 0.0f;
            }
        }
        is_queue_guild_playing = false;
        voice_queue_guild.Clear();
    }
    /// <summary>
    /// The volume is restored before it is saved again. Otherwise a second call would save the
    /// lowered 0.3 and turn it down to 0.09.
    /// </summary>
    public void SetVolume()
    {
        ClearVolume();
        if (!ConfigWndBtn.bMute)
        {
            volume = AudioListener.volume;
            AudioListener.volume = volume * 0.3f;
        }
    }
    public void ClearVolume()
    {        
        // While muted nothing happens, and any saved volume is kept until a later call is made
        // while unmuted.
        if (!ConfigWndBtn.bMute)
        {
            if (volume > 0.0f)
            {
                AudioListener.volume = volume;
                volume = 0.0f;
            }
        }
    }

    public void StartRecord(HeaderProto.EChatType type)
    {
         // Each check below shows a yellow message line and returns without recording. The checks
         // run in order: voice turned off, already recording, system or team-application channel,
         // world channel below level 10, group channel with no team, guild channel with no guild,
         // and a private target that is missing or is the player.
         if (!sdGlobalDatabase.m_open_voice)
         {
             Singleton<sdUICharacter>.Instance.ShowMsgLine("語音聊天功能下版本更新，敬請期待哦！", Color.yellow);
             return;
         }

         // This check comes before voice_msg is replaced, so a message from a recording in
         // progress is not lost.
         if (Begin_Record) //等录完才打下份的begin到stop
         {
             return;
         }
         voice_msg = new sdChatInfo();
         if (type == HeaderProto.EChatType.CHAT_TYPE_SYSTEM)
         {
             Singleton<sdUICharacter>.Instance.ShowMsgLine("此頻道僅供查看系統消息,不可發言！", Color.yellow);
             return;
         }

         if (type == HeaderProto.EChatType.CHAT_TYPE_APPLYTEAM)
         {
             Singleton<sdUICharacter>.Instance.ShowMsgLine("此頻道僅供查看組隊消息,不可發言！", Color.yellow);
             return;
         }

         if (Singleton<sdGlobalDatabase>.Instance.mainChar.Level < 10 && type == HeaderProto.EChatType.CHAT_TYPE_WORLD)
         {
             Singleton<sdUICharacter>.Instance.ShowMsgLine("等級達到10級才能在世界頻道發送語音信息！", Color.yellow);
             return;
         }

         if (Singleton<sdTeamMgr>.Instance.CurTeamId == 0 && type == HeaderProto.EChatType.CHAT_TYPE_GROUP)
         {
             Singleton<sdUICharacter>.Instance.ShowMsgLine("您還未加入組隊！", Color.yellow);
             return;
         }

         if (Singleton<sdGuildManager>.Instance.m_DBID == 0 && type == HeaderProto.EChatType.CHAT_TYPE_GUILD)
         {
             Singleton<sdUICharacter>.Instance.ShowMsgLine("您還未加入公會！", Color.yellow);
             return;
         }

         // A null target skips these checks altogether. An empty target or the player's own name
         // stops the recording from starting.
         if (type == HeaderProto.EChatType.CHAT_TYPE_PRIVATE && Singleton<sdChatMgr>.Instance.curPrivateToName != null)
         {
             string toName = Singleton<sdChatMgr>.Instance.curPrivateToName;

             if (toName != string.Empty)
             {
                 if (Singleton<sdGlobalDatabase>.Instance.mainChar.Name == toName)
                 {
                     Singleton<sdUICharacter>.Instance.ShowMsgLine("私聊對像不能是自己！", Color.yellow);
                     return;
                 }
                 voice_msg.to = toName;
             }
             else
             {
                 Singleton<sdUICharacter>.Instance.ShowMsgLine("您沒有選擇私聊對象！", Color.yellow);
                 return;
             }
         }

         if (sdChatControl.m_btn_voiceTip != null)
         {
             sdChatControl.m_btn_voiceTip.SetActive(true);
         }

         // The channel is stored as a byte, and only enum values below 10 are accepted.
         if ((int)type < 10) // PB聊天类型转换
         {
             voice_msg.channelType = (byte)type;
             now_chat_type = type;    //当类型转换成功保存使用的类型
         }
         else  // 类型无法转换,为异常消息过滤掉
         {
             return;
         }

         Debug.Log("start record voice");

         // The listener volume stays lowered until StopRecord calls ClearVolume.
         SetVolume();
         Begin_Record = true;
         Record_Time = 0.0f;

         // The file name comes from DateTime.ToFileTime, a count of 100-nanosecond ticks, so each
         // recording gets its own .amr file in persistentDataPath.
         string _voicepath = Application.persistentDataPath + "/" + DateTime.Now.ToFileTime().ToString() + ".amr";
         YunVaImSDK.instance.RecordStartRequest(_voicepath, string.Empty);
         
    }


    public void StopRecord(HeaderProto.EChatType type)
    {
        if (!sdGlobalDatabase.m_open_voice)
        {
            return;
        }

        // CHAT_TYPE_MAX works as a wildcard. Any other type has to match the channel of the
        // message being recorded, so releasing the button on another channel does not stop this
        // recording.
        if (((int)voice_msg.channelType != (int)type) && (type != HeaderProto.EChatType.CHAT_TYPE_MAX)) // 用来防止多频道被阻塞
        {
            return;
        }

        if (sdChatControl.m_btn_voiceTip != null)
        {
            sdChatControl.m_btn_voiceTip.SetActive(false);
        }

        if (Begin_Record)
        {
            ClearVolume();
            // Example: a Record_Time of 3.47 gives 34.7, which truncates to 34, which gives 3.4.
            true_time = (int)(Record_Time * 10) / 10.0f;
            Begin_Record = false;
            Record_Time = 0.0f;

            // Here the flags are already reset, but the method returns before asking the SDK to
            // stop, so nothing is recognized or sent.
            if (true_time < 0.5f) // 语音时间过短
            {
                Singleton<sdUICharacter>.Instance.ShowMsgLine("長按可發送語音。", Color.yellow);
                return;
            }

            YunVaImSDK.instance.RecordStopRequest(delegate(ImRecordStopResp data) //停止录音回调
            {
                // Only a non-empty file path goes on to recognition. Otherwise the chain ends
                // after a log line.
                if (!String.IsNullOrEmpty(data.strfilepath))
                {
                    recordPath = data.strfilepath;
                    Debug.Log("停止錄音回調返回:" + recordPath);
                    Recognize(); //语音识别
                }
                else
                {
                    Debug.Log("停止錄音回調為空");
                }

            });

        }
    }

    private void Recognize()
    {
        // Whether recognition succeeds or fails, the callback moves on to UploadVoice, so the
        // voice is still sent without text when recognition fails.
        YunVaImSDK.instance.SpeechStartRequest(recordPath, string.Empty, delegate(ImSpeechStopResp data3)  //开始识别回调
         {
             #region
             if (data3.result == 0)
             {
                 voice_msg.txt = data3.text;
                 // Example: a 55-character text is cut to its first 40 characters followed by
                 // "...", 43 characters in all.
                 if (voice_msg.txt.Length > 40)
                 {
                     voice_msg.txt = voice_msg.txt.Substring(0, 40) + "...";
                 }
                 // m_ChatUserData now holds only the length, such as "3.4". UploadVoice appends
                 // "|url" to it, and OnSendVoice splits the result.
                 voice_msg.m_ChatUserData = true_time.ToString();
                 Debug.Log("識別成功:" + data3.text);
             }
             else
             {
                 voice_msg.txt = string.Empty;
                 voice_msg.m_ChatUserData = true_time.ToString();
                 Debug.Log("識別失敗，原因:" + data3.msg);
             }
             UploadVoice();
             #endregion
         }, 0, string.Empty);
    }

    private void UploadVoice()
    {
        YunVaImSDK.instance.UploadFileRequest(recordPath, string.Empty, delegate(ImUploadFileResp data1)   //语音上传回调
        {
            #region
            if (data1.result == 0)
            {
                // Example: "3.4" becomes "3.4|" followed by the file URL.
                voice_msg.m_ChatUserData += "|" + data1.fileurl;
                Debug.Log("上傳成功");
            }
            else
            {
                // A failed upload still appends a separator and two spaces, so the split in
                // OnSendVoice still yields two parts.
                voice_msg.m_ChatUserData += "|  ";
                Debug.Log("上傳失敗");
            }
            OnSendVoice();
            #endregion
        });
    }



    public void Play(string URL)
    {

        // When voice is turned off nothing plays. The result callback only writes a log line.
        if (sdGlobalDatabase.m_open_voice)
        {
            YunVaImSDK.instance.RecordStartPlayRequest(string.Empty, URL, string.Empty, delegate(ImRecordFinishPlayResp data2)   //录音播放回调
        {
            if (data2.result == 0)
            {
                Debug.Log("播放成功");
            }
            else
            {
                Debug.Log("播放失敗");
            }
        });
        }
        
    }



    public void StopPlaying()
    {
        if (sdGlobalDatabase.m_open_voice)
        {
            YunVaImSDK.instance.RecordStopPlayRequest();
        }
    }

    private void OnSendVoice()
    {
        // 私聊对象为自己时
        if (voice_msg.channelType == (byte)HeaderProto.EChatType.CHAT_TYPE_PRIVATE)
        {
            if (Singleton<sdChatMgr>.Instance.curPrivateToName != null)
            {
                string toName = Singleton<sdChatMgr>.Instance.curPrivateToName;

                if (toName != string.Empty)
                {
                    if (Singleton<sdGlobalDatabase>.Instance.mainChar.Name == toName)
                    {
                        Singleton<sdUICharacter>.Instance.ShowMsgLine("私聊對像不能是自己！", Color.yellow);
                        return;
                    }
                    voice_msg.to = toName;
                }
                else
                {
                    Singleton<sdUICharacter>.Instance.ShowMsgLine("您沒有選擇私聊對象！", Color.yellow);
                    return;
                }
            }
        }
        else
        {
            // Messages that are not private have no target name.
            voice_msg.to = string.Empty;
        }
        // The sender's identity and appearance are copied from the main character at send time.
        voice_msg.from = Singleton<sdGlobalDatabase>.Instance.mainChar.Name;
        voice_msg.m_WhoRoleDBID = Singleton<sdGlobalDatabase>.Instance.mainChar.DBID;
        voice_msg.m_GmLevel = (byte)Singleton<sdUICharacter>.Instance.gmLevel;
        voice_msg.m_SpeakerVIPLevel = (byte)Singleton<sdMallManager>.Instance.m_iCurrentVIPLevel;
        voice_msg.m_WhoSex = Singleton<sdGlobalDatabase>.Instance.mainChar.Gender;
        voice_msg.m_WhoBaseJob = Singleton<sdGlobalDatabase>.Instance.mainChar.BaseJob;
        voice_msg.m_WhoSkinColor = Singleton<sdGlobalDatabase>.Instance.mainChar.SkinColor;
        voice_msg.m_WhoHairStyle = Singleton<sdGlobalDatabase>.Instance.mainChar.HairStyle;
        voice_msg.m_WhoMilitaryLevel = Singleton<sdGlobalDatabase>.Instance.mainChar.MilitaryLevel;
        voice_msg.m_WhoLevel = Singleton<sdGlobalDatabase>.Instance.mainChar.Level;
        voice_msg.m_WhoGuildDBID = Singleton<sdGlobalDatabase>.Instance.mainChar.GuildID;
        voice_msg.m_ChatDataType = (int)HeaderProto.EChatDataType.CHAT_DATA_TYPE_VOICE;

        HeaderProto.EChatType channeltype = (HeaderProto.EChatType)voice_msg.channelType;

        // The guild and group checks apply only when the chat view is open on the same channel as
        // the message.
        if (Singleton<sdChatMgr>.Instance.curChatType == HeaderProto.EChatType.CHAT_TYPE_GUILD
            && Singleton<sdGuildManager>.Instance.m_DBID == 0 && voice_msg.channelType == (byte)HeaderProto.EChatType.CHAT_TYPE_GUILD)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("NoGuild"), Color.yellow);
            return;
        }

        if (Singleton<sdChatMgr>.Instance.curChatType == HeaderProto.EChatType.CHAT_TYPE_GROUP
            && Singleton<sdTeamMgr>.Instance.CurTeamId == 0 && voice_msg.channelType == (byte)HeaderProto.EChatType.CHAT_TYPE_GROUP)     //当前未组队
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("ChatNoTeam"), Color.yellow);
            return;
        }

        // Players with a GM level above zero skip the world level check and both send cooldowns.
        bool isGM = Singleton<sdUICharacter>.Instance.gmLevel > 0 ? true : false;

        if (!isGM)
        {
            if (voice_msg.channelType == (byte)HeaderProto.EChatType.CHAT_TYPE_WORLD)
            {
                if (Singleton<sdGlobalDatabase>.Instance.mainChar.Level < 10)
                {
                    Singleton<sdUICharacter>.Instance.ShowMsgLine("等級達到10級才能在世界頻道發送聊天信息！", Color.yellow);
                    return;
                }
                // Example: the last world send at 100 s and now at 112 s gives 12, which is below
                // 30, so a wait of 18 seconds is shown.
                float timeCompare = Time.time - sdChatBigPanel.sendTime_World;
                if (timeCompare < 30.0f)
                {
                    Singleton<sdUICharacter>.Instance.ShowMsgLine(string.Format(sdConfDataMgr.Instance().GetShowStr("ChatTime"), (int)(30.0f - timeCompare)), Color.yellow);
                    return;
                }
            }

            if (voice_msg.channelType == (byte)HeaderProto.EChatType.CHAT_TYPE_SCENE)
            {
                float timeCompare = Time.time - sdChatBigPanel.sendTime_Scene;
                if (timeCompare < 5.0f)
                {
                    Singleton<sdUICharacter>.Instance.ShowMsgLine(string.Format(sdConfDataMgr.Instance().GetShowStr("ChatTime"), (int)(5.0f - timeCompare)), Color.yellow);
                    return;
                }
            }
        }

        // The message goes to the server first. Only messages that are not private are then added
        // to the local chat list.
        sdChatMsg.SendChat(voice_msg);

        if (voice_msg.channelType != (byte)HeaderProto.EChatType.CHAT_TYPE_PRIVATE)
        {
            if ((byte)Singleton<sdChatMgr>.Instance.curChatType == voice_msg.channelType)
            {
                sdChatBigPanel.need_refresh = true;
            }

            // Example: "3.4|url" splits into "3.4" and "url", which become the URL and the length
            // as a float.
            string[] _strs = voice_msg.m_ChatUserData.Split('|');

            voice_msg.m_VoiceURL = _strs[1]; ;
            voice_msg.m_VoiceTime = Convert.ToSingle(_strs[0]);


            Singleton<sdChatMgr>.Instance.AddChatInfo(voice_msg);
        }

        // Send timestamps for the cooldowns are updated only after a successful send. A
        // customer-service message is also posted over HTTP, with its URL and text wrapped in the
        // tags shown.
        if (voice_msg.channelType == (byte)HeaderProto.EChatType.CHAT_TYPE_WORLD)
        {
            sdChatBigPanel.sendTime_World = Time.time;
        }
        else if (voice_msg.channelType == (byte)HeaderProto.EChatType.CHAT_TYPE_SCENE)
        {
            sdChatBigPanel.sendTime_Scene = Time.time;
        }
        else if (voice_msg.channelType == (byte)HeaderProto.EChatType.CHAT_TYPE_KEFU)
        {
            string http_ret = "[speechLink]" + voice_msg.m_VoiceURL + "[/speechLink][speechWord]" + voice_msg.txt + "[/speechWord]";

            Debug.Log("send voice  :" + http_ret);

            Singleton<WebAPI>.Instance.SendHttPMsg(http_ret);
        }
    }


    public void ClearData()
    {
        // Settings load even when voice is turned off. The fourth dot-separated part of
        // versionName is read, so the version must have at least four parts.
        GetSetting();
        string version = BundleGlobal.AppVersion()["versionName"];
        string[] _versionStrArray = version.Split('.');
        string svn_version = _versionStrArray[3];
        // For this one value of that fourth part, voice is turned off before the SDK is set up.
        if (svn_version == "31523")
        {
            sdGlobalDatabase.m_open_voice = false;
        }
        
        if (sdGlobalDatabase.m_open_voice)
        {
            try
            {
                // An exception during setup turns voice off, so every later call that checks
                // m_open_voice does nothing.
                VoiceSDKInit();
            }
            catch (Exception)
            {
                Debug.Log("VoiceSDKInit 初始化失敗... ");
                sdGlobalDatabase.m_open_voice = false;
                return;
            }
        }
    }

    private void GetSetting()
    {
        // For each of the three role settings, "1" turns the voice on and "0" turns it off. An
        // empty value saves a default: team and guild on, world off. Any other value leaves the
        // global unchanged.
        string str = sdConfDataMgr.Instance().GetRoleSetting("team_voice");

        if (str == "1")
        {
            sdGlobalDatabase.m_team_voice = true;
        }
        else if (str == string.Empty)
        {
            sdConfDataMgr.Instance().SetRoleSetting("team_voice", "1");
            sdGlobalDatabase.m_team_voice = true;
        }
        else if (str == "0")
        {
            sdGlobalDatabase.m_team_voice = false;
        }

        str = sdConfDataMgr.Instance().GetRoleSetting("world_voice");

        if (str == "1")
        {
            sdGlobalDatabase.m_world_voice = true;
        }
        else if (str == string.Empty)
        {
            sdConfDataMgr.Instance().SetRoleSetting("world_voice", "0");
            sdGlobalDatabase.m_world_voice = false;
        }
        else if (str == "0")
        {
            sdGlobalDatabase.m_world_voice = false;
        }

        str = sdConfDataMgr.Instance().GetRoleSetting("guild_voice");

        if (str == "1")
        {
            sdGlobalDatabase.m_guild_voice = true;
        }
        else if (str == string.Empty)
        {
            sdConfDataMgr.Instance().SetRoleSetting("guild_voice", "1");
            sdGlobalDatabase.m_guild_voice = true;
        }
        else if (str == "0")
        {
            sdGlobalDatabase.m_guild_voice = false;
        }
    }



    public void VoiceSDKInit()
    {
        // Login uses the user id as both nickname and uid, and the server id joined with the
        // server name.
        if (!sdGlobalDatabase.m_open_voice)
        {
            return;
        }
        string retstr = string.Empty;

        //初始化频道
        string[] str = new string[] { "0x001", "0x002" };

        string cpMsg = "{\"nickname\":\"" + SDGlobal.userid.ToString() + "\", \"uid\":\"" + SDGlobal.userid.ToString() + "\"}";

        // Two callbacks follow: the first reports the account login, and the second reports the
        // channel login. Both only write to the log, and neither changes m_open_voice.
        YunVaImSDK.instance.YunVaOnLogin(cpMsg, SDNetGlobal.serverId + SDNetGlobal.serverName, str, 0, delegate(ImThirdLoginResp data) //登陆语音sdk
        {
            #region
            if (data.result == 0)
            {
                retstr = string.Format("登錄成功，暱稱:{0},用戶ID:{1}", data.nickName, data.userId);
                Debug.Log(retstr);
            }
            else
            {
                retstr = data.result + string.Format("登錄失敗，錯誤消息：{0}", data.msg);
                Debug.Log(retstr);
            }
            #endregion
        }
        , delegate(ImChannelLoginResp data1)  // 频道登录回调
        {
            #region
            if (data1.result == 0)
            {
                Debug.Log("頻道登陸成功...");
                try
                {
                    // Setting the speech language can throw; the exception is caught and logged,
                    // so the login callback still finishes.
                    YunVaImSDK.instance.SpeechSetLanguage(Yvimspeech_language.im_speech_zn, yvimspeech_outlanguage.im_speechout_simplified);
                    Debug.Log("語言設置成功...");
                }
                catch (Exception)
                {
                    Debug.Log("語言設置失敗...");
                }
            }
            else
            {
                Debug.Log("頻道登陸失敗..." + data1.msg);
            }
            #endregion
        });
    }
}
