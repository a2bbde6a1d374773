/// <summary>
/// Property value with level and int-or-percent flag; propIndex defaults to -1 rather than 0.
/// </summary>
public class PropertyItem
{
	public int	iValue;
	public int	iLevel;
	public int	iIntOrPercent;
	public int propIndex = -1; //属性类型编号
};
