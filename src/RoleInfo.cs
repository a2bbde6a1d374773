/// <summary>
/// 角色信息里的常量: m_UUIDFull 是全1的UID, 服务器用它(和0一样)表示空位.
/// </summary>
public class RoleInfo
{
	public const ulong m_UUIDFull = ulong.MaxValue;
}
