using System;
using System.Security;
using System.Security.Cryptography;

[Serializable]
public class DianJinTemplate
{
    /// <summary>
    /// ID
    /// </summary>
    public int Index;
    /// <summary>
    /// 钻石消耗
    /// </summary>
    public int CostCash;

    /// <summary>
    /// GetMoney is the money gained for CostCash; CritRate sets the chance of a critical bonus.
    /// </summary>
    public int GetMoney;

    public int CritRate;
}
