/*
 * Drives one item slot in the NGUI spell screens. SetInfo binds the slot to an item database id
 * and an icon type, then fills the icon, suit badge, growth and upgrade labels, quality stars,
 * lock and new markers. It reads the item from sdGameItemMgr and its template from sdConfDataMgr.
 * An id of UInt64.MaxValue marks an empty slot, which ReflashNullDBIDUI draws differently for each
 * icon type. Clicks are routed by the GameObject's name to the spell, sale-selection or bag
 * window, reached through static references on sdUISpellControl; Update replays a highlight at
 * random intervals and turns a held press into a tip.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class sdUISpellIcon : MonoBehaviour
{
    /// <summary>
    /// Item quality, copied from the item in SetInfo after being reset to 0 there. The same value
    /// drives SetStar.
    /// </summary>
    public int m_iQuility = 0;
    /// <summary>
    /// Upgrade level from the item, also reset to 0 at the start of every SetInfo call.
    /// </summary>
    public int m_iUpLevel = 0;
    /// <summary>
    /// Read only for empty type 2 and 3 slots, as the second argument to GetAllRealSpellItem, which
    /// decides whether their background shows.
    /// </summary>
    public int m_iIndex = 0;
    /// <summary>
    /// Layout mode passed to SetInfo. In the code below, 0 hides an empty slot and 2 or 3 hide the
    /// background of a filled slot. Types 1, 4 and 5 use the suit icon name with a "2" suffix, and
    /// only type 5 enables the long-press tip.
    /// </summary>
    public int m_iIconType = 0;
    /// <summary>
    /// These flags are not reset by SetInfo, only reapplied to the select, finger and equip
    /// objects, so a reused icon keeps whatever was set last.
    /// </summary>
    public bool m_bSelected = false;
    public bool m_bFinger = false;
    public bool m_bEquipped = false;
    /// <summary>
    /// Mirrors the locked overlay and is only written when that child object exists.
    /// </summary>
    private bool m_bLock = false;

    public GameObject bg;
    public GameObject icon;
    public GameObject select;
    public GameObject finger;
    public GameObject tz;
    public GameObject equip;
    public GameObject lbUp;
    public GameObject lbGrow;
    public GameObject star0;
    public GameObject star1;
    public GameObject star2;
    public GameObject star3;
    public GameObject star4;

    //增稿了高亮展示效果
    static float fEffectBaseTime = 16.0f;
    /// <summary>
    /// Both statics are shared by every instance. After a highlight plays, the next one waits the
    /// base time plus up to the random time, which is 16 to 32 seconds with these values.
    /// </summary>
    static float fEffectRandomTime = 16.0f;

    /// <summary>
    /// Hidden in Awake and switched on by Update, which also expects a TweenAlpha on it to replay.
    /// </summary>
    public GameObject highEffect;
    /// <summary>
    /// Marker for an item whose isNew flag is set; it is hidden again when a bag entry is clicked.
    /// </summary>
    public GameObject newPic;

    /// <summary>
    /// Child named "locked", found by name in Awake or lazily in SetLock rather than assigned in
    /// the inspector.
    /// </summary>
    private GameObject locked;

    /// <summary>
    /// Callback for the asynchronous atlas load started in SetInfo. The sprite name is set before
    /// the atlas arrives, so the sprite only resolves once this assigns the atlas.
    /// </summary>
    private void OnSetAtlas(ResLoadParams param, UnityEngine.Object obj)
    {
        // Unity's equality treats a destroyed component as null, so a load that finishes after
        // this icon was destroyed is ignored.
        if (this == null)
            return;

        // A loaded object that is not a UIAtlas, or null, leaves the current atlas unchanged.
        UIAtlas uIAtlas = obj as UIAtlas;
        if (uIAtlas != null && icon != null)
        {
            icon.GetComponent<UISprite>().atlas = uIAtlas;
        }
    }

    /// <summary>
    /// Hides the highlight and lock overlay before the first frame, so a new icon starts plain
    /// until SetInfo or SetLock says otherwise.
    /// </summary>
    void Awake()
    {
        if (highEffect != null)
        {
            highEffect.SetActive(false);
        }

        Transform childTrans = this.gameObject.transform.FindChild("locked");
        if (childTrans != null)
        {
            this.locked = childTrans.gameObject; this.locked.SetActive(false);
        }
    }

    /// <summary>
    /// If Awake found no "locked" child, this searches again. With no such child the call returns
    /// without touching m_bLock, so the flag only changes when the overlay can follow it.
    /// </summary>
    public void SetLock(bool bLock)
    {
        if (this.locked == null)
        {
            if (transform.FindChild("locked"))
                this.locked = transform.FindChild("locked").gameObject;
            else
                return;
        }
        this.m_bLock = bLock;
        this.locked.SetActive(m_bLock);
    }

    // Use this for initialization
    void Start()
    {
        // The first highlight comes at a random 0 to 16 seconds, which staggers icons created in
        // the same frame; later ones use the longer interval set in Update.
        fShowHighEffectTime = Time.realtimeSinceStartup + Random.value * fEffectRandomTime;
    }

    /// <summary>
    /// Next highlight time, in realtimeSinceStartup seconds, which are not affected by
    /// Time.timeScale.
    /// </summary>
    float fShowHighEffectTime;
    /// <summary>
    /// True from a press to its release, and only for icons that pass the check in OnPress.
    /// </summary>
    bool isPressDown = false;
    /// <summary>
    /// Set once the tip has opened, so a single long hold opens it only once.
    /// </summary>
    bool bShowTip = false;

    /// <summary>
    /// Seconds held so far, summed from unscaled frame times in Update.
    /// </summary>
    float m_fPressTime = 0;

    /// <summary>
    /// MaxValue means no item is bound; SetInfo and both list branches of OnClick treat it as an
    /// empty slot, and OnPress also rejects 0.
    /// </summary>
    public ulong m_uuDBID = System.UInt64.MaxValue;

    /// <summary>
    /// NGUI press callback. Only type 5 icons bound to a real id start or end a long press; for any
    /// other icon the press fields are not touched. isPressDown makes repeated down or up events
    /// no-ops, and both transitions reset the timer and tip flag.
    /// </summary>
    void OnPress(bool isDown)
    {
        if (m_uuDBID != System.UInt64.MaxValue && m_uuDBID != 0 && m_iIconType == 5)
        {
            if (isDown)
            {
                if (!isPressDown)
                {
                    m_fPressTime = 0;
                    isPressDown = true;
                    bShowTip = false;
                }
            }
            else
            {
                if (isPressDown)
                {
                    m_fPressTime = 0;
                    isPressDown = false;
                    bShowTip = false;
                }
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        // When the scheduled time passes, the next run is scheduled before the effect plays.
        if (highEffect != null && Time.realtimeSinceStartup > fShowHighEffectTime)
        {
            fShowHighEffectTime = Time.realtimeSinceStartup + fEffectBaseTime + Random.value * fEffectRandomTime;
            highEffect.SetActive(true);

            // ResetToBeginning before PlayForward restarts the fade from its first frame even if
            // an earlier run had finished or was still playing.
            TweenAlpha ani = highEffect.GetComponent(typeof(TweenAlpha)) as TweenAlpha;
            ani.ResetToBeginning();
            ani.PlayForward();
        }

        // The elapsed time is checked before this frame's delta is added. At 60 frames per second
        // about 90 frames reach 1.5 seconds. After the tip opens the timer restarts at 0, but
        // bShowTip blocks another tip until OnPress sees the release.
        if (isPressDown && !bShowTip)
        {
            if (m_fPressTime >= 1.5f)
            {
                Singleton<sdUICharacter>.Instance.ShowTip(TipType.Fuwen, m_uuDBID);
                bShowTip = true;
                m_fPressTime = 0;
            }
            // Unscaled delta keeps the hold length in real seconds even when the game's time scale
            // changes.
            m_fPressTime += Time.unscaledDeltaTime;
        }
    }

    /// <summary>
    /// Dispatches on the GameObject name. The exact names BigSpell0 to BigSpell3 and Spell0 to
    /// Spell7 are slots that open the bag window with codes 21 to 24 and 25 to 32. Names containing
    /// SpellSaleItem or spellBagItem are list entries, matched case-sensitively. Any other name
    /// makes the click do nothing.
    /// </summary>
    void OnClick()
    {
        // Every slot branch repeats the same steps. It hides the spell window's effect, clears
        // selection on all equipped slots and on this icon, then opens the bag window with its
        // code; for example, Spell3 passes 28. Nothing happens if the spell window or its
        // component is missing.
        if (gameObject.name == "BigSpell0")
        {
            if (sdUISpellControl.m_UISpellWnd != null)
            {
                sdUISpellWnd spellWnd = sdUISpellControl.m_UISpellWnd.GetComponent<sdUISpellWnd>();
                if (spellWnd != null)
                {
                    spellWnd.m_FuwenEffect.SetActive(false);
                    spellWnd.SetAllEquipUnSelected();

                    SetSelected(false);

                    Singleton<sdUISpellControl>.Instance.ActiveSpellBagWnd(null, 21);
                }
            }
        }
        else if (gameObject.name == "BigSpell1")
        {
            if (sdUISpellControl.m_UISpellWnd != null)
            {
                sdUISpellWnd spellWnd = sdUISpellControl.m_UISpellWnd.GetComponent<sdUISpellWnd>();
                if (spellWnd != null)
                {
                    spellWnd.m_FuwenEffect.SetActive(false);
                    spellWnd.SetAllEquipUnSelected();

                    SetSelected(false);

                    Singleton<sdUISpellControl>.Instance.ActiveSpellBagWnd(null, 22);
                }
            }
        }
        else if (gameObject.name == "BigSpell2")
        {
            if (sdUISpellControl.m_UISpellWnd != null)
            {
                sdUISpellWnd spellWnd = sdUISpellControl.m_UISpellWnd.GetComponent<sdUISpellWnd>();
                if (spellWnd != null)
                {
                    spellWnd.m_FuwenEffect.SetActive(false);
                    spellWnd.SetAllEquipUnSelected();

                    SetSelected(false);

                    Singleton<sdUISpellControl>.Instance.ActiveSpellBagWnd(null, 23);
                }
            }
        }
        else if (gameObject.name == "BigSpell3")
        {
            if (sdUISpellControl.m_UISpellWnd != null)
            {
                sdUISpellWnd spellWnd = sdUISpellControl.m_UISpellWnd.GetComponent<sdUISpellWnd>();
                if (spellWnd != null)
                {
                    spellWnd.m_FuwenEffect.SetActive(false);
                    spellWnd.SetAllEquipUnSelected();

                    SetSelected(false);

                    Singleton<sdUISpellControl>.Instance.ActiveSpellBagWnd(null, 24);
                }
            }
        }
        else if (gameObject.name == "Spell0")
        {
            if (sdUISpellControl.m_UISpellWnd != null)
            {
                sdUISpellWnd spellWnd = sdUISpellControl.m_UISpellWnd.GetComponent<sdUISpellWnd>();
                if (spellWnd != null)
                {
                    spellWnd.m_FuwenEffect.SetActive(false);
                    spellWnd.SetAllEquipUnSelected();

                    SetSelected(false);

                    Singleton<sdUISpellControl>.Instance.ActiveSpellBagWnd(null, 25);
                }
            }
        }
        else if (gameObject.name == "Spell1")
        {
            if (sdUISpellControl.m_UISpellWnd != null)
            {
                sdUISpellWnd spellWnd = sdUISpellControl.m_UISpellWnd.GetComponent<sdUISpellWnd>();
                if (spellWnd != null)
                {
                    spellWnd.m_FuwenEffect.SetActive(false);
                    spellWnd.SetAllEquipUnSelected();

                    SetSelected(false);

                    Singleton<sdUISpellControl>.Instance.ActiveSpellBagWnd(null, 26);
                }
            }
        }
        else if (gameObject.name == "Spell2")
        {
            if (sdUISpellControl.m_UISpellWnd != null)
            {
                sdUISpellWnd spellWnd = sdUISpellControl.m_UISpellWnd.GetComponent<sdUISpellWnd>();
                if (spellWnd != null)
                {
                    spellWnd.m_FuwenEffect.SetActive(false);
                    spellWnd.SetAllEquipUnSelected();

                    SetSelected(false);

                    Singleton<sdUISpellControl>.Instance.ActiveSpellBagWnd(null, 27);
                }
            }
        }
        else if (gameObject.name == "Spell3")
        {
            if (sdUISpellControl.m_UISpellWnd != null)
            {
                sdUISpellWnd spellWnd = sdUISpellControl.m_UISpellWnd.GetComponent<sdUISpellWnd>();
                if (spellWnd != null)
                {
                    spellWnd.m_FuwenEffect.SetActive(false);
                    spellWnd.SetAllEquipUnSelected();

                    SetSelected(false);

                    Singleton<sdUISpellControl>.Instance.ActiveSpellBagWnd(null, 28);
                }
            }
        }
        else if (gameObject.name == "Spell4")
        {
            if (sdUISpellControl.m_UISpellWnd != null)
            {
                sdUISpellWnd spellWnd = sdUISpellControl.m_UISpellWnd.GetComponent<sdUISpellWnd>();
                if (spellWnd != null)
                {
                    spellWnd.m_FuwenEffect.SetActive(false);
                    spellWnd.SetAllEquipUnSelected();

                    SetSelected(false);

                    Singleton<sdUISpellControl>.Instance.ActiveSpellBagWnd(null, 29);
                }
            }
        }
        else if (gameObject.name == "Spell5")
        {
            if (sdUISpellControl.m_UISpellWnd != null)
            {
                sdUISpellWnd spellWnd = sdUISpellControl.m_UISpellWnd.GetComponent<sdUISpellWnd>();
                if (spellWnd != null)
                {
                    spellWnd.m_FuwenEffect.SetActive(false);
                    spellWnd.SetAllEquipUnSelected();

                    SetSelected(false);

                    Singleton<sdUISpellControl>.Instance.ActiveSpellBagWnd(null, 30);
                }
            }
        }
        else if (gameObject.name == "Spell6")
        {
            if (sdUISpellControl.m_UISpellWnd != null)
            {
                sdUISpellWnd spellWnd = sdUISpellControl.m_UISpellWnd.GetComponent<sdUISpellWnd>();
                if (spellWnd != null)
                {
                    spellWnd.m_FuwenEffect.SetActive(false);
                    spellWnd.SetAllEquipUnSelected();

                    SetSelected(false);

                    Singleton<sdUISpellControl>.Instance.ActiveSpellBagWnd(null, 31);
                }
            }
        }
        else if (gameObject.name == "Spell7")
        {
            if (sdUISpellControl.m_UISpellWnd != null)
            {
                sdUISpellWnd spellWnd = sdUISpellControl.m_UISpellWnd.GetComponent<sdUISpellWnd>();
                if (spellWnd != null)
                {
                    spellWnd.m_FuwenEffect.SetActive(false);
                    spellWnd.SetAllEquipUnSelected();

                    SetSelected(false);

                    Singleton<sdUISpellControl>.Instance.ActiveSpellBagWnd(null, 32);
                }
            }
        }
        else if (gameObject.name.Contains("SpellSaleItem"))
        {
            // Empty sale entries ignore clicks.
            if (m_uuDBID == System.UInt64.MaxValue)
            {
                return;
            }

            if (sdUISpellControl.m_UISpellSelectWnd != null)
            {
                sdUISpellSelectWnd selectWnd = sdUISpellControl.m_UISpellSelectWnd.GetComponent<sdUISpellSelectWnd>();
                if (selectWnd != null)
                {
                    sdGameItem item = Singleton<sdGameItemMgr>.Instance.getItem(m_uuDBID);
                    if (item != null)
                    {
                        // The toggle comes first, so m_bSelected already holds the new state when
                        // it is passed to OnOneSpellItemClick and used to update the list.
                        SetSelected(!m_bSelected);

                        selectWnd.OnOneSpellItemClick(item.quility, m_bSelected);

                        // The Contains checks keep m_ListSelectDBID free of duplicates and make
                        // removing an absent id a no-op, so the list follows this icon's selection
                        // even if it gets out of step.
                        if (m_bSelected)
                        {
                            if (!selectWnd.m_ListSelectDBID.Contains(m_uuDBID))
                            {
                                selectWnd.m_ListSelectDBID.Add(m_uuDBID);
                            }
                        }
                        else
                        {
                            if (selectWnd.m_ListSelectDBID.Contains(m_uuDBID))
                            {
                                selectWnd.m_ListSelectDBID.Remove(m_uuDBID);
                            }
                        }

                        // Called last, after both the selection flag and the id list have changed.
                        selectWnd.UpdateCountTxt();
                    }
                }
            }

        }
        else if (gameObject.name.Contains("spellBagItem"))
        {
            if (m_uuDBID == System.UInt64.MaxValue)
            {
                return;
            }

            if (sdUISpellControl.m_UISpellBagWnd != null)
            {
                sdUISpellBagWnd bagWnd = sdUISpellControl.m_UISpellBagWnd.GetComponent<sdUISpellBagWnd>();
                if (bagWnd != null)
                {
                    // Clicking the entry that is already selected in the bag does nothing, so the
                    // right-hand panel is not refreshed again.
                    if (m_uuDBID == bagWnd.m_uuSelectDBID)
                    {
                        return;
                    }

                    sdGameItem item = Singleton<sdGameItemMgr>.Instance.getItem(m_uuDBID);
                    if (item != null)
                    {
                        // Selects and refreshes first, then clears isNew on the object returned by
                        // getItem and hides this icon's marker directly, since the icon is not
                        // rebound here.
                        bagWnd.SelectSpell(m_uuDBID);
                        bagWnd.ReflashRightSpellUI();
                        item.isNew = false;

                        if (newPic != null)
                        {
                            newPic.SetActive(false);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Binds the icon to an item id and type, and can be called again to reuse the icon. It resets
    /// the numbers, reapplies the overlay flags, clears the lock and suit badge, then takes the
    /// empty-slot path or the filled path. Only MaxValue counts as empty here; an id of 0 goes down
    /// the filled path.
    /// </summary>
    public void SetInfo(ulong uuDBID, int iIconType)
    {
        this.m_iIconType = iIconType;
        this.m_uuDBID = uuDBID;

        this.m_iQuility = 0;
        this.m_iUpLevel = 0;

        if (select)
            select.SetActive(m_bSelected);

        if (finger)
            finger.SetActive(m_bFinger);

        if (equip)
            equip.SetActive(m_bEquipped);
        // Clearing the lock first means an empty slot never shows an old lock. The filled path
        // sets it again from item.isLock near the end.
        SetLock(false);

        if (tz != null)
        {
            // The suit badge stays hidden unless the template has a suit id above 0 and the suit
            // data is found.
            tz.SetActive(false);
        }

        if (m_uuDBID == System.UInt64.MaxValue)
        {
            ReflashNullDBIDUI();
        }
        else
        {
            // Filled slots of types 2 and 3 hide their background; every other type shows it.
            if (m_iIconType == 2 || m_iIconType == 3)
            {
                if (bg)
                    bg.SetActive(false);
            }
            else
            {
                if (bg)
                    bg.SetActive(true);
            }

            // Reactivates the object, which an earlier empty type 0 bind may have hidden.
            gameObject.SetActive(true);

            sdGameItem item = Singleton<sdGameItemMgr>.Instance.getItem(uuDBID);
            // If the manager has no item for this id, quality and level stay 0 and none of the
            // visuals below are updated.
            if (item != null)
            {
                m_iUpLevel = item.upLevel;
                m_iQuility = item.quility;

                sdItemProperty pro = null;
                pro = sdConfDataMgr.Instance().GetItemById(item.templateID);

                if (pro != null)
                {
                    if (icon != null)
                    {
                        // The atlas arrives later through OnSetAtlas, while the sprite name is set
                        // at once.
                        sdConfDataMgr.Instance().LoadItemAtlas(pro.IconID, OnSetAtlas);
                        icon.GetComponent<UISprite>().spriteName = pro.IconPath;
                        icon.SetActive(true);
                    }
                    if (tz != null)
                    {
                        int iSuitID = pro.SuitID;
                        if (iSuitID > 0)
                        {
                            sdHashtable suitData = sdConfDataMgr.Instance().GetSuit(iSuitID);
                            if (suitData != null)
                            {
                                // Types 1, 4 and 5 use the suit icon name with "2" appended; other
                                // types use the name as stored.
                                if (iIconType == 1 || iIconType == 4 || iIconType == 5)
                                    tz.GetComponent<UISprite>().spriteName = suitData["SuitICON"].ToString() + "2";
                                else
                                    tz.GetComponent<UISprite>().spriteName = suitData["SuitICON"].ToString();
                                tz.SetActive(true);
                            }
                        }
                    }
                    if (lbGrow)
                    {
                        // The growth label shows the template's IntExtra1 value as plain text.
                        lbGrow.GetComponent<UILabel>().text = pro.IntExtra1.ToString();
                        lbGrow.SetActive(true);
                    }
                }

                if (lbUp)
                {
                    // Level 0 leaves the label empty rather than showing "+0"; level 3 shows "+3".
                    if (item.upLevel == 0)
                    {
                        lbUp.GetComponent<UILabel>().text = string.Empty;
                    }
                    else
                    {
                        lbUp.GetComponent<UILabel>().text = "+" + item.upLevel.ToString();
                    }
                    lbUp.SetActive(true);
                }

                // Quality becomes the star count; see SetStar for the layout.
                SetStar(item.quility);
                SetLock(item.isLock);

                if (newPic != null)
                {
                    if (item.isNew)
                    {
                        newPic.SetActive(true);
                    }
                    else
                    {
                        newPic.SetActive(false);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Draws an empty slot according to m_iIconType; a type outside 0 to 5 leaves the icon
    /// untouched. SetInfo calls it when the id is MaxValue.
    /// </summary>
    public void ReflashNullDBIDUI()
    {
        if (m_iIconType == 0)
        {
            // Type 0 hides the whole slot; a later SetInfo with a real id activates it again.
            gameObject.SetActive(false);
        }
        else if (m_iIconType == 1 || m_iIconType == 5)
        {
            if (bg)
                bg.SetActive(true);

            if (icon)
                icon.SetActive(false);

            if (lbUp)
                lbUp.SetActive(false);

            if (lbGrow)
                lbGrow.SetActive(false);

            if (star0)
                star0.SetActive(false);

            if (star1)
                star1.SetActive(false);

            if (star2)
                star2.SetActive(false);

            if (star3)
                star3.SetActive(false);

            if (star4)
                star4.SetActive(false);

            if (newPic)
                newPic.SetActive(false);

            // Types 1 and 5 also hide the lock overlay. The type 4 branch leaves it alone, but
            // when reached through SetInfo the lock was already cleared by SetLock(false).
            if (locked)
                locked.SetActive(false);

            gameObject.SetActive(true);
        }
        else if (m_iIconType == 2 || m_iIconType == 3)
        {
            if (bg)
            {
                // Types 2 and 3 show the background only when GetAllRealSpellItem(1, m_iIndex)
                // returns at least one entry. Otherwise the empty slot shows neither background
                // nor content.
                System.Collections.Hashtable listSpellBag = Singleton<sdGameItemMgr>.Instance.GetAllRealSpellItem(1, m_iIndex);
                int spellCount = listSpellBag.Count;
                if (spellCount > 0)
                {
                    bg.SetActive(true);
                }
                else
                {
                    bg.SetActive(false);
                }
            }

            if (icon)
                icon.SetActive(false);

            if (lbUp)
                lbUp.SetActive(false);

            if (lbGrow)
                lbGrow.SetActive(false);

            if (star0)
                star0.SetActive(false);

            if (star1)
                star1.SetActive(false);

            if (star2)
                star2.SetActive(false);

            if (star3)
                star3.SetActive(false);

            if (star4)
                star4.SetActive(false);

            if (newPic)
                newPic.SetActive(false);

            gameObject.SetActive(true);
        }
        else if (m_iIconType == 4)
        {
            if (bg)
                bg.SetActive(true);

            if (icon)
                icon.SetActive(false);

            if (lbUp)
                lbUp.SetActive(false);

            if (lbGrow)
                lbGrow.SetActive(false);

            if (star0)
                star0.SetActive(false);

            if (star1)
                star1.SetActive(false);

            if (star2)
                star2.SetActive(false);

            if (star3)
                star3.SetActive(false);

            if (star4)
                star4.SetActive(false);

            if (newPic)
                newPic.SetActive(false);

            gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Stores the flag and mirrors it on the select object; without that object only the flag
    /// changes.
    /// </summary>
    public void SetSelected(bool bSelect)
    {
        this.m_bSelected = bSelect;
        if (select)
        {
            if (m_bSelected)
                select.SetActive(true);
            else
                select.SetActive(false);
        }
    }

    /// <summary>
    /// Same pattern as SetSelected, for the finger marker.
    /// </summary>
    public void SetFingered(bool bFinger)
    {
        this.m_bFinger = bFinger;
        if (finger)
        {
            if (m_bFinger)
                finger.SetActive(true);
            else
                finger.SetActive(false);
        }
    }

    /// <summary>
    /// Equipping also clears the lock overlay through SetLock. Unequipping leaves the lock as it
    /// was.
    /// </summary>
    public void SetEquipped(bool bEquipped)
    {
        this.m_bEquipped = bEquipped;
        if (equip)
            equip.SetActive(m_bEquipped);
        if (bEquipped)
            SetLock(false);
    }

    /// <summary>
    /// Shows iStar stars centred on star0's x plus 32. Stars sit on a 16-unit grid from star0,
    /// whose full row is at 0, 16, 32, 48 and 64. star0 is the anchor and never moves, and its x is
    /// used even when it is hidden. For example, two stars land at 24 and 40, and four at 8, 24, 40
    /// and 56; each star keeps its own y and z.
    /// </summary>
    public void SetStar(int iStar)
    {
        // All five star objects must be assigned; otherwise the call changes nothing.
        if (star0 == null || star1 == null || star2 == null || star3 == null || star4 == null)
            return;

        // Spacing between neighbouring stars in local units.
        float fDefaultX = 16;
        if (iStar == 1)
        {
            star0.SetActive(false);
            star1.SetActive(false);
            star2.SetActive(true);
            star3.SetActive(false);
            star4.SetActive(false);

            // A single star uses star2, placed at the centre, star0 plus 32.
            star2.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fDefaultX * 2.0f, star2.GetComponent<UISprite>().transform.localPosition.y, star2.GetComponent<UISprite>().transform.localPosition.z);
        }
        else if (iStar == 2)
        {
            star0.SetActive(false);
            star1.SetActive(false);
            star2.SetActive(true);
            star3.SetActive(true);
            star4.SetActive(false);

            star2.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fDefaultX * 1.5f, star2.GetComponent<UISprite>().transform.localPosition.y, star2.GetComponent<UISprite>().transform.localPosition.z);
            star3.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fDefaultX * 2.5f, star3.GetComponent<UISprite>().transform.localPosition.y, star3.GetComponent<UISprite>().transform.localPosition.z);
        }
        else if (iStar == 3)
        {
            star0.SetActive(false);
            star1.SetActive(true);
            star2.SetActive(true);
            star3.SetActive(true);
            star4.SetActive(false);

            star1.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fDefaultX * 1.0f, star1.GetComponent<UISprite>().transform.localPosition.y, star1.GetComponent<UISprite>().transform.localPosition.z);
            star2.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fDefaultX * 2.0f, star2.GetComponent<UISprite>().transform.localPosition.y, star2.GetComponent<UISprite>().transform.localPosition.z);
            star3.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fDefaultX * 3.0f, star3.GetComponent<UISprite>().transform.localPosition.y, star3.GetComponent<UISprite>().transform.localPosition.z);
        }
        else if (iStar == 4)
        {
            star0.SetActive(false);
            star1.SetActive(true);
            star2.SetActive(true);
            star3.SetActive(true);
            star4.SetActive(true);

            star1.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fDefaultX * 0.5f, star1.GetComponent<UISprite>().transform.localPosition.y, star1.GetComponent<UISprite>().transform.localPosition.z);
            star2.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fDefaultX * 1.5f, star2.GetComponent<UISprite>().transform.localPosition.y, star2.GetComponent<UISprite>().transform.localPosition.z);
            star3.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fDefaultX * 2.5f, star3.GetComponent<UISprite>().transform.localPosition.y, star3.GetComponent<UISprite>().transform.localPosition.z);
            star4.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fDefaultX * 3.5f, star4.GetComponent<UISprite>().transform.localPosition.y, star4.GetComponent<UISprite>().transform.localPosition.z);
        }
        else if (iStar == 5)
        {
            // Five stars put star1 to star4 back on the full grid, which undoes the shifts made
            // for a lower count on a reused icon.
            star0.SetActive(true);
            star1.SetActive(true);
            star2.SetActive(true);
            star3.SetActive(true);
            star4.SetActive(true);

            star1.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fDefaultX * 1.0f, star1.GetComponent<UISprite>().transform.localPosition.y, star1.GetComponent<UISprite>().transform.localPosition.z);
            star2.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fDefaultX * 2.0f, star2.GetComponent<UISprite>().transform.localPosition.y, star2.GetComponent<UISprite>().transform.localPosition.z);
            star3.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fDefaultX * 3.0f, star3.GetComponent<UISprite>().transform.localPosition.y, star3.GetComponent<UISprite>().transform.localPosition.z);
            star4.GetComponent<UISprite>().transform.localPosition = new Vector3(star0.GetComponent<UISprite>().transform.localPosition.x + fDefaultX * 4.0f, star4.GetComponent<UISprite>().transform.localPosition.y, star4.GetComponent<UISprite>().transform.localPosition.z);
        }
        else
        {
            // Any other value, such as 0, a negative number or more than 5, hides all five stars.
            star0.SetActive(false);
            star1.SetActive(false);
            star2.SetActive(false);
            star3.SetActive(false);
            star4.SetActive(false);
        }
    }
}
