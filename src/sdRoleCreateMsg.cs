using System;
using UnityEngine;
using Ldr;
using CliProto;
using HeaderProto;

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
