/*
 * Shows one guild boss damage-reward row. ReflashItemUI loads the award config, shows its damage
 * threshold and up to two reward icons, and picks a status sprite. That sprite depends on the
 * boss's total damage and on whether the main character took part.
 */
using UnityEngine;

public class sdGuildBossAwardItem : MonoBehaviour
{

    public int m_iBossID;

    public int m_iAwardID;

    public int index = -1;

    public GameObject lbDamage;

    public GameObject item0;

    public GameObject item1;

    public GameObject ok;

    // Use this for initialization
    private void Awake()
    {

    }

    private void Start()
    {

    }

    private void Update()
    {

    }

    private void OnClick()
    {
    }

    public void ReflashItemUI(int iBossID, int iAwardID)
    {
        // Zero or negative IDs reset the fields, set index to -1 and hide the row.
        if (iAwardID <= 0 || iBossID <= 0)
        {
            m_iBossID = 0;
            m_iAwardID = 0;
            index = -1;
            gameObject.SetActive(false);
            return;
        }
        m_iBossID = iBossID;
        m_iAwardID = iAwardID;
        gameObject.SetActive(true);

        GuildBossAwardItem item = sdConfDataMgr.Instance().GetGuildBossAwardItem(m_iAwardID);
        // With no award config the row stays visible with whatever its widgets showed before.
        if (item == null)
        {
            return;
        }
        if (lbDamage)
        {
            lbDamage.GetComponent<UILabel>().text = item.iBlood.ToString();
        }
        if (item0 != null)
        {
            // Each reward slot is shown only for a positive item template ID.
            if (item.iAddItemTID1 > 0)
            {
                item0.GetComponent<sdItemIcon_1>().SetInfo((ulong)item.iAddItemTID1, item.iAddItemNum1);
                item0.SetActive(true);
            }
            else
            {
                item0.SetActive(false);
            }
        }
        if (item1 != null)
        {
            if (item.iAddItemTID2 > 0)
            {
                item1.GetComponent<sdItemIcon_1>().SetInfo((ulong)item.iAddItemTID2, item.iAddItemNum2);
                item1.SetActive(true);
            }
            else
            {
                item1.SetActive(false);
            }
        }
        if (ok)
        {
            // FB3 is the default, kept when the boss is not found or its damage is below the
            // threshold.
            ok.GetComponent<UISprite>().spriteName = "FB3";
            HeaderProto.SGuildBoss gBoss = Singleton<sdGuildBossMgr>.Instance.GetGuildBossByTID(m_iBossID);
            if (gBoss != null)
            {
                ulong myRoleID = Singleton<sdGlobalDatabase>.Instance.mainChar.DBID;
                bool isJoin = false;
                // Only the first m_Count participants are checked.
                for (int i = 0; i < gBoss.m_Count; ++i)
                {
                    if (gBoss.m_Participants[i].m_RoleDBID == myRoleID)
                    {
                        isJoin = true;
                        break;
                    }
                }
                // Damage at or above the threshold gives FB1 if the main character joined,
                // otherwise FB2. A 5000 threshold with 6000 damage and the player listed gives
                // FB1.
                if (gBoss.m_Damage >= (ulong)item.iBlood)
                {
                    if (isJoin)
                    {
                        ok.GetComponent<UISprite>().spriteName = "FB1";
                    }
                    else
                    {
                        ok.GetComponent<UISprite>().spriteName = "FB2";
                    }
                }
            }
        }
    }
}
