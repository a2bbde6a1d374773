/*
 * One barrage configuration row: damage start and end values, text lines, and font type, line gap,
 * color, size, duration and speed.
 */
using System.Collections.Generic;
using System.Security;
using System.Security.Cryptography;

public class WorldBossBarrage
{
	public int iIndex;                                  //索引
	public int iDemageStart;		 					//伤害条件起始值
	public int iDemageEnd;		    					//伤害条件结束值
	public int iFontType;		    					//字体类型
	/// <summary>
	/// Created empty, so text lines can be added without a null check.
	/// </summary>
	public List<string> listTxt = new List<string>();   //弹幕文字
	public int iFontLine;		    					//行间隔
	public string strFontColor;							//弹幕颜色
	public int iFontSize;		    					//字号
	public int iFontTime;		    					//弹幕时长
	public int iSpeedTime;	    	 					//速度 

};
