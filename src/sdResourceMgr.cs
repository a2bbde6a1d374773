/*
 * Loads assets from Resources by path, mapping the file extension to an asset type. For component
 * types it returns that component from the loaded prefab. LoadResource queues a request that
 * Update completes on a later frame, while the immediate and fast variants complete at once. Both
 * paths end in Finish, which fills in the params and invokes the callback even when the asset was
 * not found (obj is null). Preloaded assets are also kept in a dictionary keyed by path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// 资源管理: 按路径加载 prefab/图集/贴图/声音等, 加载完成后以 ResLoadDelegate(param, obj) 回调.
/// 路径写法如 "UI/UIPrefab/$Home2/DivineEquipWnd.prefab": '$' 标记打包目录, 扩展名给出资源类型.
/// LoadResourceImmediately / LoadResourceFast 当场回调; LoadResource 是异步加载, 在下一帧回调.
/// 回调拿到的是原型(param._reqIndex 为 0), 由调用者 Instantiate.
/// </summary>
public class sdResourceMgr : Singleton<sdResourceMgr>
{
	class LoadRequest
	{
		public string path;
		public ResLoadDelegate callback;
		public ResLoadParams param;
		public Type type;
	}

	// 掉落物品的资源是否可用(关卡结束时置 false)
	public bool m_bDropItemValid = true;

	List<LoadRequest> m_Pending = new List<LoadRequest>();
	// 预加载且不卸载的资源
	Dictionary<string, Object> m_DontUnload = new Dictionary<string, Object>();

	// 按路径同步取资源
	public Object Load(string path)
	{
		return LoadAsset(path, null);
	}

	// 异步加载: 下一帧回调
	public void LoadResource(string path, ResLoadDelegate callback, ResLoadParams param = null, Type type = null)
	{
		LoadRequest req = new LoadRequest();
		req.path = path;
		req.callback = callback;
		req.param = param;
		req.type = type;
		m_Pending.Add(req);
	}

	// 立即加载并回调
	public void LoadResourceImmediately(string path, ResLoadDelegate callback, ResLoadParams param = null, Type type = null)
	{
		Finish(path, callback, param, type);
	}

	public void LoadResourceFast(string path, ResLoadDelegate callback, ResLoadParams param = null, Type type = null)
	{
		Finish(path, callback, param, type);
	}

	public void PreLoadResourceDontUnload(string path, Type type = null)
	{
		Object obj = LoadAsset(path, type);
		if (obj != null)
			m_DontUnload[path] = obj;
	}

	public void PreLoadResourceDontUnloadFast(string path, Type type = null)
	{
		PreLoadResourceDontUnload(path, type);
	}

	void Update()
	{
		if (m_Pending.Count == 0)
			return;
		// The queue is copied and cleared before any callback runs. A callback that calls
		// LoadResource again therefore queues for the following Update instead of changing the
		// list being iterated.
		LoadRequest[] list = m_Pending.ToArray();
		m_Pending.Clear();
		foreach (LoadRequest req in list)
			Finish(req.path, req.callback, req.param, req.type);
	}

	void Finish(string path, ResLoadDelegate callback, ResLoadParams param, Type type)
	{
		Object obj = LoadAsset(path, type);
		// A caller passing null still gets a params object. A supplied one is changed in place:
		// its _name is set to the path and its _reqIndex reset to 0.
		if (param == null)
			param = new ResLoadParams();
		param._name = path;
		param._reqIndex = 0;
		if (callback != null)
			callback(param, obj);
	}

	// 路径去掉扩展名后交给 Resources.Load('$' 留在名字里, 如 "$TipWnd"); 组件类型(如 UIAtlas)取 prefab 上的该组件
	public static Object LoadAsset(string path, Type type)
	{
		if (string.IsNullOrEmpty(path))
			return null;
		string ext = Path.GetExtension(path).ToLower();
		string resPath = path;
		// Example: 'UI/$TipWnd.prefab' has the extension '.prefab' (7 characters). That leaves
		// 'UI/$TipWnd' as the Resources name and GameObject as the type.
		if (ext.Length > 0)
			resPath = resPath.Substring(0, resPath.Length - ext.Length);
		if (type == null)
			type = TypeOfExtension(ext);
		// A component type is loaded by loading the prefab GameObject and taking the component
		// from it. A missing prefab or a missing component both give null.
		if (typeof(Component).IsAssignableFrom(type))
		{
			GameObject go = Resources.Load(resPath, typeof(GameObject)) as GameObject;
			return go == null ? null : go.GetComponent(type);
		}
		return Resources.Load(resPath, type);
	}

	static Type TypeOfExtension(string ext)
	{
		switch (ext)
		{
			case ".prefab":
				return typeof(GameObject);
			case ".png":
			case ".jpg":
			case ".tga":
				return typeof(Texture);
			case ".mat":
				return typeof(Material);
			case ".ogg":
			case ".wav":
			case ".mp3":
				return typeof(AudioClip);
			case ".txt":
			case ".bytes":
			case ".csv":
				return typeof(TextAsset);
		}
		return typeof(Object);
	}
}
