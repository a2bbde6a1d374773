// Stand-in for the YunvaIM voice SDK (see README): ImRecordStopResp, the answer to stopping a recording.
namespace YunvaIM
{
	public class ImRecordStopResp
	{
		public string strfilepath;
	}
}
