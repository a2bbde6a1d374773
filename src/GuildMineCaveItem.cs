/*
 * Holds one guild mine cave's settings as public fields: map name and text, required guild, role
 * and pet levels, activity and contribution rewards, percentages and pirate limits. Strings start
 * empty and both lists are created empty, so entries can be appended without a null check.
 */
using System.Collections.Generic;

public class GuildMineCaveItem
{
	public int iMapID;
	public string strMapName = string.Empty;
	public string strMapDesc = string.Empty;
	public int iType;
	public int iMineCount;
	public int iItemTID;
	public int iItemCount;
	public int iMinGuildLv;
	public int iMinRoleLv;
	public int iMinPetLv;
	public int iPetNum;
	public int iHelpActivity;
	public int iPirateActivity;
	public int iHelpContribution;
	public int iPirateContribution;
	public int iPiratePercent;
	public int iProtectCD;
	public int iPirateMaxPercent;
	public int iSystemPercent;
	public int iPetLvPara;
	public int iPetUpPara;
	public int iPetBrPara;
	public int iMaxPirateCount;
	public int iMaxBuyPirateCount;
	public List<int> lstPickHour = new List<int>();
	public List<int> lstBuyPirateCostCash = new List<int>();
}
