/*
 * Shows the results of opening treasures as up to 30 item slots revealed one after another. Awake
 * caches every slot and its scale tweens from the window hierarchy; Refresh lays the slots out in
 * rows of five, fills icons, names and quality effects, hides them and starts the reveal; Update
 * then shows the next slot on a timer until all are visible. When the reveal ends the confirm
 * button appears, and scrolling and the arrow are turned on only for more than ten items.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Holds the scale tweens of one result slot, kept in lstTween at the same index as the slot in
/// itemArray.
/// </summary>
public class stTreasureTween
{
    public TweenScale itemscale;
    public TweenScale effectscale;
    public TweenScale effect2scale;
}

public class sdTreasureResultWnd : MonoBehaviour
{
    GameObject root = null;
    GameObject[] itemArray = new GameObject[30];
    GameObject btn = null;
    GameObject labeltitle = null;
    GameObject arrow = null;
    int m_itemIndex = 10;
    bool m_bStart = false;
    float m_fTime = 0f;
    static int ms_onelineY = 0;
    static int ms_twolineY1 = 150;
    static int ms_twolineY2 = -85;
    /// <summary>
    /// Seconds between reveals, measured with unscaled time so a zero time scale does not stall the
    /// reveal.
    /// </summary>
    float ms_showtime = 0.3f;
    List<stTreasureTween> lstTween = new List<stTreasureTween>();
    UIScrollView m_scrollView;
    int m_itemCount;
    public GameObject m_blueEffect;
    public GameObject m_purpleEffect;
    public GameObject m_smallEffect;

    /// <summary>
    /// Expects slots named item0 to item29 under Scroll View, each with item_Y holding item, effect
    /// and effect2 children that carry TweenScale components.
    /// </summary>
    void Awake()
    {
        root = GameObject.Find("TreasureResultWnd(Clone)");

        Transform itemroot = root.transform.FindChild("Scroll View");
        for (int i = 0; i < itemArray.Length; ++i)
        {
            itemArray[i] = itemroot.FindChild("item" + i.ToString()).gameObject;
            var tran = itemArray[i].transform.FindChild("item_Y");
            stTreasureTween tween = new stTreasureTween();
            tween.itemscale = tran.FindChild("item").GetComponent<TweenScale>();
            tween.effectscale = tran.FindChild("effect").GetComponent<TweenScale>();
            tween.effect2scale = tran.FindChild("effect2").GetComponent<TweenScale>();
            lstTween.Add(tween);
        }

        btn = root.transform.FindChild("treasureresult_confirm").gameObject;
        labeltitle = root.transform.FindChild("Sprite_title").gameObject;
        m_scrollView = root.transform.FindChild("Scroll View").GetComponent<UIScrollView>();
        arrow = root.transform.FindChild("ArrowBar").gameObject;
    }

    void Update()
    {
        if( !m_bStart )
        {
            return;
        }

        // Slots 1 to 10 each wait ms_showtime; from index 10 on the second test is always true, so
        // slot 11 and later appear one per frame.
        m_fTime += Time.unscaledDeltaTime;
        if (m_fTime > ms_showtime || m_itemIndex >= 10)
        {
            ++m_itemIndex;
            // Finishing turns on the confirm button and, only for more than 10 items, the arrow
            // and scroll view, e.g. 8 items leave scrolling off.
            if (m_itemIndex >= m_itemCount)
            {
                m_bStart = false;
                btn.SetActive(true);
                arrow.SetActive(m_itemCount > 10 ? true : false);
                arrow.transform.FindChild("sp_arrow2").gameObject.SetActive(m_itemCount > 10 ? true : false);
                root.transform.FindChild("Scroll View").GetComponent<UIScrollView>().enabled = m_itemCount > 10 ? true : false;
            }
            else
            {
                m_fTime = 0f;
                ShowItem(m_itemIndex);
            }
        }
    }

    public void Refresh(ref List<stTreasure> lsttreasure)
    {
        int c = lsttreasure.Count;
        int startx = 0;

        // Centres up to five items 240 apart, e.g. 3 items start at -240 giving -240, 0 and 240;
        // more items use five columns from -480 to 480.
        if (c <= 5)
        {
            startx = (c - 1) * (-120);
        }
        else
        {
            startx = -480;
        }

        int y = 0;
        int i = 0;
        // Stops any spring motion and puts the scroll view back at its start before laying out,
        // then keeps scrolling off until the reveal ends.
        SpringPanel spring = root.transform.FindChild("Scroll View").GetComponent<SpringPanel>();
        if (spring != null)
        {
            spring.enabled = false;
        }
        root.transform.FindChild("Scroll View").GetComponent<UIScrollView>().ResetPosition();
        root.transform.FindChild("Scroll View").localPosition = new Vector3(0f, 20f, 0f);

        UIPanel panel = root.transform.FindChild("Scroll View").GetComponent<UIPanel>();
        panel.clipOffset = new Vector2(0f, 20f);
        root.transform.FindChild("Scroll View").GetComponent<UIScrollView>().enabled = false;

        for (; i < lsttreasure.Count; ++i)
        {
            sdItemProperty tmpProerty = sdConfDataMgr.Instance().GetItemById(lsttreasure[i].tid);
            // Entries without configuration and any beyond the 30 slots are skipped.
            if (tmpProerty == null || i >= itemArray.Length)
            {
                continue;
            }

            // Colliders are enabled only when more than 10 items make the list scrollable.
            itemArray[i].GetComponent<BoxCollider>().enabled = (lsttreasure.Count <= 10) ? false : true;
            if (c <= 5)
            {                
                y = ms_onelineY;
            }
            else
            {
                // Rows step down 230 from 150, e.g. item 7 is in row 1 at y = -80 and column 2 at
                // x = -480 + 480 = 0.
                y = ms_twolineY1 - (i / 5) * (230);
            }

            sdItemIcon_1 icon_1 = itemArray[i].transform.FindChild("item_Y").FindChild("item").GetComponent<sdItemIcon_1>();
            // A uid of 0 passes the template id instead.
            icon_1.SetInfo((ulong)(lsttreasure[i].uid == 0 ? lsttreasure[i].tid : (long)lsttreasure[i].uid), lsttreasure[i].count);

            UILabel name = itemArray[i].transform.FindChild("item_Y").FindChild("item").FindChild("Label_name").GetComponent<UILabel>();
            name.text = tmpProerty.ShowName;
            name.color = sdConfDataMgr.Instance().GetItemQuilityColor(tmpProerty.Quility);

            itemArray[i].transform.localPosition = new Vector3(startx + 240 * (i % 5), y, 0f);
            // Slots start hidden at zero scale with their tweens rewound so ShowItem can replay
            // the scale-in from the start.
            itemArray[i].SetActive(false);
            icon_1.gameObject.transform.localScale = Vector3.zero;
            lstTween[i].itemscale.ResetToBeginning();
            lstTween[i].effectscale.ResetToBeginning();
            Transform effect = itemArray[i].transform.FindChild("item_Y").FindChild("effect");
            Transform effect2 = itemArray[i].transform.FindChild("item_Y").FindChild("effect2");
            // Old effects are destroyed and detached; Destroy takes effect only at the end of the
            // frame, so detaching empties the parent before the new effect is added.
            for (int ii = 0; ii < effect.childCount; ++ii)
            {
                Transform obj = effect.GetChild(ii);
                if (obj != null)
                {                    
                    GameObject.Destroy(obj.gameObject);
                }
            }
            effect.DetachChildren();

            for (int ii = 0; ii < effect2.childCount; ++ii)
            {
                Transform obj = effect2.GetChild(ii);
                if (obj != null)
                {
                    GameObject.Destroy(obj.gameObject);
                }
            }
            effect2.DetachChildren();

            GameObject effectObj = null;
            // Quality 4 gets the purple effect and quality 3 the blue one; other qualities get
            // none.
            if (tmpProerty.Quility == 4)
            {
                effectObj = Instantiate(m_purpleEffect) as GameObject;
            }
            else if (tmpProerty.Quility == 3)
            {
                effectObj = Instantiate(m_blueEffect) as GameObject;
            }
            if (effectObj != null)
            {
                effectObj.SetActive(true);
                effectObj.transform.parent = effect;
                effectObj.transform.localScale = new Vector3(0.05f, 0.05f, 0.05f);
                effectObj.transform.localRotation = Quaternion.identity;
                effectObj.transform.localPosition = Vector3.zero;
            }
        }
        m_itemCount = lsttreasure.Count;
        // Slots past the end of the list are hidden.
        for (; i < itemArray.Length; ++i)
        {
            itemArray[i].SetActive(false);
        }

        btn.SetActive(false);
        labeltitle.SetActive(true);
        arrow.SetActive(false);

        m_fTime = 0f;
        m_itemIndex = 0;
        m_bStart = true;

        // Slot 0 is shown at once rather than waiting for Update.
        ShowItem(m_itemIndex);

        CommonMemmory.ClearResource();
    }

    /// <summary>
    /// Ignores indexes beyond the item count, the slots or the tweens, then activates the slot and
    /// plays its scale tweens forward.
    /// </summary>
    void ShowItem(int index)
    {
        if ( index >= m_itemCount )
        {
            return;
        }
        if (index >= itemArray.Length)
        {
            return;
        }
        if (index >= lstTween.Count)
        {
            return;
        }
        itemArray[index].SetActive(true);
        lstTween[index].itemscale.PlayForward();
        lstTween[index].effectscale.PlayForward();
        itemArray[index].transform.FindChild("item_Y").FindChild("item").localScale = Vector3.zero;
        // The item sound plays only for slots 1 to 9.
        if (index > 0 && index < 10)
        {
            Singleton<sdUICharacter>.Instance.PlayAudio("$UI_sound_2/one_item.wav");
        }
    }
}
