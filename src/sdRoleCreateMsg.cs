using System;
using UnityEngine;

public class sdRoleCreateMsg : UnityEngine.Object
{
	//---------------------------------------------------------------------------------------------------
    public sdRoleCreateMsg()
	{
	}
    //---------------------------------------------------------------------------------------------------
	public static bool init()
	{
        return true;
	}
	static void msg_GC_CREATEROLE(int iMsgID, ref CMessage msg)
	{
    }
}
