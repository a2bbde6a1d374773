/// <summary>
/// Replaces each configured mask word in str with four asterisks; returns true only if the string
/// changed.
/// </summary>
public class sdMaskWordMgr
{
    public static bool Mask(ref string str)
    {
        string[] records = sdConfDataMgr.Instance().m_Maskword;
        if (records == null)
            return false;
        string temp = str;
        for (int i = 0; i < records.Length; ++i)
            str = str.Replace(records[i], "****");
        return (!temp.Equals(str));
    }
}
