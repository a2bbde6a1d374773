/// <summary>
/// Describes one property: its name, a type code from the TYPE constants, untyped minimum and
/// maximum bounds, and two text fields, all set once by the constructor.
/// </summary>
public class sdPropDesc
{
    public const int TYPE_INT = 0;
    public const int TYPE_FLOAT = 1;
    public const int TYPE_STRING = 2;
    public const int TYPE_PERCENT = 3;
    
	public string propName;
	public int propType;
	public object propMin;
	public object propMax;
	public string propDesc;
	public string propOther;

    public sdPropDesc(string name, int t, object min, object max, string desc, string other)
    {
        propName = name;
        propType = t;
        propMin = min;
        propMax = max;
        propDesc = desc;
        propOther = other;
    }
}
