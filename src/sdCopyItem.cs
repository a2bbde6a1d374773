/*
 * Show activates this object and destroys it after lifeTime seconds, first leaving an inactive
 * clone for the next call, with the same name and parent, local position and scale.
 */
using UnityEngine;

/// <summary>
/// 一次性显示的物体（如特效）：Show显示自己，并留下一个隐藏的副本供下次使用
/// </summary>
public class sdCopyItem : MonoBehaviour
{
	public float lifeTime = 1.0f;			//显示多久后销毁，<=0不销毁

	public GameObject Show()
	{
		GameObject copy = Object.Instantiate(gameObject) as GameObject;
		copy.name = gameObject.name;
		copy.transform.parent = transform.parent;
		copy.transform.localPosition = transform.localPosition;
		copy.transform.localScale = transform.localScale;
		copy.SetActive(false);

		gameObject.SetActive(true);
		if (lifeTime > 0.0f)
			Object.Destroy(gameObject, lifeTime);
		return copy;
	}
}
