/*
 * Fills the shared introduction window with help text. RefreshItem picks a config table, a title
 * sprite and a font size by type, then lays out one label row per table entry down the scroll
 * view. It reuses rows that already exist, clones item0 for missing ones and hides any surplus.
 * Scrolling and the scroll bar are turned on only when the rows are taller than the panel's view.
 */
using UnityEngine;

public class sdGuildActivityIntroduce : MonoBehaviour
{
    private Transform scrollView;
    private UISprite spite_title;
    public int m_nType;
    /// <summary>
    /// Gap added below each row on top of its label height.
    /// </summary>
    private int m_YSpace = 10;

    // Use this for initialization
    private void Awake()
    {
        // Child paths are resolved once here; RefreshItem relies on scrollView and spite_title
        // being set.
        var wnd = GameObject.Find("ActivityIntroduce(Clone)");
        scrollView = wnd.transform.FindChild("Scroll View");
        var wndBG = wnd.transform.FindChild("FullscreenFrame").FindChild("Sprite_close").gameObject;
        UIEventListener.Get(wndBG).onClick = Close_Click;
        spite_title = wnd.transform.FindChild("FullscreenFrame/Sprite_title/Sprite_word").GetComponent<UISprite>();
    }

    private void Close_Click(GameObject obj)
    {
        Singleton<sdUICharacter>.Instance.ShowGuildActivityIntroduce(false, 0, 0);
    }

    public void RefreshItem(int nType)
    {
        sdHashtable table = null;
        m_nType = nType;
        int nFontsize = 28;
        // Each of types 1 to 5 picks a table and a title sprite with a fixed size. Type 3 uses
        // font size 24 and the rest 28, and types 4 and 5 share the same title sprite.
        switch (nType)
        {
            case 1:
                {
                    table = sdConfDataMgr.Instance().GetTable("guildactivityintroduce");
                    Singleton<sdUICharacter>.Instance.LoadAtlas("UI/Guild/$Guild1/Guild1Atlas.prefab", spite_title, "Thydsm");
                    spite_title.width = 164;
                    spite_title.height = 35;
                    nFontsize = 28;
                }
                break;
            case 2:
                {
                    table = sdConfDataMgr.Instance().GetTable("fashionintroduce");
                    Singleton<sdUICharacter>.Instance.LoadAtlas("UI/$role/roleimg.prefab", spite_title, "Tszhcsm");
                    spite_title.width = 197;
                    spite_title.height = 34;
                    nFontsize = 28;
                }
                break;
            case 3:
                {
                    table = sdConfDataMgr.Instance().GetTable("guildwarintroduce");
                    Singleton<sdUICharacter>.Instance.LoadAtlas("UI/ActGame/$ActGame3/ActGame3Atlas.prefab", spite_title, "ghz2");
                    spite_title.width = 134;
                    spite_title.height = 36;
                    nFontsize = 24;
                }
                break;
            case 4:
                {
                    table = sdConfDataMgr.Instance().GetTable("petdrugintroduce");
                    Singleton<sdUICharacter>.Instance.LoadAtlas("UI/$common3/common3.prefab", spite_title, "Tsm");
                    spite_title.width = 84;
                    spite_title.height = 34;
                    nFontsize = 28;
                } 
                break;
            case 5:
                {
                    table = sdConfDataMgr.Instance().GetTable("fashionEnchantsHelp");
                    Singleton<sdUICharacter>.Instance.LoadAtlas("UI/$common3/common3.prefab", spite_title, "Tsm");
                    spite_title.width = 84;
                    spite_title.height = 34;
                    nFontsize = 28;
                } 
                break;
        }

        // item0 is the layout template: every row takes its x and z and sits nextY below its y.
        var go = scrollView.FindChild("item0").gameObject;
        int i = 0;
        // Child count is read before any cloning, so the hiding loop reaches rows left over from
        // an earlier, longer table.
        int childCount = scrollView.childCount;
        int nextY = 0;
       
        for (i = 0; i < table.Count; i++)
        {

            var item = table.ValueByIndex(i) as sdHashtable;
            GameObject obj = null;
            Transform checktran = scrollView.FindChild("item" + i);
            if (checktran != null)
            {
                obj = checktran.gameObject;
            }
            else
            {
                obj = Instantiate(go) as GameObject;
                obj.transform.parent = scrollView;
            }
            
            obj.transform.localPosition = new Vector3(go.transform.localPosition.x, go.transform.localPosition.y - nextY, go.transform.localPosition.z);
            obj.transform.localScale = Vector3.one;
            obj.transform.localRotation = Quaternion.identity;
            obj.SetActive(true);
            obj.name = "item" + i;
            UILabel label = obj.transform.FindChild("Label_name").GetComponent<UILabel>();
            label.text = item["info"].ToString();
            label.fontSize = nFontsize;
            // nextY grows by the label's height plus m_YSpace after the text and font are set.
            // Labels 60 and 90 high put rows at 0, -70 and -170 relative to item0.
            nextY += label.height + m_YSpace;

            BoxCollider boxcoll = obj.GetComponent<BoxCollider>();
            // Collider is resized to the label so the row's hit area follows its text.
            boxcoll.size = new Vector3(label.width, label.height, 1.0f);
        }

        float viewheight = scrollView.GetComponent<UIPanel>().GetViewSize().y;
        // nextY now holds the total stacked height, which is compared with the panel's view
        // height.
        bool barShow = viewheight < nextY;
        scrollView.GetComponent<UIScrollView>().verticalScrollBar.gameObject.SetActive(barShow);
        scrollView.GetComponent<UIScrollView>().enabled = barShow;
        scrollView.GetComponent<UIScrollView>().ResetPosition();

        // Continues from the table count, hiding item rows beyond it by name.
        for (; i < childCount; ++i)
        {
            Transform tran = scrollView.FindChild("item" + i);
            if (tran != null)
            {
                tran.gameObject.SetActive(false);
            }
        }

    }
}
