/*
 * Record of four UInt64 fields and a name; the constructor starts every number at UInt64.MaxValue
 * and the name empty.
 */
using System;

public class SAbyssOpenRecord
{
	public UInt64 m_Abydbid;

	public UInt64 m_AbyTmpid;

	public UInt64 m_Opentime;

	public UInt64 m_Roleid;

	public string m_Rolename;

	public SAbyssOpenRecord()
	{
		m_Abydbid = UInt64.MaxValue;
		m_AbyTmpid = UInt64.MaxValue;
		m_Opentime = UInt64.MaxValue;
		m_Roleid = UInt64.MaxValue;
		m_Rolename = string.Empty;
	}
}
