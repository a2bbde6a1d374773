/*
 * Description text for a map id and type; the text defaults empty.
 */
using System.Security;
using System.Security.Cryptography;

public class PtTreasureDesItem
{
	public int	iID;
	public int	iMapId;
	public int	iType;
	public string strDes = string.Empty;
}
