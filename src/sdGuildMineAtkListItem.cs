/*
 * A Unity list row shows one searched enemy in the guild-mine attack list: head portrait, name
 * colored by military level, level, guild, summed pet attack, up to four pet icons, the loot item
 * and a rob button. ReflashAtkListUI is the entry point: it finds the child objects through
 * InitGUI, fills them from the SSearchEnemy record, sends the computed attack to sdGuildMineMgr
 * and sets the button sprite. Clicking a row whose name contains "resource" tells
 * sdGuildMineAtkListWnd which index is chosen and turns on this row's highlight. The button sprite
 * needs one of two atlases, and two flags record which one was last requested.
 */
using UnityEngine;
using System.Text;

public class sdGuildMineAtkListItem : MonoBehaviour {
    /// <summary>
    /// Set only by InitGUI. Together with the bg check in ReflashAtkListUI, it makes the child
    /// lookups run again when needed.
    /// </summary>
    private bool m_bInitGUI;
    /// <summary>
    /// The record last shown. It is null after a refresh with a null record hid the row.
    /// </summary>
    public HeaderProto.SSearchEnemy m_SearchEnemy;

    private GameObject bg;
    private GameObject color;
    private GameObject headicon;
    private GameObject lbname;
    private GameObject lblevel;
    private GameObject lbguild;
    private GameObject lbAttack; //宠物战斗力
    private GameObject starPet0; //宠物0
    private GameObject starPet1; //宠物1
    private GameObject starPet2; //宠物2
    private GameObject starPet3; //宠物3

    private GameObject picAward;
    private GameObject lbAward;
    private GameObject selected;
    private GameObject btnRob;
    /// <summary>
    /// Sum of m_TotalAttack over the enemy's pets. GetPetAttack returns it, and it is passed to
    /// SetEnemyFightForce both on refresh and on click.
    /// </summary>
    private int iAttack; //战斗力
    /// <summary>
    /// Row position passed to ReflashAtkListUI. A click copies it into the window's m_iAtkIndex.
    /// </summary>
    private int iIndex;  //自身Index

    /// <summary>
    /// After either load method runs, at most one of these two flags is true.
    /// </summary>
    private bool mIsLoadCommonAtlas;
    private bool mIsLoadCommon3Atlas;
    /// <summary>
    /// The "Word" sprite on the rob button. OnLoadAtlas gives it the loaded atlas.
    /// </summary>
    private UISprite btnGO;

    public sdGuildMineAtkListItem() {
    }

    public int GetPetAttack() {
        return iAttack;
    }

    void Awake() {
    }

    // Use this for initialization
    void Start() {
    }

    // Update is called once per frame
    void Update() {
    }

    void OnClick() {
        // Only rows whose GameObject name contains "resource" react to clicks.
        if (gameObject.name.Contains("resource")) {
            sdUICharacter.Instance.PlayAudio("$Ui_sound/button_click.wav");
            sdGuildMineAtkListWnd sdGuildMineAtkListWnd = sdGuildMineControl.m_GuildMineAtkListWnd.GetComponent<sdGuildMineAtkListWnd>();

            if (sdGuildMineAtkListWnd != null) {
                // Other rows' highlights are cleared and the selected index and enemy attack are
                // stored before the window refreshes its fight button. This row's highlight is
                // switched on last.
                sdGuildMineAtkListWnd.UnSelectAllAckList();
                sdGuildMineAtkListWnd.m_iAtkIndex = iIndex;
                sdGuildMineMgr.Instance.SetEnemyFightForce(iAttack);
                sdGuildMineAtkListWnd.UnSelectAllAckList();
                sdGuildMineAtkListWnd.ReflashFightButton();
            }

            SetSelect(true);
        }
    }

    /// <summary>
    /// Shows or hides the "color/select" child. It does nothing until InitGUI has found that child.
    /// </summary>
    public void SetSelect(bool isSelected) {
        if (selected) {
            selected.SetActive(isSelected);
        }
    }

    /// <summary>
    /// Every path must exist under this object, because .gameObject is read straight from each
    /// FindChild result.
    /// </summary>
    public void InitGUI() {
        bg = gameObject.transform.FindChild("bg").gameObject;
        color = gameObject.transform.FindChild("color").gameObject;
        headicon = gameObject.transform.FindChild("color/head/headicon").gameObject;
        lbname = gameObject.transform.FindChild("color/head/lbname").gameObject;
        lblevel = gameObject.transform.FindChild("color/head/lblevel").gameObject;
        lbguild = gameObject.transform.FindChild("color/head/lbguild").gameObject;
        lbAttack = gameObject.transform.FindChild("color/lbAttack").gameObject;
        starPet0 = gameObject.transform.FindChild("color/starPet0").gameObject;
        starPet1 = gameObject.transform.FindChild("color/starPet1").gameObject;
        starPet2 = gameObject.transform.FindChild("color/starPet2").gameObject;
        starPet3 = gameObject.transform.FindChild("color/starPet3").gameObject;
        picAward = gameObject.transform.FindChild("color/picAward").gameObject;
        lbAward = gameObject.transform.FindChild("color/lbAward").gameObject;
        selected = gameObject.transform.FindChild("color/select").gameObject;
        m_bInitGUI = true;
    }

