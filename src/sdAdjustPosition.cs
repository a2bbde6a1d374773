using UnityEngine;

/// <summary>
/// 不随父节点旋转的特效: 每帧放到 parent 的位置加上 posOffset.
/// </summary>
public class sdAdjustPosition : MonoBehaviour
{
	public Transform parent;
	public Vector3 posOffset = Vector3.zero;

	void LateUpdate()
	{
		if (parent == null)
		{
			return;
		}
		transform.position = parent.position + posOffset;
	}
}
