/*
 * Fills one world-boss reward row. Given a rank-table index, it looks up the row's rank range and
 * two reward items through sdConfDataMgr. It then sets a rank sprite and/or rank label, and passes
 * each item id and count to an sdItemIcon_1 component. Index 0 resets the cached values and hides
 * the row instead.
 */
using UnityEngine;

public class sdUIWorldBossAwardIcon : MonoBehaviour {

    public GameObject bg;
    public GameObject awardbg;

    public GameObject picRank;
    public GameObject lbRank;

    public GameObject item0;
    public GameObject item1;

    private int m_iIndex;

    /// <summary>
    /// Inclusive rank range read from the config row; both go back to 1 when the row is hidden.
    /// </summary>
    private int m_iStart = 1;
    private int m_iEnd = 1;

    /// <summary>
    /// Id and count of the first and second reward entries; all are 0 after a reset.
    /// </summary>
    private int m_iItem0;
    private int m_iItemCount0;
    private int m_iItem1;
    private int m_iItemCount1;

    void Update()
    {
       
    }

    void OnClick()
    {
      
    }


    /// <summary>
    /// Index 0 is reserved for hiding the row. Any other index shows the GameObject before the
    /// lookup, so a missing config row leaves it visible with the values from the previous call.
    /// </summary>
    public void SetIdAndReflashUI(int iIndex)
    {
        if (iIndex == 0)
        {           
            m_iIndex = 0;
            m_iStart = 1;
            m_iEnd = 1;            
            m_iItem0 = 0;
            m_iItemCount0 = 0;
            m_iItem1 = 0;
            m_iItemCount1 = 0;
           
            gameObject.SetActive(false);
        }
        else
        {
            gameObject.SetActive(true);

            m_iIndex = iIndex;

            sdHashtable tb = sdConfDataMgr.Instance().GetWorldBossRankItem(m_iIndex);
            if (tb == null)
                return;

            // int.Parse throws unless each value's text is an integer; the i1 and i2 keys address
            // the first and second RewardItems entries.
            m_iStart = int.Parse(tb["Start"].ToString());
            m_iEnd = int.Parse(tb["End"].ToString());
            m_iItem0 = int.Parse(tb["RewardItems.i1.ItemID"].ToString());
            m_iItemCount0 = int.Parse(tb["RewardItems.i1.Count"].ToString());
            m_iItem1 = int.Parse(tb["RewardItems.i2.ItemID"].ToString());
            m_iItemCount1 = int.Parse(tb["RewardItems.i2.Count"].ToString());

            // A single-rank row hides the label for ranks 1 to 3 and uses a dedicated sprite for
            // each. Any other single rank, e.g. 7, uses the fourth sprite and shows 7 in the
            // label.
            if (m_iStart == m_iEnd)
            {
                if (lbRank)
                    lbRank.SetActive(false);

                if (m_iStart == 1)
                {
                    if (picRank)
                        picRank.GetComponent<UISprite>().spriteName = "if-n1";
                }
                else if (m_iStart == 2)
                {
                    if (picRank)
                        picRank.GetComponent<UISprite>().spriteName = "if-n2";
                }
                else if (m_iStart == 3)
                {
                    if (picRank)
                        picRank.GetComponent<UISprite>().spriteName = "if-n3";
                }
                else
                {
                    if (picRank)
                        picRank.GetComponent<UISprite>().spriteName = "if-n4";

                    if (lbRank)
                    {
                        lbRank.SetActive(true);
                        lbRank.GetComponent<UILabel>().text = "第" + m_iStart.ToString() + "名";
                    }
                }
            }
            else
            {
                // Ranges use the fifth sprite; e.g. Start 4, End 10 gives the label 4-10, while
                // End 999999 with Start 51 prints 50 followed by a suffix.
                if (picRank)
                    picRank.GetComponent<UISprite>().spriteName = "if-n5";

                if (lbRank)
                {
                    if (m_iEnd == 999999)
                    {
                        lbRank.SetActive(true);
                        lbRank.GetComponent<UILabel>().text = "第" + (m_iStart-1).ToString() + "名以後";
                    }
                    else
                    {
                        lbRank.SetActive(true);
                        lbRank.GetComponent<UILabel>().text = "第" + m_iStart.ToString() + "-" + m_iEnd.ToString() + "名";
                    }
                }
            }

            // Each icon slot is optional; the id is cast to ulong for SetInfo.
            if(item0)
                item0.GetComponent<sdItemIcon_1>().SetInfo((ulong)m_iItem0, m_iItemCount0);

            if(item1)
                item1.GetComponent<sdItemIcon_1>().SetInfo((ulong)m_iItem1, m_iItemCount1);
        }     
    }
}
