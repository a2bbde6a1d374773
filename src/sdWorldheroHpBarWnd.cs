/*
 * Drives a battle HUD with four pet slots each for the player's and the opponent's retainers,
 * showing an icon, an HP fill bar and a cooldown overlay per slot. Awake finds the slot widgets by
 * child path and wires clicks on the player's slots. Open sets the name bar by level type, resets
 * the selection and calls InitPetIcon, which fills slots with qualifying retainers and hides the
 * rest. Update then refreshes the HP fills every frame. A click on a slot goes through
 * ChoosePetCameraFollow, which points the camera at that pet or back at the main character.
 */
using UnityEngine;

public class sdWorldheroHpBarWnd : MonoBehaviour {
    UILabel m_lbName;
    GameObject m_topBar;
    Transform[] m_rivalpet = new Transform[4];
    UISprite[] m_rivalpetIcon = new UISprite[4];
    UISprite[] m_rivalpetHp = new UISprite[4];

    Transform[] m_selfpet = new Transform[4];
    UISprite[] m_selfpetIcon = new UISprite[4];
    UISprite[] m_selfpetHp = new UISprite[4];

    /// <summary>
    /// Reset to -1 by Open and set by ChoosePetCameraFollow for any in-range index, including when
    /// the choice is toggled off.
    /// </summary>
    int m_ChoosePetIndex = -1;       // 选择宠物的索引
    public int GetChoosePetIndex()
    {
        return m_ChoosePetIndex;
    }

    void Awake()
    {
        // Paths and names here must match the prefab, because each chained call uses the found
        // child directly.
        m_topBar = transform.FindChild("HpBar_Senior").gameObject;
        m_lbName = m_topBar.transform.FindChild("label_seniorname").GetComponent<UILabel>();

        // rivalpet
        for (int i = 0; i < m_rivalpet.Length; i++ )
        {
            m_rivalpet[i] = gameObject.transform.FindChild("rivalPet/Pet" + i.ToString());
            m_rivalpetIcon[i] = (UISprite)m_rivalpet[i].FindChild("Bg").GetComponent<UISprite>();
            m_rivalpetHp[i] = (UISprite)m_rivalpet[i].FindChild("Hp").GetComponent<UISprite>();
            Transform cdSp = m_rivalpet[i].FindChild("cd");
            // Cooldown overlays start empty; Update fills them to 1 when a pet dies.
            cdSp.GetComponent<UISprite>().fillAmount = 0;
        }

        // selfpet
        for (int i = 0; i < m_selfpet.Length; i++)
        {
            m_selfpet[i] = gameObject.transform.FindChild("selfPet/Pet" + i.ToString());
            m_selfpetIcon[i] = (UISprite)m_selfpet[i].FindChild("Bg").GetComponent<UISprite>();
            m_selfpetHp[i] = (UISprite)m_selfpet[i].FindChild("Hp").GetComponent<UISprite>();
            Transform cdSp = m_selfpet[i].FindChild("cd");
            cdSp.GetComponent<UISprite>().fillAmount = 0;
            Transform choose_bg = m_selfpet[i].FindChild("choose_bg");
            // The highlight's active state is what ChoosePetCameraFollow uses to tell a repeat
            // click from a new choice.
            choose_bg.gameObject.SetActive(false);

            // Only the player's own slots respond to clicks.
            UIEventListener.Get(m_selfpet[i].gameObject).onClick = SelfPet_Click;
        }
        
    }

    void SelfPet_Click(GameObject obj)
    {
        string name = obj.name;
        // Slot objects are named Pet0..Pet3, so dropping the first three characters leaves the
        // index; e.g. "Pet2" gives 2.
        name = name.Substring(3);
        int i = int.Parse(name);
        if (i >= 0 && i < Singleton<sdGlobalDatabase>.Instance.mainChar.Retainer.Count && i < m_selfpet.Length)
        {
            ChoosePetCameraFollow(i);
        }
    }

