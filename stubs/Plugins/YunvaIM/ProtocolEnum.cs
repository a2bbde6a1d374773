// Stand-in for the YunvaIM voice SDK (see README): ProtocolEnum, the kinds of answers the SDK hands to its
// listeners (src/YunvaIM/YunvaIM.cs keys its listener table by it).
namespace YunvaIM
{
	public enum ProtocolEnum
	{
		IM_THIRD_LOGIN_RESP,
		IM_CHANNEL_LOGIN_RESP,
		IM_RECORD_STOP_RESP,
		IM_RECORD_FINISHPLAY_RESP,
		IM_SPEECH_STOP_RESP,
		IM_UPLOAD_FILE_RESP,
	}
}
