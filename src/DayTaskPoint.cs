/*
 * Pairs an unsigned task id with a signed point value.
 */
using System;

public class DayTaskPoint
{
	public UInt32 taskID;
	public Int32 iPoint;
};
