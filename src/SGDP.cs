using System;
using System.Collections.Generic;

/// <summary>
/// The net data is passed by ref so that a decoder can update it in place, for example to advance
/// its read position.
/// </summary>
public delegate CMessage DecoderFunc(ref CNetData poNetData);
/// <summary>
/// Returns an int result of encoding, and writes the output through the ref argument.
/// </summary>
public delegate int EncoderFunc(CMessage msg, ref CNetData poNetData);
/// <summary>
/// The message is passed by ref, so a handler can replace the caller's message.
/// </summary>
public delegate void MessageCallback(int iMsgID, ref CMessage msg);

/// <summary>
/// 协议编解码表: keeps the encoder/decoder pair registered for each message id
/// (CliProto.AddEncode_Decode, HeaderProto.AddEncode_Decode) and runs them on a message body.
/// </summary>
public class SGDP
{
	private static SGDP m_Instance;

	private Dictionary<int, EncoderFunc> m_Encoders = new Dictionary<int, EncoderFunc>();
	private Dictionary<int, DecoderFunc> m_Decoders = new Dictionary<int, DecoderFunc>();

	public static SGDP GetInstance()
	{
		if (m_Instance == null)
		{
			m_Instance = new SGDP();
		}
		return m_Instance;
	}

	public void AddEncode_Decode(int id, EncoderFunc encode, DecoderFunc decode)
	{
		m_Encoders[id] = encode;
		m_Decoders[id] = decode;
	}

	public ICollection<int> GetIds()
	{
		return m_Encoders.Keys;
	}

	/// 消息体编码, null if the id is not registered or the encoder fails
	public byte[] Encode(CMessage msg)
	{
		EncoderFunc encode;
		if (msg == null || !m_Encoders.TryGetValue(msg.id, out encode))
		{
			return null;
		}
		CNetData data = new CNetData();
		if (encode(msg, ref data) == -1)
		{
			return null;
		}
		return data.GetData();
	}

	/// 消息体解码, null if the id is not registered or the body does not decode
	public CMessage Decode(int id, byte[] body)
	{
		DecoderFunc decode;
		if (!m_Decoders.TryGetValue(id, out decode))
		{
			return null;
		}
		CNetData data = new CNetData(body);
		return decode(ref data);
	}
}