    public void ReflashAtkListUI(HeaderProto.SSearchEnemy searchEnemy, int index) {
        // Runs the lookups on first use, or again if bg no longer resolves.
        if (!m_bInitGUI || bg == null) {
            InitGUI();
        }

        // A null record hides the row and returns early. iIndex and iAttack keep their earlier
        // values.
        if (searchEnemy == null) {
            m_SearchEnemy = null;
            gameObject.SetActive(false);
            return;
        }

        iIndex = index;
        gameObject.SetActive(true);
        m_SearchEnemy = searchEnemy;

        if (headicon != null) {
            UISprite sp = headicon.GetComponent<UISprite>();

            if (sp != null) {
                sdConfDataMgr.Instance().SetHeadPic(m_SearchEnemy.m_Sex, m_SearchEnemy.m_HairStyle, m_SearchEnemy.m_SkinColor, sp);
            }
        }

        if (lbname != null) {
            // Prefixes the name with an NGUI color tag "[hex]" taken from the color of the enemy's
            // military level.
            string strColor = "[" + sdConfDataMgr.Instance().GetColorHex(sdConfDataMgr.Instance().GetMilitaryColor((int)m_SearchEnemy.m_EnemyMiliLv)) + "]";
            // Names arrive as UTF-8 byte arrays, and Trim('\0') strips their zero padding.
            lbname.GetComponent<UILabel>().text = strColor + System.Text.Encoding.UTF8.GetString(m_SearchEnemy.m_EnemyName).Trim('\0');
        }

        if (lblevel != null) {
            lblevel.GetComponent<UILabel>().text = "Lv. " + m_SearchEnemy.m_Level;
        }

        if (lbguild != null) {
            lbguild.GetComponent<UILabel>().text = "公會：" + System.Text.Encoding.UTF8.GetString(m_SearchEnemy.m_EnemyGuildName).Trim('\0');
        }

        if (lbAttack != null) {
            // Example: pets with total attacks 1200, 800 and 500 give iAttack = 2500, shown as
            // "戰鬥力 2500".
            iAttack = 0;

            // Reads m_PiratePetsCount entries, so that count must not exceed the length of
            // m_PiratePets.
            for (int i = 0; i < m_SearchEnemy.m_PiratePetsCount; i++) {
                iAttack += m_SearchEnemy.m_PiratePets[i].m_TotalAttack;
            }

            lbAttack.GetComponent<UILabel>().text = "戰鬥力 " + iAttack;
        }

        // Slot n shows pet n when the count is greater than n and is cleared otherwise. For a
        // count of 2, slots 0 and 1 are filled and slots 2 and 3 are cleared.
        if (starPet0) {
            sdGuildMineInfoPet sdGuildMineInfoPet = starPet0.GetComponent<sdGuildMineInfoPet>();

            if (sdGuildMineInfoPet != null) {
                if (m_SearchEnemy.m_PiratePetsCount > 0) {
                    sdGuildMineInfoPet.ReflashPetIconUI(m_SearchEnemy.m_PiratePets[0]);
                }
                else {
                    sdGuildMineInfoPet.ReflashPetIconUI(null);//清除宠物
                }
            }
        }


        if (starPet1) {
            sdGuildMineInfoPet sdGuildMineInfoPet = starPet1.GetComponent<sdGuildMineInfoPet>();

            if (sdGuildMineInfoPet != null) {
                if (m_SearchEnemy.m_PiratePetsCount > 1) {
                    sdGuildMineInfoPet.ReflashPetIconUI(m_SearchEnemy.m_PiratePets[1]);
                }
                else {
                    sdGuildMineInfoPet.ReflashPetIconUI(null);//清除宠物
                }
            }
        }


        if (starPet2) {
            sdGuildMineInfoPet sdGuildMineInfoPet = starPet2.GetComponent<sdGuildMineInfoPet>();

            if (sdGuildMineInfoPet != null) {
                if (m_SearchEnemy.m_PiratePetsCount > 2) {
                    sdGuildMineInfoPet.ReflashPetIconUI(m_SearchEnemy.m_PiratePets[2]);
                }
                else {
                    sdGuildMineInfoPet.ReflashPetIconUI(null);//清除宠物
                }
            }
        }


        if (starPet3) {
            sdGuildMineInfoPet sdGuildMineInfoPet = starPet3.GetComponent<sdGuildMineInfoPet>();

            if (sdGuildMineInfoPet != null) {
                if (m_SearchEnemy.m_PiratePetsCount > 3) {
                    sdGuildMineInfoPet.ReflashPetIconUI(m_SearchEnemy.m_PiratePets[3]);
                }
                else {
                    sdGuildMineInfoPet.ReflashPetIconUI(null);//清除宠物
                }
            }
        }

        // The award label and icon update only when the item ID is found in config. Otherwise they
        // keep what they showed before.
        sdItemProperty pItem = sdConfDataMgr.Instance().GetItemById((int)m_SearchEnemy.m_PirateItemID);

        if (pItem != null) {
            if (lbAward != null) {
                lbAward.GetComponent<UILabel>().text = "x" + m_SearchEnemy.m_PirateItemCount;
            }

            if (picAward != null) {
                UISprite spiritems = picAward.GetComponent<UISprite>();

                // Three IDs pick their own atlas and sprite. Any other ID uses the same
                // common-atlas sprite as ID 100.
                if (m_SearchEnemy.m_PirateItemID == 112) {
                    sdUICharacter.Instance.LoadAtlas("UI/$skill/skillimg.prefab", spiritems, "Tjnzj_x");
                }
                else if (m_SearchEnemy.m_PirateItemID == 100) {
                    sdUICharacter.Instance.LoadAtlas("UI/$common/common.prefab", spiritems, "icon_jinb");
                }
                else if (m_SearchEnemy.m_PirateItemID == 900002) {
                    sdUICharacter.Instance.LoadAtlas("UI/$rune/runeAtlas.prefab", spiritems, "sq22");
                }else {
                    sdUICharacter.Instance.LoadAtlas("UI/$common/common.prefab", spiritems, "icon_jinb");
                }
            }
        }

        // Each refresh overwrites the manager's fight force with this row's value. The last row
        // refreshed sets it until a click sets it again.
        sdGuildMineMgr.Instance.SetEnemyFightForce(iAttack);
        ReflashFightButton(index);
    }

