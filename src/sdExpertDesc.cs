/*
 * Shows the expert description panel: the first call loads the prefab and instantiates it under
 * the UI root, and later calls reactivate the same instance.
 */
using UnityEngine;

// 专精说明面板
public class sdExpertDesc : Singleton<sdExpertDesc>
{
	const string PANEL_PATH = "UI/UIPrefab/sdExpertDesc.prefab";
	GameObject m_Panel = null;

	public void OpenPanel()
	{
		if (m_Panel != null)
		{
			m_Panel.SetActive(true);
			return;
		}
		Singleton<sdResourceMgr>.Instance.LoadResourceImmediately(PANEL_PATH, OnLoadPanel, new ResLoadParams());
	}

	void OnLoadPanel(ResLoadParams param, Object obj)
	{
		// A failed load leaves m_Panel null, so the next OpenPanel tries to load it again.
		if (obj == null)
			return;
		m_Panel = GameObject.Instantiate(obj) as GameObject;
		m_Panel.name = "sdExpertDesc";
		m_Panel.transform.parent = Singleton<sdUICharacter>.Instance.UIRoot.transform;
		m_Panel.transform.localPosition = Vector3.zero;
		m_Panel.transform.localScale = Vector3.one;
		m_Panel.SetActive(true);
	}
}
