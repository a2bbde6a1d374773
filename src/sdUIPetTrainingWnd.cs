using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;

public class sdUIPetTrainingWnd : MonoBehaviour
{
    /// <summary>
    /// Set by ActivePetTraingWnd; a null value there deactivates this object, and ClosePanel does
    /// nothing while it is null.
    /// </summary>
    private GameObject m_root;
    /// <summary>
    /// Cached pet data, re-fetched from sdNewPetMgr by m_uuDBID in most refresh methods;
    /// ReflashPetEquipData, notifyStartPetTrainReq and OnPetUpChange use whatever value is
    /// currently held.
    /// </summary>
    private sdPetProperty m_PetInfo;
    /// <summary>
    /// Copied from the pet data in LoadPetModel and passed to PlayPetVoice when the model is
    /// clicked.
    /// </summary>
    private uint m_nPetTemplateID;
    /// <summary>
    /// Instance created by OnPetLoadModel under m_propModelLeft; drag rotates it and
    /// DestroyPetModel removes it.
    /// </summary>
    private GameObject m_PetModel;
    /// <summary>
    /// Count of locked property rows; recounted from the row widgets by UpdateProtectNums, stepped
    /// by UpdatePetSecondPropUiInfoByClick, and used for the protect-spell cost and the hit-effect
    /// delay in Update.
    /// </summary>
    public int m_NumOfProtect;
    /// <summary>
    /// Maximum number of lockable rows, read from the "LockMax" config entry in
    /// ReflashPetTrainingCostsPnl; it stays 0 until that method has run with a pet and a cost
    /// widget present.
    /// </summary>
    public int m_LimitNumOfProtect;
    //是否从宠物成长界面进入训练界面
    public bool m_bFromPetGrow;
    /// <summary>
    /// ulong.MaxValue means no pet is selected; refresh methods return early on it.
    /// </summary>
    private ulong m_uuDBID = ulong.MaxValue;

    public GameObject m_MyPetModelPnl;
    public GameObject m_propModelLeft;
    public GameObject m_propModelProp;
    public GameObject m_picJob;
    public GameObject m_lbName;
    public GameObject m_pstar0;
    public GameObject m_pstar1;
    public GameObject m_pstar2;
    public GameObject m_pstar3;
    public GameObject m_pstar4;
    public GameObject m_picCz;
    public GameObject m_zlBg;

    /// <summary>
    /// Property row widgets keyed 0..n-1 in creation order; Hashtable enumeration order is not
    /// defined, so code that maps row i to property i wraps it in a SortedList, while code that
    /// treats every row alike walks it directly.
    /// </summary>
    private Hashtable m_MyPetPropList = new Hashtable();
    /// <summary>
    /// Equipped items sorted into four slots by their config Character value (3, 1, 0, 2 for slots
    /// 0 to 3), filled by ReflashPetEquipData and summed by GetPetEquipPropByIndex.
    /// </summary>
    private HeaderProto.SXITEM m_equipData0 = null;
    private HeaderProto.SXITEM m_equipData1 = null;
    private HeaderProto.SXITEM m_equipData2 = null;
    private HeaderProto.SXITEM m_equipData3 = null;
    public GameObject m_PetTopRightPnl;
    public GameObject m_PotentialInfoPnl;
    public GameObject m_PetPropPnl;
    public GameObject m_PetPropItem;
    public GameObject m_PetPropPanelArrow;
    public GameObject m_CostTrainingStone;
    public GameObject m_GetPotentialFruit;
    public GameObject m_CostProtectSpell;
    public GameObject m_TrainingBtn;
    public GameObject m_ReTrainingBtn;
    public GameObject m_QuitTrainingBtn;
    public GameObject m_DirectTrainingBtn;

    public GameObject m_MyPetsPanel;
    public GameObject m_MyPetsItem;
    public GameObject m_MyPetsPanelArrow;
    /// <summary>
    /// Bottom strip icon widgets keyed 0..n-1 in creation order, same layout as m_MyPetPropList;
    /// they also carry the per-pet training flags.
    /// </summary>
    private Hashtable m_MyPetIconList = new Hashtable();

    /// <summary>
    /// Seconds elapsed since the potential-fruit effect was asked to close; only advanced while
    /// bCloseEatPotentialFruitAnm is false.
    /// </summary>
    private float fCloseEatPotentialFruitAnmStartTime = 0.0f;
    private bool bCloseEatPotentialFruitAnm = true; //在播放关闭吃潜力果效果动画时闪两下，下次打开要隐藏，为true即打开状态
    /// <summary>
    /// Set by ReflashPetSecondPropsPnlAcceptHitAnm(true); Update shows the hit effect once the
    /// delay has passed and clears it.
    /// </summary>
    private bool bStartPetSecondPropHitAnm = false;
    private float fStartPetSecondPropHitAnmTime = 0.0f;
    /// <summary>
    /// Hit effect instance parented under the PetIcon child; loaded on first use and destroyed
    /// before each new accept.
    /// </summary>
    public GameObject petSecondPropAcceptHitAnm = null;

    // Use this for initialization
    private void Awake()
    {
        // Clicks on the model area play a random animation and voice; horizontal drags spin the
        // model.
        UIEventListener.Get(m_propModelLeft).onClick = this.ModelOnClick;
        UIEventListener.Get(m_propModelLeft).onDrag = this.ModelOnDrag;
    }

    // Update is called once per frame
    private void Update()
    {
        // The effect stays up for just over one second after a close request, then is hidden, the
        // flag resets, and the potential label is redrawn so the new value appears after the
        // effect.
        if (!bCloseEatPotentialFruitAnm)
        {
            fCloseEatPotentialFruitAnmStartTime += Time.deltaTime;
            if (fCloseEatPotentialFruitAnmStartTime > 1.0f)
            {
                PlayTrainingPotentialInfoAnm(false);
                bCloseEatPotentialFruitAnm = true;
                fCloseEatPotentialFruitAnmStartTime = 0.0f;
                RefleshTopRightTrainingPotentialInfoPnl();
            }
        }

        if (bStartPetSecondPropHitAnm)
        {
            fStartPetSecondPropHitAnmTime += Time.deltaTime;
            // Delay shrinks by 0.1 s per locked row: 0 locks waits 0.7 s, 2 locks waits 0.5 s;
            // with more than 7 locks the delay is negative and the effect fires on the next frame.
            float delay = (7 - m_NumOfProtect) * 0.1f;
            if (fStartPetSecondPropHitAnmTime > delay)
            {
                PlayPetSecondPropsPnlAcceptHitAnm();
                bStartPetSecondPropHitAnm = false;
                fStartPetSecondPropHitAnmTime = 0.0f;
            }
        }
    }

    public void ClosePanel()
    {
        // Hides the window, cancels and destroys any pending hit effect and hides the quit effect;
        // before the first activation nothing happens.
        if (m_root != null)
        {
            WndAni.HideWndAniImm(sdUIPetControl.m_UIPetTrainingWnd, false);
            ReflashPetSecondPropsPnlAcceptHitAnm(false);
            PlayQuitTrainingAnm(false);
        }
    }

    /// <summary>
    /// 激活训练窗口
    /// </summary>
    public void ActivePetTraingWnd(GameObject obj, bool bFromPetGrow, ulong uDBID)
    {
        // A null root deactivates the window instead of showing it.
        m_root = obj;
        if (m_root == null)
        {
            base.gameObject.SetActive(false);
            return;
        }
        Singleton<sdNewPetMgr>.Instance.ShowPetRedPoint(NewInfoType.Type_PetTrain);

        // Outside the grow path the passed id is ignored and RefleshBottomPetListUI selects the
        // first sorted pet when any exist; from the grow path the given pet stays selected.
        m_bFromPetGrow = bFromPetGrow;
        if (m_bFromPetGrow)
        {
            m_uuDBID = uDBID;
        }

        // The bottom strip goes first because it may change m_uuDBID and it creates the icon
        // widgets whose flags the top-right buttons read.
        RefleshBottomPetListUI();
        RefleshTopLeftModelUI();
        RefleshTopRightTrainingUI();
        ReflashPetSecondPropsPnlTrainingAnm(false);
        ReflashPetSecondPropsPnlAcceptAnm(false);
        PlayQuitTrainingAnm(false);

        // Clears every icon highlight, then highlights the current pet and scrolls the strip to
        // it.
        SetAllPetIconUnSelected();
        SelectedPet();
    }

