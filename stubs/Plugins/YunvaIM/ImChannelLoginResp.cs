// Stand-in for the YunvaIM voice SDK (see README): ImChannelLoginResp, the answer to logging in to the voice channels.
namespace YunvaIM
{
	public class ImChannelLoginResp
	{
		public int result;
		public string msg;
	}
}
