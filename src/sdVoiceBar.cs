/*
 * Plays one voice message when clicked and flashes its icon for the message's duration. Ownership
 * of playback goes through sdVoiceMgr.playing_voice_id: OnClick writes a new value there and
 * copies it into id, and Update stops flashing as soon as the two differ. Starting another bar
 * therefore ends this bar's animation. A second click on the bar that is playing stops playback
 * instead of restarting it.
 */
using System;
using UnityEngine;

public class sdVoiceBar : MonoBehaviour
{
    public float time = 0f;
    private bool flash = false;
    private float timer = 0f;
    public UISprite m_sprite_voice;

    private float volume = 0f;

    public string URL = string.Empty;
    public string id = "0";

    // Use this for initialization
    void Start()
    {
        flash = false;
    }

    void Awake()
    {
        GameObject self = this.gameObject;
        m_sprite_voice = self.transform.FindChild("voice_tube").GetComponent<UISprite>();
    }

    // Update is called once per frame
    void Update()
    {
        if (flash == true)
        {
            if (Singleton<sdVoiceMgr>.Instance.playing_voice_id != id)
            {
                timer = 0f;
                flash = false;
                m_sprite_voice.spriteName = "Cv6";
                return;
            }

            timer -= Time.deltaTime;

            // The sprite alternates every half second: a timer of 1.2 gives (int)2.4 = 2, which is
            // even, and 0.8 gives 1, which is odd.
            if (((int)(timer * 2.0f) & 1) == 0)
            {
                m_sprite_voice.spriteName = "Cv6";
            }
            else
            {
                m_sprite_voice.spriteName = "Cv6b";
            }

            // When the countdown ends, the shared id is released with "-1" so that no bar matches
            // it.
            if (timer < 0f)
            {
                timer = 0f;
                flash = false;
                m_sprite_voice.spriteName = "Cv6";
                Singleton<sdVoiceMgr>.Instance.playing_voice_id = "-1";
                Singleton<sdVoiceMgr>.Instance.ClearVolume();
            }
        }
    }

    void OnClick()
    {
        Debug.Log("正在播放面板語音：" + URL);
        //判断队列是否有语音，有则清空队列与停止播放
        Singleton<sdVoiceMgr>.Instance.Voice_Queue_Clear_Stop_Immediately();
        Clear();

        // Clear has already reset the icon, so this branch only has to release the id and stop
        // playback.
        if (id == Singleton<sdVoiceMgr>.Instance.playing_voice_id)
        {
            id = "0";
            Singleton<sdVoiceMgr>.Instance.playing_voice_id = "-1";
            Singleton<sdVoiceMgr>.Instance.StopPlaying();
            return;
        }

        GameObject self = this.gameObject;
        m_sprite_voice = self.transform.FindChild("voice_tube").GetComponent<UISprite>();
        Singleton<sdVoiceMgr>.Instance.playing_voice_id = DateTime.Now.ToLongTimeString();
        id = Singleton<sdVoiceMgr>.Instance.playing_voice_id;
        Singleton<sdVoiceMgr>.Instance.Play(URL);
        flash = true;
        timer = time;

        Singleton<sdVoiceMgr>.Instance.SetVolume();
    }

    private void Clear()
    {
        m_sprite_voice.spriteName = "Cv6";
        flash = false;
        timer = 0f;
    }
}