    public void SetDBID(ulong uuDBID)
    {
        m_uuDBID = uuDBID;
    }

    public ulong GetDBID()
    {
        return m_uuDBID;
    }

    /************************************************************************/
    /*											顶部左侧UI
	/************************************************************************/
    public void RefleshTopLeftModelUI()
    {
        RefleshTopLeftPetTitle();
        RefleshTopLeftPetModel();
        RefleshTopLeftPetProp();
    }

    /// <summary>
    /// Plays a random model animation and the pet's voice, only while a model instance exists.
    /// </summary>
    void ModelOnClick(GameObject obj)
    {
        if (m_PetModel)
        {
            sdConfDataMgr.Instance().OnModelClickRandomPlayAnm(m_PetModel);
            Singleton<sdUICharacter>.Instance.PlayPetVoice(m_nPetTemplateID);
        }
    }

    void ModelOnDrag(GameObject obj, Vector2 delta)
    {
        if (m_PetModel == null)
        {
            return;
        }
        // Horizontal drag becomes yaw: a 10-pixel drag to the right turns the model by -5 degrees
        // around its Y axis.
        m_PetModel.transform.Rotate(0, -delta.x / 2, 0);
    }

    public void RefleshTopLeftPetTitle()
    {
        // Redraws job icon, team badge, name and stars for the current pet; nothing changes when
        // no pet is selected or its data is missing.
        if (m_uuDBID != ulong.MaxValue)
        {
            m_PetInfo = Singleton<sdNewPetMgr>.Instance.GetPetInfo(m_uuDBID);
            if (m_PetInfo == null)
            {
                return;
            }

            if (m_picJob)
            {
                // BaseJob values 1 to 4 pick one of four job sprites; any other value hides the
                // icon.
                if (m_PetInfo.BaseJob == 1)
                {
                    m_picJob.GetComponent<UISprite>().spriteName = "zzs"; //战士
                    m_picJob.SetActive(true);
                }
                else if (m_PetInfo.BaseJob == 2)
                {
                    m_picJob.GetComponent<UISprite>().spriteName = "zfs"; //战法师
                    m_picJob.SetActive(true);
                }
                else if (m_PetInfo.BaseJob == 3)
                {
                    m_picJob.GetComponent<UISprite>().spriteName = "zyx"; //游侠
                    m_picJob.SetActive(true);
                }
                else if (m_PetInfo.BaseJob == 4)
                {
                    m_picJob.GetComponent<UISprite>().spriteName = "zms"; //魔师
                    m_picJob.SetActive(true);
                }
                else
                {
                    //隐藏掉,没有
                    m_picJob.SetActive(false);
                }
            }

            if (m_picCz) 
            {
                m_picCz.SetActive(false);
                // The badge starts hidden; a team value of 0 or 1 shows "cz", 2 or 3 shows "cz2",
                // and any other value leaves it hidden.
                int isPetInBattleTeam = Singleton<sdNewPetMgr>.Instance.GetIsInBattleTeam(m_uuDBID);
                if (isPetInBattleTeam == 0 || isPetInBattleTeam == 1)
                {
                    m_picCz.GetComponent<UISprite>().spriteName = "cz";
                    m_picCz.SetActive(true);
                }
                else if (isPetInBattleTeam == 2 || isPetInBattleTeam == 3)
                {
                    m_picCz.GetComponent<UISprite>().spriteName = "cz2";    //助战宠物
                    m_picCz.SetActive(true);
                }
            }
            
            // Safe to dereference here because m_PetInfo was just checked for null.
            OnPetUpChange();
        }
    }

    public void RefleshTopLeftPetModel()
    {
        LoadPetModel();
    }

    public void LoadPetModel()
    {
        // Refreshes the PetIcon card under m_propModelLeft with the current pet's summary; it does
        // not create a 3D model, which OnPetLoadModel does.
        if (m_uuDBID != ulong.MaxValue)
        {
            m_PetInfo = Singleton<sdNewPetMgr>.Instance.GetPetInfo(m_uuDBID);
            if (m_PetInfo == null)
            {
                return;
            }

            m_nPetTemplateID = m_PetInfo.TemplateID;

            List<SPetSmallClass> m_litMyPetInfo = GetMyPetList();
            SPetSmallClass pSpet = null;
            // The loop has no break, so if several summaries matched the id the last one would be
            // used; with no match the card keeps its previous contents.
            for (int i = 0; i < m_litMyPetInfo.Count; i++)
            {
                if (m_litMyPetInfo[i].uuPetDBID == m_uuDBID)
                {
                    pSpet = m_litMyPetInfo[i];
                }
            }

            if (pSpet != null)
            {
                sdUIPetCardIcon icon = m_propModelLeft.transform.FindChild("PetIcon").GetComponent<sdUIPetCardIcon>();
                icon.ReflashPetIconUI(pSpet);
            }
        }
    }

    /// <summary>
    /// Resource-load callback: a null asset is ignored, otherwise the model is spawned under
    /// m_propModelLeft at param.pos, scaled from config and set to idle.
    /// </summary>
    public void OnPetLoadModel(ResLoadParams param, UnityEngine.Object obj)
    {
        if (obj == null)
        {
            return;
        }

        m_PetModel = Instantiate(obj) as GameObject;
        m_PetModel.name = "PetTrainingModel";   //因为要更新这个模型所以加上了这个名字
        m_PetModel.transform.parent = m_propModelLeft.transform;
        m_PetModel.transform.localPosition = param.pos;
        sdConfDataMgr.Instance().SetModelScale(m_PetModel);
        m_PetModel.SetActive(true);

        sdConfDataMgr.Instance().OnModelPlayIdleAnm(m_PetModel);
    }

    public void DestroyPetModel()
    {
        // Unity defers Destroy to the end of the frame, so the reference still compares non-null
        // right after it and ClearResource runs when a live model was present.
        if (m_PetModel)
        {
            Destroy(m_PetModel);
        }
        if (m_PetModel != null)
        {
            CommonMemmory.ClearResource();
        }
        m_PetModel = null;
    }

    public void SetAvatar(RenderTexture material)
    {
        // Puts the render texture into the UITexture of the Avatar child under m_propModelLeft.
        GameObject avatar = m_propModelLeft.transform.FindChild("Avatar").gameObject;
        if (avatar != null)
        {
            if (avatar.GetComponent<UITexture>() == null)
            {
                Debug.LogError("petTraining avatar is null");
            }
            avatar.GetComponent<UITexture>().mainTexture = material;
        }
    }

    public void RefleshTopLeftPetProp()
    {
        // Equipment slots are rebuilt from m_PetInfo as currently held, before it is re-read
        // below; in RefleshTopLeftModelUI the title and model refresh run first and set it for the
        // current pet.
        ReflashPetEquipData();

        if (m_uuDBID != ulong.MaxValue)
        {
            m_PetInfo = Singleton<sdNewPetMgr>.Instance.GetPetInfo(m_uuDBID);
        }
        else
        {
            return;
        }

        if (m_PetInfo != null)
        {
            if (m_propModelProp)
            {
                UILabel hitLabel = m_propModelProp.transform.FindChild("lbPtHit/text").GetComponent<UILabel>();
                // Each label is the base stat plus the equipment bonus for property index 21 to
                // 26; for example Hit 120 with items adding 15 at index 21 shows "135".
                int iEquipNum = GetPetEquipPropByIndex(21);
                hitLabel.text = (m_PetInfo.Hit + iEquipNum).ToString();

                UILabel dodgeLabel = m_propModelProp.transform.FindChild("lbPtDodge/text").GetComponent<UILabel>();
                iEquipNum = GetPetEquipPropByIndex(22);
                dodgeLabel.text = (m_PetInfo.Dodge + iEquipNum).ToString();

                UILabel criLabel = m_propModelProp.transform.FindChild("lbPtCri/text").GetComponent<UILabel>();
                iEquipNum = GetPetEquipPropByIndex(23);
                criLabel.text = (m_PetInfo.Cri + iEquipNum).ToString();

                UILabel flexLabel = m_propModelProp.transform.FindChild("lbPtFlex/text").GetComponent<UILabel>();
                iEquipNum = GetPetEquipPropByIndex(24);
                flexLabel.text = (m_PetInfo.Flex + iEquipNum).ToString();

                UILabel criDmgLabel = m_propModelProp.transform.FindChild("lbPtCriDmg/text").GetComponent<UILabel>();
                iEquipNum = GetPetEquipPropByIndex(25);
                criDmgLabel.text = (m_PetInfo.CriDmg + iEquipNum).ToString();

                UILabel criDmgDefLabel = m_propModelProp.transform.FindChild("lbPtCriDmgDef/text").GetComponent<UILabel>();
                iEquipNum = GetPetEquipPropByIndex(26);
                criDmgDefLabel.text = (m_PetInfo.CriDmgDef + iEquipNum).ToString();
            }
        }
        // The combat score is refreshed whenever a pet id is set, even if its data was missing.
        ReflashPetZL();
    }