    public void ChoosePetCameraFollow(int index)
    {
        if (index >= 0 && index < Singleton<sdGlobalDatabase>.Instance.mainChar.Retainer.Count && index < m_selfpet.Length)
        {
            // A dead pet can't be followed: a message is shown, and the highlight and camera stay
            // as they were, though the index is still recorded.
            if (Singleton<sdGlobalDatabase>.Instance.mainChar.Retainer[index].GetCurrentHP() <= 0)
            {
                Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("petdie"), MSGCOLOR.Yellow);
            }
            else if (Singleton<sdGlobalDatabase>.Instance.mainChar.GetCurrentHP() > 0 && m_selfpet[index].FindChild("choose_bg").gameObject.activeInHierarchy == true)
            {
                // Clicking the already highlighted slot while the main character is alive toggles
                // the choice off and returns the camera to the main character.
                m_selfpet[index].FindChild("choose_bg").gameObject.SetActive(false);
                sdGameLevel.instance.mainCamera.followActor = (sdGameActor)Singleton<sdGlobalDatabase>.Instance.mainChar;
            }
            else
            {
                // Otherwise only the chosen slot is highlighted and the camera follows that
                // retainer; e.g. index 1 lights slot 1 and clears slots 0, 2 and 3.
                for (int i = 0; i < m_selfpet.Length; i++ )
                {
                    m_selfpet[i].FindChild("choose_bg").gameObject.SetActive(index == i);
                }
                
                sdGameLevel.instance.mainCamera.followActor = (sdGameActor)Singleton<sdGlobalDatabase>.Instance.mainChar.Retainer[index];
            }
            m_ChoosePetIndex = index;
        }
        else
        {
            // An out-of-range index, such as 0 with no retainers, clears every highlight and
            // leaves the index and the camera unchanged.
            for (int i = 0; i < m_selfpet.Length; i++)
            {
                m_selfpet[i].FindChild("choose_bg").gameObject.SetActive(false);
            }
        }
    }

    public void Open()
    {
        // The name bar is shown for WorldHero and hidden for GuildMine; any other level type
        // leaves it as it was.
        if (sdGameLevel.instance.levelType == sdGameLevel.LevelType.WorldHero)
        {
            m_topBar.SetActive(true);
        }
        else if (sdGameLevel.instance.levelType == sdGameLevel.LevelType.GuildMine)
        {
            m_topBar.SetActive(false);
        }

        m_ChoosePetIndex = -1;
        InitPetIcon();
        if (sdGameLevel.instance.levelType == sdGameLevel.LevelType.GuildMine)
        {
            // In GuildMine the first pet is selected as soon as the window opens.
            ChoosePetCameraFollow(0);
        }
    }

    public void InitPetIcon()
    {
        // j counts filled slots apart from the retainer index i, because non-monster retainers and
        // skill summons are skipped.
        int j = 0;

        //self pet
        if (Singleton<sdGlobalDatabase>.Instance.mainChar != null)
        {
            for (int i = 0; i < Singleton<sdGlobalDatabase>.Instance.mainChar.Retainer.Count; i++)
            {
                sdGameMonster Pet = Singleton<sdGlobalDatabase>.Instance.mainChar.Retainer[i] as sdGameMonster;
                if (Pet != null && !Pet.IsSkillSummon && j < m_selfpet.Length )
                {
                    sdPetProperty monsterList = sdConfDataMgr.Instance().GetPetTemplate((uint)Pet.templateId);
                    m_selfpet[j].gameObject.SetActive(true);
                    // When the shared pet atlas is loaded the icon uses it directly; otherwise the
                    // sprite name is set and LoadAtlas is asked to load the icon atlas for it.
                    if (sdConfDataMgr.Instance().PetAtlas != null)
                    {
                        m_selfpetIcon[j].atlas = sdConfDataMgr.Instance().PetAtlas;
                        m_selfpetIcon[j].spriteName = monsterList.Icon;
                    }
                    else
                    {
                        m_selfpetIcon[j].spriteName = monsterList.Icon;
                        Singleton<sdUICharacter>.Instance.LoadAtlas("UI/Icon/$icon_item_99/item_99.prefab", m_selfpetIcon[j], monsterList.Icon);
                    }
                    Transform cdSp = m_selfpet[j].FindChild("cd");
                    cdSp.GetComponent<UISprite>().fillAmount = 0;
                    j++;
                }
            }
        }
        // Slots past the last qualifying retainer are hidden; e.g. two pets leave slots 2 and 3
        // hidden.
        while (j < m_selfpet.Length)
        {
            m_selfpet[j].gameObject.SetActive(false);
            j++;
        }

        //rival pet
        sdOtherPVPChar otherPvpChar = null;
        // The opponent comes from the manager for the current level type; in any other level type
        // it stays null and every rival slot is hidden.
        if (sdGameLevel.instance.levelType == sdGameLevel.LevelType.WorldHero)
        {
            otherPvpChar = Singleton<sdWorldHeroesMgr>.Instance.OtherPVPChar;
        }
        else if (sdGameLevel.instance.levelType == sdGameLevel.LevelType.GuildMine)
        {
            otherPvpChar = Singleton<sdGuildMineMgr>.Instance.OtherPVPChar;
        }

        j = 0;
        if (otherPvpChar != null)
        {
            for (int i = 0; i < otherPvpChar.Retainer.Count; i++)
            {
                sdGameMonster Pet = otherPvpChar.Retainer[i] as sdGameMonster;
                if (Pet != null && !Pet.IsSkillSummon && j < m_rivalpet.Length )
                {
                    sdPetProperty monsterList = sdConfDataMgr.Instance().GetPetTemplate((uint)Pet.templateId);
                    m_rivalpet[j].gameObject.SetActive(true);
                    if (sdConfDataMgr.Instance().PetAtlas != null)
                    {
                        m_rivalpetIcon[j].atlas = sdConfDataMgr.Instance().PetAtlas;
                        m_rivalpetIcon[j].spriteName = monsterList.Icon;
                    }
                    else
                    {
                        m_rivalpetIcon[j].spriteName = monsterList.Icon;
                        Singleton<sdUICharacter>.Instance.LoadAtlas("UI/Icon/$icon_item_99/item_99.prefab", m_rivalpetIcon[j], monsterList.Icon);
                    }
                    Transform cdSp = m_rivalpet[j].FindChild("cd");
                    cdSp.GetComponent<UISprite>().fillAmount = 0;
                    j++;
                }
            }
        }

        while (j < m_rivalpet.Length)
        {
            m_rivalpet[j].gameObject.SetActive(false);
            j++;
        }

    }

    void Update()
    {
        sdOtherPVPChar otherPvpChar = null;
        if (sdGameLevel.instance.levelType == sdGameLevel.LevelType.WorldHero)
        {
            otherPvpChar = Singleton<sdWorldHeroesMgr>.Instance.OtherPVPChar;
        }
        else if (sdGameLevel.instance.levelType == sdGameLevel.LevelType.GuildMine)
        {
            otherPvpChar = Singleton<sdGuildMineMgr>.Instance.OtherPVPChar;
        }

        // Nothing is refreshed until both sides exist, so the bars keep their last values until
        // then.
        if (Singleton<sdGlobalDatabase>.Instance.mainChar == null || otherPvpChar == null)
            return;

        int j = 0;

        //self pet
        for (int i = 0; i < Singleton<sdGlobalDatabase>.Instance.mainChar.Retainer.Count; i++)
        {
            sdGameActor Pet = Singleton<sdGlobalDatabase>.Instance.mainChar.Retainer[i];
            if (Pet != null && !Pet.IsSkillSummon && j < m_selfpetHp.Length )
            {
                // The bar shows current over max HP, e.g. 300 of 1200 gives 0.25; at zero or below
                // the bar empties and the cooldown overlay fills, and only Awake or InitPetIcon
                // clear it again.
                int hp = Pet.GetCurrentHP();
                if (hp <= 0)
                {
                    m_selfpetHp[j].fillAmount = 0;
                    Transform cdSp = m_selfpet[j].FindChild("cd");
                    cdSp.GetComponent<UISprite>().fillAmount = 1;
                }
                else
                    m_selfpetHp[j].fillAmount = (float)hp / (float)Pet.GetMaxHP();
                j++;
            }
        }

        // Rival slots use the same filter as InitPetIcon, so the j-th sdGameMonster that is not a
        // skill summon updates slot j.
        j = 0;
        //rival pet
        for (int i = 0; i < otherPvpChar.Retainer.Count; i++)
        {
            sdGameMonster Pet = otherPvpChar.Retainer[i] as sdGameMonster;
            if (Pet != null && !Pet.IsSkillSummon && j < m_rivalpetHp.Length)
            {
                int hp = Pet.GetCurrentHP();
                if (hp <= 0)
                {
                    // A dead rival pet gets the same empty bar and full overlay as the player's
                    // pets.
                    m_rivalpetHp[j].fillAmount = 0;
                    Transform cdSp = m_rivalpet[j].FindChild("cd");
                    cdSp.GetComponent<UISprite>().fillAmount = 1;
                }
                else
                    m_rivalpetHp[j].fillAmount = (float)hp / (float)Pet.GetMaxHP();
                j++;
            }
        }
    }
}
