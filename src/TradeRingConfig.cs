/*
 * Plain records for a trading feature: big and small item classes, item rows with price type,
 * price and up and down percentages and counts, and black-market lots. Strings in the first three
 * types start empty; the black-market arrays stay null until assigned.
 */
using System;

public class TradeRingBigClassItem
{
    public int iIndex;
    public int iLevelFilter;
    public int iOrder;
    public bool iIsValid;
    public int iIsCharater;
	public string iName  = string.Empty;
};

public class TradeRingSmallClassItem
{
	public int iIndex;
	public string  iName  = string.Empty;
    public int iBigClass;
    public int iIconID;
    public string iIconPath  = string.Empty;
    public int iQuailty;
    public bool iIsValid;
};

public class TradeRingItem
{
	public int iTID;
	public string iName  = string.Empty;
    public int iClass;
    public int iTipsLevel;
    public int iPriceType;
    public int iPrice;
    public int iUpPer;
    public int iUpTimes;
    public int iDownPer;
    public int iDownTimes;
    public bool iIsValid;
};

public class TradeRingBlackMarketItem
{
	public UInt64 iItemUID;
	public int iTID;
	public int iUP;
	public int Count;
	/// <summary>
	/// Stored beside iRDList as a separate count; neither array is allocated here.
	/// </summary>
	public int iRDNum;
	public int[] iRDList;
	public int iRDNum2;
	public int[] iRDList2;
	public int iPriceType;
	public int StartBiddingPrice;
	public int UpPerPrice;
	public int MaxUpTimes;
	public UInt64 CoolTime;
	public bool iIsValid;
};
