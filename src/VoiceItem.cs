using UnityEngine;

/// <summary>
/// 语音类型播放队列结构体
/// </summary>
public class VoiceItem
{
    /// <summary>
    /// time is the clip length in seconds, and type selects the chat channel the clip belongs to.
    /// </summary>
    public float time;
    public string url;
    public HeaderProto.EChatType type;

    /// <summary>
    /// 创建队列元素
    /// </summary>
    /// <param name="t">媒体容量（单位s）- 浮点型</param>
    /// <param name="u">语音URL - 字符串型</param>
    /// <param name="ty">消息类型 - 枚举类型HeaderProto.EChatType</param>
    public VoiceItem(float t, string u, HeaderProto.EChatType ty)
    {
        time = t;
        url = u;
        type = ty;
    }
}
