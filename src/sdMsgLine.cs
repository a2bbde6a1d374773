using UnityEngine;

/// <summary>
/// Holds a message line's label, background and show times.
/// </summary>
public class sdMsgLine : MonoBehaviour
{
	public UILabel txt;
	public UISprite bg;
	public float fShowStartTime;
	public float fRealShowStartTime;

	void Awake()
	{
	}

	// Update is called once per frame
	void Update()
	{
	}
	
	void SetFont()
	{
	}
}
