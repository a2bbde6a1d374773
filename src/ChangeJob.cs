/*
 * Serializable record of one job change: from, to, enable value, item id.
 */
using System;
using System.Security;
using System.Security.Cryptography;

[Serializable]
public class ChangeJob
{
	public int Index;
	public int FromJob;
    public int ToJob;
	public int Enable;
    public int itemID;
}
