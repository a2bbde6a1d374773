using UnityEngine;
using System.IO; // StreamReader

public class WebViewFrame : MonoBehaviour
{
	private WebViewObject webViewObject;
	public Camera targetCamera;

	public static bool isOpenedNaive = false;

	public UIWidget frame;

#if UNITY_EDITOR_WIN
	private float x;
	private float y;
	private float width_percent;
	private float height_percent;
	private bool bgmChanged;
	private string url = string.Empty;
#endif

	void Start()
	{
		if(webViewObject != null)	return;

		GameObject UICam = GameObject.Find ("UICamera");
		if (UICam != null) {
			targetCamera = UICam.camera;
		} else {
			Debug.Log ("[WebView] Error! No UICamera");
			return;
		}

		webViewObject = (new GameObject("WebViewObject")).AddComponent<WebViewObject>();

            Vector3[] frame_corners = frame.worldCorners;



            Vector3 screen_right_down = targetCamera.WorldToScreenPoint (frame_corners [2]);
            Vector3 screen_left_up = targetCamera.WorldToScreenPoint (frame_corners [0]);

            int left = 0;
            int top = 0;
            int right = Mathf.RoundToInt (Screen.currentResolution.width * 0.8f);
            int bottom = Screen.currentResolution.height;

#if UNITY_EDITOR_WIN
		webViewObject.Init (null);
		webViewObject.LoadURL (url);
		webViewObject.SetMargins (left, top, right, bottom);
#endif
		}

	public void ShowURL( string URL)
	{
		Debug.Log ("[WebView] ShowURL: " + URL);
		gameObject.SetActive (true);

	#if UNITY_EDITOR_WIN
		url = URL;
		if(webViewObject == null)	{
			Start();
			webViewObject.SetVisibility (true);
		}else {
			ReSelectCamera ();
			webViewObject.LoadURL (URL);
			webViewObject.SetVisibility (true);
		}
#else
		if (webViewObject == null) {
			Start();
			if (webViewObject == null)	return;
			webViewObject.Init();
			ReSelectCamera ();
			webViewObject.LoadURL(URL);
			webViewObject.SetVisibility(true);
		}else {
			if(!ReSelectCamera ())		return;
			webViewObject.LoadURL (URL);
			webViewObject.SetVisibility (true);
		}
	#endif
	}

	public bool ReSelectCamera ()
	{
		GameObject UICam = GameObject.Find ("UICamera");
		
		if (UICam != null) {
			targetCamera = UICam.camera;
		} else {
			Debug.Log ("[WebView] Error! No UICamera");
			return false;
		}
		
		Vector3[] frame_corners = frame.worldCorners;
		
		Vector3 screen_right_down = targetCamera.WorldToScreenPoint (frame_corners [2]);
		Vector3 screen_left_up = targetCamera.WorldToScreenPoint (frame_corners [0]);
		
		int left = 0;
		int top = 0;
		int right = Mathf.RoundToInt (Screen.currentResolution.width * 0.8f);
		int bottom = Screen.currentResolution.height;
		
		webViewObject.SetMargins (left, top, right, bottom);
		return true;
	}
	
	
	public void SetVisibility( bool b)
	{
		if (webViewObject == null)
		{
			return;	// ネイティブのWebViewオブジェクトを作ったりしない
		}

		webViewObject.SetVisibility(b);
		gameObject.SetActive (b);	// 最適化に必要
		isOpenedNaive = b;
	}

	void OnClick()
	{

		SetVisibility (false);
	}
}
