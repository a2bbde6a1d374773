/*
 * Drives one pet icon that works in two modes chosen at InitGUI: a list mode for picking attack
 * pets, and a map mode with a selection frame, an unlock frame and a cancel marker.
 * ReflashPetIconUI fills the icon from the pet manager by database id. Id 0 hides the icon, and
 * UInt64.MaxValue shows an empty slot with the add sign. Selection in list mode is a pulsing scale
 * driven by Update. In map mode it toggles the "select" child instead. Power is drawn as up to six
 * digit sprites, and pets reported by IsPetAtkPet are greyed and flagged.
 */
using System;
using UnityEngine;

public class sdGuildMinePetChooseIcon : MonoBehaviour
{
    private UISprite icon;
    private UISprite bg;
    private UISprite quility;
    private UILabel pieceCount;
    private UILabel up; //等级up在左边的文字
    private UILabel level; //右边的等级
    private UISprite update; //等级up
    private UISprite add; //红色的加号
    private UISprite lockicon;
    private UILabel name;
    private UISprite tpBg; //突破等级背景
    private UISprite tpNum; //突破等级
    private GameObject effect;
    private GameObject zlBg;
    private GameObject num5;
    private GameObject num4;
    private GameObject num3;
    private GameObject num2;
    private GameObject num1;
    private GameObject num0;
    private GameObject unLockFrame;
    private GameObject cancel;

    private GameObject activeIcon;

    private GameObject selectObj;

    /// <summary>
    /// Half of one pulse period: the scale grows for this many seconds, then shrinks for the same
    /// time.
    /// </summary>
    public float fScaleTime = 0.35f;

    /// <summary>
    /// Peak extra scale of the pulse; 0.05 means the icon reaches 1.05 of its size.
    /// </summary>
    public float num = 0.05f;

    public bool m_isSelected = false;

    public int index = -1;

    /// <summary>
    /// 0 means hidden, and UInt64.MaxValue means an empty slot showing the add sign. Any other
    /// value is a pet id looked up in sdNewPetMgr.
    /// </summary>
    public UInt64 m_uuDBID = UInt64.MaxValue;

    //是否在这个冒泡出现过
    bool hasShowEffect = false;

    public GameObject effectKuang;

    public GameObject effectXian;

    public bool isRightIcon = false;

    /// <summary>
    /// 是否锁定
    /// </summary>
    public bool m_isLock = false;

    void OnClick()
    {
        // Only instances named "petTep(Clone)" respond. Selecting one first clears every other
        // choice in the attack list window and stores this id as the window's static selection;
        // clicking a selected icon just deselects it.
        if (this.gameObject.name == "petTep(Clone)")   //选中
        {
            sdUICharacter.Instance.PlayAudio("$Ui_sound/button_click.wav", 1.0f, 0);

            if (m_isSelected == true)
            {
                m_isSelected = !m_isSelected;
                SetSelect(m_isSelected);
            }
            else
            {
                sdGuildMineAtkListWnd atkListWnd = sdGuildMineControl.m_GuildMineAtkListWnd.GetComponent<sdGuildMineAtkListWnd>();
                if (atkListWnd != null)
                {
                    atkListWnd.UnSelectAllChoosePets();
                    sdGuildMineAtkListWnd.m_uuSelectID = m_uuDBID;
                }

                m_isSelected = !m_isSelected;
                SetSelect(m_isSelected);
            }
        }
    }

    public void SetIsLock(bool isLock)
    {
        if (isLock)
        {
            m_isLock = true;
        }
        else
        {
            m_isLock = false;
        }

        ShowIconIsUnlock();
    }

    /// <summary>
    /// Position within the current pulse, running from 0 to twice fScaleTime before it wraps.
    /// </summary>
    float fTime;

    /// <summary>
    /// Records that the pulse changed the scale, so the scale is reset to 1 once after deselection
    /// instead of on every frame.
    /// </summary>
    bool bNeedSet = false;

