/*
 * Holds a role's database ID and name; the name starts empty rather than null.
 */
using UnityEngine;
using System;

public class sdFmTowerRole
{
    public UInt64 m_RoleDBID;
    public string m_RoleName = string.Empty;
};
