using System;

/// <summary>
/// 消息成员标记: the element count of a fixed-size array member, as its GetDesc entry also gives it.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class MessageElementAttribute : Attribute
{
	public int Count;
}