    // Update is called once per frame
    void Update()
    {
        if (isInMap)    //如果是地图上的，则不需要选中
        {
            return;
        }

        if (gameObject.activeSelf && m_isSelected == true)
        {
            // Triangle wave: with the defaults, 0.175 seconds in gives 1 + 0.05 × 0.5 = 1.025, the
            // peak 1.05 comes at 0.35, and 0.525 gives 1.025 again on the way down. Unscaled time
            // keeps it pulsing when the time scale is 0.
            if (fTime <= fScaleTime)
            {
                float fScale = 1 + num * (fTime / (fScaleTime));

                gameObject.transform.localScale = new Vector3(fScale, fScale, fScale);
            }
            else if (fTime > fScaleTime && fTime <= fScaleTime * 2)
            {
                float fScale = 1 + num * ((fScaleTime * 2 - fTime) / (fScaleTime));

                gameObject.transform.localScale = new Vector3(fScale, fScale, fScale);
            }

            fTime += Time.unscaledDeltaTime;

            if (fTime > fScaleTime * 2)
            {
                fTime = 0;
            }
            bNeedSet = true;
        }
        else
        {
            if (bNeedSet)
            {
                bNeedSet = false;
                gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
            }
        }
    }

    bool isInMap = false;

    /// <summary>
    /// 地图上的是否选中，需要做特殊处理
    /// </summary>
    /// <param name="inMap"></param>
    public void SetPetIsInMap(bool inMap)
    {
        isInMap = inMap;
    }

    public void SetSelect(bool isSelected)
    {
        if (isInMap)    //如果是地图上的，则不需要频闪
        {
            if (isSelected)
            {
                // In map mode nothing changes unless both the flag and the select child disagree
                // with the request, so the two must be kept in step. InitGUI must have run so that
                // selectObj is set.
                if (m_isSelected == false && selectObj.activeSelf == false)
                {
                    selectObj.SetActive(true);
                    m_isSelected = true;
                }
            }
            else
            {
                if (m_isSelected == true && selectObj.activeSelf == true)
                {
                    selectObj.SetActive(false);
                    m_isSelected = false;
                }
            }
        }
        else
        {
            // List mode only stores the flag; Update turns it into the pulse.
            m_isSelected = isSelected;
        }
    }

    bool bIsMove = false;

    /// <summary>
    /// Tracks whether the icon is held down; ReflashPetIconUI clears it on every refresh.
    /// </summary>
    void OnPress(bool isDown)
    {
        if (isDown)
        {
            if (bIsMove == false)
            {
                bIsMove = true;
            }
        }
        else
        {
            if (bIsMove == true)
            {
                bIsMove = false;
            }
        }
    }

    bool m_bInitGUI = false;

    public void InitGUI(bool isInMap)
    {
        icon = gameObject.transform.FindChild("icon").GetComponent<UISprite>();
        bg = gameObject.transform.FindChild("bg").GetComponent<UISprite>();
        quility = gameObject.transform.FindChild("color").GetComponent<UISprite>();
        pieceCount = gameObject.transform.FindChild("piece").GetComponent<UILabel>();
        up = gameObject.transform.FindChild("up").GetComponent<UILabel>();
        // level and update stay null, so ReflashPetIconUI skips its level text.
        level = null;
        update = null;
        add = gameObject.transform.FindChild("add").GetComponent<UISprite>();
        lockicon = gameObject.transform.FindChild("lock").GetComponent<UISprite>();
        name = gameObject.transform.FindChild("name").GetComponent<UILabel>();
        tpBg = gameObject.transform.FindChild("tupobg").GetComponent<UISprite>();
        tpNum = gameObject.transform.FindChild("tupobg/tupolevel").GetComponent<UISprite>();

        selectObj = this.transform.FindChild("select").gameObject;

        zlBg = this.transform.FindChild("zhanlibg").gameObject;
        num0 = this.transform.FindChild("zhanlibg/zhanlinum0").gameObject;
        num1 = this.transform.FindChild("zhanlibg/zhanlinum1").gameObject;
        num2 = this.transform.FindChild("zhanlibg/zhanlinum2").gameObject;
        num3 = this.transform.FindChild("zhanlibg/zhanlinum3").gameObject;
        num4 = this.transform.FindChild("zhanlibg/zhanlinum4").gameObject;
        num5 = this.transform.FindChild("zhanlibg/zhanlinum5").gameObject;

        // Map mode looks up effect, unlock and cancel, while list mode looks up only active. The
        // methods using those objects need the matching mode, and ReflashPetIconUI initialises in
        // list mode if nothing was set up before.
        if (isInMap) //地图上的精灵icon,旁边不能显示选中框和数字
        {
            effect = this.transform.FindChild("effect").gameObject;
            unLockFrame = this.transform.FindChild("unlock").gameObject;
            cancel = this.transform.FindChild("cancel").gameObject;
        }
        else
        {
            activeIcon = this.transform.FindChild("active").gameObject;
        }

        m_bInitGUI = true;
    }

