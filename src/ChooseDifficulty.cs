using UnityEngine;

/// <summary>
/// 世界地图的难度按钮 (bt_difficulty1..3): 选中后成为当前战役难度.
/// </summary>
public class ChooseDifficulty : MonoBehaviour
{
	// 1 普通, 2 精英, 3 专家; 0 时取按钮名的最后一位
	public int difficulty = 0;

	int GetDifficulty()
	{
		if (difficulty == 0)
		{
			string name = gameObject.name;
			int.TryParse(name.Substring(name.Length - 1), out difficulty);
		}
		return difficulty;
	}

	/// <summary>
	/// Makes this button's difficulty current; only its "select" mark is shown among the three buttons.
	/// </summary>
	public void ActiveDifficulty()
	{
		int current = GetDifficulty();
		Singleton<sdUICharacter>.Instance.iCampaignDifficulty = current;
		for (int i = 1; i <= 3; ++i)
		{
			GameObject btn = GameObject.Find("bt_difficulty" + i);
			if (btn == null)
			{
				continue;
			}
			Transform select = btn.transform.FindChild("select");
			if (select != null)
			{
				select.gameObject.SetActive(i == current);
			}
		}
	}

	void OnClick()
	{
		ActiveDifficulty();
		sdWorldMapPath.SetLevel(sdWorldMapPath.GetCampaignValid(GetDifficulty()), false);
		sdWorldMapPath.SetWorldCameraPos();
	}
}