    /************************************************************************/
    /*											顶部右侧训练UI
	/************************************************************************/
    public void RefleshTopRightTrainingUI()
    {
        // The lock count is zeroed, then rebuilt from the row lock flags by UpdateProtectNums
        // after the rows are refreshed, and the costs are drawn afterwards because the
        // protect-spell cost depends on that count.
        m_NumOfProtect = 0;
        RefleshTopRightTrainingPotentialInfoPnl();
        RefleshTopRightTrainingPropPnl();  //左侧与右侧的属性耦合在一起了
        RefleshTopLeftPetProp();
        UpdateProtectNums();
        ReflashPetTrainingCostsPnl();
        // Both button refreshes read per-pet flags from the bottom icons, so
        // RefleshBottomPetListUI must have created them.
        SetBtnDirectTraining();
        ReflashBtnPnl();
    }

    public void PlayQuitTrainingAnm(bool play = true)
    {
        // When playing, the effect object is switched off and then on so it restarts even when it
        // is already showing; when not playing it is just hidden.
        if (play)
        {
            if (m_PetTopRightPnl)
            {
                m_PetTopRightPnl.transform.FindChild("Fx_fangqixunlian").gameObject.SetActive(!play);
                m_PetTopRightPnl.transform.FindChild("Fx_fangqixunlian").gameObject.SetActive(play);
                m_PetTopRightPnl.transform.FindChild("Fx_fangqixunlian").localScale = new Vector3(0.8f, 0.8f, 0.8f);
            }
        }
        else
        {
            if (m_PetTopRightPnl)
            {
                m_PetTopRightPnl.transform.FindChild("Fx_fangqixunlian").gameObject.SetActive(play);
            }
        }
    }

    public void RefleshTopRightTrainingPotentialInfoAnm(bool play)
    {
        // Showing is immediate; hiding is deferred: the flag starts the timer in Update, which
        // hides the effect after about a second and redraws the potential label.
        if (play)
        {
            PlayTrainingPotentialInfoAnm(play);
        }
        else
        {
            bCloseEatPotentialFruitAnm = false;
        }
    }

    private void PlayTrainingPotentialInfoAnm(bool play)
    {
        if (m_GetPotentialFruit)
        {
            GameObject anm = m_GetPotentialFruit.transform.FindChild("Fx_shiyongguoshi").gameObject;
            if (anm)
            {
                // The effect's placement and scale are reset before every show or hide.
                anm.transform.localPosition = new Vector3(3.31f, 1.8f, 0.0f);
                anm.transform.localScale = new Vector3(100.0f, 200.0f, 200.0f);
                anm.SetActive(play);
            }
        }
    }

    /// <summary>
    /// Shows the pet's remaining potential from its last training result; with no pet or no data
    /// the label keeps its old text.
    /// </summary>
    public void RefleshTopRightTrainingPotentialInfoPnl()
    {
        int iNum = 0;
        if (m_uuDBID != ulong.MaxValue)
        {
            m_PetInfo = Singleton<sdNewPetMgr>.Instance.GetPetInfo(m_uuDBID);
        }
        else
        {
            return;
        }
        if (m_PetInfo != null)
        {
            iNum = m_PetInfo.m_TrainRet.m_Potential;
        }
        else
        {
            return;
        }
        if (m_GetPotentialFruit)
        {
            m_GetPotentialFruit.transform.FindChild("Label").GetComponent<UILabel>().text = iNum.ToString();
        }
    }

    public void RefleshTopRightTrainingPropPnl()
    {
        // One row is needed per name in SecondBasePropertyName; rows are only ever added here,
        // never removed.
        int iTotalSecondProps = sdActorInterface.SecondBasePropertyName.Length;

        int iSecondProps = m_MyPetPropList.Count;

        HeaderProto.PET_TRAIN RetData = new HeaderProto.PET_TRAIN();
        if (m_uuDBID != ulong.MaxValue)
        {
            m_PetInfo = Singleton<sdNewPetMgr>.Instance.GetPetInfo(m_uuDBID);
        }
        else
        {
            return;
        }
        if (m_PetInfo != null)
        {
            RetData = m_PetInfo.m_TrainRet;
        }
        else
        {
            return;
        }

        // Missing rows are cloned from the template under its parent, each 57 units lower than the
        // last: with 3 rows and 8 names, rows 3 to 7 sit at 171, 228, 285, 342 and 399 below the
        // template.
        if (iTotalSecondProps > iSecondProps)
        {
            iTotalSecondProps = iTotalSecondProps - iSecondProps;
            for (int i = 0; i < iTotalSecondProps; i++)
            {
                GameObject newLine = (GameObject)GameObject.Instantiate(m_PetPropItem);
                newLine.transform.parent = m_PetPropItem.transform.parent;
                newLine.transform.localPosition = m_PetPropItem.transform.localPosition;
                newLine.transform.localScale = m_PetPropItem.transform.localScale;
                Vector3 pos = newLine.transform.localPosition;
                pos.y -= 57 * iSecondProps;
                newLine.transform.localPosition = pos;

                // Using the current count as the key keeps keys contiguous from 0, which the
                // sorted walks below rely on.
                m_MyPetPropList.Add(m_MyPetPropList.Count, newLine.GetComponent<sdUIPetSecondPropItem>());
                iSecondProps++;
            }
        }

        // The sorted copy yields keys 0, 1, 2 in order, so row i shows property i.
        IDictionaryEnumerator ie = new SortedList(m_MyPetPropList).GetEnumerator();
        iTotalSecondProps = sdActorInterface.SecondBasePropertyName.Length;
        for (int i = 0; i < iTotalSecondProps; ++i)
        {
            if (ie.MoveNext())
            {
                sdUIPetSecondPropItem item = ie.Value as sdUIPetSecondPropItem;
                sdPetSecondProp secondProp = new sdPetSecondProp();
                secondProp.iId = i;
                secondProp.strName = sdConfDataMgr.Instance().GetShowStr(sdActorInterface.SecondBasePropertyName[i]);
                secondProp.iNum = m_PetInfo.GetPetTrainingSecondProp(i);
                secondProp.iExtNum = m_PetInfo.GetPetTrainingSecondUnAddProp(i);
                secondProp.type = m_PetInfo.GetPetTrainingSecondPropEProperty(i);

                // Level rows are keyed as 10000 plus the pet level, so a level 35 pet reads row
                // 10035; int.Parse throws if the stored maximum is not an integer.
                int iLevelData = 10000 + m_PetInfo.Level;
                int iMaxNum = int.Parse(sdConfDataMgr.Instance().GetPetLevelsValueByPropIndex(iLevelData, i));
                secondProp.iMaxNum = iMaxNum;
                // Each row's lock flag is carried into its new data, so user locks survive a
                // refresh.
                secondProp.bLock = item.m_IsLocked;
                item.SetInfo(secondProp);
            }
        }
        // Any rows left over after the property names run out are cleared with null data.
        while (ie.MoveNext())
        {
            sdUIPetSecondPropItem item = ie.Value as sdUIPetSecondPropItem;
            item.SetInfo(null);
        }

        // The scroll arrow appears when there are more than 6 properties.
        if (iTotalSecondProps > 6)
        {
            m_PetPropPanelArrow.SetActive(true);
        }
        else
        {
            m_PetPropPanelArrow.SetActive(false);
        }
    }