    public void ReflashPetIconUI(UInt64 uuID)
    {
        if (m_bInitGUI == false || bg == null)
        {
            InitGUI(false);
        }

        bIsMove = false;

        // Id 0 hides the whole icon and returns before any lookup.
        if (uuID == 0)
        {
            m_uuDBID = 0;

            this.gameObject.SetActive(false);

            return;
        }

        // The empty-slot case shows the add sign and hides the pet picture and effect.
        if (uuID == UInt64.MaxValue)
        {
            m_uuDBID = UInt64.MaxValue;

            this.gameObject.SetActive(true);

            if (icon)
            {
                icon.gameObject.SetActive(false);
            }

            if (effect)
            {
                effect.SetActive(false);
            }

            if (add != null)
            {
                add.gameObject.SetActive(true);
            }

            return;
        }

        m_uuDBID = uuID;

        sdPetProperty petProperty = Singleton<sdNewPetMgr>.Instance.GetPetInfo(m_uuDBID);

        // An id the pet manager does not know leaves the icon as it was.
        if (petProperty == null)
        {
            return;
        }

        this.gameObject.SetActive(true);

        // Resetting the grey first means a reused icon does not keep the previous pet's shading.
        // SetGray still greys pets reported by IsPetAtkPet.
        SetGray(false);

        if (icon)
        {
            icon.GetComponent<UISprite>().spriteName = petProperty.Icon;
            icon.gameObject.SetActive(true);
        }

        if (quility)
        {
            SetFrameColorByAbility(petProperty.Ability, quility.gameObject);
            quility.gameObject.SetActive(true);
        }

        if (name)
        {
            sdNewPetMgr.SetLabelColorByAbility(petProperty.Ability, name.gameObject);
            name.text = petProperty.Name;
            name.gameObject.SetActive(true);
        }

        if (effect)
        {
            effect.SetActive(false);
        }

        if (add)
        {
            add.gameObject.SetActive(false);
        }

        if (level)
        {
            level.text = petProperty.Level.ToString() + "級";

        }

        if (tpBg)
        {
            tpBg.gameObject.SetActive(true);
            // Background by breakthrough level: 0 hides it, 1–3 uses "a2", 4–6 "a3", 7–9 "a4" and
            // above 9 "a5". The number sprite is "t" followed by the level, for example "t5".
            if (petProperty.Tupo == 0)
            {
                tpBg.spriteName = "a1";
                tpBg.gameObject.SetActive(false);
            }
            else if (petProperty.Tupo > 0 && petProperty.Tupo <= 3)
            {
                tpBg.spriteName = "a2";
            }
            else if (petProperty.Tupo > 3 && petProperty.Tupo <= 6)
            {
                tpBg.spriteName = "a3";
            }
            else if (petProperty.Tupo > 6 && petProperty.Tupo <= 9)
            {
                tpBg.spriteName = "a4";
            }
            else if (petProperty.Tupo > 9)
            {
                tpBg.spriteName = "a5";
            }
        }

        if (tpNum)
        {
            if (petProperty.Tupo == 0)
            {
                tpNum.gameObject.SetActive(false);
            }
            else
            {
                string str = string.Format("t{0}", petProperty.Tupo);

                tpNum.spriteName = str;

                tpNum.gameObject.SetActive(true);
            }
        }

        if (zlBg)
        {
            zlBg.SetActive(true);

            int iPower = sdConfDataMgr.Instance().GetPetScore(m_uuDBID);

            SetPetPowerValue(iPower);
        }

        if (Singleton<sdGuildMineMgr>.Instance.IsPetAtkPet(uuID))
        {
            this.SetGray(true);
            activeIcon.SetActive(true);
        }
    }

