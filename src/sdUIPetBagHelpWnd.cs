/*
 * Fills the pet bag help window from sdConfDataMgr's m_PetBagHelpItemDB. Each matching config
 * entry gets a title row, and each '|' separated ID in its strArray gets a sdUIPetBagHelpItem
 * cell, laid out two per row beneath the title. Title and cell objects are cloned on demand from
 * the titleItem and fromItem templates and kept in two lists, so later refreshes add only what is
 * missing and hide the leftovers. ReflashPetBagHelpUI, reached through ActivePetBagHelpWnd, lists
 * entries of type 1 or 2, and ActiveGemWnd lists entries of type 3. Both end by resetting the
 * parent UIScrollView.
 */
using UnityEngine;
using System.Collections.Generic;

public class sdUIPetBagHelpWnd : MonoBehaviour 
{
    public GameObject titleItem;
    /// <summary>
    /// Cloned title rows; this class only adds to the list, and unused rows are deactivated rather
    /// than destroyed.
    /// </summary>
    public List<GameObject> m_titleItemList = new List<GameObject>();
    public GameObject fromItem;
    /// <summary>
    /// Cloned source cells, reused across refreshes in list order; each must carry a
    /// sdUIPetBagHelpItem component.
    /// </summary>
    public List<GameObject> m_fromItemList = new List<GameObject>();

	// Use this for initialization
	void Awake () 
    {
	
	}

    void Start()
    {
	    
    }
	
	// Update is called once per frame
	void Update () 
    {
	
	}

    void OnClick()
    {

    }

    /// <summary>
    /// Hides this window through HideWndAni3 with zero delay, the same call
    /// sdUIPetBagHelpItem.OnClickCloseWnd uses for the help window.
    /// </summary>
    public void OnClose()
    {
        WndAni.HideWndAni3(gameObject,0.0f);
    }
	