    //客户端第一次通知服务端进行训练
    public void notifyStartPetTrainReq()
    {
        // Builds the same per-property records as RefleshTopRightTrainingPropPnl, including each
        // row's lock flag, and sends them with the pet id; it uses m_PetInfo as last fetched and
        // does not check it for null.
        List<sdPetSecondProp> secondProps = new List<sdPetSecondProp>();
        int iTotalSecondProps = sdActorInterface.SecondBasePropertyName.Length;
        IDictionaryEnumerator ie = new SortedList(m_MyPetPropList).GetEnumerator();
        for (int i = 0; i < iTotalSecondProps; ++i)
        {
            if (ie.MoveNext())
            {
                sdUIPetSecondPropItem item = ie.Value as sdUIPetSecondPropItem;
                sdPetSecondProp secondProp = new sdPetSecondProp();
                secondProp.iId = i;
                secondProp.strName = sdConfDataMgr.Instance().GetShowStr(sdActorInterface.SecondBasePropertyName[i]);
                secondProp.iNum = m_PetInfo.GetPetTrainingSecondProp(i);
                secondProp.iExtNum = m_PetInfo.GetPetTrainingSecondUnAddProp(i);
                secondProp.type = m_PetInfo.GetPetTrainingSecondPropEProperty(i);
                int iLevelData = 10000 + m_PetInfo.Level;
                int iMaxNum = int.Parse(sdConfDataMgr.Instance().GetPetLevelsValueByPropIndex(iLevelData, i));
                secondProp.iMaxNum = iMaxNum;
                secondProp.bLock = item.m_IsLocked;
                secondProps.Add(secondProp);
            }
        }

        sdPetMsg.Send_CS_PET_TRAIN_REQ(m_uuDBID, secondProps);
    }

    //客户端第二次通知服务端进行训练
    public void notifyAcceptPetTrainReq()
    {
        // Accepting or abandoning a training result only needs the pet id.
        sdPetMsg.Send_CS_PET_ACCEPT_TRAIN_REQ(m_uuDBID);
    }

    //客户端第三次通知服务端进行训练
    public void notifyQuitPetTrainReq()
    {
        sdPetMsg.Send_CS_PET_ABANDON_TRAIN_REQ(m_uuDBID);
    }

    public void ReflashPetTrainingCostsPnl()
    {
        // Owned counts of these three item template IDs are read from sdNewPetMgr; the first two
        // are shown against their requirements.
        int itemTrainingStone = 3600;
        int itemProtectSpell = 3601;
        int itemDirectTraining = 3602;
        ulong iTrainingStoneNum = 0;
        ulong iProtectSpellNum = 0;
        ulong iDirectTrainingNum = 0;
        if (m_uuDBID != ulong.MaxValue)
        {
            m_PetInfo = Singleton<sdNewPetMgr>.Instance.GetPetInfo(m_uuDBID);
            if (m_PetInfo != null)
            {
                iTrainingStoneNum = (ulong)(Singleton<sdNewPetMgr>.Instance.GetPetGatherItemCountByTemplateID(itemTrainingStone));
                iProtectSpellNum = (ulong)(Singleton<sdNewPetMgr>.Instance.GetPetGatherItemCountByTemplateID(itemProtectSpell));
                iDirectTrainingNum = (ulong)(Singleton<sdNewPetMgr>.Instance.GetPetGatherItemCountByTemplateID(itemDirectTraining));

                if (m_CostTrainingStone)
                {
                    int iLevelData = 10000 + m_PetInfo.Level;
                    // The stone requirement comes from the pet's level row under "TrainCostNun";
                    // the text is an NGUI colour tag, red when short and green otherwise, e.g.
                    // owning 3 of 5 gives "[ff0000]3 / 5".
                    ulong iNeedTrainingStoneNum = ulong.Parse(sdConfDataMgr.Instance().GetPetLevelsValueByStringKey(iLevelData, "TrainCostNun"));
                    if (iTrainingStoneNum < iNeedTrainingStoneNum)
                    {
                        m_CostTrainingStone.GetComponentInChildren<UILabel>().text = "[ff0000]" + iTrainingStoneNum.ToString() + " / " + iNeedTrainingStoneNum.ToString();
                    }
                    else
                    {
                        m_CostTrainingStone.GetComponentInChildren<UILabel>().text = "[00ff00]" + iTrainingStoneNum.ToString() + " / " + iNeedTrainingStoneNum.ToString();
                    }
                }

                if (m_CostProtectSpell)
                {
                    int iPropTypeValue = 1;
                    // Protect-spell cost is looked up by the current lock count under type 1, so
                    // m_NumOfProtect must be up to date before this runs; the same config also
                    // supplies the lock limit.
                    ulong iNeedProtectSpellNum = ulong.Parse(sdConfDataMgr.Instance().GetPetSubPropTrainValueByLockNum(iPropTypeValue, m_NumOfProtect));
                    m_LimitNumOfProtect = int.Parse(sdConfDataMgr.Instance().GetPetSubPropTrainValueByStringKey(iPropTypeValue, "LockMax"));
                    if (iProtectSpellNum < iNeedProtectSpellNum)
                    {
                        m_CostProtectSpell.GetComponentInChildren<UILabel>().text = "[ff0000]" + iProtectSpellNum.ToString() + " / " + iNeedProtectSpellNum.ToString();
                    }
                    else
                    {
                        m_CostProtectSpell.GetComponentInChildren<UILabel>().text = "[00ff00]" + iProtectSpellNum.ToString() + " / " + iNeedProtectSpellNum.ToString();
                    }
                }

            }
            else
            {
                // Without pet data or without a selected pet the requirement shows as 0 in red.
                if (m_CostTrainingStone)
                {
                    m_CostTrainingStone.GetComponentInChildren<UILabel>().text = "[ff0000]" + iTrainingStoneNum.ToString() + " / 0";
                }

                if (m_CostProtectSpell)
                {
                    m_CostProtectSpell.GetComponentInChildren<UILabel>().text = "[ff0000]" + iProtectSpellNum.ToString() + " / 0";
                }
            }
        }
        else 
        {
            if (m_CostTrainingStone)
            {
                m_CostTrainingStone.GetComponentInChildren<UILabel>().text = "[ff0000]" + iTrainingStoneNum.ToString() + " / 0";
            }

            if (m_CostProtectSpell)
            {
                m_CostProtectSpell.GetComponentInChildren<UILabel>().text = "[ff0000]" + iProtectSpellNum.ToString() + " / 0";
            }
        }
    }

    public void ReflashPetSecondPropsPnlTrainingAnm(bool play)
    {
        int iTotalSecondProps = sdActorInterface.SecondBasePropertyName.Length;
        // Every row gets the same flag, so the undefined Hashtable order does not matter here.
        IDictionaryEnumerator ie = m_MyPetPropList.GetEnumerator();
        for (int i = 0; i < iTotalSecondProps; ++i)
        {
            if (ie.MoveNext())
            {
                sdUIPetSecondPropItem item = ie.Value as sdUIPetSecondPropItem;
                item.PlayTrainingAnm(play);
            }
        }
    }

    public void ReflashPetSecondPropsPnlAcceptAnm(bool play)
    {
        int iTotalSecondProps = sdActorInterface.SecondBasePropertyName.Length;
        // Rows are walked in display order and each gets the number of unlocked rows up to and
        // including it; locks [no, yes, no] give indices 1, 1, 2.
        IDictionaryEnumerator ie = new SortedList(m_MyPetPropList).GetEnumerator();
        int iHitAnmIdex = 0;
        for (int i = 0; i < iTotalSecondProps; ++i)
        {
            if (ie.MoveNext())
            {
                sdUIPetSecondPropItem item = ie.Value as sdUIPetSecondPropItem;
                if (!item.m_IsLocked)
                {
                    iHitAnmIdex++;
                }
                item.PlayAcceptAnm(play, iHitAnmIdex);
            }
        }
        // Hiding also destroys the hit effect; showing schedules it through the timer in Update.
        ReflashPetSecondPropsPnlAcceptHitAnm(play);   //放到这里可以底部
    }

