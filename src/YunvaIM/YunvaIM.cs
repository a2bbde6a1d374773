/*
 * Keeps a static table of object callbacks per protocol, chained into multicast delegates and
 * fired by Invoke. Also provides a MonoBehaviour singleton base that is found in the scene or
 * created on first access, and a small pair holding an event type with its payload.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace YunvaIM
{
    #region 事件监听
	public static class EventListenerManager
	{
		private static Dictionary<ProtocolEnum, Delegate> mProtocolEventTable = new Dictionary<ProtocolEnum, Delegate>();
		
		public static void AddListener(ProtocolEnum protocolEnum, Callback<object> kHandler) {
			lock (mProtocolEventTable) {
				if (!mProtocolEventTable.ContainsKey (protocolEnum)) {
					mProtocolEventTable.Add (protocolEnum, null);
				}
				// The null entry added above lets the cast and + build the first delegate; later
				// adds chain more handlers in order.
				mProtocolEventTable [protocolEnum] = (Callback<object>)mProtocolEventTable [protocolEnum] + kHandler;
			}
		}
		
		public static void RemoveListener(ProtocolEnum protocolEnum, Callback<object> kHandler) {
			lock (mProtocolEventTable) {
				if (mProtocolEventTable.ContainsKey (protocolEnum)) {
					mProtocolEventTable [protocolEnum] = (Callback<object>)mProtocolEventTable [protocolEnum] - kHandler;
					// Removing the last handler leaves null, so the key is dropped and Invoke then
					// finds no entry.
					if (mProtocolEventTable [protocolEnum] == null) {
						mProtocolEventTable.Remove (protocolEnum);
					}
				}
			}
		}
		
		public static void Invoke(ProtocolEnum protocolEnum, object arg1) {
			try {
				Delegate del;
				if (mProtocolEventTable.TryGetValue (protocolEnum, out del)) {
					Callback<object> callBack = (Callback<object>)del;
					if (callBack != null) {
						callBack (arg1);
					}
				}
			} catch (Exception e) {
				// Handler exceptions are logged and not rethrown; a throwing handler stops the
				// later handlers in the chain, but not the caller.
				Debug.LogException (e);
			}
		}

		public static void UnInit()
		{
			mProtocolEventTable.Clear();
		}
	}
	#endregion

    #region 单件
	public abstract class MonoSingleton<T> : MonoBehaviour where T : MonoSingleton<T>
	{
		private static T m_Instance = null;
		public static T instance
		{
			get 
			{
				if (m_Instance == null) 
				{
					// A component already in the scene is preferred; only a newly created
					// GameObject gets Init called here.
					m_Instance = GameObject.FindObjectOfType(typeof(T)) as T;
					
					if (m_Instance == null)
					{
						m_Instance = new GameObject("Singleton of " + typeof(T).ToString(), typeof(T)).GetComponent<T>();
						m_Instance.Init();
					}
				}
				
				return m_Instance;
			}
		}
		
		void Awake()
		{
			if (m_Instance == null) 
			{
				m_Instance = this as T;
			}
		}
		
		public void Create()
		{
		}
		
		public virtual void Init()
		{
		}
		
		void OnApplicationQuit()
		{
			// Clearing on quit makes a later access search or create again instead of returning a
			// destroyed object.
			m_Instance = null;
		}
	}
	#endregion

    #region 事件触发数据管理
	public class InvokeEventClass
	{
		public ProtocolEnum eventType;
		public object dataObj;
		
		public InvokeEventClass (ProtocolEnum EventType, object DataObj)
		{
			eventType = EventType;
			dataObj = DataObj;
		}
	}
	#endregion
}
