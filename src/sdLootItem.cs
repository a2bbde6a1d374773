using UnityEngine;

/// <summary>
/// 拾取提示面板(sdLootPanel)中的一行，index为所在的位置
/// </summary>
public class sdLootItem : MonoBehaviour
{
	public int index = 0;
}
