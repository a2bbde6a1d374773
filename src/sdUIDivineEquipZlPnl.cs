/*
 * Draws a non-negative integer as up to six digit sprites named "zl0" to "zl9", with the leading
 * digit in num5 and later digits filling toward num0, hiding unused slots. ShowAdd shows an up or
 * down arrow, and SetNumber hides it again.
 */
using UnityEngine;

/// <summary>
/// 神兵装备右边显示战力的面板
/// </summary>
public class sdUIDivineEquipZlPnl : MonoBehaviour {

	public int m_iValue=0;
	
	public GameObject add;
	public GameObject num5;
	public GameObject num4;
	public GameObject num3;
	public GameObject num2;
	public GameObject num1;
	public GameObject num0;

	void Awake()
	{
		
	}
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnClick()
	{
		
	}

	/// <summary>
	/// 设置总战力
	/// </summary>
	/// <param name="iValue"></param>
	public void SetNumber(int iValue)
	{
		// Negative values are shown as 0.
		if(iValue < 0)
		{
			iValue = 0;
		}
		
		// Each range peels digits off with division and remainder. For 4705: 4705/1000=4,
		// remainder 705; 705/100=7, remainder 5; 5/10=0; 5%10=5. That puts 4, 7, 0, 5 in num5 to
		// num2 and hides num1 and num0.
		if(iValue < 10)
		{
			SetPicNum(num5,iValue);
			SetPicUnVisible(num4);
			SetPicUnVisible(num3);
			SetPicUnVisible(num2);
			SetPicUnVisible(num1);
			SetPicUnVisible(num0);
		}
		else if(iValue >= 10 && iValue < 100)
		{
			int iNum1 = iValue/10;
			int iNum2 = iValue%10;
			SetPicNum(num5,iNum1);
			SetPicNum(num4,iNum2);
			
			SetPicUnVisible(num3);
			SetPicUnVisible(num2);
			SetPicUnVisible(num1);
			SetPicUnVisible(num0);
		}
		else if(iValue >= 100 && iValue < 1000)
		{
			int iNum1 = iValue/100;
			int tmp = iValue%100;
			int iNum2 = tmp/10;
			int iNum3 = tmp%10;
			SetPicNum(num5,iNum1);
			SetPicNum(num4,iNum2);
			SetPicNum(num3,iNum3);
			
			SetPicUnVisible(num2);
			SetPicUnVisible(num1);
			SetPicUnVisible(num0);
		}
		else if(iValue >= 1000 && iValue < 10000)
		{
			int iNum1 = iValue/1000;
			int tmp = iValue%1000;
			
			int iNum2 = tmp/100;
			tmp = tmp%100;
			int iNum3 = tmp/10;
			int iNum4 = tmp%10;
			
			SetPicNum(num5,iNum1);
			SetPicNum(num4,iNum2);
			SetPicNum(num3,iNum3);
			SetPicNum(num2,iNum4);
			
			SetPicUnVisible(num1);
			SetPicUnVisible(num0);
		}
		else if(iValue >= 10000 && iValue < 100000)
		{
			int iNum1 = iValue/10000;
			int tmp = iValue%10000;
			
			int iNum2 = tmp/1000;
			tmp = tmp%1000;
			int iNum3 = tmp/100;
			tmp = tmp%100;
			int iNum4 = tmp/10;
			int iNum5 = tmp%10;
			
			SetPicNum(num5,iNum1);
			SetPicNum(num4,iNum2);
			SetPicNum(num3,iNum3);
			SetPicNum(num2,iNum4);
			SetPicNum(num1,iNum5);
			
			SetPicUnVisible(num0);
		}
		else if(iValue >= 100000 && iValue < 1000000)
		{
			int iNum1 = iValue/100000;
			int tmp = iValue%100000;
			
			int iNum2 = tmp/10000;
			tmp = tmp%10000;
			int iNum3 = tmp/1000;
			tmp = tmp%1000;
			int iNum4 = tmp/100;
			tmp = tmp%100;
			int iNum5 = tmp/10;
			int iNum6 = tmp%10;
			
			SetPicNum(num5,iNum1);
			SetPicNum(num4,iNum2);
			SetPicNum(num3,iNum3);
			SetPicNum(num2,iNum4);
			SetPicNum(num1,iNum5);
			SetPicNum(num0,iNum6);
		}
		else
		{
			// Any value of 1,000,000 or more is capped to 999999 on screen.
			SetPicNum(num5,9);
			SetPicNum(num4,9);
			SetPicNum(num3,9);
			SetPicNum(num2,9);
			SetPicNum(num1,9);
			SetPicNum(num0,9);
		}
		
		// SetNumber hides the arrow, so ShowAdd must be called after it for the arrow to stay
		// visible.
		if(add)
		{
			add.SetActive(false);
		}
	}

	/// <summary>
	/// 设置战力对应GameObject的精灵
	/// </summary>
	public void SetPicNum(GameObject obj,int iNum)
	{
		// A null object or a digit outside 0 to 9 is ignored and leaves the sprite unchanged; the
		// object must carry a UISprite.
		if(obj != null && iNum >=0 && iNum <= 9)
		{
			string sSpriteName = string.Format("zl{0}",iNum);
			obj.GetComponent<UISprite>().spriteName = sSpriteName;
			obj.SetActive(true);
		}
	}
	
	/// <summary>
	/// 对应的战力GameObject不可见
	/// </summary>
	public void SetPicUnVisible(GameObject obj)
	{
		if(obj != null)
		{
			obj.SetActive(false);
		}
	}

	/// <summary>
	/// 显示增加或减少
	/// </summary>
	public void ShowAdd(int iNum)
	{
		if(add != null)
		{
			// A change of zero counts as an increase and shows "up1".
			if(iNum >= 0)
			{
				add.GetComponent<UISprite>().spriteName = "up1";
			}
			else
			{
				add.GetComponent<UISprite>().spriteName = "down1";	
			}
			
			add.SetActive(true);
		}
	}
}
