/// <summary>
/// 模板在图鉴等处是否可见.
/// </summary>
public enum TemplateVisibleType
{
	TVT_Invisible = 0,
	TVT_Visible = 1,
}
