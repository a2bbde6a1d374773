// Stand-in for the YunvaIM voice SDK (see README): CmdChannel, the channel of a native SDK event
// (src/YunvaIM/YunvaIMTypes.cs names it in its callback delegate).
namespace YunvaIM
{
	public enum CmdChannel
	{
		Login,
		Friend,
		Group,
		Chat,
		Cloud,
		Tools,
	}
}
