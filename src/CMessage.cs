using System;
using System.Runtime.InteropServices;

/// <summary>
/// 所有消息的基类: the message id, and GetDesc/GetMemberValue that describe the field layout.
/// The sMemberInfo struct nested in it is in sMemberInfo.cs.
/// Sequential, as the messages declared with a sequential layout need their base to be.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public partial class CMessage
{
	public ushort id;

	public virtual sMemberInfo[] GetDesc()
	{
		return new sMemberInfo[0];
	}

	public virtual object GetMemberValue(int idx)
	{
		return null;
	}
}
