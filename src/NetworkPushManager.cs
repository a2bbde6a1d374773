using UnityEngine;

public class NetworkPushManager{       
	public NetworkPushManager(){}
	private static NetworkPushManager g_instance = null;
	public static NetworkPushManager Instance{       
		get{
			if (g_instance == null)
				g_instance = new NetworkPushManager();

			return g_instance;
		}
	}

	private bool _recvToken;
	private string _Token;

	public string GetToken(){
		return _Token;
	}
	
	public void Awake(){

		_recvToken = false;
		_Token = string.Empty;
	}

	public void Update(){
		if (!_recvToken) {
			AndroidJavaObject current_activity = null;
#if UNITY_IOS	
#elif UNITY_ANDROID	
			AndroidJavaClass jclass = new AndroidJavaClass ("net.lanteto.sdggfTW.UnityActivity");                
			current_activity = jclass.GetStatic<AndroidJavaObject> ("instance");
#endif				

			if (current_activity == null)
				return;
			_Token = current_activity.Call<string> ("GetGCMRegistrationId");	
			if (_Token != null) {
				_recvToken = true;
			}
		}
	}
}
