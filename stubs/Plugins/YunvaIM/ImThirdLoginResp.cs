// Stand-in for the YunvaIM voice SDK (see README): ImThirdLoginResp, the answer to logging in to the voice service.
namespace YunvaIM
{
	public class ImThirdLoginResp
	{
		public int result;
		public string msg;
		public string nickName;
		public int userId;
	}
}