    /// <summary>
    /// The button is found by the name "btnRob" plus the index and cached after the first find. A
    /// later call with a different index reuses the cached button.
    /// </summary>
    private void ReflashFightButton(int index) {
        if (btnRob == null) {
            string strBtnRob = "btnRob" + index;

            if (gameObject.transform.FindChild(strBtnRob)) {
                btnRob = gameObject.transform.FindChild(strBtnRob).gameObject;
            }
        }

        if (btnRob != null) {
            // The button must have a "Word" child, since GetComponent is called on the lookup
            // result directly.
            btnGO = btnRob.transform.FindChild("Word").GetComponent<UISprite>();

            if (btnGO != null) {
                // isCanSweep chooses between the sweep sprite "Tsd" from the common3 atlas and the
                // challenge sprite "tqd" from the common atlas.
                if (sdGuildMineMgr.Instance.isCanSweep()) {
                    LoadCommon3Icon();
                    btnGO.spriteName = "Tsd";//扫荡
                }
                else {
                    LoadCommonIcon();
                    btnGO.spriteName = "tqd";//挑战
                }
            }
        }
    }

    /// <summary>
    /// The flag is set right after the request, so repeated calls do not request the atlas again.
    /// Loading common3 clears this flag, so switching back requests common again.
    /// </summary>
    protected void LoadCommonIcon() {
        if (mIsLoadCommonAtlas) {
            return;
        }

        ResLoadParams kParams = new ResLoadParams();
        kParams.info = "common";
        string path = "UI/$common/common.prefab";
        sdResourceMgr.Instance.LoadResource(path, OnLoadAtlas, kParams, typeof(UIAtlas));
        mIsLoadCommonAtlas = true;
        mIsLoadCommon3Atlas = false;
    }

    protected void LoadCommon3Icon() {
        if (mIsLoadCommon3Atlas) {
            return;
        }

        ResLoadParams kParams = new ResLoadParams();
        kParams.info = "common3";
        string path = "UI/$common3/common3.prefab";
        sdResourceMgr.Instance.LoadResource(path, OnLoadAtlas, kParams, typeof(UIAtlas));
        mIsLoadCommonAtlas = false;
        mIsLoadCommon3Atlas = true;
    }

    /// <summary>
    /// Both known tags assign the loaded atlas to whatever btnGO holds when the callback runs. Any
    /// other tag is ignored.
    /// </summary>
    protected void OnLoadAtlas(ResLoadParams kRes, Object kObj) {
        if (kRes.info == "common") {
            btnGO.atlas = kObj as UIAtlas;
        }else if (kRes.info == "common3") {
            btnGO.atlas = kObj as UIAtlas;
        }
    }
}
