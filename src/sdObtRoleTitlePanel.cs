/*
 * Shows a newly earned title with its configured colour, and holds sdTime.timeScale at 0 while the
 * panel is enabled.
 */
using UnityEngine;

public class sdObtRoleTitlePanel : MonoBehaviour
{

	public UILabel title;
	public string name = string.Empty;

	// Use this for initialization
	public void Init(int id)
	{
		ShowTitleInfo(id);
		
		WndAni.ShowWndAni(this.gameObject, false, "bg_grey");
		
		Singleton<sdUICharacter>.Instance.PlayAudio("$UI_sound_1/level_up.wav");
	}

	public void HideUi()
	{
		WndAni.HideWndAni(this.gameObject, false, "bg_grey");
	}

	public void ShowTitleInfo(int id)
	{
		sdHashtable data = sdConfDataMgr.Instance().GetRoleTitleTableItem(id);

		if (data == null)
		{
			return;
		}

		name = data["titleName"].ToString();

		string colorValue = data["color"].ToString();
		// The first character of the configured colour is dropped, and the rest is parsed from
		// offset 0.
		colorValue = colorValue.Substring(1);

		title.text = name;

		title.color = NGUIText.ParseColor(colorValue, 0);
	}

	// Update is called once per frame
	void Update()
	{
		// The time scale is forced back to 0 every frame while the panel is active. OnDisable
		// restores it to 1.
		if (sdTime.timeScale != 0)
		{
			sdTime.timeScale = 0;
		}
	}

	private void OnEnable()
	{
		sdTime.timeScale = 0;
	}

	private void OnDisable()
	{
		sdTime.timeScale = 1;
	}

	private void OnDistroy()
	{
		sdTime.timeScale = 1;
	}

	private void OnClick()
	{
	}
}
