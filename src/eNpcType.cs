/*
 * Tab tags numbered 0 to 9 in declared order, with eNT_None as the default.
 */
using UnityEngine;

    /// <summary>
    /// UIMenu打开时会带标签参数
    /// </summary>
    public enum eNpcType : int
    {
        eNT_None,
        eNT_PVP,
        eNT_PetShop,
        eNT_MysterShop,
        eNT_Act,
        eNT_World1,
        eNT_World2,
        eNT_Guild,
        eNT_Quest,
        eNT_ItemUp,
    }
