// Stand-in for the YunvaIM voice SDK (see README): ImUploadFileResp, the answer to a voice file upload.
namespace YunvaIM
{
	public class ImUploadFileResp
	{
		public int result;
		public string msg;
		public string fileurl;
	}
}
