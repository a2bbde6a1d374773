/// <summary>
/// strArray holds the sort order used for this pet bag help type.
/// </summary>
public class PetBagHelpItem
{
	public int iType; 				// 类型
	public string strName  = string.Empty;  			// 名字
	public string strArray = string.Empty; 				// 排序
};