    public void PlayAcceptHitAnmDestory()
    {
        // Destroys the hit effect instance and clears the reference so the next play loads it
        // again.
        if (petSecondPropAcceptHitAnm)
        {
            Destroy(petSecondPropAcceptHitAnm);
            petSecondPropAcceptHitAnm = null;
        }
    }
    public void ReflashPetSecondPropsPnlAcceptHitAnm(bool play)
    {
        // Any existing instance is destroyed first, so each accept with play true builds a fresh
        // effect after the delay.
        PlayAcceptHitAnmDestory();
        if(play)
            bStartPetSecondPropHitAnm = true;
    }

    private void PlayPetSecondPropsPnlAcceptHitAnm()
    {
        if (petSecondPropAcceptHitAnm == null)
        {
            LoadAcceptHitAnm();
        }
        else
        {
            petSecondPropAcceptHitAnm.SetActive(true);
        }
    }

    public void LoadAcceptHitAnm()
    {
        // The first call shows a small loading indicator and loads the prefab with the
        // two-argument overload as callback; once an instance exists it is just activated.
        if (petSecondPropAcceptHitAnm == null)
        {
            sdUILoading.ActiveSmallLoadingUI(true);
            ResLoadParams param = new ResLoadParams();
            Singleton<sdResourceMgr>.Instance.LoadResourceImmediately(
                "Effect/MainChar/FX_UI/$Fx_zhanhunxunlian/Fx_jieshouxunlian_hit.prefab",
                new ResLoadDelegate(LoadAcceptHitAnm),
                param, typeof(GameObject));
        }
        else
        {
            petSecondPropAcceptHitAnm.SetActive(true);
        }
    }

    public void LoadAcceptHitAnm(ResLoadParams param, UnityEngine.Object obj)
    {
        // The loading indicator is hidden on every callback; if an instance already exists the
        // loaded asset is ignored.
        sdUILoading.ActiveSmallLoadingUI(false);
        if (petSecondPropAcceptHitAnm != null)
        {
            return;
        }
        petSecondPropAcceptHitAnm = Instantiate(obj) as GameObject;
        petSecondPropAcceptHitAnm.transform.parent = m_propModelLeft.transform.FindChild("PetIcon").transform;
        petSecondPropAcceptHitAnm.transform.localScale = Vector3.one;
        petSecondPropAcceptHitAnm.transform.localPosition = new Vector3(-2.9f, 0, 0);

        // Calling the parameterless overload again finds the instance set and takes its activation
        // branch.
        if (petSecondPropAcceptHitAnm)
        {
            LoadAcceptHitAnm();
        }
    }

    /// <summary>
    /// bLocked is the requested lock state of the clicked row; returns false when a lock request
    /// exceeds the limit, true otherwise after redrawing the costs.
    /// </summary>
    public bool UpdatePetSecondPropUiInfoByClick(bool bLocked)
    {
        if (bLocked)
        {
            m_NumOfProtect++;
        }
        else
        {
            m_NumOfProtect--;
            if (m_NumOfProtect < 0)
            {
                m_NumOfProtect = 0;
            }
        }

        // With a limit of 2 and two rows locked, a third lock makes the count 3 and is refused;
        // the count is then recounted from the row flags instead of keeping the optimistic
        // increment.
        if (bLocked && m_NumOfProtect > m_LimitNumOfProtect)
        {
            if (m_LimitNumOfProtect == 0)
            {
                Singleton<sdUICharacter>.Instance.ShowMsgLine("該戰魂無法鎖定！", MSGCOLOR.Yellow);
                UpdateProtectNums();
                return false;
            }
            else
            {
                Singleton<sdUICharacter>.Instance.ShowMsgLine("最多只能鎖定" + m_LimitNumOfProtect.ToString() + "條屬性！", MSGCOLOR.Yellow);
                UpdateProtectNums();
                return false;
            }
        }

        ReflashPetTrainingCostsPnl();
        return true;
    }

    public void UpdateProtectNums()
    {
        // Rebuilds the lock count from the rows' m_IsLocked flags rather than trusting the
        // incremental value.
        m_NumOfProtect = 0;

        int iTotalSecondProps = sdActorInterface.SecondBasePropertyName.Length;
        IDictionaryEnumerator ie = m_MyPetPropList.GetEnumerator();
        for (int i = 0; i < iTotalSecondProps; ++i)
        {
            if (ie.MoveNext())
            {
                sdUIPetSecondPropItem item = ie.Value as sdUIPetSecondPropItem;
                if (item.m_IsLocked)
                {
                    m_NumOfProtect++;
                }
            }
        }
    }

    public void SetAllPetPropUnSelected()
    {
        IDictionaryEnumerator ie = m_MyPetPropList.GetEnumerator();
        int count = m_MyPetPropList.Count;
        for (int i = 0; i < count; ++i)
        {
            if (ie.MoveNext())
            {
                sdUIPetSecondPropItem item = ie.Value as sdUIPetSecondPropItem;
                item.SetSelected(false);
            }
        }
    }

    public void SetAllPetPropUnLocked()
    {
        IDictionaryEnumerator ie = m_MyPetPropList.GetEnumerator();
        int count = m_MyPetPropList.Count;
        for (int i = 0; i < count; ++i)
        {
            if (ie.MoveNext())
            {
                sdUIPetSecondPropItem item = ie.Value as sdUIPetSecondPropItem;
                // Clears both the lock flag and its visual for every row.
                item.m_IsLocked = false;
                item.SetLocked(false);
            }
        }
    }

    /************************************************************************/
    /*											底部宠物列表UI
	/************************************************************************/
    /**
 * @brief 获得宠物数据列表(排序)
 */
    public List<SPetSmallClass> GetMyPetList()
    {
        // Builds a fresh sorted summary list from sdNewPetMgr on every call; null pet entries are
        // skipped and bIsCalled is set to true for each summary.
        Dictionary<ulong, sdPetProperty> dicMyPetInfo = Singleton<sdNewPetMgr>.Instance.GetPetList();
        List<SPetSmallClass> litMyPetInfo = new List<SPetSmallClass>();

        foreach (KeyValuePair<ulong, sdPetProperty> SpetInfo in dicMyPetInfo)
        {
            string uuDBID = SpetInfo.Key.ToString(); //唯一id
            sdPetProperty pPet = SpetInfo.Value;     //属性

            if (pPet != null)
            {
                SPetSmallClass pSpet = new SPetSmallClass();
                pSpet.uuPetDBID = pPet.DBID;
                pSpet.iTemplateID = pPet.TemplateID;
                pSpet.bIsCalled = true;
                pSpet.iTeamNum = Singleton<sdNewPetMgr>.Instance.GetIsInBattleTeam(pPet.DBID);
                pSpet.iBaseJob = pPet.BaseJob;
                pSpet.iTupo = pPet.Tupo;
                pSpet.iJinhua = pPet.Up;
                pSpet.iLevel = pPet.Level;
                pSpet.iAbility = pPet.Ability;
                litMyPetInfo.Add(pSpet);
            }
        }

        //按战力排序
        litMyPetInfo.Sort(new Comparison<SPetSmallClass>(SPetSmallClass.PetBagSort));

        return litMyPetInfo;
    }

