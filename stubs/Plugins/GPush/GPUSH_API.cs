// Stand-in for the push/device SDK (see README): GPUSH_API. There is no device: the build is not under
// store review, the battery is full, and opening a page or restarting is only logged.
using UnityEngine;

public static class GPUSH_API
{
	/// <summary>1 while the build is under store review, else 0.</summary>
	public static int IsReview()
	{
		return 0;
	}

	/// <summary>Battery charge in percent.</summary>
	public static int getMobileBatterNum()
	{
		return 100;
	}

	public static void OpenUrl(string url)
	{
		Debug.Log("GPUSH_API.OpenUrl " + url);
	}

	public static void Restart()
	{
		Debug.Log("GPUSH_API.Restart");
	}
}
