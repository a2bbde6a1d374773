// Stand-in for the WebViewObject plug-in (see README): a native web view over the game.
// There is no browser: it keeps the page address, margins and visibility it was given.
using System;
using UnityEngine;

public class WebViewObject : MonoBehaviour
{
	Action<string> mCallback;

	public string url { get; private set; }
	public bool visible { get; private set; }
	public int marginLeft { get; private set; }
	public int marginTop { get; private set; }
	public int marginRight { get; private set; }
	public int marginBottom { get; private set; }

	/// <summary>cb receives messages the page sends to the game.</summary>
	public void Init(Action<string> cb = null)
	{
		mCallback = cb;
	}

	public void LoadURL(string url)
	{
		this.url = url;
	}

	public void SetMargins(int left, int top, int right, int bottom)
	{
		marginLeft = left;
		marginTop = top;
		marginRight = right;
		marginBottom = bottom;
	}

	public void SetVisibility(bool v)
	{
		visible = v;
	}
}