    /**
  * @brief 刷新个人背包数据，重新显示
  */
    public void RefleshBottomPetListUI()
    {
        List<SPetSmallClass> m_litMyPetInfo = GetMyPetList();
        int iTotalPets = m_litMyPetInfo.Count;
        int iEquipPets = m_MyPetIconList.Count;
        // Outside the grow path the first pet in sort order becomes the selection.
        if (iTotalPets > 0 && !m_bFromPetGrow)
        {
            m_uuDBID = m_litMyPetInfo[0].uuPetDBID;
        }
        // Missing icons are cloned from the template and placed 167 units apart to the right; the
        // icon at index 3 sits 501 units right of the template.
        if (iTotalPets > iEquipPets)
        {
            iTotalPets = iTotalPets - iEquipPets;
            for (int i = 0; i < iTotalPets; i++)
            {
                GameObject newLine = (GameObject)GameObject.Instantiate(m_MyPetsItem);
                newLine.transform.parent = m_MyPetsItem.transform.parent;
                newLine.transform.localPosition = m_MyPetsItem.transform.localPosition;
                newLine.transform.localScale = m_MyPetsItem.transform.localScale;
                Vector3 pos = newLine.transform.localPosition;
                pos.x += 167 * iEquipPets;
                newLine.transform.localPosition = pos;

                m_MyPetIconList.Add(m_MyPetIconList.Count, newLine.GetComponent<sdUIPetCardIcon>());
                iEquipPets++;
            }
        }

        // Icon i shows sorted pet i; icons left over after the pets run out are cleared with null
        // data.
        IDictionaryEnumerator ie = new SortedList(m_MyPetIconList).GetEnumerator();
        iTotalPets = m_litMyPetInfo.Count;
        for (int i = 0; i < iTotalPets; ++i)
        {
            if (ie.MoveNext())
            {
                sdUIPetCardIcon item = ie.Value as sdUIPetCardIcon;
                item.ReflashPetIconUI(m_litMyPetInfo[i]);
            }
        }
        while (ie.MoveNext())
        {
            sdUIPetCardIcon item = ie.Value as sdUIPetCardIcon;
            item.ReflashPetIconUI(null);
        }

        // The scroll arrow appears when there are more than 8 pets.
        if (iTotalPets > 8)
        {
            m_MyPetsPanelArrow.SetActive(true);
        }
        else
        {
            m_MyPetsPanelArrow.SetActive(false);
        }

        //每次刷新ui清空拖动物品栏显示宠物栏位置
        if (m_MyPetsPanel)
        {
            m_MyPetsPanel.GetComponent<UIScrollView>().ResetPosition();
        }
    }

    public void SetMyPetNeedAccept(bool bNeedAccept)
    {
        // The flag is stored on the bottom icon whose m_uuDBID equals the current pet.
        IDictionaryEnumerator ie = m_MyPetIconList.GetEnumerator();
        int count = m_MyPetIconList.Count;
        for (int i = 0; i < count; ++i)
        {
            if (ie.MoveNext())
            {
                sdUIPetCardIcon item = ie.Value as sdUIPetCardIcon;
                if (item.m_uuDBID == m_uuDBID)
                {
                    item.m_bNeedAccept = bNeedAccept;
                }
            }
        }
    }

    public bool GetMyPetNeedAccept()
    {
        //二次属性开始刷新后需要服务端确认，确认之前其他操作无效
        IDictionaryEnumerator ie = m_MyPetPropList.GetEnumerator();
        int countt = m_MyPetPropList.Count;
        for (int i = 0; i < countt; ++i)
        {
            if (ie.MoveNext())
            {
                sdUIPetSecondPropItem propItem = ie.Value as sdUIPetSecondPropItem;
                if (propItem.m_ExtNum != 0)
                {
                    SetMyPetNeedAccept(true);
                    break;
                }
            }
        }

        bool bNeedAccept = false;

        // The result is the flag on the current pet's icon, or false when no icon holds this pet.
        ie = m_MyPetIconList.GetEnumerator();
        countt = m_MyPetIconList.Count;
        for (int i = 0; i < countt; ++i)
        {
            if (ie.MoveNext())
            {
                sdUIPetCardIcon item = ie.Value as sdUIPetCardIcon;
                if (item.m_uuDBID == m_uuDBID)
                {
                    bNeedAccept = item.m_bNeedAccept;
                }
            }
        }

        return bNeedAccept;
    }

    public void SetMyPetDirectTraining(bool bDirectTraining)
    {
        // Stores the direct-training flag on the current pet's icon.
        IDictionaryEnumerator ie = m_MyPetIconList.GetEnumerator();
        int count = m_MyPetIconList.Count;
        for (int i = 0; i < count; ++i)
        {
            if (ie.MoveNext())
            {
                sdUIPetCardIcon item = ie.Value as sdUIPetCardIcon;
                if (item.m_uuDBID == m_uuDBID)
                {
                    item.m_bDirectTrain = bDirectTraining;
                }
            }
        }
    }

    public bool GetMyPetDirectTraining()
    {
        bool bDirectTrain = false;

        // Returns the current pet's direct-training flag, or false when no icon holds it.
        IDictionaryEnumerator ie = m_MyPetIconList.GetEnumerator();
        int count = m_MyPetIconList.Count;
        for (int i = 0; i < count; ++i)
        {
            if (ie.MoveNext())
            {
                sdUIPetCardIcon item = ie.Value as sdUIPetCardIcon;
                if (item.m_uuDBID == m_uuDBID)
                {
                    bDirectTrain = item.m_bDirectTrain;
                }
            }
        }

        return bDirectTrain;
    }

    public void SetMyPetFirstTraining(bool bFirstTraining)
    {
        // Stores the first-training flag on the current pet's icon.
        IDictionaryEnumerator ie = m_MyPetIconList.GetEnumerator();
        int count = m_MyPetIconList.Count;
        for (int i = 0; i < count; ++i)
        {
            if (ie.MoveNext())
            {
                sdUIPetCardIcon item = ie.Value as sdUIPetCardIcon;
                if (item.m_uuDBID == m_uuDBID)
                {
                    item.m_bFirstTraining = bFirstTraining;
                }
            }
        }
    }

    public bool GetMyPetFirstTraining()
    {
        bool bFirstTraining = false;

        // Returns the current pet's first-training flag, or false when no icon holds it.
        IDictionaryEnumerator ie = m_MyPetIconList.GetEnumerator();
        int count = m_MyPetIconList.Count;
        for (int i = 0; i < count; ++i)
        {
            if (ie.MoveNext())
            {
                sdUIPetCardIcon item = ie.Value as sdUIPetCardIcon;
                if (item.m_uuDBID == m_uuDBID)
                {
                    bFirstTraining = item.m_bFirstTraining;
                }
            }
        }

        return bFirstTraining;
    }

    public void SetAllPetIconUnSelected()
    {
        IDictionaryEnumerator ie = m_MyPetIconList.GetEnumerator();
        int count = m_MyPetIconList.Count;
        for (int i = 0; i < count; ++i)
        {
            if (ie.MoveNext())
            {
                sdUIPetCardIcon item = ie.Value as sdUIPetCardIcon;
                item.SetSelected(false);
            }
        }
    }

    public void SelectedPet()
    {
        // Walks sorted icons in step with the pet list; index stops at the matching position or
        // ends equal to the pet count.
        IDictionaryEnumerator ie = new SortedList(m_MyPetIconList).GetEnumerator();
        List<SPetSmallClass> m_litMyPetInfo = GetMyPetList();
        int iTotalPets = m_litMyPetInfo.Count;
        int index = 0;
        for (index = 0; index < iTotalPets; ++index)
        {
            if (ie.MoveNext())
            {
                sdUIPetCardIcon item = ie.Value as sdUIPetCardIcon;
                if (item.m_uuDBID == m_uuDBID)
                {
                    item.SetSelected(true);
                    break;
                }
            }
        }

        // Positions 0 to 6 need no scroll, and positions in the last seven clamp to count minus 7;
        // with 20 pets a match at 10 stays 10, while a match at 15 becomes 13.
        if (index >= 0 && index <= 6)
        {
            index = 0;
        }
        else if (index >= (m_litMyPetInfo.Count - 7) && index < m_litMyPetInfo.Count)
        {
            index = m_litMyPetInfo.Count - 7;
        }
        if (m_MyPetsPanel && iTotalPets > 0)
        {
            // The panel moves left by index times 167 and its clip offset moves right by the same
            // amount, so the visible window stays put while the content scrolls; the shift is
            // relative, and RefleshBottomPetListUI resets the scroll view first.
            float panelX = m_MyPetsPanel.transform.localPosition.x;
            float petWidth = 167f;
            m_MyPetsPanel.transform.localPosition =
                new Vector3(panelX - index * petWidth, m_MyPetsPanel.transform.localPosition.y, m_MyPetsPanel.transform.localPosition.z);
            Vector2 clipOffset = m_MyPetsPanel.gameObject.GetComponent<UIPanel>().clipOffset;
            m_MyPetsPanel.transform.gameObject.GetComponent<UIPanel>().clipOffset = new Vector2(clipOffset.x + index * petWidth, clipOffset.y);
        }
    }

