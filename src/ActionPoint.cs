/*
 * Serializable plain record of spirit count, non-cash cost and VIP level.
 */
using System;
using System.Security;
using System.Security.Cryptography;

[Serializable]
public class ActionPoint
{
	public int SpiritNum;
	public int CostNonCash;
    public int NeedVIPLevel;
}
