/*
 * Routes a click on a gem-merge control to sdRoleWnd_1 or GemMergeUI by the myType value set on
 * this component; None does nothing. SetChoosen toggles the child named DoProtect, found once and
 * then cached.
 */
using UnityEngine;

public class GemMergeClick : MonoBehaviour 
{

	public enum GemMergeClickType
	{
		None,
        Merge,
        MergeAll,
		CloseMerge,
		Choosen,
		GemLink,
	}
	/// <summary>
	/// Chosen per instance; selects the branch OnClick takes.
	/// </summary>
	public GemMergeClickType myType = GemMergeClickType.None;
	private Transform sprite;
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	void OnClick()
	{
		if (myType == GemMergeClickType.Merge)
		{
			sdRoleWnd_1.Instance.OnGemMerge();
		}
        else if (myType == GemMergeClickType.MergeAll)
        {
            sdRoleWnd_1.Instance.OnGemAllMerge();
        }
		else if (myType == GemMergeClickType.CloseMerge)
		{
			sdRoleWnd_1.Instance.HideGemMerge();
			GemMergeUI.ResetUI();
		}
		else if (myType == GemMergeClickType.Choosen)
		{
			GemMergeUI.SetChoosen();
		}
		else if (myType == GemMergeClickType.GemLink)
		{
			sdRoleWnd_1.Instance.ShowLinkGem();
		}

	}
	public void SetChoosen(bool bshow)
	{
		if (sprite == null)
		{
			sprite = transform.FindChild("DoProtect");
		}
		sprite.gameObject.SetActive(bshow);
	}
}