    public void SetPetStar(int iStar, int iUp)
    {
        // All five star widgets must be assigned, otherwise nothing changes.
        if (m_pstar0 == null || m_pstar1 == null || m_pstar2 == null || m_pstar3 == null || m_pstar4 == null)
        {
            return;
        }

        // iStar sets how many stars are lit, and iUp decides how many of those leading stars use
        // "x4" instead of "x1"; stars past iStar use "x2". For example iStar 4 with iUp 8 gives
        // x4, x4, x1, x1, x2.
        if (iStar == 1)
        {
            m_pstar0.GetComponent<UISprite>().spriteName = "x1";
            m_pstar1.GetComponent<UISprite>().spriteName = "x2";
            m_pstar2.GetComponent<UISprite>().spriteName = "x2";
            m_pstar3.GetComponent<UISprite>().spriteName = "x2";
            m_pstar4.GetComponent<UISprite>().spriteName = "x2";
        }
        else if (iStar == 2)   //1星变2星
        {
            if (iUp == 2)
            {
                m_pstar0.GetComponent<UISprite>().spriteName = "x4";
                m_pstar1.GetComponent<UISprite>().spriteName = "x1";
            }
            else
            { 
                m_pstar0.GetComponent<UISprite>().spriteName = "x1";
                m_pstar1.GetComponent<UISprite>().spriteName = "x1";
            }
            m_pstar2.GetComponent<UISprite>().spriteName = "x2";
            m_pstar3.GetComponent<UISprite>().spriteName = "x2";
            m_pstar4.GetComponent<UISprite>().spriteName = "x2";
        }
        else if (iStar == 3)  //2星变3星1个星
        {
            if (iUp == 4)
            {
                m_pstar0.GetComponent<UISprite>().spriteName = "x4";
                m_pstar1.GetComponent<UISprite>().spriteName = "x1";
                m_pstar2.GetComponent<UISprite>().spriteName = "x1";
            }
            else if (iUp == 5)
            {
                m_pstar0.GetComponent<UISprite>().spriteName = "x4";
                m_pstar1.GetComponent<UISprite>().spriteName = "x4";
                m_pstar2.GetComponent<UISprite>().spriteName = "x1";
            }
            else
            { 
                m_pstar0.GetComponent<UISprite>().spriteName = "x1";
                m_pstar1.GetComponent<UISprite>().spriteName = "x1";
                m_pstar2.GetComponent<UISprite>().spriteName = "x1";
            }
            m_pstar3.GetComponent<UISprite>().spriteName = "x2";
            m_pstar4.GetComponent<UISprite>().spriteName = "x2";
        }
        else if (iStar == 4)  //3星变4星
        {
            if (iUp == 7)
            {
                m_pstar0.GetComponent<UISprite>().spriteName = "x4";
                m_pstar1.GetComponent<UISprite>().spriteName = "x1";
                m_pstar2.GetComponent<UISprite>().spriteName = "x1";
                m_pstar3.GetComponent<UISprite>().spriteName = "x1";
            }
            else if (iUp == 8)
            {
                m_pstar0.GetComponent<UISprite>().spriteName = "x4";
                m_pstar1.GetComponent<UISprite>().spriteName = "x4";
                m_pstar2.GetComponent<UISprite>().spriteName = "x1";
                m_pstar3.GetComponent<UISprite>().spriteName = "x1";
            }
            else if (iUp == 9)
            {
                m_pstar0.GetComponent<UISprite>().spriteName = "x4";
                m_pstar1.GetComponent<UISprite>().spriteName = "x4";
                m_pstar2.GetComponent<UISprite>().spriteName = "x4";
                m_pstar3.GetComponent<UISprite>().spriteName = "x1";
            }
            else
            { 
                m_pstar0.GetComponent<UISprite>().spriteName = "x1";
                m_pstar1.GetComponent<UISprite>().spriteName = "x1";
                m_pstar2.GetComponent<UISprite>().spriteName = "x1";
                m_pstar3.GetComponent<UISprite>().spriteName = "x1";
            }
            m_pstar4.GetComponent<UISprite>().spriteName = "x2";
        }
        else if (iStar == 5)  //4星变5星
        {
            if (iUp == 11)
            {
                m_pstar0.GetComponent<UISprite>().spriteName = "x4";
                m_pstar1.GetComponent<UISprite>().spriteName = "x1";
                m_pstar2.GetComponent<UISprite>().spriteName = "x1";
                m_pstar3.GetComponent<UISprite>().spriteName = "x1";
                m_pstar4.GetComponent<UISprite>().spriteName = "x1";
            }
            else if (iUp == 12)
            {
                m_pstar0.GetComponent<UISprite>().spriteName = "x4";
                m_pstar1.GetComponent<UISprite>().spriteName = "x4";
                m_pstar2.GetComponent<UISprite>().spriteName = "x1";
                m_pstar3.GetComponent<UISprite>().spriteName = "x1";
                m_pstar4.GetComponent<UISprite>().spriteName = "x1";
            }
            else if (iUp == 13)
            {
                m_pstar0.GetComponent<UISprite>().spriteName = "x4";
                m_pstar1.GetComponent<UISprite>().spriteName = "x4";
                m_pstar2.GetComponent<UISprite>().spriteName = "x4";
                m_pstar3.GetComponent<UISprite>().spriteName = "x1";
                m_pstar4.GetComponent<UISprite>().spriteName = "x1";
            }
            else if (iUp == 14)
            {
                m_pstar0.GetComponent<UISprite>().spriteName = "x4";
                m_pstar1.GetComponent<UISprite>().spriteName = "x4";
                m_pstar2.GetComponent<UISprite>().spriteName = "x4";
                m_pstar3.GetComponent<UISprite>().spriteName = "x4";
                m_pstar4.GetComponent<UISprite>().spriteName = "x1";
            }
            else if (iUp == 15)
            {
                m_pstar0.GetComponent<UISprite>().spriteName = "x4";
                m_pstar1.GetComponent<UISprite>().spriteName = "x4";
                m_pstar2.GetComponent<UISprite>().spriteName = "x4";
                m_pstar3.GetComponent<UISprite>().spriteName = "x4";
                m_pstar4.GetComponent<UISprite>().spriteName = "x4";
            }
            else
            {
                m_pstar0.GetComponent<UISprite>().spriteName = "x1";
                m_pstar1.GetComponent<UISprite>().spriteName = "x1";
                m_pstar2.GetComponent<UISprite>().spriteName = "x1";
                m_pstar3.GetComponent<UISprite>().spriteName = "x1";
                m_pstar4.GetComponent<UISprite>().spriteName = "x1";
            }
        }
        else
        {
            //非四色的都认为是原来的品质
            m_pstar0.GetComponent<UISprite>().spriteName = "x2";
            m_pstar1.GetComponent<UISprite>().spriteName = "x2";
            m_pstar2.GetComponent<UISprite>().spriteName = "x2";
            m_pstar3.GetComponent<UISprite>().spriteName = "x2";
            m_pstar4.GetComponent<UISprite>().spriteName = "x2";
        }
    }

