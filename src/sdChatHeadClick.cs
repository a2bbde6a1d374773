/*
 * Opens the town interaction window for the player behind a clicked chat head, passing charinfo as
 * a one-item list. Only head type 1 reacts, and a click on the player's own character shows a
 * message instead.
 */
using UnityEngine;

public class sdChatHeadClick : MonoBehaviour
{
    public int iHeadType;
    public charInfo charinfo = new charInfo();

    void Awake()
    {
    
    }

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnClick()
    {
		if (iHeadType == 1)
		{
			if (charinfo.DBID == sdGlobalDatabase.Instance.mainChar.DBID)
			{
				Singleton<sdUICharacter>.Instance.ShowMsgLine("不能對自己操作！", MSGCOLOR.Yellow);
				return;
			}
            System.Collections.Generic.List<charInfo> tbPlayerInfo = new System.Collections.Generic.List<charInfo>();
			tbPlayerInfo.Add(charinfo);
			Singleton<sdUICharacter>.Instance.ShowTownInteraction( true, tbPlayerInfo,1);
		}
    }
}
