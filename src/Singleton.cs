/*
 * Lazily creates one instance per type T on first Instance access. Component types get a new
 * GameObject kept across scene loads, and a destroyed component is detected through Unity's null
 * check and recreated.
 */
using System;
using UnityEngine;

// 每个类型一个实例, 第一次用到时创建; 组件类型放在一个切换场景时不销毁的物体上
public class Singleton<T> : MonoBehaviour where T : class, new()
{
	private static T instance = null;

	public static T Instance
	{
		get
		{
			if (instance == null || (instance is UnityEngine.Object obj && obj == null))
			{
				if (typeof(Component).IsAssignableFrom(typeof(T)))
				{
					GameObject go = new GameObject(typeof(T).Name);
					UnityEngine.Object.DontDestroyOnLoad(go);
					instance = go.AddComponent(typeof(T)) as T;
				}
				else
				{
					instance = new T();
				}
			}
			return instance;
		}
	}
}