    public void OnPetUpChange()
    {
        // Colours the name by Ability and writes "Lv.<level> <name>", adding " +N" when the Up
        // bonus is positive, e.g. level 30 with bonus 2 gives "Lv.30 Name +2"; m_PetInfo is
        // dereferenced without a null check.
        if (m_lbName)
        {
            sdNewPetMgr.SetLabelColorByAbility(m_PetInfo.Ability, m_lbName);
            int iAddNum = Singleton<sdNewPetMgr>.Instance.GetPetAddNumFromUp(m_PetInfo.Up);
            int iLevel = m_PetInfo.Level;
            if (iAddNum > 0)
            {
                m_lbName.GetComponent<UILabel>().text = "Lv." + iLevel.ToString() + " " + m_PetInfo.Name + " +" + iAddNum.ToString();
            }
            else
            {
                m_lbName.GetComponent<UILabel>().text = "Lv." + iLevel.ToString() + " " + m_PetInfo.Name;
            }
        }

        // Ability supplies the star count and Up the highlighted stars.
        SetPetStar(m_PetInfo.Ability, m_PetInfo.Up);
    }

    public void ReflashPetZL()
    {
        if (m_zlBg)
        {
            m_zlBg.SetActive(true);
            // The score is fetched by pet id, so it works even when m_PetInfo is stale.
            int iExc = sdConfDataMgr.Instance().GetPetScore(m_uuDBID);
            m_zlBg.GetComponent<sdEquipZLPnl>().SetNumber(iExc);
        }
    }

    public void SetBtnDirectTraining()
    {
        // The Select child of the direct-training button mirrors the current pet's direct-training
        // flag.
        GameObject select = m_DirectTrainingBtn.transform.FindChild("Select").gameObject;
        if (select)
        {
            bool bDirectTraining = GetMyPetDirectTraining();
            select.SetActive(bDirectTraining);
        }
    }

    public void ReflashBtnPnl()
    {
        // While a result awaits accept, the train button is hidden and retrain, quit and direct
        // buttons are shown; otherwise the direct-training flag picks the same two layouts, so the
        // train button shows only when both flags are false.
        bool bNeedAccept = GetMyPetNeedAccept();
        m_TrainingBtn.SetActive(!bNeedAccept);
        m_ReTrainingBtn.SetActive(bNeedAccept);
        m_QuitTrainingBtn.SetActive(bNeedAccept);
        m_DirectTrainingBtn.SetActive(bNeedAccept);
        if (!bNeedAccept)
        {
            bool bDirectTrain = GetMyPetDirectTraining();
            m_TrainingBtn.SetActive(!bDirectTrain);
            m_ReTrainingBtn.SetActive(bDirectTrain);
            m_QuitTrainingBtn.SetActive(bDirectTrain);
            m_DirectTrainingBtn.SetActive(bDirectTrain);
        }
    }

    public void ReflashPetEquipData()
    {
        //清空之前的数据
        m_equipData0 = null;
        m_equipData1 = null;
        m_equipData2 = null;
        m_equipData3 = null;
        if (m_PetInfo == null)
        {
            return;
        }
        if (m_PetInfo.m_Equip != null)
        {
            // Items whose config is missing or whose Character is not 0 to 3 are skipped, and a
            // later item with the same Character overwrites the earlier one.
            for (ushort i = 0; i < m_PetInfo.m_Equip.m_ItemCount; ++i)
            {
                int iIndex = m_PetInfo.m_Equip.m_Items[i].m_TID;
                sdItemProperty item = sdConfDataMgr.Instance().GetItemById(iIndex);
                if (item != null)
                {
                    if (item.Character == 3)
                    {
                        m_equipData0 = m_PetInfo.m_Equip.m_Items[i];
                    }
                    else if (item.Character == 1)
                    {
                        m_equipData1 = m_PetInfo.m_Equip.m_Items[i];
                    }
                    else if (item.Character == 0)
                    {
                        m_equipData2 = m_PetInfo.m_Equip.m_Items[i];
                    }
                    else if (item.Character == 2)
                    {
                        m_equipData3 = m_PetInfo.m_Equip.m_Items[i];
                    }
                }
            }
        }
    }

    public int GetPetEquipPropByIndex(int iPropIndex)
    {
        // For each filled slot, a config property index in IntExtra1 or IntExtra2 that equals the
        // requested index adds item.Get of that index; negative values mean no property. Slot 0
        // giving 10 and slot 2 giving 5 at index 21 returns 15; if both extras equal the index it
        // is added twice.
        if (m_PetInfo == null)
        {
            return 0;
        }
        int iRetNum = 0;
        if (m_equipData0 != null)
        {
            sdItemProperty item0 = sdConfDataMgr.Instance().GetItemById(m_equipData0.m_TID);
            if (item0 != null)
            {
                if (item0.IntExtra1 >= 0)
                {
                    if (iPropIndex == item0.IntExtra1)
                    { 
                        iRetNum += item0.Get(item0.IntExtra1);
                    }
                }
                if (item0.IntExtra2 >= 0)
                {
                    if (iPropIndex == item0.IntExtra2)
                    { 
                        iRetNum += item0.Get(item0.IntExtra2);
                    }
                }
            }
        }

        if (m_equipData1 != null)
        {
            sdItemProperty item1 = sdConfDataMgr.Instance().GetItemById(m_equipData1.m_TID);
            if (item1 != null)
            {
                if (item1.IntExtra1 >= 0)
                {
                    if (iPropIndex == item1.IntExtra1)
                    { 
                        iRetNum += item1.Get(item1.IntExtra1);
                    }
                }
                if (item1.IntExtra2 >= 0)
                {
                    if (iPropIndex == item1.IntExtra2)
                    { 
                        iRetNum += item1.Get(item1.IntExtra2);
                    }
                }
            }
        }

        if (m_equipData2 != null)
        {
            sdItemProperty item2 = sdConfDataMgr.Instance().GetItemById(m_equipData2.m_TID);
            if (item2 != null)
            {
                if (item2.IntExtra1 >= 0)
                {
                    if (iPropIndex == item2.IntExtra1)
                    { 
                        iRetNum += item2.Get(item2.IntExtra1);
                    }
                }
                if (item2.IntExtra2 >= 0)
                {
                    if (iPropIndex == item2.IntExtra2)
                    { 
                        iRetNum += item2.Get(item2.IntExtra2);
                    }
                }
            }
        }

        if (m_equipData3 != null)
        {
            sdItemProperty item3 = sdConfDataMgr.Instance().GetItemById(m_equipData3.m_TID);
            if (item3 != null)
            {
                if (item3.IntExtra1 >= 0)
                {
                    if (iPropIndex == item3.IntExtra1)
                    { 
                        iRetNum += item3.Get(item3.IntExtra1);
                    }
                }
                if (item3.IntExtra2 >= 0)
                {
                    if (iPropIndex == item3.IntExtra2)
                    { 
                        iRetNum += item3.Get(item3.IntExtra2);
                    }
                }
            }
        }
        return iRetNum;
    }

    public bool PetTrainingConfirm()
    {
        // A stored "PetTrainRecast" value of 0 shows a confirm box that calls PetTrainConfirm and
        // returns false so the caller stops; any other value returns true so the caller sends the
        // request itself.
        int iIsKnownMsg = Singleton<sdUICharacter>.Instance.GetIsKnownMsgConfig("PetTrainRecast");
        if (iIsKnownMsg == 0)
        {
            Singleton<sdUICharacter>.Instance.ShowIsKnownMsg("暫無潛能點，是否繼續訓練?\n[sub](已有屬性內部調整)[/sub]", PetTrainConfirm, null, "qd", "qx", 0, -710.0f);
            return false;
        }
        return true;
    }

    private void PetTrainConfirm()
    {
        // Sends the start request, then saves the box's isKnownMode choice as 1 or 0 under
        // "PetTrainRecast", so a saved 1 skips the box next time.
        notifyStartPetTrainReq();
        if (Singleton<sdUICharacter>.Instance.GetMsgBoxForIsKnownWnd() != null)
        {
            sdMsgBoxForIsKnown mfik = Singleton<sdUICharacter>.Instance.GetMsgBoxForIsKnownWnd().GetComponent<sdMsgBoxForIsKnown>();
            if (mfik)
            {
                Singleton<sdUICharacter>.Instance.OnWriteIsKnownMsgConfig("PetTrainRecast", mfik.isKnownMode ? 1 : 0);
            }
        }
    }
}