    /// <summary>
    /// Builds the type 3 layout. The number of cells needed is the total count of '|' separated
    /// pieces over all type 3 entries.
    /// </summary>
    public void ActiveGemWnd()
    {
        if (titleItem == null)
        {
            return;
        }
        if (fromItem == null)
        {
            return;
        }

        // Only one title row is ensured here; the layout loop below always writes to
        // m_titleItemList[0], and the hide loop keeps only that row.
        int iRowCount = 1;
        int iCount = 0;
        for (int i = 0; i < sdConfDataMgr.Instance().m_PetBagHelpItemDB.Count; i++)
        {
            if (sdConfDataMgr.Instance().m_PetBagHelpItemDB[i].iType == 3)
            {
                string[] idArray = sdConfDataMgr.Instance().m_PetBagHelpItemDB[i].strArray.Split('|');

                iCount += idArray.Length;
            }
        }

        //cerate row
        int iTitleNum = m_titleItemList.Count;
        // Clones only the shortfall; for example, with 0 existing rows one row is created and
        // named with suffix 0.
        if (iRowCount > iTitleNum)
        {
            iRowCount -= iTitleNum;
            for (int i = 0; i < iRowCount; i++)
            {
                GameObject RowItem = (GameObject)Instantiate(titleItem);
                RowItem.name = "PetBagTitleItem" + iTitleNum.ToString();
                RowItem.transform.parent = titleItem.transform.parent;
                RowItem.transform.localPosition = titleItem.transform.localPosition;
                RowItem.transform.localScale = titleItem.transform.localScale;
                m_titleItemList.Add(RowItem);

                iTitleNum += 1;
            }
        }
   
        //Create Item
        int iInstCount = m_fromItemList.Count;
        // Creates cells only when the list is short: needing 7 with 4 already made creates 3 more,
        // named PetBagFromItem4 to PetBagFromItem6.
        if (iCount > iInstCount)
        {
            iCount -= iInstCount;
            for (int i = 0; i < iCount; i++)
            {
                GameObject ceil = (GameObject)Instantiate(fromItem);
                ceil.name = "PetBagFromItem" + iInstCount.ToString();

                ceil.transform.parent = fromItem.transform.parent;
                ceil.transform.localPosition = fromItem.transform.localPosition;
                ceil.transform.localScale = fromItem.transform.localScale;

                m_fromItemList.Add(ceil);

                iInstCount += 1;
            }
        }

        // Layout origin: rows step down 50 units from y 950, and cells alternate between x -336
        // and x 54.
        int iStartY = 950;
        int iStartX = -336;
      
        int iCurRowIndex = 0;
        int iCurItemIndex = 0;
        for (int i = 0; i < sdConfDataMgr.Instance().m_PetBagHelpItemDB.Count; i++)
        {
            if (sdConfDataMgr.Instance().m_PetBagHelpItemDB[i].iType == 3)
            {
                m_titleItemList[0].transform.localPosition = new Vector3(0.0f, iStartY, 0.0f);
                m_titleItemList[0].transform.FindChild("strName").gameObject.GetComponent<UILabel>().text = sdConfDataMgr.Instance().m_PetBagHelpItemDB[i].strName;
                m_titleItemList[0].SetActive(true);

                iStartY -= 50;
                iStartX = -336;

                string[] idArray = sdConfDataMgr.Instance().m_PetBagHelpItemDB[i].strArray.Split('|');
                // iCurItemIndex carries on across entries, and the bound on it stops placement
                // once the cell list runs out.
                for (int j = 0; j < idArray.Length && iCurItemIndex < m_fromItemList.Count; iCurItemIndex++,j++)
                {
                    m_fromItemList[iCurItemIndex].transform.localPosition = new Vector3(iStartX, iStartY, 0.0f);
                    // GetSystemOpenLevel supplies the level that the item checks when clicked.
                    int iFromID = int.Parse(idArray[j]);
                    int iOpenLevel = sdConfDataMgr.Instance().GetSystemOpenLevel(iFromID);
                    m_fromItemList[iCurItemIndex].GetComponent<sdUIPetBagHelpItem>().SetPetHelpID(iFromID,iOpenLevel);
                    m_fromItemList[iCurItemIndex].SetActive(true);

                    // After a left cell the next one goes right on the same y; after a right cell
                    // y drops by 50. A final left cell also drops y so the next title starts on a
                    // fresh line. Example with 3 IDs starting at y 900: cells go to (-336,900),
                    // (54,900) and (-336,850), then y becomes 800.
                    if (iStartX == -336)
                    {
                        iStartX = 54;
                        //end
                        if (j + 1 == idArray.Length)
                        {
                            iStartY -= 50;
                        }
                    }
                    else
                    {
                        iStartX = -336;
                        iStartY -= 50;
                    }
                }
                iCurRowIndex = 1;
            }
        }

        // iCurRowIndex is 1 once any type 3 entry has been laid out, otherwise 0, which hides
        // every row.
        for (int i = iCurRowIndex; i < m_titleItemList.Count; i++)
        {
            m_titleItemList[i].SetActive(false);
        }

        // Hides cells past the last one placed, left over from a longer earlier layout.
        for (int i = iCurItemIndex; i < m_fromItemList.Count; i++)
        {
            m_fromItemList[i].SetActive(false);
        }

        // Requires the title template's parent to hold a UIScrollView, whose position is reset
        // after the content changes.
        titleItem.transform.parent.gameObject.GetComponent<UIScrollView>().ResetPosition();
    }
    /// <summary>
    /// Entry point for showing the help window; lays out the type 1 and 2 entries.
    /// </summary>
    public void ActivePetBagHelpWnd(GameObject PreWnd)
    {
        ReflashPetBagHelpUI();
    }

