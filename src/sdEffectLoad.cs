/*
 * On enable, loads the prefab at effectPath and puts an instance under this node at the local
 * origin; later enables reuse it.
 */
using UnityEngine;

/// <summary>
/// 挂在特效节点上: 启用时按 effectPath 加载特效并挂到自己下面(界面模板上会先把它关掉).
/// </summary>
public class sdEffectLoad : MonoBehaviour
{
	public string effectPath = string.Empty;
	GameObject m_Effect;

	void OnEnable()
	{
		if (m_Effect != null || string.IsNullOrEmpty(effectPath))
			return;
		Singleton<sdResourceMgr>.Instance.LoadResourceImmediately(effectPath, OnLoadEffect, null, typeof(GameObject));
	}

	void OnLoadEffect(ResLoadParams param, Object obj)
	{
		// The load callback can come after this component is destroyed; Unity's destroyed-object
		// equality makes this == null true then.
		if (obj == null || this == null)
			return;
		m_Effect = Instantiate(obj) as GameObject;
		m_Effect.transform.parent = transform;
		m_Effect.transform.localPosition = Vector3.zero;
	}
}
