/*
 * Polynomial string hash with multiplier 131; "ab" gives 97 * 131 + 98 = 12805, and an empty
 * string gives 0.
 */
using UnityEngine;
/// <summary>
/// 获取一个字符串的hash值  在设置光环的时候用到  在服务器是用crc计算 在客户端加了一个辅助hash获取返回一个int值 此hash值是要大于自己现有的精灵id以保证不同名字的有不相同的hash值
/// </summary>
public class StringHash 
{
    static int seed = 131;
    public static int BKDR(string str)
    {
        int hash = 0;
        
        for (int i = 0; i < str.Length; i++)
        {
            hash = hash * seed +str[i];
        }

        return hash;
    }
}
