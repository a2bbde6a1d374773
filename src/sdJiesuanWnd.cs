using UnityEngine;

/// <summary>
/// 结算窗口
/// </summary>
public class sdJiesuanWnd : MonoBehaviour
{
	// 停止关卡背景音乐(@GameLevel/@BGM/LevelSound)
	public static void StopBgSound()
	{
		GameObject level = GameObject.Find("@GameLevel");
		if (level == null)
			return;
		Transform levelSound = level.transform.FindChild("@BGM/LevelSound");
		if (levelSound != null)
		{
			AudioSource source = levelSound.GetComponent<AudioSource>();
			if (source != null)
				source.Stop();
		}
	}
}
