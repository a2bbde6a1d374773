/*
 * Runs the settings window: each time it is enabled it calls for line info and refreshes the
 * camera-angle button, and on start it shows or hides two objects by the channel code.
 * ShowLineInfo lays out one button per scene line from the server reply in a two-column grid,
 * reusing buttons kept in list across calls and hiding any beyond the reply's count.
 */
using static CliProto;
using System;
using System.Collections.Generic;
using UnityEngine;

public class sdConfigWnd : MonoBehaviour
{
	public GameObject copyItem;

	public UISprite drag;

	public UILabel text;

	/// <summary>
	/// Buttons created by ShowLineInfo, kept so later replies reuse them instead of cloning again.
	/// </summary>
	private List<sdLineBtn> list = new List<sdLineBtn>();

	public GameObject caihongObj;

	public GameObject kefuObj;

	private void OnEnable()
	{
		sdEnterScene.notifeLineInfo();
		ConfigWndBtn.UpdateAngleAndControl();
	}

	private void Start()
	{
		this.caihongObj.SetActive(true);
		this.kefuObj.SetActive(true);
		string channelCode = GHome.GetInstance().GetChannelCode();
		UnityEngine.Debug.Log("channelcode  " + channelCode);
		// An empty code hides both objects, a listed code hides both, A1 keeps both, and any other
		// code hides only kefuObj.
		if (channelCode != string.Empty)
		{
			if (channelCode == "G10" || channelCode == "G15" || channelCode == "G16" || channelCode == "G22" || channelCode == "G28" || channelCode == "G32" || channelCode == "G13" || channelCode == "G34" || channelCode == "G27" || 
                channelCode == "G39" || channelCode == "G14" || channelCode == "G39" || channelCode == "G54" || channelCode == "G51" || channelCode == "G61" || channelCode == "G59" || channelCode == "G55" || channelCode == "G87" || channelCode == "G89")
			{
				this.caihongObj.SetActive(false);
				this.kefuObj.SetActive(false);
			}
			else if (channelCode == "A1")
			{
				UnityEngine.Debug.Log("g+");
			}
			else
			{
				this.kefuObj.SetActive(false);
			}
		}
		else
		{
			this.caihongObj.SetActive(false);
			this.kefuObj.SetActive(false);
		}
	}

	public void ShowLineInfo(GC_GET_LINE_INFO_ACK refMSG)
	{
		int num = (int)refMSG.m_SceneLineInfos.m_Count;
		for (int i = 0; i < num; i++)
		{
			// A new button is cloned only when the reply has more lines than any earlier one.
			if (i >= this.list.Count)
			{
				GameObject gameObject = UnityEngine.Object.Instantiate(this.copyItem) as GameObject;
				gameObject.transform.parent = this.copyItem.transform.parent;
				gameObject.transform.localScale = this.copyItem.transform.localScale;
				gameObject.transform.localRotation = this.copyItem.transform.localRotation;
				Vector3 localPosition = this.copyItem.transform.localPosition;
				// Odd indexes mirror x into the second column and each pair moves 80 down; e.g. i
				// = 3 lands at -x and 80 below copyItem.
				if (i % 2 == 1)
				{
					localPosition.x = -localPosition.x;
				}
				localPosition.y -= (float)(i / 2 * 80 * 1);
				gameObject.transform.localPosition = localPosition;
				this.list.Add(gameObject.GetComponent<sdLineBtn>());
			}
			this.list[i].SetInfo(refMSG.m_SceneLineInfos.m_LineInfo[i]);
			this.list[i].gameObject.SetActive(true);
		}
		// Hides buttons left from a longer earlier reply.
		for (int j = Math.Max(num, 0); j < this.list.Count; j++)
		{
			this.list[j].gameObject.SetActive(false);
		}
		if (this.drag != null)
		{
			// Scroll height grows by 92 per row plus one row; e.g. 5 lines give (2 + 1) * 92 =
			// 276.
			this.drag.height = (num / 2 + 1) * 92 * 1;
		}
	}
}