    /// <summary>
    /// Digits fill num5 first, then num4 down to num0, and unused slots are hidden. For example
    /// 4321 sets num5–num2 to 4, 3, 2, 1 and hides num1 and num0. Negative values show as 0, and
    /// 1000000 or more shows as 999999.
    /// </summary>
    public void SetPetPowerValue(int iValue)
    {
        if (iValue < 0)
        {
            iValue = 0;
        }

        if (iValue < 10)
        {
            SetPicNum(num5, iValue);

            SetPicUnVisible(num4);

            SetPicUnVisible(num3);

            SetPicUnVisible(num2);

            SetPicUnVisible(num1);

            SetPicUnVisible(num0);
        }
        else if (iValue >= 10 && iValue < 100)
        {
            int iNum5 = iValue / 10;

            iValue = iValue % 10;

            int iNum4 = iValue;

            SetPicNum(num5, iNum5);

            SetPicNum(num4, iNum4);

            SetPicUnVisible(num3);

            SetPicUnVisible(num2);

            SetPicUnVisible(num1);

            SetPicUnVisible(num0);
        }
        else if (iValue >= 100 && iValue < 1000)
        {
            int iNum5 = iValue / 100;

            iValue = iValue % 100;

            int iNum4 = iValue / 10;

            iValue = iValue % 10;

            int iNum3 = iValue;

            SetPicNum(num5, iNum5);

            SetPicNum(num4, iNum4);

            SetPicNum(num3, iNum3);

            SetPicUnVisible(num2);

            SetPicUnVisible(num1);

            SetPicUnVisible(num0);
        }
        else if (iValue >= 1000 && iValue < 10000)
        {
            int iNum5 = iValue / 1000;

            iValue = iValue % 1000;

            int iNum4 = iValue / 100;

            iValue = iValue % 100;

            int iNum3 = iValue / 10;

            iValue = iValue % 10;

            int iNum2 = iValue;

            SetPicNum(num5, iNum5);

            SetPicNum(num4, iNum4);

            SetPicNum(num3, iNum3);

            SetPicNum(num2, iNum2);

            SetPicUnVisible(num1);

            SetPicUnVisible(num0);
        }
        else if (iValue >= 10000 && iValue < 100000)
        {
            int iNum5 = iValue / 10000;

            iValue = iValue % 10000;

            int iNum4 = iValue / 1000;

            iValue = iValue % 1000;

            int iNum3 = iValue / 100;

            iValue = iValue % 100;

            int iNum2 = iValue / 10;

            iValue = iValue % 10;

            int iNum1 = iValue;

            SetPicNum(num5, iNum5);

            SetPicNum(num4, iNum4);

            SetPicNum(num3, iNum3);

            SetPicNum(num2, iNum2);

            SetPicNum(num1, iNum1);

            SetPicUnVisible(num0);
        }
        else if (iValue >= 100000 && iValue < 1000000)
        {
            int iNum5 = iValue / 100000;

            iValue = iValue % 100000;

            int iNum4 = iValue / 10000;

            iValue = iValue % 10000;

            int iNum3 = iValue / 1000;

            iValue = iValue % 1000;

            int iNum2 = iValue / 100;

            iValue = iValue % 100;
            int iNum1 = iValue / 10;

            iValue = iValue % 10;

            int iNum0 = iValue;

            SetPicNum(num5, iNum5);

            SetPicNum(num4, iNum4);

            SetPicNum(num3, iNum3);

            SetPicNum(num2, iNum2);

            SetPicNum(num1, iNum1);

            SetPicNum(num0, iNum0);
        }
        else
        {
            SetPicNum(num5, 9);

            SetPicNum(num4, 9);

            SetPicNum(num3, 9);

            SetPicNum(num2, 9);

            SetPicNum(num1, 9);

            SetPicNum(num0, 9);
        }
    }

    /// <summary>
    /// Sets sprite "zl" plus the digit. A value outside 0–9 leaves the object untouched.
    /// </summary>
    public void SetPicNum(GameObject obj, int iNum)
    {
        if (obj != null)
        {
            if (iNum >= 0 && iNum <= 9)
            {
                string spriteName = string.Format("zl{0}", iNum);

                obj.GetComponent<UISprite>().spriteName = spriteName;

                obj.SetActive(true);
            }
        }
    }

