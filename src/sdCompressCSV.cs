/// <summary>
/// 压缩存放的配置表; 读出后与 sdCSVFile 相同(列名 -> 值的记录, 按第一列存放).
/// </summary>
public class sdCompressCSV : sdCSVFile
{
}
