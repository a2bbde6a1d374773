/*
 * Drives an NGUI window over Singleton<sdStarArrayMgr>.Instance.StarArray: enter buttons on the
 * left, one star map per entry in the middle, a sliding right frame with buffs and upgrade costs,
 * and a sliding pet grid. InitStarArray refreshes piece counts, builds or reuses the buttons,
 * sorts with Compare and then selects an entry through ActiveStarArrayMapByBtnIndex, which redraws
 * the map, right frame, lines and embattle marks. Most methods read chooseButtonIndex, a position
 * shared by StarArray and starIconEnterBtn, so a selection must exist before they run. The Comfirm
 * methods and CancelSimple send requests through sdStarArrayMsg. Update flashes random stars, and
 * TouchedStarIndex checks taps against a shuffled five-star order.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;

/// <summary>
/// Every lookup goes by child path under this object: leftPanel/dragpanel for the enter buttons and
/// their template, leftPanel/stararraypospanel/dragpanel for pet icons, middlePanel/dragpanel/bgN
/// with allstars/starInBgN and allLines for each map, bg/btn_Embattle for the embattle button, and
/// rightPanel/stararraypospanel/dachenggong for the success effect. FindChild returns null for a
/// missing path, so renaming any of these objects shows up as a NullReferenceException at the first
/// member access.
/// </summary>
public class sdStarArrayMainWnd : MonoBehaviour {

    /// <summary>
    /// Indexed by list position. After InitStarArray, element i is the child named starArrayEnter
    /// i, and its sdStarArrayStarEnterIcon.info is StarArray[i]. The first InitStarArray replaces
    /// whatever the Inspector assigned with a new array sized to StarArray.Count.
    /// </summary>
    public GameObject[] starIconEnterBtn;
    public GameObject leftPetShowPnl;
    public GameObject rightStarArrayPosPnl;
    public GameObject rightUnlockPnl;
    public GameObject rightLockPnl;
    public UITexture m_texLoading;

    /// <summary>
    /// Becomes true once the button for the last StarArray position has been stored. Later
    /// InitStarArray calls then skip map binding and button creation and only re-bind info. With an
    /// empty StarArray it stays false.
    /// </summary>
    private bool isHadInstantiate_starIconEnterBtn = false;
    /// <summary>
    /// List position of the selected entry in both StarArray and starIconEnterBtn. It is -1 until
    /// ActiveStarArrayMapByBtnIndex runs, and RightFrameShow, GetSelectStarIndex, Compare2 and
    /// ComfirmUpdateStarArray index with it directly, so they cannot run at -1.
    /// </summary>
    private int chooseButtonIndex = -1;
    /// <summary>
    /// List position read by ComfirmUnlockStarArray and GetFirstStarGameObj. This class never
    /// assigns it, so it has to be set to a valid position before either of those runs.
    /// </summary>
    public int theIndexOfNeedUnlockStarArray = -1;
    /// <summary>
    /// Star hole index that ComfirmReplaceStar sends as the target slot. It is reset to -1 after
    /// each send, so it must be set again before the next replace.
    /// </summary>
    public int fangruindex = -1;

    public bool m_bShowRoleWndOnClose = true;

    private void Start()
    {

    }

    private void Update()
    {
        // Passing 2 makes ShowStarFlash fire about once every two seconds of real time; see
        // UpdateStarEffect for how the timer works.
        UpdateStarEffect(2);
    }

    public int ShowChooseBtnIndex()
    {
        return chooseButtonIndex;
    }
    
    /// <summary>
    /// Rebuilds the whole window, and the order of steps matters. Piece counts are refreshed first
    /// because Compare sorts on starPiece. The buttons must exist before StarIconSort binds info
    /// and selects an entry. RightFrameShow runs after the sort because it reads chooseButtonIndex,
    /// which StarIconSort sets. StarIconSort also reads starIconEnterBtn[0], so StarArray needs at
    /// least one entry.
    /// </summary>
    public void InitStarArray()
    {
        // Copies the player's current count of each entry's piece item into starPiece, so the sort
        // order and the ready-to-unlock test in Compare use fresh counts.
        for (int i = 0; i < Singleton<sdStarArrayMgr>.Instance.StarArray.Count; i++)
        {
            Singleton<sdStarArrayMgr>.Instance.StarArray[i].starPiece = Singleton<sdGameItemMgr>.Instance.GetItemCount(Singleton<sdStarArrayMgr>.Instance.StarArray[i].pieceTid);
        }

        // First call only: binds every entry's map, then allocates the button array that the loop
        // below fills.
        if (!isHadInstantiate_starIconEnterBtn)
        {
            // Passes the entry's btnIndex, which GetStarEnterIconAndStarIcon uses both as the bg
            // child suffix and as the StarArray position that receives the Bg object.
            for (int i = 0; i < Singleton<sdStarArrayMgr>.Instance.StarArray.Count; i++)
            {
                GetStarEnterIconAndStarIcon(Singleton<sdStarArrayMgr>.Instance.StarArray[i].btnIndex);
            }
            starIconEnterBtn = new GameObject[Singleton<sdStarArrayMgr>.Instance.StarArray.Count];
        }

        for (int i = 0; i < Singleton<sdStarArrayMgr>.Instance.StarArray.Count; i++)
        {
            if (!isHadInstantiate_starIconEnterBtn)
            {
                // starArrayEnterTmp is the template. Its siblings starArrayEnter0,
                // starArrayEnter1, and so on are the real buttons; the template itself is only
                // cloned, never stored.
                GameObject tempObj = transform.FindChild("leftPanel/dragpanel/starArrayEnterTmp").gameObject;
                GameObject btnObj = null;
                // A button already present under the expected name is reused instead of cloned, so
                // buttons placed in the scene keep their own positions.
                Transform btnTrans = tempObj.transform.parent.FindChild("starArrayEnter" + i);
                if (btnTrans != null)
                {
                    btnObj = btnTrans.gameObject;
                }
                else
                {
                    btnObj = GameObject.Instantiate(tempObj) as GameObject;
                    btnObj.transform.parent = tempObj.transform.parent;
                    btnObj.transform.localRotation = Quaternion.identity;
                    btnObj.transform.localScale = Vector3.one;
                    // Clones stack downward 180 units apart from the template. For example, the
                    // button for i = 3 sits 540 units below it.
                    btnObj.transform.localPosition = new Vector3(tempObj.transform.localPosition.x, tempObj.transform.localPosition.y - 180 * i, tempObj.transform.localPosition.z);
                }
                btnObj.name = "starArrayEnter" + i;
                btnObj.SetActive(true);
                starIconEnterBtn[i] = btnObj;

                // The flag flips only after the last position has been stored.
                if (i == Singleton<sdStarArrayMgr>.Instance.StarArray.Count - 1)
                {
                    isHadInstantiate_starIconEnterBtn = true;
                }
            }

            //逻辑更新btn的属性
            sdStarArrayStarEnterIcon starArrayStarEnterIcon = starIconEnterBtn[i].GetComponent<sdStarArrayStarEnterIcon>();
            if (starArrayStarEnterIcon != null)
            {
                starArrayStarEnterIcon.info = Singleton<sdStarArrayMgr>.Instance.StarArray[i];
                starArrayStarEnterIcon.SetInfo();
            }
        }

        // Sorts StarArray, re-binds each button's info to its new position, and selects an entry.
        // That selection sets chooseButtonIndex and redraws the map and right frame.
        StarIconSort();
        
        // Returns to the main layout: the right frame tweens to x = 400 and shows the lock or
        // unlock panel, and the pet panel tweens off to x = -300.
        RightFrameShow(true, false);
        LeftFrameShow(false, false);

        // Hides any hechengtexiao effect left on a button by an earlier ShowGetStarEffect.
        CleanGetStarEffect();

        //星相随机特效
        SpecialEffect();
    }

    /// <summary>
    /// Finds map bg{index} under middlePanel/dragpanel and stores it as Bg on StarArray[index]. It
    /// then sets up that map's first allStar.Count star icons (starInBg0, starInBg1, and so on) as
    /// map icons. ActiveStarArrayMapByBtnIndex toggles these Bg objects later, so every entry needs
    /// one bound before any selection.
    /// </summary>
    private void GetStarEnterIconAndStarIcon(int index)
    {
        string name = "bg" + index;
        GameObject obj = gameObject.transform.FindChild("middlePanel/dragpanel").FindChild(name).gameObject;
        Singleton<sdStarArrayMgr>.Instance.StarArray[index].Bg = obj;
        int c = Singleton<sdStarArrayMgr>.Instance.StarArray[index].allStar.Count;
        for (int i = 0; i < c; i++)
        {
            sdStarArrayStarIcon iconObj = gameObject.transform.FindChild("middlePanel/dragpanel/" + name + "/allstars/starInBg" + i).GetComponent<sdStarArrayStarIcon>();
            if (iconObj != null)
            {
                iconObj.SetPetIsInMap(true);
                iconObj.InitGUI(true);
            }
        }
    }

    /// <summary>
    /// Selects the entry at list position Index and redraws everything that depends on it. The map
    /// shown is picked by the button's info.btnIndex, not by Index, because sorting moves entries
    /// between positions while each entry keeps its own bg object; after a sort, position 0 may
    /// show bg3. The method hides all maps and shows one, resets the scroll offset, refreshes and
    /// deselects the stars, moves the selection ring, and refreshes the right frame, lines and
    /// embattle marks.
    /// </summary>
    public void ActiveStarArrayMapByBtnIndex(int Index)
    {
        chooseButtonIndex = Index;

        sdStarArrayStarEnterIcon starArrayBtn = starIconEnterBtn[Index].GetComponent<sdStarArrayStarEnterIcon>();
        int starArrayMapIndex = starArrayBtn.info.btnIndex;
        
        //关闭所有背景图的激活状态
        int c = Singleton<sdStarArrayMgr>.Instance.StarArray.Count;
        // Every entry's Bg must already be bound by GetStarEnterIconAndStarIcon, otherwise this
        // line fails.
        for (int i = 0; i < c; i++)
        {
            if (Singleton<sdStarArrayMgr>.Instance.StarArray[i].Bg.activeSelf)
            {
                Singleton<sdStarArrayMgr>.Instance.StarArray[i].Bg.SetActive(false);
            }
        }
        //加载该星相的背景图
        Singleton<sdResourceMgr>.Instance.LoadResourceImmediately("UI/$Star/" + Singleton<sdStarArrayMgr>.Instance.StarArray[Index].bgPash + ".png", LoadTexCallback, null, typeof(Texture));
        //激活该星相的背景图
        GameObject Bg = transform.FindChild("middlePanel/dragpanel/bg" + starArrayMapIndex).gameObject;
        Bg.SetActive(true);
        //重设背景图的sp
        Bg.transform.parent.localPosition = new Vector3(-254f, -30.73f, 00f);
        // Setting the drag panel's local position and the UIPanel clipOffset together returns the
        // view to a fixed starting scroll point, wherever the previous map had been dragged.
        Bg.transform.parent.GetComponent<UIPanel>().clipOffset = new Vector2(0, 0);
        //激活背景图上的左右箭头
        gameObject.transform.FindChild("middlePanel/ArrowBarV/sp_arrow1").gameObject.SetActive(true);
        gameObject.transform.FindChild("middlePanel/ArrowBarV/sp_arrow2").gameObject.SetActive(true);
        gameObject.transform.FindChild("middlePanel/ArrowBarH/sp_arrow1").gameObject.SetActive(true);
        gameObject.transform.FindChild("middlePanel/ArrowBarH/sp_arrow2").gameObject.SetActive(true);

        //遍历该星相图的star是否锁住
        int c1 = gameObject.transform.FindChild("middlePanel/dragpanel/bg" + starArrayMapIndex + "/allstars").childCount;
        // Only the first allStar.Count icons are refreshed. ReflashStarIconUI receives the star
        // data and its position i, and SetSelect(false) leaves no star on this map selected.
        for (int i = 0; i < starArrayBtn.info.allStar.Count; i++)
        {
            sdStarArrayStarIcon iconObj = transform.FindChild("middlePanel/dragpanel/bg" + starArrayMapIndex + "/allstars/starInBg" + i).GetComponent<sdStarArrayStarIcon>();
            if (iconObj != null)
            {
                //替换星体Icon显示
                iconObj.ReflashStarIconUI(starArrayBtn.info.allStar[i], i);
                iconObj.SetSelect(false);
            }
        }

        //划圈提示
        c = Singleton<sdStarArrayMgr>.Instance.StarArray.Count;
        for (int i = 0; i < c; i++)
        {
            // Buttons are found by name here rather than through starIconEnterBtn. Both refer to
            // the same objects because InitStarArray names each stored button starArrayEnter i.
            sdStarArrayStarEnterIcon starArrayBtnEnter = gameObject.transform.FindChild("leftPanel/dragpanel").FindChild("starArrayEnter" + i).GetComponent<sdStarArrayStarEnterIcon>();
            if (starArrayBtnEnter != null)
            {
                starArrayBtnEnter.chooseEffect.gameObject.SetActive(false);
            }
        }
        // After all rings were hidden above, only the ring of the button at Index is turned back
        // on.
        sdStarArrayStarEnterIcon chooseEffStarArrayBtnEnter = gameObject.transform.FindChild("leftPanel/dragpanel").FindChild("starArrayEnter" + Index).GetComponent<sdStarArrayStarEnterIcon>();
        if (chooseEffStarArrayBtnEnter != null)
        {
            chooseEffStarArrayBtnEnter.chooseEffect.gameObject.SetActive(true);
        }

        //刷出右边星相界面内容
        RefreshRightMainIconFrame();
        // These read the star icons of the map just shown and refreshed, so they must follow the
        // loop above. RefreshRightMainIconFrame, which runs just before them, also sees every star
        // deselected.
        ShowLineStatues();
        GetCancelStatue();

        // One-shot flag on the first star: the unlock effect plays on the next selection of this
        // entry, and the flag is cleared so it does not replay. allStar must hold at least one
        // star.
        if (Singleton<sdStarArrayMgr>.Instance.StarArray[chooseButtonIndex].allStar[0].isNeedShowEffect)
        {
            sdStarArrayStarIcon iconObj = transform.FindChild("middlePanel/dragpanel/bg" + starArrayMapIndex + "/allstars/starInBg" + 0).GetComponent<sdStarArrayStarIcon>();
            iconObj.ShowIconUnlockEffect();
            Singleton<sdStarArrayMgr>.Instance.StarArray[chooseButtonIndex].allStar[0].isNeedShowEffect = false;
        }
    }

    /// <summary>
    /// Sends the entry's starTableNum rather than its list position, so the request still names the
    /// right entry after sorting has moved it.
    /// </summary>
    public void ComfirmUnlockStarArray()
    {
        sdStarArrayMsg.Send_CS_OPEN_STAR_REQ(Singleton<sdStarArrayMgr>.Instance.StarArray[theIndexOfNeedUnlockStarArray].starTableNum);
    }

    /// <summary>
    /// Sends the selected entry's starTableNum together with the selected star's position on the
    /// map. With no star selected, GetSelectStarIndex returns -1 and that value is sent.
    /// </summary>
    public void ComfirmUpdateStarArray()
    {
        sdStarArrayMsg.Send_CS_LEARN_STAR_HOLE_REQ(Singleton<sdStarArrayMgr>.Instance.StarArray[ShowChooseBtnIndex()].starTableNum, GetSelectStarIndex());
    }

    public void ComfirmCancelActiveStarArray()
    {
        Singleton<sdStarArrayMsg>.Instance.SendActiveStarArrayMsg(false);
    }

    /// <summary>
    /// Uses the first selected pet icon in the pet grid; with none selected, the uid and template
    /// id are both 0. The target hole comes from fangruindex.
    /// </summary>
    public void ComfirmReplaceStar()
    {
        int pettid = 0;
        ulong chosenPetUid = GetSelectPetUidAndTid(ref pettid);
        sdStarArrayMsg.Send_CS_PUSH_PET2STAR_REQ(Singleton<sdStarArrayMgr>.Instance.StarArray[ShowChooseBtnIndex()].starTableNum, fangruindex, (int)pettid, chosenPetUid);
        fangruindex = -1;
    }

    /// <summary>
    /// Position of the button whose btn_StarIconBtn child is currently shown, or -1 when none is.
    /// MoveStarIconToShowBtn uses it to undo the previous shift.
    /// </summary>
    int lastIndexBtn = -1;
    /// <summary>
    /// Expands one button: it shows that button's btn_StarIconBtn child and pushes every later
    /// button 50 units down, after first undoing the previous expansion. Example with five buttons,
    /// last = 1 and index = 3: buttons 2, 3 and 4 move up 50, then button 4 moves down 50, so only
    /// button 4 ends 50 below its resting place. Calling again with the same index leaves all
    /// positions unchanged.
    /// </summary>
    public void MoveStarIconToShowBtn(int index)
    {
        int c = Singleton<sdStarArrayMgr>.Instance.StarArray.Count;
        if (lastIndexBtn != -1)
        {
            GameObject temBtnStarIcon = starIconEnterBtn[lastIndexBtn].transform.FindChild("btn_StarIconBtn").gameObject;
            temBtnStarIcon.SetActive(false);
            for (int i = 0; i < c; i++)
            {
                if (i <= lastIndexBtn)
                {
                    continue;
                }

                Transform tran = gameObject.transform.FindChild("leftPanel/dragpanel/starArrayEnter" + i);
                tran.localPosition = tran.localPosition + new Vector3(0, 50, 0);
            }
        }

        lastIndexBtn = index;
        GameObject temBtnStarIcon1 = starIconEnterBtn[index].transform.FindChild("btn_StarIconBtn").gameObject;
        temBtnStarIcon1.SetActive(true);
        for (int i = 0; i < c; i++)
        {
            if (i <= index)
            {
            }
            else
            {
                Transform tran = gameObject.transform.FindChild("leftPanel/dragpanel/starArrayEnter" + i);
                tran.localPosition = tran.localPosition - new Vector3(0, 50, 0);
            }
        }
    }

    /// <summary>
    /// Orders StarArray with Compare and re-binds button i to StarArray[i], so the buttons stay in
    /// place while the data moves between them. It then selects the first active entry, or position
    /// 0 if none is active; passing false only re-binds and reselects. List.Sort is not stable, so
    /// entries that Compare rates equal (two active ones, for example) may swap between calls.
    /// </summary>
    public void StarIconSort(bool isNeedSort = true)
    {

        if (isNeedSort)
        { 
            Singleton<sdStarArrayMgr>.Instance.StarArray.Sort(Compare);
        }

        for (int i = 0; i < Singleton<sdStarArrayMgr>.Instance.StarArray.Count; i++)
        {
            sdStarArrayStarEnterIcon starArrayStarEnterIcon = starIconEnterBtn[i].GetComponent<sdStarArrayStarEnterIcon>();
            if (starArrayStarEnterIcon != null)
            {
                starArrayStarEnterIcon.info = Singleton<sdStarArrayMgr>.Instance.StarArray[i];
                starArrayStarEnterIcon.SetInfo();
            }
        }

        // The parent of starIconEnterBtn[0] holds the UIScrollView; ResetPosition scrolls the list
        // back to its start after the contents changed.
        UIScrollView sv = starIconEnterBtn[0].transform.parent.GetComponent<UIScrollView>();
        sv.ResetPosition();

        bool isActivedHoroscope = false;
        // Compare puts active entries first, so after a sort this loop normally stops at position
        // 0. With isNeedSort false, an active entry further down the list is still found.
        for (int i = 0; i < Singleton<sdStarArrayMgr>.Instance.StarArray.Count; i++)
        {
            if (Singleton<sdStarArrayMgr>.Instance.StarArray[i].isActive)
            {
                ActiveStarArrayMapByBtnIndex(i);
                isActivedHoroscope = true;
                break;
            }
        }
        if (!isActivedHoroscope)
        {
            ActiveStarArrayMapByBtnIndex(0);
        }


        // Runs after the selection, so the button it updates is the newly chosen one.
        CheckExtrasBtnShow();
    }

    /// <summary>
    /// Refreshes the extra buttons on the selected entry's enter button, so chooseButtonIndex must
    /// be set.
    /// </summary>
    public void CheckExtrasBtnShow()
    {
        sdStarArrayStarEnterIcon starArrayBtn = starIconEnterBtn[chooseButtonIndex].GetComponent<sdStarArrayStarEnterIcon>();
        starArrayBtn.SetBtnStatue();
        starArrayBtn.SetEmbattleBtn();
    }

    /// <summary>
    /// Embattle mode flag. Only Embattle writes it; ChangeEmbattleBtnIcon and GetCancelStatue read
    /// it.
    /// </summary>
    public bool m_isEmbattle;
    public void Embattle(bool isEnbattle)
    {
        if (isEnbattle)
        {
            LeftFrameShow(true);
            m_isEmbattle = true;
        }
        else
        {
            LeftFrameShow(false);
            m_isEmbattle = false;
        }
    }

    /// <summary>
    /// Slides the pet panel in to (28.25, 12) or out to (-300, 12); isCloseDo sets the end position
    /// at once instead of tweening. Opening also refills the pet grid and scrolls it to the top.
    /// Closing leaves the panel active, just off to the left. The sound plays in every case.
    /// </summary>
    public void LeftFrameShow(bool isOpen, bool isCloseDo = false)
    { 
        if(isOpen)
        {
            leftPetShowPnl.SetActive(true);
            ShowAllPet(true);
            if (isCloseDo)
            {
                leftPetShowPnl.transform.localPosition = new Vector3(28.25f, 12, 0);
            }
            else
            {
                // The tween starts from wherever the panel is now, so reversing halfway through
                // continues from there instead of jumping to a fixed start point.
                leftPetShowPnl.transform.GetComponent<TweenPosition>().from = leftPetShowPnl.transform.localPosition;
                leftPetShowPnl.transform.GetComponent<TweenPosition>().to = new Vector3(28.25f, 12, 0);
                leftPetShowPnl.transform.GetComponent<TweenPosition>().ResetToBeginning();
                leftPetShowPnl.transform.GetComponent<TweenPosition>().PlayForward();
                // Deactivating and reactivating the panel runs its components' OnDisable and
                // OnEnable after the tween has been set up.
                leftPetShowPnl.SetActive(false);
                leftPetShowPnl.SetActive(true);
            }

        }
        else
        {
            if (isCloseDo)
            {
                leftPetShowPnl.transform.localPosition = new Vector3(-300, 12, 0);
            }
            else
            {
                leftPetShowPnl.transform.GetComponent<TweenPosition>().from = leftPetShowPnl.transform.localPosition;
                leftPetShowPnl.transform.GetComponent<TweenPosition>().to = new Vector3(-300, 12, 0);
                leftPetShowPnl.transform.GetComponent<TweenPosition>().ResetToBeginning();
                leftPetShowPnl.transform.GetComponent<TweenPosition>().PlayForward();
                leftPetShowPnl.SetActive(false);
                leftPetShowPnl.SetActive(true);
            }

        }

        Singleton<sdUICharacter>.Instance.PlayAudio("$UI_sound_2/change_battle.wav");
    }

    public GameObject petPanel;
    /// <summary>
    /// Pet grid cells keyed 0, 1, 2 and so on in creation order. Cells are only added, never
    /// removed, so the grid keeps its largest size and surplus cells are cleared instead.
    /// </summary>
    Hashtable petIconList = new Hashtable();
    
    /// <summary>
    /// The five-star order the player must tap, built by SpecialEffect.
    /// </summary>
    List<int> specialArray = new List<int>();
    /// <summary>
    /// Recent taps, trimmed by TouchedStarIndex.
    /// </summary>
    List<int> touchedArray = new List<int>();
    /// <summary>
    /// Fills the pet grid with every non-null pet from sdNewPetMgr, in Compare2 order. Any missing
    /// cells are cloned from petPanel first, and after filling, every leftover cell is emptied with
    /// id 0. Returns at once when petPanel is null.
    /// </summary>
    public void ShowAllPet(bool isNeedToTop)
    {
        if (petPanel == null)
        {
            return;
        }

        Dictionary<ulong, sdPetProperty> allpet = Singleton<sdNewPetMgr>.Instance.GetPetList();

        List<SPetSmallClass> allpetList = new List<SPetSmallClass>();
        foreach (KeyValuePair<ulong, sdPetProperty> kvp in allpet)
        {
            string key = kvp.Key.ToString();
            sdPetProperty pet = kvp.Value;
 
            if (pet != null)
            {
                SPetSmallClass petClass = new SPetSmallClass();
                petClass.uuPetDBID = pet.DBID;
                petClass.iTemplateID = pet.TemplateID;
                petClass.bIsCalled = true;
                petClass.iTeamNum = Singleton<sdNewPetMgr>.Instance.GetIsInBattleTeam(pet.DBID);
                petClass.iBaseJob = pet.BaseJob;
                petClass.iTupo = pet.Tupo;
                petClass.iJinhua = pet.Up;
                petClass.iLevel = pet.Level;
                allpetList.Add(petClass);
            }
        }
        // Compare2 reads chooseButtonIndex, so pets placed in the selected entry are listed first
        // and the order changes with the selection.
        allpetList.Sort(Compare2);
        int listCount = allpetList.Count;
        int gridCount = petIconList.Count;
        // Only the shortfall is cloned. With 7 pets and 4 existing cells, 3 clones are made and
        // get keys 4, 5 and 6.
        if (listCount > gridCount)
        {
            listCount -= gridCount;
            for (int ii = 0; ii < listCount; ii++)
            {
                
                GameObject obj = GameObject.Instantiate(petPanel) as GameObject;
                // Only the first clone made in each call that grows the grid receives this name.
                if (ii == 0)
                {
                    obj.name = "petForGuide";
                }
                obj.SetActive(true);
                // Each cell's index equals its key in petIconList.
                obj.GetComponent<sdStarArrayStarIcon>().index = gridCount;
                //重设星icon信息
                obj.GetComponent<sdStarArrayStarIcon>().InitGUI(false);

                obj.transform.parent = petPanel.transform.parent;
                obj.transform.localPosition = petPanel.transform.localPosition;
                obj.transform.localScale = petPanel.transform.localScale;

                Vector3 temV = obj.transform.localPosition;
                // Cells form two columns: cell k goes to row k / 2 and column k % 2, at 150 units
                // per row and 110 per column. Cell 5 lands 300 below petPanel and 110 to its
                // right.
                temV.y = temV.y - 150 * (gridCount / 2);
                int temI = gridCount % 2 * 110;
                temV.x = temV.x + temI;
                obj.transform.localPosition = temV;
                // Keys are 0, 1, 2, and so on; the fill below enumerates them through a
                // SortedList, so icons follow that order.
                petIconList.Add(petIconList.Count, obj.GetComponent<sdStarArrayStarIcon>());
                gridCount++;
            }
        }

        int ij = 0;
        // SortedList copies petIconList and enumerates it by key, so pet ii goes into cell ii.
        IDictionaryEnumerator enumerator = new SortedList(petIconList).GetEnumerator();
        for (int ii = 0; ii < allpetList.Count; ii++)
        {
            SPetSmallClass petInfomation = allpetList[ii];
            if (enumerator.MoveNext())
            {
                sdStarArrayStarIcon starItem = enumerator.Value as sdStarArrayStarIcon;
                starItem.ReflashPetIconUI(petInfomation.uuPetDBID);
                ij++;
            }
        }
        //剩下来的格子清空
        while (enumerator.MoveNext())
        {
            sdStarArrayStarIcon starItem1 = enumerator.Value as sdStarArrayStarIcon;
            starItem1.ReflashPetIconUI(0);
        }

        // isNeedToTop scrolls the grid back to its first row; LeftFrameShow always passes true.
        if (petPanel != null && isNeedToTop)
        {
            petPanel.transform.parent.GetComponent<UIScrollView>().ResetPosition();
        }
    }

    /// <summary>
    /// Returns true when any pet icon under leftPanel/stararraypospanel/dragpanel is selected.
    /// Children without an sdStarArrayStarIcon are skipped.
    /// </summary>
    public bool IsActivePet()
    {
        int c = gameObject.transform.FindChild("leftPanel/stararraypospanel/dragpanel").childCount;
        for (int i = 0; i < c; i++)
        {
            sdStarArrayStarIcon ic = gameObject.transform.FindChild("leftPanel/stararraypospanel/dragpanel").GetChild(i).GetComponent<sdStarArrayStarIcon>();
            if (ic != null)
            {
                if (ic.m_isSelected)
                {
                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Deselects only the first selected pet icon in child order and returns its DBID, or 0 when
    /// none is selected.
    /// </summary>
    public ulong CancelSelectPet()
    {
        int c = gameObject.transform.FindChild("leftPanel/stararraypospanel/dragpanel").childCount;
        for (int i = 0; i < c; i++)
        {
            sdStarArrayStarIcon ic = gameObject.transform.FindChild("leftPanel/stararraypospanel/dragpanel").GetChild(i).GetComponent<sdStarArrayStarIcon>();
            if (ic != null)
            {
                if (ic.m_isSelected)
                {
                    ic.SetSelect(false);
                    return ic.m_uuDBID;
                }
            }
        }

        return 0;
    }

    /// <summary>
    /// Returns the DBID of the first selected pet icon and writes its template id, read through
    /// sdNewPetMgr.GetPetInfo, into tid. With none selected, both are 0.
    /// </summary>
    public ulong GetSelectPetUidAndTid(ref int tid)
    {
        int c = gameObject.transform.FindChild("leftPanel/stararraypospanel/dragpanel").childCount;
        for (int i = 0; i < c; i++)
        {
            sdStarArrayStarIcon ic = gameObject.transform.FindChild("leftPanel/stararraypospanel/dragpanel").GetChild(i).GetComponent<sdStarArrayStarIcon>();
            if (ic != null)
            {
                if (ic.m_isSelected)
                {
                    sdPetProperty temPet = Singleton<sdNewPetMgr>.Instance.GetPetInfo(ic.m_uuDBID);
                    tid = (int)temPet.TemplateID;
                    return ic.m_uuDBID;
                }
            }
        }
        tid = 0;
        return 0;
    }

    /// <summary>
    /// Redraws one star on the map of the entry whose starTableNum equals StarID. The map is picked
    /// by StarID, but the star data always comes from the selected entry at chooseButtonIndex.
    /// </summary>
    public void RefreshStarInMap(int StarID, int index)
    {
        int btnIndex = 0;

        int c = Singleton<sdStarArrayMgr>.Instance.StarArray.Count;
        for (int i = 0; i < c; i++)
        {
            // There is no break, so with several matches the last one wins; with none, btnIndex
            // stays 0 and map bg0 is used.
            if (Singleton<sdStarArrayMgr>.Instance.StarArray[i].starTableNum == StarID)
            {
                btnIndex = Singleton<sdStarArrayMgr>.Instance.StarArray[i].btnIndex;
            }
        }
        sdStarArrayStarIcon starIcon = gameObject.transform.FindChild("middlePanel/dragpanel/bg" + btnIndex + "/allstars/starInBg" + index).GetComponent<sdStarArrayStarIcon>();
        if (starIcon != null)
        {
            starIcon.ReflashStarIconUI(Singleton<sdStarArrayMgr>.Instance.StarArray[chooseButtonIndex].allStar[index], index);
        }
    }

    /// <summary>
    /// The icon showing petUid is grayed when that pet is placed, and the loop then returns.
    /// </summary>
    public void GrayAndSortPet(ulong petUid)
    {
        // If the pet is not placed, the scan goes on and nothing changes. No icon is ever ungrayed
        // here, and the grid order still comes from ShowAllPet.
        int c = gameObject.transform.FindChild("leftPanel/stararraypospanel/dragpanel").childCount;
        for (int i = 0; i < c; i++)
        {
            sdStarArrayStarIcon ic = gameObject.transform.FindChild("leftPanel/stararraypospanel/dragpanel").GetChild(i).GetComponent<sdStarArrayStarIcon>();
            if (ic != null)
            {
                if (ic.m_uuDBID == petUid && Singleton<sdStarArrayMgr>.Instance.IsPetActived(chooseButtonIndex, petUid))
                {
                    ic.SetGray(true);
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Restarts the hechengtexiao effect on every button whose entry has starTableNum equal to
    /// starId. Turning the child off first makes reactivation run OnEnable even when the effect was
    /// already on.
    /// </summary>
    public void ShowGetStarEffect(int starId)
    {
        int c = Singleton<sdStarArrayMgr>.Instance.StarArray.Count;
        for (int i = 0; i < c; i++)
        {
            sdStarArrayStarEnterIcon starArrayBtn = starIconEnterBtn[i].GetComponent<sdStarArrayStarEnterIcon>();
            if (starArrayBtn.info.starTableNum == starId)
            {
                starIconEnterBtn[i].transform.FindChild("hechengtexiao").gameObject.SetActive(false);
                starIconEnterBtn[i].transform.FindChild("hechengtexiao").gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Hides hechengtexiao on every button, so each button must have that child.
    /// </summary>
    public void CleanGetStarEffect()
    {
        int c = Singleton<sdStarArrayMgr>.Instance.StarArray.Count;
        for (int i = 0; i < c; i++)
        {
            sdStarArrayStarEnterIcon starArrayBtn = starIconEnterBtn[i].GetComponent<sdStarArrayStarEnterIcon>();
            starIconEnterBtn[i].transform.FindChild("hechengtexiao").gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 回调函数
    /// </summary>
    void LoadTexCallback(ResLoadParams param, UnityEngine.Object obj)
    {
        // A null asset is logged and ignored, and m_texLoading keeps its previous texture.
        if (obj == null)
        {
            Debug.Log("LoadTexCallback null");
            return;
        }
        // UnityEngine.Object's bool conversion is false both for null and for a destroyed
        // component.
        if(m_texLoading)
        {
            m_texLoading.mainTexture = obj as Texture;
            m_texLoading.color = Color.white;
            // Shader.Find returns null when the named shader is not included in the build.
            m_texLoading.shader = Shader.Find("SDShader/AlphaBlendZTest");
        }
        else
        {
            Debug.Log("m_texLoading == null!!!!!!");
        }
    }

    /// <summary>
    /// Shows or hides the icon effect only on unlocked stars of the selected entry; locked stars
    /// keep whatever state they had.
    /// </summary>
    public void ShowTeamIconEffect(bool bShow)
    {
        sdStarArrayStarEnterIcon starArrayBtn = starIconEnterBtn[chooseButtonIndex].GetComponent<sdStarArrayStarEnterIcon>();
        int starArrayMapIndex = starArrayBtn.info.btnIndex;

        int c = Singleton<sdStarArrayMgr>.Instance.StarArray[chooseButtonIndex].allStar.Count;
        for (int i = 0; i < c; i++)
        {
            if (!Singleton<sdStarArrayMgr>.Instance.StarArray[chooseButtonIndex].allStar[i].isLock)
            {
                transform.FindChild("middlePanel/dragpanel/bg" + starArrayMapIndex + "/allstars/starInBg" + i).GetComponent<sdStarArrayStarIcon>().ShowIconEffect(bShow);
            }
        }

    }

    /// <summary>
    /// The star icon whose pet CancelSimple removes. It must be set before that call and is cleared
    /// afterwards.
    /// </summary>
    public sdStarArrayStarIcon btnTemp;
    /// <summary>
    /// Finds the hole that holds btnTemp's pet in the selected entry and sends a place request with
    /// pet id 0 and uid 0 for that hole. The loop has no break, so the last matching hole wins;
    /// with no match, index stays -1 and -1 is sent.
    /// </summary>
    public void CancelSimple()
    {
        int index = -1;
        for (int i = 0; i < Singleton<sdStarArrayMgr>.Instance.StarArray[ShowChooseBtnIndex()].allStar.Count; i++)
        {
            if (Singleton<sdStarArrayMgr>.Instance.StarArray[ShowChooseBtnIndex()].allStar[i].petUid == btnTemp.m_uuDBID)
            {
                index = i;
            }
        }
        sdStarArrayMsg.Send_CS_PUSH_PET2STAR_REQ(Singleton<sdStarArrayMgr>.Instance.StarArray[ShowChooseBtnIndex()].starTableNum, index, 0, 0);
        btnTemp = null;
    }




    /// <summary>
    /// Returns the position of the first selected star icon on the selected entry's map, or -1 if
    /// none is selected. Icons are looked up as starInBg0 through starInBg(c-1), so every child of
    /// allstars must follow that naming. Each call rescans the map.
    /// </summary>
    public int GetSelectStarIndex()
    {
        sdStarArrayStarEnterIcon starArrayBtn = starIconEnterBtn[chooseButtonIndex].GetComponent<sdStarArrayStarEnterIcon>();
        int starArrayMapIndex = starArrayBtn.info.btnIndex;

        int c = transform.FindChild("middlePanel/dragpanel/bg" + starArrayMapIndex + "/allstars").childCount;
        for (int i = 0; i < c; i++)
        {
            sdStarArrayStarIcon iconObj = gameObject.transform.FindChild("middlePanel/dragpanel/bg" + starArrayMapIndex + "/allstars/starInBg" + i).GetComponent<sdStarArrayStarIcon>();
            if (iconObj.m_isSelected)
            {
                return i;
            }
        }

        return -1;
    }

    /// <summary>
    /// Same scan as GetSelectStarIndex, but returns the icon itself, or null.
    /// </summary>
    public sdStarArrayStarIcon GetSelectStarGameObj()
    {
        sdStarArrayStarEnterIcon starArrayBtn = starIconEnterBtn[chooseButtonIndex].GetComponent<sdStarArrayStarEnterIcon>();
        int starArrayMapIndex = starArrayBtn.info.btnIndex;

        int c = transform.FindChild("middlePanel/dragpanel/bg" + starArrayMapIndex + "/allstars").childCount;
        for (int i = 0; i < c; i++)
        {
            sdStarArrayStarIcon iconObj = gameObject.transform.FindChild("middlePanel/dragpanel/bg" + starArrayMapIndex + "/allstars/starInBg" + i).GetComponent<sdStarArrayStarIcon>();
            if (iconObj.m_isSelected)
            {
                return iconObj;
            }
        }

        return null;
    }

    /// <summary>
    /// Returns icon starInBg0 on the map of the entry at theIndexOfNeedUnlockStarArray, so that
    /// field must hold a valid list position.
    /// </summary>
    public sdStarArrayStarIcon GetFirstStarGameObj()
    {
        sdStarArrayStarEnterIcon starArrayBtn = starIconEnterBtn[theIndexOfNeedUnlockStarArray].GetComponent<sdStarArrayStarEnterIcon>();

        if (starArrayBtn != null)
        {
            int starArrayMapIndex = starArrayBtn.info.btnIndex;

            int c = transform.FindChild("middlePanel/dragpanel/bg" + starArrayMapIndex + "/allstars").childCount;
            sdStarArrayStarIcon iconObj = gameObject.transform.FindChild("middlePanel/dragpanel/bg" + starArrayMapIndex + "/allstars/starInBg" + 0).GetComponent<sdStarArrayStarIcon>();
            if (iconObj != null)
            {
                return iconObj;
            }
        }

        return null;
    }


    /// <summary>
    /// Swaps the embattle button's word sprite according to m_isEmbattle; MakePixelPerfect resizes
    /// the sprite to the new image's native size. Call it after Embattle so it shows the new mode.
    /// </summary>
    public void ChangeEmbattleBtnIcon()
    {
        if (m_isEmbattle)
        { 
            transform.FindChild("bg/btn_Embattle/word").GetComponent<UISprite>().spriteName = "jieshubuzhen";
            transform.FindChild("bg/btn_Embattle/word").GetComponent<UISprite>().MakePixelPerfect();
        }
        else
        {
            transform.FindChild("bg/btn_Embattle/word").GetComponent<UISprite>().spriteName = "buzhen";
            transform.FindChild("bg/btn_Embattle/word").GetComponent<UISprite>().MakePixelPerfect();
        }
    }

    /// <summary>
    /// Marks each star of the selected entry. In embattle mode, a star is marked when its
    /// petFightForce is nonzero; outside embattle mode, every mark is cleared.
    /// </summary>
    public void GetCancelStatue()
    {
        for (int i = 0; i < Singleton<sdStarArrayMgr>.Instance.StarArray[chooseButtonIndex].allStar.Count; i++)
        {
            sdStarArrayStarIcon iconObj = transform.FindChild("middlePanel/dragpanel/bg" + Singleton<sdStarArrayMgr>.Instance.StarArray[chooseButtonIndex].btnIndex + "/allstars/starInBg" + i).GetComponent<sdStarArrayStarIcon>();
            if (m_isEmbattle)
            {
                if (Singleton<sdStarArrayMgr>.Instance.StarArray[chooseButtonIndex].allStar[i].petFightForce != 0)
                {
                    iconObj.SetEmbattleStatue(true);
                }
                else
                {
                    iconObj.SetEmbattleStatue(false);
                }
            }
            else
            {
                iconObj.SetEmbattleStatue(false);
            }
        }
    }

    /// <summary>
    /// Updates the right side for the selected entry. With isMainIconButton true, the frame slides
    /// to x = 400 and isStarHoleInfoShow is cleared; with false, it slides to x = 48 and the flag
    /// is set. Either way the lock panel shows for a locked entry and the unlock panel otherwise,
    /// and isCloseDo jumps straight to the end position.
    /// </summary>
    public void RightFrameShow(bool isMainIconButton, bool isCloseDo = false)
    { 
        sdStarArrayStarEnterIcon starArrayBtn = starIconEnterBtn[chooseButtonIndex].GetComponent<sdStarArrayStarEnterIcon>();

        if (isMainIconButton)
        {
            if (starArrayBtn != null)
            {
                if (starArrayBtn.info.isLock)
                {
                    rightLockPnl.SetActive(true);
                    rightUnlockPnl.SetActive(false);
                }
                else
                {
                    rightLockPnl.SetActive(false);
                    rightUnlockPnl.SetActive(true);
                }

                // In this branch the move also depends on the null check, so a button without
                // sdStarArrayStarEnterIcon leaves the frame where it was; only the sound plays.
                rightStarArrayPosPnl.SetActive(true);
                if (isCloseDo)
                {
                    rightStarArrayPosPnl.transform.localPosition = new Vector3(400, 0, 0);
                }
                else
                {
                    rightStarArrayPosPnl.transform.GetComponent<TweenPosition>().from = rightStarArrayPosPnl.transform.localPosition;
                    rightStarArrayPosPnl.transform.GetComponent<TweenPosition>().to = new Vector3(400, 0, 0);
                    rightStarArrayPosPnl.transform.GetComponent<TweenPosition>().ResetToBeginning();
                    rightStarArrayPosPnl.transform.GetComponent<TweenPosition>().PlayForward();
                }
                isStarHoleInfoShow = false;
            }
        }
        else
        {
            if (starArrayBtn != null)
            {
                if (starArrayBtn.info.isLock)
                {
                    rightLockPnl.SetActive(true);
                    rightUnlockPnl.SetActive(false);
                }
                else
                {
                    rightLockPnl.SetActive(false);
                    rightUnlockPnl.SetActive(true);
                }
            }

            // Unlike the branch above, the frame moves even when the component is missing.
            rightStarArrayPosPnl.SetActive(true);
            if (isCloseDo)
            {
                rightStarArrayPosPnl.transform.localPosition = new Vector3(48, 0, 0);
            }
            else
            {
                rightStarArrayPosPnl.transform.GetComponent<TweenPosition>().from = rightStarArrayPosPnl.transform.localPosition;
                rightStarArrayPosPnl.transform.GetComponent<TweenPosition>().to = new Vector3(48, 0, 0);
                rightStarArrayPosPnl.transform.GetComponent<TweenPosition>().ResetToBeginning();
                rightStarArrayPosPnl.transform.GetComponent<TweenPosition>().PlayForward();
                rightStarArrayPosPnl.SetActive(false);
                rightStarArrayPosPnl.SetActive(true);
            }

            isStarHoleInfoShow = true;
        }

        Singleton<sdUICharacter>.Instance.PlayAudio("$UI_sound_2/change_battle.wav");
    }

    public UILabel rightFrameStarArrayNameForLockPanel;
    public UILabel rightFrameDec;
    public UILabel[] rightFrameStarArrayBuffDescUnlock;
    public UILabel rightFrameStarArrayName;
    public UILabel[] rightFrameStarArrayStarBuffDesc;//低版本的星相属性加成显示
    public GameObject rightFrameStarArrayStarNoBuffShow;
    public UILabel[] rightFrameStarArrayBuffDesc;
    public UILabel[] rightFrameStarArrayAstrologyDec;
    public GameObject[] rightFrameStarArrayAstrologyActive;

    public UILabel rightFrameStarPosName;
    public UISprite rightFrameStarPosPetLock;
    public GameObject rightFrameStarPosPetUnlock;
    public UILabel rightFrameStarPosUpdateMainDec;
    public UILabel[] rightFrameStarPosUpdateInfo;
    public GameObject[] rightFrameStarPosUpdateItem;
    public GameObject rightFrameStarPosUpdateGoldInfo;
    public UILabel[] rightFrameStarPosUpdateInfo2;
    public GameObject rightFrameStarPosUpdateMax;
    public GameObject rightFrameStarPosUpdatePanel;
    /// <summary>
    /// True while the right frame sits at the star hole position (x = 48). Only RightFrameShow sets
    /// it.
    /// </summary>
    public bool isStarHoleInfoShow = false;
    /// <summary>
    /// Redraws the right frame from the selected entry: names and description, the unlock buff
    /// list, the merged star hole bonuses, and the buff and astrology lists. For the selected star
    /// only, it also shows the level lock, the upgrade cost, the level lines and the pet slot. Each
    /// label array is indexed in step with starBuffId, astrologyBuffId and the related data arrays,
    /// so each data array must be at least as long as its label array.
    /// </summary>
    public void RefreshRightMainIconFrame()
    {
        //主界面只有BuffDec
        rightFrameStarArrayNameForLockPanel.text = Singleton<sdStarArrayMgr>.Instance.StarArray[chooseButtonIndex].name;
        rightFrameDec.text = Singleton<sdStarArrayMgr>.Instance.StarArray[chooseButtonIndex].dec;

        //主界面Buff
        rightFrameStarArrayName.text = Singleton<sdStarArrayMgr>.Instance.StarArray[chooseButtonIndex].name;
        
        // Each label gets an NGUI color tag from GetBuffColor, followed by the buff description.
        for (int i = 0; i < rightFrameStarArrayBuffDescUnlock.Length; i++)
        {
            rightFrameStarArrayBuffDescUnlock[i].text = string.Format("[{0}]{1}", Singleton<sdStarArrayMgr>.Instance.GetBuffColor(Singleton<sdStarArrayMgr>.Instance.StarArray[chooseButtonIndex].starBuffId[i]), Singleton<sdStarArrayMgr>.Instance.GetBuffDesc(Singleton<sdStarArrayMgr>.Instance.StarArray[chooseButtonIndex].starBuffId[i]));
        }

        // The inner loop sets this for each description. For the first description the list is
        // empty, the loop body does not run, and the initial false adds it.
        bool isExsits = false;
        List<string> temStarBuffDesc = new List<string>();
        for (int i = 0; i < Singleton<sdStarArrayMgr>.Instance.StarArray[chooseButtonIndex].allStar.Count; i++)
        {
            // Each star's bonus text depends on its level and petFightForce; only texts containing
            // '+' are listed.
            string temDesc = Singleton<sdStarArrayMgr>.Instance.GetTableStarHoleInfo(Singleton<sdStarArrayMgr>.Instance.StarArray[chooseButtonIndex].starTableNum, i, Singleton<sdStarArrayMgr>.Instance.StarArray[chooseButtonIndex].allStar[i].starLevel, Singleton<sdStarArrayMgr>.Instance.StarArray[chooseButtonIndex].allStar[i].petFightForce);
            if (temDesc.Contains("+"))
            {
                // Splits at the first '+'. For a text such as Atk+12, the part before becomes the
                // name in color ffbb6a, and the part after becomes the value in white after a
                // colon.
                temDesc = "[ffbb6a]" + temDesc.Substring(0, temDesc.IndexOf("+")) + ":[ffffff]" + temDesc.Substring(temDesc.IndexOf("+") + 1);
                for (int j = 0; j < temStarBuffDesc.Count; j++)
                {
                    // Two texts count as the same bonus when everything before the first ':'
                    // matches, color tag included.
                    if (temDesc.Substring(0, temDesc.IndexOf(":")) == temStarBuffDesc[j].Substring(0, temStarBuffDesc[j].IndexOf(":")))
                    {
                        // Values are read after the last ']', that is, after the white tag; a
                        // value that is not a plain integer makes int.Parse throw. Example: a
                        // stored 12 plus a new 8 gives a stored value of 20.
                        int temCount = int.Parse(temStarBuffDesc[j].Substring(temStarBuffDesc[j].LastIndexOf("]") + 1));
                        int newCount = int.Parse(temDesc.Substring(temDesc.LastIndexOf("]") + 1));
                        int sumCount = temCount + newCount;
                        temStarBuffDesc[j] = "[ffbb6a]" + temStarBuffDesc[j].Substring(0, temStarBuffDesc[j].IndexOf(":")) + ":[ffffff]" + sumCount;//数值加和低版本。
                        isExsits = true;
                        break;
                    }
                    else
                    {
                        // Reaching the last stored entry without a match marks the text as new.
                        if (j == temStarBuffDesc.Count - 1)
                        {
                            isExsits = false;
                        }
                    }
                }
                if (isExsits == false)
                {
                    temStarBuffDesc.Add(temDesc);
                }
            }
        }

        // Labels are cleared first, so bonuses from a previously shown entry do not linger. There
        // must not be more distinct bonuses than labels.
        for (int i = 0; i < rightFrameStarArrayStarBuffDesc.Length; i++)
        {
            rightFrameStarArrayStarBuffDesc[i].text = string.Empty;
        }
        if (temStarBuffDesc.Count > 0)
        {//显示激活的低版本星相加成
            rightFrameStarArrayStarNoBuffShow.SetActive(false);
            for (int i = 0; i < temStarBuffDesc.Count; i++)
            {
                string temstring = temStarBuffDesc[i];
                rightFrameStarArrayStarBuffDesc[i].text = temStarBuffDesc[i];
            }
        }
        else
        {
            rightFrameStarArrayStarNoBuffShow.SetActive(true);
        }

        // Green marks an active buff and grey an inactive one, according to starBuffIdActive.
        for (int i = 0; i < rightFrameStarArrayBuffDesc.Length; i++)
        {
            rightFrameStarArrayBuffDesc[i].text = Singleton<sdStarArrayMgr>.Instance.GetBuffDesc(Singleton<sdStarArrayMgr>.Instance.StarArray[chooseButtonIndex].starBuffId[i]);
            if (Singleton<sdStarArrayMgr>.Instance.StarArray[chooseButtonIndex].starBuffIdActive[i])
            {
                rightFrameStarArrayBuffDesc[i].color = Color.green;//激活颜色
            }
            else
            {
                rightFrameStarArrayBuffDesc[i].color = Color.grey;//未激活颜色
            }
        }

        // The astrology marker for slot i is shown only when astrologyActive[i] is true.
        for (int i = 0; i < rightFrameStarArrayAstrologyDec.Length; i++)
        {
            rightFrameStarArrayAstrologyDec[i].text = string.Format("[{0}]{1}", Singleton<sdStarArrayMgr>.Instance.GetBuffColor(Singleton<sdStarArrayMgr>.Instance.StarArray[chooseButtonIndex].astrologyBuffId[i]), Singleton<sdStarArrayMgr>.Instance.GetBuffDesc(Singleton<sdStarArrayMgr>.Instance.StarArray[chooseButtonIndex].astrologyBuffId[i]));
            if (Singleton<sdStarArrayMgr>.Instance.StarArray[chooseButtonIndex].astrologyActive[i])
            {
                rightFrameStarArrayAstrologyActive[i].SetActive(true);
            }
            else
            {
                rightFrameStarArrayAstrologyActive[i].SetActive(false);
            }
        }

        //右边星体信息面板刷新
        //物品信息
        if (GetSelectStarIndex() != -1)
        {
            // Player level needed for the selected star's next step; GetSelectStarIndex is
            // recomputed on each use. At or above that level the unlock sub-panel shows, and below
            // it the lock sub-panel shows with the required level.
            int unlockLevel = Singleton<sdStarArrayMgr>.Instance.GetTableStarHoleLevelLimit(Singleton<sdStarArrayMgr>.Instance.StarArray[chooseButtonIndex].starTableNum, GetSelectStarIndex(), Singleton<sdStarArrayMgr>.Instance.StarArray[chooseButtonIndex].allStar[GetSelectStarIndex()].starLevel);

            if (Singleton<sdGlobalDatabase>.Instance.mainChar.Level >= unlockLevel)
            {
                rightFrameStarPosUpdatePanel.transform.FindChild("lock").gameObject.SetActive(false);
                rightFrameStarPosUpdatePanel.transform.FindChild("unlock").gameObject.SetActive(true);
            }
            else
            {
                rightFrameStarPosUpdatePanel.transform.FindChild("lock").gameObject.SetActive(true);
                // The level number is wrapped in NGUI color tags: red first, then back to white.
                rightFrameStarPosUpdatePanel.transform.FindChild("lock/desc").GetComponent<UILabel>().text = "主角[ff0000ff]" + unlockLevel + "[ffffff]級後可升階";
                rightFrameStarPosUpdatePanel.transform.FindChild("unlock").gameObject.SetActive(false);
            }
        }
        //右侧升级面板刷新


        sdStarArrayStarEnterIcon starArrayBtn = starIconEnterBtn[chooseButtonIndex].GetComponent<sdStarArrayStarEnterIcon>();
        int starArrayMapIndex = starArrayBtn.info.btnIndex;

        int c = transform.FindChild("middlePanel/dragpanel/bg" + starArrayMapIndex + "/allstars").childCount;
        // Walks the map icons and handles only the first selected one; the break at the end of the
        // block stops the loop there.
        for (int i = 0; i < c; i++)
        {
            sdStarArrayStarIcon iconObj = gameObject.transform.FindChild("middlePanel/dragpanel/bg" + starArrayMapIndex + "/allstars/starInBg" + i).GetComponent<sdStarArrayStarIcon>();
            if (iconObj.m_isSelected)
            {
                rightFrameStarPosName.gameObject.SetActive(true);
                // starLevel counts from 0, so the label shows starLevel + 1. A star at level 0
                // reads as step 1.
                rightFrameStarPosName.text = "[FFE2B9]" + Singleton<sdStarArrayMgr>.Instance.StarArray[chooseButtonIndex].allStar[i].name + ":[2DFF12]" + (Singleton<sdStarArrayMgr>.Instance.StarArray[chooseButtonIndex].allStar[i].starLevel + 1) + "[FFE2B9]階";
                // A locked star shows its unlock cost: gold 0 in green and at most one item, the
                // star's unlockItemTid, centered at x = 0.
                if (iconObj.m_isLock)
                {
                    rightFrameStarPosName.text = "[FFE2B9]" + Singleton<sdStarArrayMgr>.Instance.StarArray[chooseButtonIndex].allStar[i].name + ":[2DFF12]未解鎖";
                    sdGameActor mainChar = Singleton<sdGlobalDatabase>.Instance.mainChar;
                    sdPlayerProperty mainPlayer = (sdPlayerProperty)mainChar.Property;
                    rightFrameStarPosUpdateGoldInfo.SetActive(true);
                    UILabel cost = rightFrameStarPosUpdateGoldInfo.transform.FindChild("num").GetComponent<UILabel>();
                    if (cost != null)
                    {
                        cost.text = 0 + "";
                        cost.color = Color.green;
                    }

                    // Uses GetSelectStarIndex rather than i; both point to the same star because
                    // this block runs for the first selected icon.
                    sdItemProperty item = sdConfDataMgr.Instance().GetItemById(Singleton<sdStarArrayMgr>.Instance.StarArray[chooseButtonIndex].allStar[GetSelectStarIndex()].unlockItemTid);
                    if (item == null)
                    {
                        rightFrameStarPosUpdateItem[0].SetActive(false);
                        rightFrameStarPosUpdateItem[1].SetActive(false);
                    }
                    else
                    {
                        // Fills slot 0 with the item's icon atlas, quality border, name and
                        // owned/needed count. The count is green when the player holds enough and
                        // red otherwise.
                        rightFrameStarPosUpdateItem[0].GetComponent<sdItemIcon_1>().SetInfo((ulong)Singleton<sdStarArrayMgr>.Instance.StarArray[chooseButtonIndex].allStar[GetSelectStarIndex()].unlockItemTid);
                        UISprite icon = rightFrameStarPosUpdateItem[0].transform.FindChild("icon").GetComponent<UISprite>();
                        string iconPath = "UI/Icon/$icon_item_" + item.IconID + "/item_" + item.IconID + ".prefab";
                        Singleton<sdUICharacter>.Instance.LoadAtlas(iconPath, icon, item.IconPath);
                        rightFrameStarPosUpdateItem[0].transform.FindChild("color").GetComponent<UISprite>().spriteName = sdConfDataMgr.Instance().GetItemQuilityBorder(item.Quility);
                        rightFrameStarPosUpdateItem[0].transform.FindChild("name").GetComponent<UILabel>().text = string.Format("[{0}]{1}", sdConfDataMgr.Instance().GetColorHex(sdConfDataMgr.Instance().GetItemQuilityColor(1)), item.ShowName);
                        rightFrameStarPosUpdateItem[0].transform.FindChild("cost").GetComponent<UILabel>().text = Singleton<sdGameItemMgr>.Instance.GetItemCount(Singleton<sdStarArrayMgr>.Instance.StarArray[chooseButtonIndex].allStar[GetSelectStarIndex()].unlockItemTid) + "/" + Singleton<sdStarArrayMgr>.Instance.StarArray[chooseButtonIndex].allStar[GetSelectStarIndex()].unlockItemCount;
                        if (Singleton<sdGameItemMgr>.Instance.GetItemCount(Singleton<sdStarArrayMgr>.Instance.StarArray[chooseButtonIndex].allStar[GetSelectStarIndex()].unlockItemTid) >= Singleton<sdStarArrayMgr>.Instance.StarArray[chooseButtonIndex].allStar[GetSelectStarIndex()].unlockItemCount)
                        {
                            rightFrameStarPosUpdateItem[0].transform.FindChild("cost").GetComponent<UILabel>().color = Color.green;
                        }
                        else
                        {
                            rightFrameStarPosUpdateItem[0].transform.FindChild("cost").GetComponent<UILabel>().color = Color.red;
                        }
                        rightFrameStarPosUpdateItem[0].transform.localPosition = new Vector3(0, -222, 0);
                        rightFrameStarPosUpdateItem[0].SetActive(true);
                        rightFrameStarPosUpdateItem[1].SetActive(false);
                    }
                    rightFrameStarPosUpdateMax.SetActive(false);
                }
                else
                {
                    // starLevel 9 is treated as the top step: the cost rows are hidden and
                    // rightFrameStarPosUpdateMax is shown instead.
                    if (Singleton<sdStarArrayMgr>.Instance.StarArray[chooseButtonIndex].allStar[i].starLevel == 9)
                    {
                        rightFrameStarPosUpdateItem[0].SetActive(false);
                        rightFrameStarPosUpdateItem[1].SetActive(false);
                        rightFrameStarPosUpdateGoldInfo.SetActive(false);
                        rightFrameStarPosUpdateMax.SetActive(true);
                    }
                    else
                    {
                        // Cost table for the next step. Each key is an item id and each value the
                        // amount needed; both are parsed from their text form.
                        Hashtable table = Singleton<sdStarArrayMgr>.Instance.GetTableStarInfo(Singleton<sdStarArrayMgr>.Instance.StarArray[chooseButtonIndex].starTableNum, GetSelectStarIndex(), Singleton<sdStarArrayMgr>.Instance.StarArray[chooseButtonIndex].allStar[GetSelectStarIndex()].starLevel);
                        int itemCount = 0;
                        foreach (DictionaryEntry temItem in table)
                        {
                            int temItemTid = int.Parse(temItem.Key.ToString());
                            int temItemNum = int.Parse(temItem.Value.ToString());
                            // Key 100 does not fill an item slot. It fills the gold row and is
                            // compared with the player's NonMoney.
                            if (temItemTid == 100)
                            {
                                sdGameActor mainChar = Singleton<sdGlobalDatabase>.Instance.mainChar;
                                sdPlayerProperty mainPlayer = (sdPlayerProperty)mainChar.Property;
                                rightFrameStarPosUpdateGoldInfo.SetActive(true);
                                UILabel cost = rightFrameStarPosUpdateGoldInfo.transform.FindChild("num").GetComponent<UILabel>();
                                if (cost != null)
                                {
                                    //金币
                                    if (mainPlayer.NonMoney >= temItemNum)
                                    {
                                        // When the player has enough, only the cost is shown, in
                                        // green. When short, the label shows owned/needed in red,
                                        // for example 300/500.
                                        cost.text = temItemNum + "";
                                        cost.color = Color.green;
                                    }
                                    else
                                    {
                                        cost.text = mainPlayer.NonMoney + "/" + temItemNum;
                                        cost.color = Color.red;
                                    }

                                }
                            }
                            else
                            {
                                // Other keys fill item slots in Hashtable enumeration order, which
                                // is not defined, so with two items either one may land in slot 0.
                                // The table must not hold more item keys than there are slots.
                                rightFrameStarPosUpdateItem[itemCount].GetComponent<sdItemIcon_1>().SetInfo((ulong)temItemTid);
                                sdItemProperty item = sdConfDataMgr.Instance().GetItemById(temItemTid);
                                UISprite icon = rightFrameStarPosUpdateItem[itemCount].transform.FindChild("icon").GetComponent<UISprite>();
                                string iconPath = "UI/Icon/$icon_item_" + item.IconID + "/item_" + item.IconID + ".prefab";
                                Singleton<sdUICharacter>.Instance.LoadAtlas(iconPath, icon, item.IconPath);
                                rightFrameStarPosUpdateItem[itemCount].transform.FindChild("color").GetComponent<UISprite>().spriteName = sdConfDataMgr.Instance().GetItemQuilityBorder(item.Quility);
                                rightFrameStarPosUpdateItem[itemCount].transform.FindChild("name").GetComponent<UILabel>().text = string.Format("[{0}]{1}", sdConfDataMgr.Instance().GetColorHex(sdConfDataMgr.Instance().GetItemQuilityColor(1)), item.ShowName);
                                rightFrameStarPosUpdateItem[itemCount].transform.FindChild("cost").GetComponent<UILabel>().text = Singleton<sdGameItemMgr>.Instance.GetItemCount(temItemTid) + "/" + temItemNum;
                                if (Singleton<sdGameItemMgr>.Instance.GetItemCount(temItemTid) >= temItemNum)
                                {
                                    rightFrameStarPosUpdateItem[itemCount].transform.FindChild("cost").GetComponent<UILabel>().color = Color.green;
                                }
                                else
                                {
                                    rightFrameStarPosUpdateItem[itemCount].transform.FindChild("cost").GetComponent<UILabel>().color = Color.red;
                                }
                                itemCount++;
                            }
                        }
                        // Both slots are placed side by side at x = ±62.1 and shown, whatever
                        // value itemCount reached.
                        rightFrameStarPosUpdateItem[0].transform.localPosition = new Vector3(-62.1f, -222, 0);
                        rightFrameStarPosUpdateItem[1].transform.localPosition = new Vector3(62.1f, -222, 0);
                        rightFrameStarPosUpdateItem[0].SetActive(true);
                        rightFrameStarPosUpdateItem[1].SetActive(true);
                        rightFrameStarPosUpdateMax.SetActive(false);
                    }
                }

                //属性信息

                string info1 = string.Empty;
                // info2 holds the selected star's property text for each step.
                List<string> info2 = Singleton<sdStarArrayMgr>.Instance.GetTableStarHoleInfoInRgihtFrame(Singleton<sdStarArrayMgr>.Instance.StarArray[chooseButtonIndex].starTableNum, GetSelectStarIndex(), ref info1);
                int fillFont2Count = 0;

                // j runs over the length of rightFrameStarPosUpdateInfo while reading info2 and
                // writing rightFrameStarPosUpdateInfo2. It stops after two lines: the current
                // step, then the next step in gray.
                for (int j = 0; j < rightFrameStarPosUpdateInfo.Length; j++)
                {
                    if (fillFont2Count >= 2)
                    {
                        break;
                    }

                    // A locked star shows info2[0] and info2[1].
                    if (Singleton<sdStarArrayMgr>.Instance.StarArray[chooseButtonIndex].allStar[i].isLock)
                    {
                        if (fillFont2Count == 1)
                        {
                            rightFrameStarPosUpdateInfo2[fillFont2Count].text = info2[j];
                            rightFrameStarPosUpdateInfo2[fillFont2Count].color = Color.gray;
                        }
                        else
                        {
                            rightFrameStarPosUpdateInfo2[fillFont2Count].text = info2[j];
                        }
                        fillFont2Count++;
                    }
                    else
                    {
                        // An unlocked star skips the steps below its level. With starLevel 3 and
                        // at least five labels, info2[3] fills the first line and info2[4] the
                        // second, in gray. The first line's color is never set here.
                        if (Singleton<sdStarArrayMgr>.Instance.StarArray[chooseButtonIndex].allStar[i].starLevel > j)
                        {
                            continue;
                        }

                        if (fillFont2Count == 1)
                        {
                            rightFrameStarPosUpdateInfo2[fillFont2Count].text = info2[j];
                            rightFrameStarPosUpdateInfo2[fillFont2Count].color = Color.gray;
                        }
                        else
                        {
                            rightFrameStarPosUpdateInfo2[fillFont2Count].text = info2[j];
                        }
                        fillFont2Count++;
                    }
                }

                // The second line is hidden when only one step was left within the label range, or
                // when the star is locked.
                if (fillFont2Count == 1)
                {
                    rightFrameStarPosUpdateInfo2[1].gameObject.SetActive(false);
                }
                else if (iconObj.m_isLock)
                {
                    rightFrameStarPosUpdateInfo2[1].gameObject.SetActive(false);
                }
                else
                {
                    rightFrameStarPosUpdateInfo2[1].gameObject.SetActive(true);
                }


                // For a locked star, the pet slot shows the not-yet-unlocked sprite and only the
                // first info label stays visible.
                if (iconObj.m_isLock)
                {
                    rightFrameStarPosPetLock.gameObject.SetActive(true);     
                    rightFrameStarPosPetUnlock.gameObject.SetActive(false);
                    rightFrameStarPosPetLock.spriteName = "haiweijiesuoxingwei";
                    rightFrameStarPosPetLock.MakePixelPerfect();
                    rightFrameStarPosUpdateInfo[0].gameObject.SetActive(true);

                    for (int ii = 1; ii < rightFrameStarPosUpdateInfo.Length; ii++)
                    {
                        rightFrameStarPosUpdateInfo[ii].gameObject.SetActive(false);
                    }
                }
                else
                {
                    // Both 0 and ulong.MaxValue count as an empty slot, which shows the other
                    // placeholder sprite.
                    if (iconObj.m_uuDBID == 0 || iconObj.m_uuDBID == ulong.MaxValue)
                    {
                        rightFrameStarPosPetLock.gameObject.SetActive(true);
                        rightFrameStarPosPetUnlock.gameObject.SetActive(false);
                        rightFrameStarPosPetLock.spriteName = "haiweizhuangbeizhanhun";
                        rightFrameStarPosPetLock.MakePixelPerfect();
                    }
                    else
                    {
                        rightFrameStarPosPetLock.gameObject.SetActive(false);
                        rightFrameStarPosPetUnlock.gameObject.SetActive(true);
                        // A filled slot shows the placed pet's icon through
                        // ReflashRightStarIconUI, using its DBID.
                        rightFrameStarPosPetUnlock.GetComponent<sdStarArrayStarIcon>().ReflashRightStarIconUI(iconObj.m_uuDBID);
                    }

                    for (int ii = 0; ii < rightFrameStarPosUpdateInfo.Length; ii++)
                    {
                        rightFrameStarPosUpdateInfo[ii].gameObject.SetActive(true);
                    }
                }

                // Stops after the first selected icon, so later icons cannot overwrite the panel.
                break;
            }
        }
    }

    /// <summary>
    /// Resets every connecting line on the selected entry's map to its base sprite. It then turns
    /// on the open overlay of each line whose two end stars are both unlocked. Overlays are only
    /// ever switched on here, never off.
    /// </summary>
    public void ShowLineStatues()
    {
        sdStarArrayStarEnterIcon starArrayBtn = starIconEnterBtn[chooseButtonIndex].GetComponent<sdStarArrayStarEnterIcon>();
        int starArrayMapIndex = starArrayBtn.info.btnIndex;

        int c = transform.FindChild("middlePanel/dragpanel/bg" + starArrayMapIndex + "/allLines").childCount;
        for (int i = 0; i < c; i++)
        {
            UISprite iconObj = transform.FindChild("middlePanel/dragpanel/bg" + starArrayMapIndex + "/allLines").GetChild(i).GetComponent<UISprite>();
            if (iconObj != null)
            {
                iconObj.spriteName = "lianxianbeijing";
            }
        }

        c = transform.FindChild("middlePanel/dragpanel/bg" + starArrayMapIndex + "/allstars").childCount;
        for (int i = 0; i < c; i++)
        {
            sdStarArrayStarIcon icStar = gameObject.transform.FindChild("middlePanel/dragpanel/bg" + starArrayMapIndex + "/allstars/starInBg" + i).GetComponent<sdStarArrayStarIcon>();
            if (!icStar.m_isLock)
            {
                // Stars 0 and c - 1 do not start a check, but their lines still open from the
                // neighbour's side. When stars 1 and 0 are both unlocked, star 1 opens line01.
                if (i < 1 || i >= (c - 1))//头部   基础相线无激活特效
                {
                    continue;
                }
                else
                {
                    sdStarArrayStarIcon icStarLeft = gameObject.transform.FindChild("middlePanel/dragpanel/bg" + starArrayMapIndex + "/allstars/starInBg" + (i - 1)).GetComponent<sdStarArrayStarIcon>();
                    sdStarArrayStarIcon icStarRight = gameObject.transform.FindChild("middlePanel/dragpanel/bg" + starArrayMapIndex + "/allstars/starInBg" + (i + 1)).GetComponent<sdStarArrayStarIcon>();
                    if (!icStarLeft.m_isLock)
                    {
                        // Line names join the two star indices with no separator: stars 2 and 3
                        // use line23, and stars 10 and 11 use line1011. If no line has that name,
                        // FindChild returns null and .gameObject throws.
                        GameObject lineOpen = gameObject.transform.FindChild("middlePanel/dragpanel/bg" + starArrayMapIndex + "/allLines/line" + (i - 1) + i + "/open").gameObject;
                        if (lineOpen != null)
                        {
                            lineOpen.SetActive(true);
                            // Setting the overlay's depth one above its parent line sprite draws
                            // it on top of the base line.
                            lineOpen.GetComponent<UISprite>().depth = lineOpen.transform.parent.GetComponent<UISprite>().depth + 1;
                        }
                    }
                    if (!icStarRight.m_isLock)
                    {
                        GameObject lineOpen = gameObject.transform.FindChild("middlePanel/dragpanel/bg" + starArrayMapIndex + "/allLines/line" + i + (i + 1) + "/open").gameObject;
                        if (lineOpen != null)
                        {
                            lineOpen.SetActive(true);
                            lineOpen.GetComponent<UISprite>().depth = lineOpen.transform.parent.GetComponent<UISprite>().depth + 1;
                        }
                    }
                }
            }

        }
    }

    /// <summary>
    /// Turns on the Fx_Xingpan_Line effect under the open child of one line. The line is chosen by
    /// child order under allLines, not by name: index 1 selects child 0, and index 0 returns
    /// without changes.
    /// </summary>
    public void ShowLineEffect(int index)
    {
        sdStarArrayStarEnterIcon starArrayBtn = starIconEnterBtn[chooseButtonIndex].GetComponent<sdStarArrayStarEnterIcon>();
        int starArrayMapIndex = starArrayBtn.info.btnIndex;

        int c = transform.FindChild("middlePanel/dragpanel/bg" + starArrayMapIndex + "/allLines").childCount;
        index--;
        if (index < 0)
        {
            return;
        }
        for (int i = 0; i < c; i++)
        {
            GameObject iconObj = transform.FindChild("middlePanel/dragpanel/bg" + starArrayMapIndex + "/allLines").GetChild(index).gameObject;
            if (iconObj != null)
            {
                iconObj.transform.FindChild("open/Fx_Xingpan_Line").gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Labels the confirm button for the selected star: jiesuo when the star is locked, shengjie
    /// otherwise. A star must be selected, since an index of -1 fails on allStar.
    /// </summary>
    public void RefreshUnlockHoleBtnStatue()
    {
        UISprite btnWord = rightFrameStarPosUpdatePanel.transform.FindChild("unlock/btn_UpdateConfirm/Word").GetComponent<UISprite>();
        if (Singleton<sdStarArrayMgr>.Instance.StarArray[chooseButtonIndex].allStar[GetSelectStarIndex()].isLock)
        {
            btnWord.spriteName = "jiesuo";
        }
        else
        {
            btnWord.spriteName = "shengjie";
        }
    }

    /// <summary>
    /// Coroutine that places a clone of texiao under dachenggong and destroys it after 1.5 seconds
    /// of scaled time. It must be started with StartCoroutine; calling it directly runs none of its
    /// body.
    /// </summary>
    public IEnumerator ShowSuccess()
    {
        GameObject successSprite = transform.FindChild("rightPanel/stararraypospanel/dachenggong").gameObject;
        GameObject temgObj = GameObject.Instantiate(texiao) as GameObject;
        temgObj.transform.parent = successSprite.transform;
        temgObj.transform.localPosition = new Vector3(0, 0, 0);
        temgObj.transform.localScale = new Vector3(1, 1, 1);
        yield return new WaitForSeconds(1.5f);
        GameObject.Destroy(temgObj);
    }

    /// <summary>
    /// Destroys every child of dachenggong, including clones ShowSuccess has not removed yet.
    /// Destroy takes effect at the end of the frame, so childCount and GetChild(i) stay stable
    /// during the loop.
    /// </summary>
    public void CleanSuccessEffect()
    {
        GameObject successSprite = transform.FindChild("rightPanel/stararraypospanel/dachenggong").gameObject;
        for (int i = 0; i < successSprite.transform.childCount; i++)
        {
            GameObject.Destroy(successSprite.transform.GetChild(i).gameObject);
        }
    }

    public GameObject texiao;
    /// <summary>
    /// Each child is a star effect with a ParticleSystem on its own first child; the children named
    /// TouchStar n are used for tap feedback.
    /// </summary>
    public GameObject starEffectPanel;
    /// <summary>
    /// Unscaled seconds accumulated since the last random flash.
    /// </summary>
    float time = 0;
    /// <summary>
    /// Plays the particle system of a random child. Random.Next(0, count) never returns count, so
    /// any child from 0 to count - 1 can be picked. The panel needs at least one child.
    /// </summary>
    public void ShowStarFlash()
    {
        int count = starEffectPanel.transform.childCount;

        System.Random ran = new System.Random();
        int temIndex = ran.Next(0, count);

        ParticleSystem Effect = starEffectPanel.transform.GetChild(temIndex).GetChild(0).GetComponent<ParticleSystem>();
        Effect.Play();
    }

    /// <summary>
    /// Counts unscaled time, so flashes continue while Time.timeScale is 0. Subtracting showTime
    /// instead of zeroing keeps the remainder: 1.98 plus a 0.05 frame gives 2.03, one flash, and
    /// 0.03 carried over. At most one flash fires per frame.
    /// </summary>
    public void UpdateStarEffect(float showTime)
    {
        time += Time.unscaledDeltaTime;
        if (time > showTime)
        {
            time -= showTime;
            ShowStarFlash();
        }
    }

    /// <summary>
    /// Builds specialArray as a random order of 0 to 4, with each value appearing once, by picking
    /// from a shrinking front section of temList.
    /// </summary>
    public void SpecialEffect()
    {
        specialArray.Clear();
        //暂定五个星
        List<int> temList = new List<int>();
        temList.Add(0);
        temList.Add(1);
        temList.Add(2);
        temList.Add(3);
        temList.Add(4);

        int lastIndex = -1;
        int lastValue = -1;
        int tempLastIndex = 4;

        for (int i = 0; i < 5; i++)
        {
            System.Random ran = new System.Random();
            // Each step picks a position in the unused front part 0..tempLastIndex, appends its
            // value and swaps it to the back, out of reach. Example: from [0,1,2,3,4], picking 1
            // appends 1 and leaves [0,4,2,3,1], with the front now 0..3.
            lastIndex = ran.Next(0, tempLastIndex + 1);
            specialArray.Add(temList[lastIndex]);
            lastValue = temList[lastIndex];
            temList[lastIndex] = temList[tempLastIndex];
            temList[tempLastIndex] = lastValue;
            tempLastIndex--;
        }
        UnityEngine.Debug.Log("specialArray == " + specialArray[0] + specialArray[1] + specialArray[2] + specialArray[3] + specialArray[4]);
    }

    /// <summary>
    /// Records a tapped star, then advances or resets the sequence check. The list is trimmed once
    /// it reaches specialArray.Count, so it holds at most four taps between calls.
    /// </summary>
    public void TouchedStarIndex(int index)
    {
        touchedArray.Add(index);
        CheckIndexAndShow(index);

        if (touchedArray.Count >= specialArray.Count)
        {
            touchedArray.RemoveAt(0);
        }
    }

    /// <summary>
    /// How many stars of specialArray have been tapped in the right order so far.
    /// </summary>
    int rightStarCount = 0;
    /// <summary>
    /// Compares a tap with the next expected star. A match plays that star's effect and advances;
    /// matching the last star plays AllStarFlash and starts over. A miss resets to the start
    /// without counting the tap. With order 3, 0, 4, 1, 2, tapping 3, 0 and then 1 resets, and the
    /// next tap must be 3. SpecialEffect must have filled specialArray first.
    /// </summary>
    public void CheckIndexAndShow(int index)
    {
        if (specialArray[rightStarCount] == index)
        {
            if (rightStarCount == specialArray.Count - 1)
            {
                StartCoroutine(AllStarFlash());
                touchedArray.Clear();
                rightStarCount = 0;
                UnityEngine.Debug.Log("nice job!!!!");
            }
            else
            {
                RightStarShow(index);
                rightStarCount++;
            }
        }
        else
        {
            rightStarCount = 0;
            UnityEngine.Debug.Log("bad job!!!!");
        }
    }

    /// <summary>
    /// Plays the tap feedback on the first child of TouchStar{index}.
    /// </summary>
    public void RightStarShow(int index)
    {
        ParticleSystem Effect = starEffectPanel.transform.FindChild("TouchStar" + index).GetChild(0).GetComponent<ParticleSystem>();
        Effect.Play();
    }

    /// <summary>
    /// Coroutine that flashes the stars one by one in specialArray order, 0.2 seconds of scaled
    /// time apart, then all of them together. The count comes from the panel's child count but
    /// indexes specialArray, so the panel must have no more children than specialArray's five
    /// values.
    /// </summary>
    public IEnumerator AllStarFlash()
    {
        int count = starEffectPanel.transform.childCount;

        for (int i = 0; i < count; i++)
        {
            ParticleSystem Effect = starEffectPanel.transform.FindChild("TouchStar" + specialArray[i]).GetChild(0).GetComponent<ParticleSystem>();
            Effect.Play();
            yield return new WaitForSeconds(0.2f);
        }

        for (int i = 0; i < count; i++)
        {
            // The second pass finds stars by child position specialArray[i] rather than by
            // TouchStar name, so it plays the same stars as the first pass only when child k is
            // TouchStar k.
            ParticleSystem Effect = starEffectPanel.transform.GetChild(specialArray[i]).GetChild(0).GetComponent<ParticleSystem>();
            Effect.Play();
        }
    }

    /// <summary>
    /// Returns the window to its default state at once: the pet is deselected, team effects and
    /// embattle mode are turned off, the button sprite and star marks are redrawn, and both panels
    /// snap to their main positions. Embattle(false) must come before ChangeEmbattleBtnIcon and
    /// GetCancelStatue because both read m_isEmbattle.
    /// </summary>
    public void CloseDo()
    {
        CancelSelectPet();
        ShowTeamIconEffect(false);
        Embattle(false);
        ChangeEmbattleBtnIcon();
        GetCancelStatue();
        // Embattle(false) has already started a left tween; these calls set the end positions
        // directly. The sound plays once for each of the three frame calls.
        RightFrameShow(true, true);
        LeftFrameShow(false, true);
    }

    /// <summary>
    /// Sort order for StarArray: active entries first, then locked entries whose starPiece reaches
    /// unlockStarMapPiece, then unlocked inactive entries, then the remaining locked entries.
    /// Within the last three groups, more pieces come first and ties go to the lower btnIndex.
    /// Example: locked A with 12 of 10 pieces sorts before unlocked B, which sorts before locked C
    /// with 5 of 10.
    /// </summary>
    private static int Compare(System.Object item1, System.Object item2)
    {
        sdStarArrayMgr.StarArrayBgProperty starArrayFirst = item1 as sdStarArrayMgr.StarArrayBgProperty;
        sdStarArrayMgr.StarArrayBgProperty starArraySecond = item2 as sdStarArrayMgr.StarArrayBgProperty;

        // Two active entries compare equal, so their relative order is left to List.Sort.
        if (starArrayFirst.isActive || starArraySecond.isActive)
        {
            if (starArrayFirst.isActive && starArraySecond.isActive)
            {
                return 0;
            }
            else if (starArrayFirst.isActive)
            {
                //排在前
                return -1;
            }
            else
            {
                //排在后
                return 1;
            }
        }
        else if ((starArrayFirst.isLock && starArrayFirst.starPiece >= starArrayFirst.unlockStarMapPiece) || (starArraySecond.isLock && starArraySecond.starPiece >= starArraySecond.unlockStarMapPiece))
        {
            // When both are ready to unlock, they are compared by pieces first and then by
            // btnIndex.
            if (starArrayFirst.isLock && starArrayFirst.starPiece >= starArrayFirst.unlockStarMapPiece && starArraySecond.isLock && starArraySecond.starPiece >= starArraySecond.unlockStarMapPiece)
            {
                if (starArrayFirst.starPiece > starArraySecond.starPiece)
                {
                    //排在前
                    return -1;
                }
                else if (starArrayFirst.starPiece < starArraySecond.starPiece)
                {
                    //排在后
                    return 1;
                }
                else
                {
                    if (starArrayFirst.btnIndex > starArraySecond.btnIndex)
                    {
                        //排在后
                        return 1;
                    }
                    else if (starArrayFirst.btnIndex < starArraySecond.btnIndex)
                    {
                        //排在前
                        return -1;
                    }
                    else
                    {
                        return 0;
                    }
                }
            }
            else if (starArrayFirst.isLock && starArrayFirst.starPiece >= starArrayFirst.unlockStarMapPiece)
            {
                //排在前
                return -1;
            }
            else if (starArraySecond.isLock && starArraySecond.starPiece >= starArraySecond.unlockStarMapPiece)
            {
                //排在后
                return 1;
            }
        }
        else if (starArrayFirst.isLock && starArraySecond.isLock)
        {
            if (starArrayFirst.starPiece > starArraySecond.starPiece)
            {
                //排在前
                return -1;
            }
            else if (starArrayFirst.starPiece < starArraySecond.starPiece)
            {
                //排在后
                return 1;
            }
            else
            {
                if (starArrayFirst.btnIndex > starArraySecond.btnIndex)
                {
                    //排在后
                    return 1;
                }
                else if (starArrayFirst.btnIndex < starArraySecond.btnIndex)
                {
                    //排在前
                    return -1;
                }
                else
                {
                    return 0;
                }
            }
        }
        else if (starArrayFirst.isLock || starArraySecond.isLock)
        {
            // One is locked and one unlocked, and neither is active or ready: the unlocked one
            // goes first.
            if (!starArrayFirst.isLock)
            {
                //排在前
                return -1;
            }
            else
            {
                //排在后
                return 1;
            }
        }
        else
        {
            if (starArrayFirst.starPiece > starArraySecond.starPiece)
            {
                //排在前
                return -1;
            }
            else if (starArrayFirst.starPiece < starArraySecond.starPiece)
            {
                //排在后
                return 1;
            }
            else
            {
                if (starArrayFirst.btnIndex > starArraySecond.btnIndex)
                {
                    //排在后
                    return 1;
                }
                else if (starArrayFirst.btnIndex < starArraySecond.btnIndex)
                {
                    //排在前
                    return -1;
                }
                else
                {
                    return 0;
                }
            }
            
        }

        return 0;
    }

    /// <summary>
    /// Orders pets: those that IsPetActived reports as placed in the selected entry come first, and
    /// within each group a higher GetPetScore comes first. Example: two unplaced pets scoring 1200
    /// and 900 sort as 1200, then 900.
    /// </summary>
    int Compare2(System.Object item1, System.Object item2)
    {
        SPetSmallClass first = item1 as SPetSmallClass;
        SPetSmallClass second = item2 as SPetSmallClass;
        if (Singleton<sdStarArrayMgr>.Instance.IsPetActived(chooseButtonIndex, second.uuPetDBID) || Singleton<sdStarArrayMgr>.Instance.IsPetActived(chooseButtonIndex, first.uuPetDBID))
        {
            if (Singleton<sdStarArrayMgr>.Instance.IsPetActived(chooseButtonIndex, second.uuPetDBID) && Singleton<sdStarArrayMgr>.Instance.IsPetActived(chooseButtonIndex, first.uuPetDBID))
            {
                if (sdConfDataMgr.Instance().GetPetScore(second.uuPetDBID) > sdConfDataMgr.Instance().GetPetScore(first.uuPetDBID))
                    return 1;
                else if (sdConfDataMgr.Instance().GetPetScore(second.uuPetDBID) < sdConfDataMgr.Instance().GetPetScore(first.uuPetDBID))
                    return -1;
                else
                    return 0;
            }
            else if (Singleton<sdStarArrayMgr>.Instance.IsPetActived(chooseButtonIndex, second.uuPetDBID))
            {
                return 1;
            }
            else
            {
                return -1;
            }
        }
        else
        {
            if (sdConfDataMgr.Instance().GetPetScore(second.uuPetDBID) > sdConfDataMgr.Instance().GetPetScore(first.uuPetDBID))
                return 1;
            else if (sdConfDataMgr.Instance().GetPetScore(second.uuPetDBID) < sdConfDataMgr.Instance().GetPetScore(first.uuPetDBID))
                return -1;
            else
                return 0;
        }
    }
}
