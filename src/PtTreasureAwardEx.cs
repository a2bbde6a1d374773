/*
 * Award parameter record with five integer fields and a method that zeroes them.
 */
using System.Security;
using System.Security.Cryptography;

public class PtTreasureAwardEx
{
	public int iID;
	public int iParamLevel;
	public int iParamJinhua;
	public int iParamTupo;
	public int iParamShuliang;

	/// <summary>
	/// Sets all five fields back to zero, matching a newly created instance.
	/// </summary>
	public void Reset()
	{
		this.iID = 0;
		this.iParamLevel = 0;
		this.iParamJinhua = 0;
		this.iParamTupo = 0;
		this.iParamShuliang = 0;
	}
}