    /// <summary>
    /// Same build as ActiveGemWnd, but for entries of type 1 or 2, and title row i is paired with
    /// config entry i by position. The loop therefore visits only the first m_titleItemList.Count
    /// entries, which is two unless more rows already exist.
    /// </summary>
    public void ReflashPetBagHelpUI()
    {
        if (titleItem == null)
        {
            return;
        }
        if (fromItem == null)
        {
            return;
        }

        // Two rows are ensured because title rows are indexed by the entry's own position in the
        // config list.
        int iRowCount = 2;
        int iCount = 0;
        for (int i = 0; i < sdConfDataMgr.Instance().m_PetBagHelpItemDB.Count; i++)
        {
            if (sdConfDataMgr.Instance().m_PetBagHelpItemDB[i].iType == 1 ||
                sdConfDataMgr.Instance().m_PetBagHelpItemDB[i].iType == 2 )
            {
                string[] idArray = sdConfDataMgr.Instance().m_PetBagHelpItemDB[i].strArray.Split('|');

                iCount += idArray.Length;
            }
        }

        //cerate row
        int iTitleNum = m_titleItemList.Count;
        if (iRowCount > iTitleNum)
        {
            iRowCount -= iTitleNum;
            for (int i = 0; i < iRowCount; i++)
            {
                GameObject RowItem = (GameObject)Instantiate(titleItem);
                RowItem.name = "PetBagTitleItem" + iTitleNum.ToString();
                RowItem.transform.parent = titleItem.transform.parent;
                RowItem.transform.localPosition = titleItem.transform.localPosition;
                RowItem.transform.localScale = titleItem.transform.localScale;
                m_titleItemList.Add(RowItem);

                iTitleNum += 1;
            }
        }
   
        //Create Item
        int iInstCount = m_fromItemList.Count;
        if (iCount > iInstCount)
        {
            iCount -= iInstCount;
            for (int i = 0; i < iCount; i++)
            {
                GameObject ceil = (GameObject)Instantiate(fromItem);
                ceil.name = "PetBagFromItem" + iInstCount.ToString();

                ceil.transform.parent = fromItem.transform.parent;
                ceil.transform.localPosition = fromItem.transform.localPosition;
                ceil.transform.localScale = fromItem.transform.localScale;

                m_fromItemList.Add(ceil);

                iInstCount += 1;
            }
        }

        int iStartY = 950;
        int iStartX = -336;
      
        int iCurRowIndex = 0;
        int iCurItemIndex = 0;
        for (int i = 0; i < sdConfDataMgr.Instance().m_PetBagHelpItemDB.Count && i  < m_titleItemList.Count; i++)
        {
            if (sdConfDataMgr.Instance().m_PetBagHelpItemDB[i].iType == 1 ||
                sdConfDataMgr.Instance().m_PetBagHelpItemDB[i].iType == 2)
            {
                m_titleItemList[i].transform.localPosition = new Vector3(0.0f, iStartY, 0.0f);
                m_titleItemList[i].transform.FindChild("strName").gameObject.GetComponent<UILabel>().text = sdConfDataMgr.Instance().m_PetBagHelpItemDB[i].strName;
                m_titleItemList[i].SetActive(true);

                iStartY -= 50;
                iStartX = -336;

                string[] idArray = sdConfDataMgr.Instance().m_PetBagHelpItemDB[i].strArray.Split('|');
                for (int j = 0; j < idArray.Length && iCurItemIndex < m_fromItemList.Count; iCurItemIndex++,j++)
                {
                    m_fromItemList[iCurItemIndex].transform.localPosition = new Vector3(iStartX, iStartY, 0.0f);
                    int iFromID = int.Parse(idArray[j]);
                    int iOpenLevel = sdConfDataMgr.Instance().GetSystemOpenLevel(iFromID);
                    m_fromItemList[iCurItemIndex].GetComponent<sdUIPetBagHelpItem>().SetPetHelpID(iFromID ,iOpenLevel);
                    m_fromItemList[iCurItemIndex].SetActive(true);

                    // Same two-column stepping as ActiveGemWnd: left at x -336, right at x 54,
                    // with y dropping 50 after each right cell and after a final left cell.
                    if (iStartX == -336)
                    {
                        iStartX = 54;
                        //end
                        if (j + 1 == idArray.Length)
                        {
                            iStartY -= 50;
                        }
                    }
                    else
                    {
                        iStartX = -336;
                        iStartY -= 50;
                    }
                }
                // Records one past the last type 1 or 2 entry so the closing loop hides only the
                // rows after it; rows at earlier positions with other types are hidden in the else
                // branch.
                iCurRowIndex = i + 1;
            }
            else
            {
                // The title row at this position belongs to an entry of another type, so it is
                // hidden.
                m_titleItemList[i].SetActive(false);
            }
        }

        for (int i = iCurRowIndex; i < m_titleItemList.Count; i++ )
        {
            m_titleItemList[i].SetActive(false);
        }

        for (int i = iCurItemIndex; i < m_fromItemList.Count; i++)
        {
            m_fromItemList[i].SetActive(false);
        }

        // Requires the title template's parent to hold a UIScrollView.
        titleItem.transform.parent.gameObject.GetComponent<UIScrollView>().ResetPosition();
    }
}
