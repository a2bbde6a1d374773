/*
 * Cycles the hair style and hair colour indices on the character creation screen within their
 * configured counts; the most recently awakened instance registers itself in Instance.
 */
using UnityEngine;

/// <summary>
/// 创建角色界面: 选择发型和发色, 左右按钮(CreateCharButton)循环切换
/// </summary>
public class CreateChar : MonoBehaviour
{
	public static CreateChar Instance = null;

	public int m_HairStyleCount = 1;	//可选发型数
	public int m_HairColorCount = 1;	//可选发色数
	public byte m_HairStyle = 0;
	public byte m_HairColor = 0;

	void Awake()
	{
		Instance = this;
	}

	void OnDestroy()
	{
		if (Instance == this)
			Instance = null;
	}

	//下一个(bNext)/上一个发色
	public void CliclHairColorNext(bool bNext)
	{
		m_HairColor = (byte)Step(m_HairColor, m_HairColorCount, bNext);
	}

	//下一个(bNext)/上一个发型
	public void CliclHairStyleNext(bool bNext)
	{
		m_HairStyle = (byte)Step(m_HairStyle, m_HairStyleCount, bNext);
	}

	static int Step(int cur, int count, bool bNext)
	{
		// A count of zero or less would mean dividing by zero, so index 0 is returned instead.
		if (count <= 0)
			return 0;
		// Going back adds count-1 instead of subtracting 1, so the result never goes negative;
		// with a count of 4, 0 goes back to 3 and 3 goes forward to 0.
		return (cur + (bNext ? 1 : count - 1)) % count;
	}
}
