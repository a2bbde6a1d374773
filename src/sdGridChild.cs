using UnityEngine;

/// <summary>
/// sdGrid中的一行，height为该行所占的高度
/// </summary>
public class sdGridChild : MonoBehaviour
{
	public int height = 0;
}
