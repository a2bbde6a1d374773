// Stand-in for the YunvaIM voice SDK (see README): ImSpeechStopResp, the answer to speech recognition.
namespace YunvaIM
{
	public class ImSpeechStopResp
	{
		public int result;
		public string msg;
		public string text;
	}
}
