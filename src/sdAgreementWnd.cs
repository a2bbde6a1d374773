/*
 * Shows a paged agreement window of 13 pages with Prev/Next navigation, a page counter, a quit
 * button and close controls. Awake finds the window root by name, caches the pages, buttons and
 * label, and wires the click handlers. Open must follow Awake: it resets to page 1 and configures
 * the quit button by type. Each navigation click changes m_Index and calls ShowPage, which shows
 * one page. For type 1, quitting saves "0" to the agreement setting and exits the application,
 * while closing saves "1" and flags LoginUI.
 */
using UnityEngine;

public class sdAgreementWnd : MonoBehaviour
{
    private UILabel lb_page;
    private GameObject btn_Quit;
    private GameObject btn_Prev;
    private GameObject btn_Next;
    /// <summary>
    /// One-based page number; the label shows it over the page count, for example 3/13.
    /// </summary>
    private int m_Index = 1;
    private static int ms_PageCount = 13;
    private GameObject[] m_page = new GameObject[ms_PageCount];

    public int m_nType = -1;

    void Awake()
    {
        GameObject objRoot = GameObject.Find("AgreementWnd(Clone)");

        var objSprite = objRoot.transform.FindChild("Sprite_bg");
        for (int i = 0; i < ms_PageCount; i++)
        {
            // Children page1 through page13 must exist under Sprite_bg, or the .gameObject access
            // fails.
            m_page[i] = objSprite.FindChild("page" + (i + 1).ToString()).gameObject;
        }

        btn_Prev = objRoot.transform.FindChild("pages/prevpage").gameObject;
        UIEventListener.Get(btn_Prev).onClick = Prev_Click;

        btn_Next = objRoot.transform.FindChild("pages/nextpage").gameObject;
        UIEventListener.Get(btn_Next).onClick = Next_Click;

        btn_Quit = objRoot.transform.FindChild("Btn_bbswnd_quit").gameObject;
        UIEventListener.Get(btn_Quit).onClick = Quit_Click;

        GameObject btn_Close = objRoot.transform.FindChild("Btn_bbswnd_close").gameObject;
        UIEventListener.Get(btn_Close).onClick = Close_Click;

        // Clicking the grey backdrop closes the window just like the close button.
        UIEventListener.Get(objRoot.transform.FindChild("sp_grey").gameObject).onClick = Close_Click;
        lb_page = objRoot.transform.FindChild("pages").GetComponent<UILabel>();
    }

    public void Open(int nType)
    {
        m_Index = 1;

        m_nType = nType;
        // Type 2 disables the quit button and gives it the btn_2d sprite, and any other type
        // leaves the button as it was.
        if (m_nType == 1)
        {
            btn_Quit.transform.FindChild("Background").GetComponent<UISprite>().spriteName = "btn";
            btn_Quit.GetComponent<BoxCollider>().enabled = true;
        }
        else if (m_nType == 2)
        {
            btn_Quit.GetComponent<BoxCollider>().enabled = false;
            btn_Quit.transform.FindChild("Background").GetComponent<UISprite>().atlas = sdConfDataMgr.Instance().commonAtlas;
            btn_Quit.transform.FindChild("Background").GetComponent<UISprite>().spriteName = "btn_2d";
        }

        ShowPage();
    }

    void Prev_Click(GameObject obj)
    {
        // Nothing clamps here; ShowPage hides Prev on page 1 and Next on page 13, which keeps
        // m_Index within 1..13.
        m_Index--;
        ShowPage();
    }

    void Next_Click(GameObject obj)
    {
        m_Index++;
        ShowPage();
    }

    void Quit_Click(GameObject obj)
    {
        // Quitting only records "0" and exits for type 1, and for any other type the click does
        // nothing.
        if (m_nType == 1)
        {
            // 设置登陆选项
            sdConfDataMgr.Instance().SetSetting("agreement", "0");
            Application.Quit();
        }
    }

    void Close_Click(GameObject obj)
    {
        if (m_nType == 1)
        {
            // 设置登陆选项
            sdConfDataMgr.Instance().SetSetting("agreement", "1");
            LoginUI.m_bAgreementOver = true;
        }

        // Hides the window for every type, after type 1 has saved its choice.
        Singleton<sdUICharacter>.Instance.ShowAgreementWnd(false, 0);
    }

    void ShowPage()
    {
        btn_Prev.SetActive(m_Index > 1);
        btn_Next.SetActive(m_Index < ms_PageCount);

        lb_page.text = m_Index.ToString() + "/" + ms_PageCount.ToString();
        for (int i = 0; i < ms_PageCount; i++)
            m_page[i].SetActive((i + 1 == m_Index) ? true : false);
    }
}
