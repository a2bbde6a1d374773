using UnityEngine;
using System;


public class PushManager
{

	private static PushManager g_instance = null;

	private byte[] m_deviceToken;

	public static void createInstance()
	{
		if(g_instance != null)	return;

		g_instance = new PushManager();
	}

	public static void update()
	{
		#if UNITY_IPHONE
		#elif UNITY_ANDROID
		#endif
	}

	public static void pushLocal(string text, DateTime pushTime)
	{

		TimeSpan temp = pushTime - DateTime.Now;
		Debug.Log(",temp.TotalSeconds = " + temp.TotalSeconds);

		#if UNITY_IPHONE
		#elif UNITY_ANDROID
		AndroidJavaClass jc = new AndroidJavaClass( "com.unity3d.player.UnityPlayer" );
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity" );

		jo.Call("sendNotificationLocalAlarm", "G?W?F?lFR", text, (long)temp.TotalSeconds);
		#endif
	}

	public static void deletePushObjects()
	{
		#if UNITY_IPHONE
		#elif UNITY_ANDROID
		AndroidJavaClass jc = new AndroidJavaClass( "com.unity3d.player.UnityPlayer" );
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity" );

		jo.Call("canselNotificationLocalAll");
		#endif
	}
}
