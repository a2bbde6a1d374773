/// <summary>
/// Plain online-activity entry whose name and icon path start empty, not null.
/// </summary>
public class ActivityonlineItemClass
{
    public int iIndex;
    public bool iIsValid;
    public string iName  = string.Empty;
    public int iOrder;
    public string strIconPath  = string.Empty;
}
