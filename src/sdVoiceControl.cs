/*
 * Maps press and release on the voice buttons to recording in sdVoiceMgr, choosing the chat
 * channel from the GameObject's name. A press calls StartRecord and the matching release calls
 * StopRecord for the same channel. big_voice_btn records into sdChatMgr's current chat type, and
 * btn_switch records into the group channel. Names other than the five listed do nothing.
 */
using UnityEngine;

public class sdVoiceControl : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    void Awake()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    void OnPress(bool pressed)
    {
        // With voice disabled only a press goes on, so the notice below appears once per touch and
        // not again on release.
        if (!sdGlobalDatabase.m_open_voice && !pressed) return;
        if (!sdGlobalDatabase.m_open_voice)
        {
            if (name == "big_voice_btn")
            {
                Singleton<sdUICharacter>.Instance.ShowMsgLine("語音聊天功能下版本更新，敬請期待哦！", Color.yellow, 0, false);
            }
            return;
        }
        // Without a team (CurTeamId 0), btn_switch ignores both press and release, so no recording
        // starts.
        if (name == "btn_switch" && Singleton<sdTeamMgr>.Instance.CurTeamId == 0) return;
        if (pressed)
        {
            if (name == "btn_voice_world")
            {
                Singleton<sdVoiceMgr>.Instance.StartRecord(HeaderProto.EChatType.CHAT_TYPE_WORLD);
            }
            else if (name == "btn_voice_guild")
            {
                Singleton<sdVoiceMgr>.Instance.StartRecord(HeaderProto.EChatType.CHAT_TYPE_GUILD);
            }
            else if (name == "btn_voice_team")
            {
                Singleton<sdVoiceMgr>.Instance.StartRecord(HeaderProto.EChatType.CHAT_TYPE_GROUP);
            }
            else if (name == "big_voice_btn")
            {
                // The channel follows whatever chat type sdChatMgr holds at the moment of the
                // press.
                Singleton<sdVoiceMgr>.Instance.StartRecord(Singleton<sdChatMgr>.Instance.curChatType);
            }
            else if (name == "btn_switch")
            {
                Singleton<sdVoiceMgr>.Instance.StartRecord(HeaderProto.EChatType.CHAT_TYPE_GROUP);
            }
        }
        else
        {
            // The release branch matches the press branch channel for channel.
            if (name == "btn_voice_world")
            {
                Singleton<sdVoiceMgr>.Instance.StopRecord(HeaderProto.EChatType.CHAT_TYPE_WORLD);
            }
            else if (name == "btn_voice_guild")
            {
                Singleton<sdVoiceMgr>.Instance.StopRecord(HeaderProto.EChatType.CHAT_TYPE_GUILD);
            }
            else if (name == "btn_voice_team")
            {
                Singleton<sdVoiceMgr>.Instance.StopRecord(HeaderProto.EChatType.CHAT_TYPE_GROUP);
            }
            else if (name == "big_voice_btn")
            {
                Singleton<sdVoiceMgr>.Instance.StopRecord(Singleton<sdChatMgr>.Instance.curChatType);
            }
            else if (name == "btn_switch")
            {
                Singleton<sdVoiceMgr>.Instance.StopRecord(HeaderProto.EChatType.CHAT_TYPE_GROUP);
            }
        }
    }
}
