/*
 * Displays a number with six digit sprite objects num0 to num5, keeping the digits centred as the
 * digit count changes. SetPetPowerValue splits the value into decimal digits, gives num5 the most
 * significant digit and fills lower-numbered slots toward the least significant, hides unused
 * slots through SetPicUnVisible, and lays the shown ones out iNumWidth apart. Values below zero
 * show 0 and values of a million or more show 999999.
 */
using UnityEngine;
using System;

public class sdUIPetZlNumber : MonoBehaviour
{
    /// <summary>
    /// Horizontal spacing between digit sprites in local units; it also sets the point the number
    /// is centred on.
    /// </summary>
    public System.Int32 iNumWidth = 16;

    // Use this for initialization
    void Awake()
    {
    }

    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnClick()
    {
    }

    /// <summary>
    /// Each branch places the last digit at iPos and every higher digit iNumWidth further left, so
    /// with a width of 16 the group is centred at -40: one digit sits at -40, two at -48 and -32,
    /// six from -80 to 0.
    /// </summary>
    public void SetPetPowerValue(System.Int32 iValue)
    {
        GameObject zl0 = gameObject.transform.FindChild("num0").gameObject;
        GameObject zl1 = gameObject.transform.FindChild("num1").gameObject;
        GameObject zl2 = gameObject.transform.FindChild("num2").gameObject;
        GameObject zl3 = gameObject.transform.FindChild("num3").gameObject;
        GameObject zl4 = gameObject.transform.FindChild("num4").gameObject;
        GameObject zl5 = gameObject.transform.FindChild("num5").gameObject;

        if (zl0 == null || zl1 == null || zl2 == null || zl3 == null ||
            zl4 == null || zl5 == null)
        {
            return;
        }

        // Negative values show as 0.
        if (iValue < 0)
        {
            iValue = 0;
        }

        if (iValue < 10)
        {
            SetPicNum(zl5, iValue);
            SetPicUnVisible(zl4);
            SetPicUnVisible(zl3);
            SetPicUnVisible(zl2);
            SetPicUnVisible(zl1);
            SetPicUnVisible(zl0);

            // With a width of 16 this is -40; integer division truncates an odd product, e.g. a
            // width of 15 gives -75 / 2 = -37.
            Int32 iPos = -1 * iNumWidth * 5 / 2;
            zl5.transform.localPosition = new Vector3(iPos, 0, 0);
        }
        else if (iValue >= 10 && iValue < 100)
        {
            // Peels digits off from the top, e.g. 47 gives 4 for num5 and 7 for num4.
            Int32 bw = iValue / 10;
            iValue %= 10;

            SetPicNum(zl5, bw);
            SetPicNum(zl4, iValue);
            SetPicUnVisible(zl3);
            SetPicUnVisible(zl2);
            SetPicUnVisible(zl1);
            SetPicUnVisible(zl0);

            Int32 iPos = -1 * iNumWidth * 4 / 2;
            zl4.transform.localPosition = new Vector3(iPos, 0, 0);
            zl5.transform.localPosition = new Vector3(iPos - iNumWidth, 0, 0);
        }
        else if (iValue >= 100 && iValue < 1000)
        {
            // E.g. 305 gives 3, 0 and 5 for num5, num4 and num3; a zero digit inside the number is
            // still shown.
            Int32 bw = iValue / 100;
            iValue %= 100;
            Int32 sharp = iValue / 10;
            iValue %= 10;

            SetPicNum(zl5, bw);
            SetPicNum(zl4, sharp);
            SetPicNum(zl3, iValue);
            SetPicUnVisible(zl2);
            SetPicUnVisible(zl1);
            SetPicUnVisible(zl0);

            Int32 iPos = -1 * iNumWidth * 3 / 2;
            zl3.transform.localPosition = new Vector3(iPos, 0, 0);
            zl4.transform.localPosition = new Vector3(iPos - iNumWidth, 0, 0);
            zl5.transform.localPosition = new Vector3(iPos - iNumWidth * 2, 0, 0);
        }
        else if (iValue >= 1000 && iValue < 10000)
        {
            Int32 shuangpin = iValue / 1000;
            iValue %= 1000;
            Int32 bw = iValue / 100;
            iValue %= 100;
            Int32 sharp = iValue / 10;
            iValue %= 10;

            SetPicNum(zl5, shuangpin);
            SetPicNum(zl4, bw);
            SetPicNum(zl3, sharp);
            SetPicNum(zl2, iValue);
            SetPicUnVisible(zl1);
            SetPicUnVisible(zl0);

            // Four digits start at -iNumWidth, the same as -iNumWidth * 2 / 2, keeping the centre
            // where the other branches put it.
            Int32 iPos = -1 * iNumWidth * 1;
            zl2.transform.localPosition = new Vector3(iPos, 0, 0);
            zl3.transform.localPosition = new Vector3(iPos - iNumWidth, 0, 0);
            zl4.transform.localPosition = new Vector3(iPos - iNumWidth * 2, 0, 0);
            zl5.transform.localPosition = new Vector3(iPos - iNumWidth * 3, 0, 0);
        }
        else if (iValue >= 10000 && iValue < 100000)
        {
            Int32 wanwei = iValue / 10000;
            iValue %= 10000;
            Int32 shuangpin = iValue / 1000;
            iValue %= 1000;
            Int32 bw = iValue / 100;
            iValue %= 100;
            Int32 sharp = iValue / 10;
            iValue %= 10;

            SetPicNum(zl5, wanwei);
            SetPicNum(zl4, shuangpin);
            SetPicNum(zl3, bw);
            SetPicNum(zl2, sharp);
            SetPicNum(zl1, iValue);
            SetPicUnVisible(zl0);

            Int32 iPos = -1 * iNumWidth / 2;
            zl1.transform.localPosition = new Vector3(iPos, 0, 0);
            zl2.transform.localPosition = new Vector3(iPos - iNumWidth, 0, 0);
            zl3.transform.localPosition = new Vector3(iPos - iNumWidth * 2, 0, 0);
            zl4.transform.localPosition = new Vector3(iPos - iNumWidth * 3, 0, 0);
            zl5.transform.localPosition = new Vector3(iPos - iNumWidth * 4, 0, 0);
        }
        else if (iValue >= 100000 && iValue < 1000000)
        {
            // Six digits fill every slot, so none is hidden and the rightmost sits at 0.
            Int32 shiwan = iValue / 100000;
            iValue %= 100000;
            Int32 wanwei = iValue / 10000;
            iValue %= 10000;
            Int32 shuangpin = iValue / 1000;
            iValue %= 1000;
            Int32 bw = iValue / 100;
            iValue %= 100;
            Int32 sharp = iValue / 10;
            iValue %= 10;

            SetPicNum(zl5, shiwan);
            SetPicNum(zl4, wanwei);
            SetPicNum(zl3, shuangpin);
            SetPicNum(zl2, bw);
            SetPicNum(zl1, sharp);
            SetPicNum(zl0, iValue);

            Int32 iPos = 0;
            zl0.transform.localPosition = new Vector3(iPos, 0, 0);
            zl1.transform.localPosition = new Vector3(iPos - iNumWidth, 0, 0);
            zl2.transform.localPosition = new Vector3(iPos - iNumWidth * 2, 0, 0);
            zl3.transform.localPosition = new Vector3(iPos - iNumWidth * 3, 0, 0);
            zl4.transform.localPosition = new Vector3(iPos - iNumWidth * 4, 0, 0);
            zl5.transform.localPosition = new Vector3(iPos - iNumWidth * 5, 0, 0);
        }
        else
        {
            // A million or more is clamped to 999999 in the same layout as six digits.
            SetPicNum(zl5, 9);
            SetPicNum(zl4, 9);
            SetPicNum(zl3, 9);
            SetPicNum(zl2, 9);
            SetPicNum(zl1, 9);
            SetPicNum(zl0, 9);

            Int32 iPos = 0;
            zl0.transform.localPosition = new Vector3(iPos, 0, 0);
            zl1.transform.localPosition = new Vector3(iPos - iNumWidth, 0, 0);
            zl2.transform.localPosition = new Vector3(iPos - iNumWidth * 2, 0, 0);
            zl3.transform.localPosition = new Vector3(iPos - iNumWidth * 3, 0, 0);
            zl4.transform.localPosition = new Vector3(iPos - iNumWidth * 4, 0, 0);
            zl5.transform.localPosition = new Vector3(iPos - iNumWidth * 5, 0, 0);
        }
    }

    /// <summary>
    /// Out-of-range digits and null objects are ignored; otherwise the sprite is named zl followed
    /// by the digit and the object is shown, so sprites zl0 to zl9 must exist to display.
    /// </summary>
    public void SetPicNum(GameObject obj, Int32 iNum)
    {
        if (obj == null || iNum < 0 || iNum > 9)
        {
            return;
        }

        string strSpriteName = string.Format("zl{0}", iNum);
        obj.GetComponent<UISprite>().spriteName = strSpriteName;
        obj.SetActive(true);
    }

    /// <summary>
    /// Hides a digit slot; null is ignored.
    /// </summary>
    public void SetPicUnVisible(GameObject obj)
    {
        if (obj == null)
        {
            return;
        }

        obj.SetActive(false);
    }
}
