/*
 * Reuses effect instances, keyed by resource path. LoadResource pops a pooled instance or
 * instantiates the prefab, then places and activates it and calls back synchronously; a missing
 * prefab calls back with null and _reqIndex 0. UnloadResource deactivates and detaches the
 * instance and pushes it under the given path, which must match the load path for the instance to
 * be reused.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 特效池: LoadResource 取一个特效实例(池里有同名的就复用, 否则由 prefab 实例化), 放到 param.pos/rot/scale,
/// 以 param._reqIndex = uint.MaxValue 回调, 表示 obj 就是可直接使用的实例; 用完以 UnloadResource 还回池里.
/// </summary>
public class EffectPool : Singleton<EffectPool>
{
	Dictionary<string, Stack<GameObject>> m_Pool = new Dictionary<string, Stack<GameObject>>();

	public void LoadResource(string path, ResLoadDelegate callback, ResLoadParams param = null)
	{
		if (param == null)
			param = new ResLoadParams();
		GameObject effect = null;
		Stack<GameObject> pool;
		if (m_Pool.TryGetValue(path, out pool))
		{
			// Destroyed instances compare equal to null in Unity, so they are popped and dropped
			// until a live one turns up or the stack is empty.
			while (pool.Count > 0 && effect == null)
				effect = pool.Pop();
		}
		if (effect == null)
		{
			GameObject prefab = sdResourceMgr.LoadAsset(path, typeof(GameObject)) as GameObject;
			if (prefab == null)
			{
				param._name = path;
				param._reqIndex = 0;
				if (callback != null)
					callback(param, null);
				return;
			}
			effect = Instantiate(prefab) as GameObject;
		}
		effect.transform.position = param.pos;
		effect.transform.rotation = param.rot;
		effect.transform.localScale = param.scale;
		effect.SetActive(true);
		param._name = path;
		param._reqIndex = uint.MaxValue;
		if (callback != null)
			callback(param, effect);
	}

	public void UnloadResource(string path, GameObject effect)
	{
		if (effect == null)
			return;
		effect.SetActive(false);
		// The effect is detached so that destroying its former parent does not also destroy the
		// pooled instance.
		effect.transform.parent = null;
		Stack<GameObject> pool;
		if (!m_Pool.TryGetValue(path, out pool))
		{
			pool = new Stack<GameObject>();
			m_Pool[path] = pool;
		}
		pool.Push(effect);
	}
}
