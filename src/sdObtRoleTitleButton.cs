/*
 * Clicking the grey backdrop closes the title panel and shows the next queued title, one per
 * click, until the queue is empty.
 */
using UnityEngine;

public class sdObtRoleTitleButton : MonoBehaviour
{
	void Start()
	{

	}

	void OnClick()
	{
		sdObtRoleTitlePanel panel = Singleton<sdRoleTitleMgr>.Instance.obtRoleTitle;

		if (gameObject.name == "bg_grey")
		{
			panel.HideUi();
			if (Singleton<sdRoleTitleMgr>.Instance.isHaveNewTitleId)
			{
				if (Singleton<sdRoleTitleMgr>.Instance.lObtTitleIds.Count > 0)
				{
					int titleId = Singleton<sdRoleTitleMgr>.Instance.lObtTitleIds[0];
					panel.Init(titleId);
					// The first queued id is shown, then removed, and the flag is cleared once
					// nothing is queued.
					Singleton<sdRoleTitleMgr>.Instance.lObtTitleIds.Remove(titleId);

					if (Singleton<sdRoleTitleMgr>.Instance.lObtTitleIds.Count <= 0)
					{
						Singleton<sdRoleTitleMgr>.Instance.isHaveNewTitleId = false;
					}
				}
			}
		}
	}
}
