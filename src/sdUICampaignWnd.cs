/*
 * Declares CampaignRes, a holder for one campaign's UI object, atlas, sprites, title and battle ID
 * whose constructor allocates six level-button slots, plus a click behaviour.
 */
using UnityEngine;

internal class CampaignRes
{
    public CampaignRes()
    {
        this.m_LevelBtn = new GameObject[6];
    }

    public UnityEngine.GameObject m_obj;
    public UIAtlas m_Atlas;
    public UISprite m_CampaignBG;
    public UISprite m_RedLine;
    public UnityEngine.GameObject[] m_LevelBtn;
    public string m_Title;
    public int m_BattleID;
}

public class BackToMainCity : MonoBehaviour
{
    private void OnClick()
    {
      
    }
}
