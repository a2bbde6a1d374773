// Stand-in for the YunvaIM voice SDK (see README): ImRecordFinishPlayResp, the answer to playing a voice message.
namespace YunvaIM
{
	public class ImRecordFinishPlayResp
	{
		public int result;
	}
}
