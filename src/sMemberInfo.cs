/*
 * Describes one member of a message struct by name, kind, size and count. The global alias lets
 * any file name the nested struct without the CMessage prefix.
 */
global using sMemberInfo = CMessage.sMemberInfo;

public partial class CMessage
{
    /// <summary>
    /// 结构体成员数据结构
    /// </summary>
    public struct sMemberInfo
    {
        public string name;
        public MIType type;
        public int size;
        public int count;

        /// <summary>
        /// Sets all four fields from the arguments in the same order; no value is checked.
        /// </summary>
        public sMemberInfo(string name, MIType type, int size, int count)
        {
            this.name = name;
            this.type = type;
            this.size = size;
            this.count = count;
        }

        /// <summary>
        /// 成员类型
        /// </summary>
        public enum MIType
        {
            /// <summary>
            /// Kinds run from eByte at 0 to eMessage at 11 in declared order.
            /// </summary>
            eByte,
            eShort,
            eUShort,
            eInt,
            eUInt,
            eInt64,
            eUInt64,
            eFloat,
            eDouble,
            eString,
            eBuffer,
            eMessage,
        };
    }
}
