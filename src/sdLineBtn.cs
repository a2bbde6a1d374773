/*
 * Button for one instance line of a scene. SetInfo labels it and highlights it when it is the
 * player's current instance. Clicking another line asks for confirmation before switching scenes.
 */
using UnityEngine;

public class sdLineBtn : MonoBehaviour
{
    uint insId;
    int line;
    public UILabel text;
    public UISprite back;
    public void SetInfo(HeaderProto.SInstanceLineInfo info)
    {
        insId = info.m_InstanceID;
        // Line IDs start at 0 but are shown from 1, so m_LineID 0 appears as "1" followed by the
        // localized "Line" text.
        line = (int)info.m_LineID + 1;
        text.text = line.ToString() + sdConfDataMgr.Instance().GetShowStr("Line");
        if (sdGlobalDatabase.Instance.SceneId == insId)
        {
            back.spriteName = "btn_3";
            Singleton<sdUICharacter>.Instance.SetCurLine(line);
        }
        else
            back.spriteName = "btn";
    }
    void Confirm()
    {
        sdUICharacter.SwitchScene(2, (int)insId);
    }
    void OnClick()
    {
        // Clicking the current line only shows a notice. Any other line opens an OK/Cancel box
        // whose OK runs Confirm.
        if (sdGlobalDatabase.Instance.SceneId == insId)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("LineError"), Color.yellow);
            return;
        }
        Singleton<sdUICharacter>.Instance.ShowOkCanelMsg(sdConfDataMgr.Instance().GetShowStr("LineMsg")
            , Confirm, null, 0, -710f);
    }
}