    public void SetPicUnVisible(GameObject obj)
    {
        if (obj != null)
        {
            obj.SetActive(false);
        }
    }

    /// <summary>
    /// Abilities 1–5 map to "IconFrame1"–"IconFrame5", and any other value falls back to
    /// "IconFrame1". The object must carry a UISprite despite the parameter name.
    /// </summary>
    public void SetFrameColorByAbility(int iAbility, GameObject lb_name)
    {
        if (lb_name != null)
        {
            if (iAbility == 1)
            {
                lb_name.GetComponent<UISprite>().spriteName = "IconFrame1";
            }
            else if (iAbility == 2)
            {
                lb_name.GetComponent<UISprite>().spriteName = "IconFrame2";
            }
            else if (iAbility == 3)
            {
                lb_name.GetComponent<UISprite>().spriteName = "IconFrame3";
            }
            else if (iAbility == 4)
            {
                lb_name.GetComponent<UISprite>().spriteName = "IconFrame4";
            }
            else if (iAbility == 5)
            {
                lb_name.GetComponent<UISprite>().spriteName = "IconFrame5";
            }
            else
            {
                lb_name.GetComponent<UISprite>().spriteName = "IconFrame1";
            }
        }
    }


    bool m_bGray;
    /// <summary>
    /// Right-side icons ignore this call. A pet reported by IsPetAtkPet is greyed to 0.3 and gets
    /// the active marker whatever bGray says; the marker is hidden for any other pet.
    /// </summary>
    public void SetGray(bool bGray)
    {
        if (isRightIcon)
        {
            return;
        }

        m_bGray = bGray;

        Color col = Color.white;

        if (m_bGray)
        {
            col = new Color(0.3f, 0.3f, 0.3f, 1f);
        }

        if (Singleton<sdGuildMineMgr>.Instance.IsPetAtkPet(m_uuDBID))
        {
            col = new Color(0.3f, 0.3f, 0.3f, 1f);
            if (activeIcon)
            {
                activeIcon.SetActive(true);
            }
        }
        else
        {
            if (activeIcon)
            {
                activeIcon.SetActive(false);
            }
        }

        if (icon)
        {
            icon.color = col;
        }
    }

    public void ShowIconEffect(bool bShow)
    {
        if (bShow)
        {
            if (effect)
            {
                effect.SetActive(true);
            }
        }
        else
        {
            if (effect)
            {
                effect.SetActive(false);
            }
        }
    }

    public void ShowIconIsUnlock()
    {
        // Unlocked shows the unlock frame. If the effect was already spawned once, its copies
        // under the frame are destroyed. Destroy is deferred to the end of the frame, so
        // childCount stays stable through the loop.
        if (!m_isLock)
        {
            unLockFrame.SetActive(true);

            if (hasShowEffect)
            {
                for (int i = 0; i < unLockFrame.transform.childCount; i++)
                {
                    GameObject childObj = unLockFrame.transform.GetChild(i).gameObject;
                    UnityEngine.Object.Destroy(childObj);
                }
            }
        }
        else
        {
            unLockFrame.SetActive(false);
        }
    }

    public void ShowIconUnlockEffect()
    {
        // Works only while the unlock frame is visible. The first call places a copy of
        // effectKuang at the frame's local origin with scale 1; later calls remove the frame's
        // children instead.
        if (unLockFrame.activeSelf)
        {
            if (!hasShowEffect)
            {
                GameObject go = UnityEngine.Object.Instantiate(effectKuang) as GameObject;

                go.transform.parent = unLockFrame.transform;

                go.transform.localPosition = new Vector3(0f, 0f, 0f);
                go.transform.localScale = new Vector3(1f, 1f, 1f);

                hasShowEffect = true;
            }
            else
            {
                for (int i = 0; i < unLockFrame.transform.childCount; i++)
                {
                    GameObject childObj = unLockFrame.transform.GetChild(i).gameObject;
                    UnityEngine.Object.Destroy(childObj);
                }
            }
        }
    }

    /// <summary>
    /// Uses the cancel child, which only map-mode InitGUI looks up.
    /// </summary>
    public void SetEmbattleStatue(bool isEmbattle)
    {
        if (isEmbattle)
        {
            cancel.SetActive(true);
        }
        else
        {
            cancel.SetActive(false);

        }
    }
}
