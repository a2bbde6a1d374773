
/**
 * @brief 角色战力数字显示
 */
using UnityEngine;
using System;

using System.Xml.Serialization;



public class sdUICharacterChildScore : sdUICharacterChild
{
    public UISprite[] mScore = new UISprite[6];
    private static char[] splitchar = new char[] { ' ' };

    public override void Notify(string strValue)
    {
        if (!this.enabled)
        {
            return;
        }
        if (mScore[0] == null)
            return;

        // Needs at least two space-separated parts; each digit of the second part picks a sprite,
        // e.g. "x 123" gives zl1, zl2, zl3.
        string[] arr = strValue.Split(splitchar);
        if (arr.Length < 2)
            return;

        char[] pinJie = arr[1].ToCharArray();
        int i = 0;
        for (i = 0; i < pinJie.Length; i++)
        {
            if (i > 5)
                break;

            mScore[i].spriteName = "zl" + pinJie[i];
        }

        // Slots after the last digit are cleared so no stale digits remain; digits after the sixth
        // are dropped.
        for (; i < 6; i++)
        {
            mScore[i].spriteName = string.Empty;
        }
    }
}
