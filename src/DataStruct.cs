/*
 * Plain data holders with no behaviour of their own: a named weekday time window, a guild member's
 * profile and status, a typed log entry with a time value, and a party record wrapping a protocol
 * message with two flags.
 */
using System;

public class stGuildWarTime
{
    public DayOfWeek dayofWeek;
    public DateTime beginTime;
    public DateTime endTime;
    public string strName;
}

public class stGuildMember
{
    public ulong RoleID = 0;
    public string name;
    public ushort level = 0;
    public uint attack = 0;
    /// <summary>
    /// Starts at the enum's default value, zero, until assigned.
    /// </summary>
    public HeaderProto.EGuildPosition position = new HeaderProto.EGuildPosition();
    public uint contribution = 0;
    public ulong offlineTime = 0;
    public int dayActivity	   = 0;
    public byte baseJob = 0; //职业
    public byte job = 0;
    public byte gender;
    public byte hairStyle = 0;
    public byte color = 0;
    public byte bOnline;/// 是否在线
    public int militaryLevel = 0;
    public int Vip          = 0;
};


public class stGuildLog
{
    public ulong times;
    public string logs;
    public HeaderProto.EGuildLogType eLogType;
};

public class stParty
{
    public HeaderProto.SGuildParty party;
    /// <summary>
    /// Both flags start false, so a new record claims neither state until it is set.
    /// </summary>
    public bool bIn = false;
    public bool bSponsor = false;
}
