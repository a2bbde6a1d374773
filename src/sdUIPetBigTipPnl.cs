/*
 * Fills the pet detail panel. The left side shows the model, job icon, name, stars, power digits
 * and stat labels. The right side shows up to five skill slots and the upgrade chain of the
 * selected skill. ActivePetBigTipPnl is the entry point: it stores the pet parameters, drops the
 * old model, looks the pet up through sdNewPetMgr into m_PetInfo, and redraws both sides. Each
 * redraw returns early while m_PetInfo is null. The model lives in a static field, so every
 * instance shares one model, and the instance on the object named propModelLeft uses it to handle
 * clicks and drags.
 */
using UnityEngine;

public class sdUIPetBigTipPnl : MonoBehaviour {

    public int m_iLevel = 1;
    public uint m_iPetID;
    public int m_iUp;
    public int m_iTupo;
    public sdPetProperty m_PetInfo;
    /// <summary>
    /// Slot index 0 to 4 whose skill is highlighted and described. sdUIPetBaseSkillIcon clicks set
    /// it before calling ReflashSkillUI.
    /// </summary>
    public int m_iCurSelectSkillIndex;
    public GameObject m_preWnd;
    /// <summary>
    /// Static, so the panel and its propModelLeft instance see the same model. DestroyPetModel on
    /// any instance clears it for all of them.
    /// </summary>
    private static GameObject m_PetModel;
    //左边模型
	public GameObject m_propModelLeft;
    public GameObject m_picJob;
    public GameObject m_lbName;
    public GameObject m_pstar0;
    public GameObject m_pstar1;
    public GameObject m_pstar2;
    public GameObject m_pstar3;
    public GameObject m_pstar4;
    public GameObject m_picCz;
    public GameObject m_zlBg;
    public GameObject m_num5;
    public GameObject m_num4;
    public GameObject m_num3;
    public GameObject m_num2;
    public GameObject m_num1;
    public GameObject m_num0;

    public GameObject m_lbLevel2;
    public GameObject m_lbAttack2;
    public GameObject m_lbDef2;
    public GameObject m_lbHp2;
    public GameObject m_lbDesc2;
    public GameObject m_panSkill;
    public GameObject m_skill0;
    public GameObject m_skill1;
    public GameObject m_skill2;
    public GameObject m_skill3;
    public GameObject m_skillBig;
    public GameObject m_lbCurName;
    public GameObject m_lbCurDesc;
    public GameObject m_SkillPanel;
    public GameObject m_skillItem1;
    public GameObject m_skillItem2;
    public GameObject m_skillItem3;
    public GameObject m_skillItem4;
    public GameObject m_skillItem5;
    public GameObject m_skillItem6;
    public GameObject m_skillItem7;
    public GameObject m_skillItem8;
    public GameObject m_skillItem9;

    /// <summary>
    /// Skill ID of the highlighted slot. ReflashSkillIcon writes it and ReflashSkillDesc reads it.
    /// It keeps its old value when no assigned slot matches m_iCurSelectSkillIndex.
    /// </summary>
    private int m_iSelectSkillID;

    void Awake()
    {
    }

    void Start()
    {

    }

    void Update()
    {

    }

    void OnClick()
    {
        // The same component also sits on the model area. Only that instance reacts here, and it
        // reaches the model and the pet ID through the panel registered in sdUIPetControl.
        if (gameObject.name == "propModelLeft")
        {
            if (sdUIPetControl.m_UIPetBigTipPnl != null)
            {
                sdUIPetBigTipPnl panel = sdUIPetControl.m_UIPetBigTipPnl.GetComponent<sdUIPetBigTipPnl>();
                if (panel)
                {
					sdConfDataMgr.Instance().OnModelClickRandomPlayAnm( panel.GetPetModel() );
                    Singleton<sdUICharacter>.Instance.PlayPetVoice( panel.m_iPetID, false );
                }
            }

        }
    }

    public GameObject GetPetModel()
    {
        return m_PetModel;
    }

    //激活
    public void ActivePetBigTipPnl(GameObject PreWnd, uint iID, int iUp, int iLevel,int iTupo)
    {
        m_preWnd = PreWnd;
        m_iPetID = iID;
        m_iUp = iUp;
        m_iLevel = iLevel;
        m_iTupo = iTupo;
        // The old model is destroyed here, but no new one is loaded; LoadPetModel does that.
        // FindPetInfoData must run before the two redraws because both read m_PetInfo.
        DestroyPetModel();
        FindPetInfoData();
        ReflashPetLeftUI();
        ReflashSkillUI();
    }

    //查找数据
    public void FindPetInfoData()
    {
        // Cleared first, so an ID of 0 leaves m_PetInfo null and the redraw methods show nothing
        // new.
        m_PetInfo = null;
        if (m_iPetID > 0)
        {
            m_PetInfo = Singleton<sdNewPetMgr>.Instance.GetPetInfoByTemplateID(m_iPetID,m_iUp,m_iLevel,m_iTupo);
        }
    }

    //设置模型
    public void LoadPetModel()
    {
        if (m_iPetID > 0)
        {
            sdPetProperty petTemplate = sdConfDataMgr.Instance().GetPetTemplate(m_iPetID);
            if (petTemplate != null)
            {
                string modelPath = petTemplate.Res;

                DestroyPetModel();
                ResLoadParams param = new ResLoadParams();
                // This offset travels with the request and becomes the model's local position in
                // OnPetLoadModel.
                param.pos = new Vector3(0, -163, -200);
                // The UI variant is loaded by renaming the prefab path, so a/b.prefab becomes
                // a/b_UI.prefab.
                string newPath = modelPath.Replace(".prefab","_UI.prefab");
				Singleton<sdResourceMgr>.Instance.LoadResourceImmediately( newPath, OnPetLoadModel, param );
            }
        }
    }

    public void OnPetLoadModel(ResLoadParams param, Object obj)
    {

        // A failed load leaves m_PetModel null, since DestroyPetModel already ran before the
        // request.
        if (obj == null)
        {
            return;

        }
		
		m_PetModel = Instantiate( obj ) as GameObject;
        m_PetModel.name = "PetBigTipModel";
        // Parented under the left model area, so the offset in param.pos is relative to that area.
        m_PetModel.transform.parent = m_propModelLeft.transform;
        m_PetModel.transform.localPosition = param.pos;
		
        sdConfDataMgr.Instance().SetModelScale(m_PetModel);
        m_PetModel.SetActive(true);
		
		sdConfDataMgr.Instance().OnModelPlayIdleAnm( m_PetModel );
        
    }

    public void DestroyPetModel()
    {
        if (m_PetModel)
        {
            Destroy(m_PetModel);
        }

        m_PetModel = null;
        // Runs even when there was no model to destroy.
        CommonMemmory.ClearResource();
    }

    public void SetPetModelVisible(bool bShow)
    {
        if (m_PetModel)
        {
            m_PetModel.SetActive(bShow);
        }
    }

    void OnDrag(Vector2 delta)
    {
        if (gameObject.name == "propModelLeft")
        {
            if (m_PetModel == null)
            {
                return;
            }

            // A horizontal drag spins the model about its vertical axis by half the drag distance
            // in degrees, with the sign reversed. Dragging 40 units right turns it by -20.
            m_PetModel.transform.Rotate(0f, -delta.x / 2f, 0f);
        }
    }
    //设置星星
    public void SetPetStar(int iStar)
    {
        // All five star widgets are required; if any one is missing, nothing changes.
        if (m_pstar0 == null || m_pstar1 == null || m_pstar2 == null || m_pstar3 == null || m_pstar4 == null)
        {
            return;

        }

        // The first iStar widgets get sprite x1 and the rest get x2, so iStar 3 gives x1, x1, x1,
        // x2, x2. A value outside 1 to 5 sets all five to x2.
        if(iStar == 1)
        {
            m_pstar0.GetComponent<UISprite>().spriteName = "x1";
            m_pstar1.GetComponent<UISprite>().spriteName = "x2";
            m_pstar2.GetComponent<UISprite>().spriteName = "x2";
            m_pstar3.GetComponent<UISprite>().spriteName = "x2";
            m_pstar4.GetComponent<UISprite>().spriteName = "x2";
        }
        else if (iStar == 2)
        {
            m_pstar0.GetComponent<UISprite>().spriteName = "x1";
            m_pstar1.GetComponent<UISprite>().spriteName = "x1";
            m_pstar2.GetComponent<UISprite>().spriteName = "x2";
            m_pstar3.GetComponent<UISprite>().spriteName = "x2";
            m_pstar4.GetComponent<UISprite>().spriteName = "x2";
        }
        else if (iStar == 3)
        {
            m_pstar0.GetComponent<UISprite>().spriteName = "x1";
            m_pstar1.GetComponent<UISprite>().spriteName = "x1";
            m_pstar2.GetComponent<UISprite>().spriteName = "x1";
            m_pstar3.GetComponent<UISprite>().spriteName = "x2";
            m_pstar4.GetComponent<UISprite>().spriteName = "x2";
        }
        else if (iStar == 4)
        {
            m_pstar0.GetComponent<UISprite>().spriteName = "x1";
            m_pstar1.GetComponent<UISprite>().spriteName = "x1";
            m_pstar2.GetComponent<UISprite>().spriteName = "x1";
            m_pstar3.GetComponent<UISprite>().spriteName = "x1";
            m_pstar4.GetComponent<UISprite>().spriteName = "x2";
        }
        else if (iStar == 5)
        {
            m_pstar0.GetComponent<UISprite>().spriteName = "x1";
            m_pstar1.GetComponent<UISprite>().spriteName = "x1";
            m_pstar2.GetComponent<UISprite>().spriteName = "x1";
            m_pstar3.GetComponent<UISprite>().spriteName = "x1";
            m_pstar4.GetComponent<UISprite>().spriteName = "x1";
        }
        else 
        {
            m_pstar0.GetComponent<UISprite>().spriteName = "x2";
            m_pstar1.GetComponent<UISprite>().spriteName = "x2";
            m_pstar2.GetComponent<UISprite>().spriteName = "x2";
            m_pstar3.GetComponent<UISprite>().spriteName = "x2";
            m_pstar4.GetComponent<UISprite>().spriteName = "x2";
        }
    }

    //初始化左边
    public void ReflashPetLeftUI()
    {
        // This return matters because OnPetUpChange, called below, reads m_PetInfo without its own
        // check.
        if (m_PetInfo == null)
            return;

        //职业
        if (m_picJob)
        {
            // Job codes 1 to 4 each pick a sprite, and any other code hides the job picture.
            if (m_PetInfo.BaseJob == 1)
            {

                m_picJob.GetComponent<UISprite>().spriteName = "zzs";
                m_picJob.SetActive(true);
            }
            else if (m_PetInfo.BaseJob == 2)
            {
                m_picJob.GetComponent<UISprite>().spriteName = "zfs";
                m_picJob.SetActive(true);
            }
            else if (m_PetInfo.BaseJob == 3)
            {
                m_picJob.GetComponent<UISprite>().spriteName = "zyx";
                m_picJob.SetActive(true);
            }
            else if (m_PetInfo.BaseJob == 4)
            {
                m_picJob.GetComponent<UISprite>().spriteName = "zms";
                m_picJob.SetActive(true);
            }
            else
            {
                m_picJob.SetActive(false);
            }
        }


        if (m_picCz)
        {
            m_picCz.SetActive(false);
        }

        OnPetUpChange();


        if (m_lbLevel2)
        {
            // The label text is set directly, and the same value is then handed to
            // sdUILabelNumRoll together with its prefix.
            m_lbLevel2.GetComponent<UILabel>().text = "Lv." + m_PetInfo.Level;
            m_lbLevel2.GetComponent<sdUILabelNumRoll>().AnmInit(m_PetInfo.Level, "Lv.");
        }

        if (m_lbAttack2)
        {
            m_lbAttack2.GetComponent<UILabel>().text = m_PetInfo.AtkDmgMax.ToString();
            m_lbAttack2.GetComponent<sdUILabelNumRoll>().AnmInit(m_PetInfo.AtkDmgMax, string.Empty);
        }

        if (m_lbDef2)
        {
            m_lbDef2.GetComponent<UILabel>().text = m_PetInfo.Def.ToString();
            m_lbDef2.GetComponent<sdUILabelNumRoll>().AnmInit(m_PetInfo.Def, string.Empty);
        }

        if (m_lbHp2)
        {
            m_lbHp2.GetComponent<UILabel>().text = m_PetInfo.MaxHP.ToString();
            m_lbHp2.GetComponent<sdUILabelNumRoll>().AnmInit(m_PetInfo.MaxHP, string.Empty);
        }

        if (m_lbDesc2)
        {
            m_lbDesc2.GetComponent<UILabel>().text = m_PetInfo.Desc;
        }
    }

    //初始化技能界面
    public void ReflashSkillUI()
    {
        // Icons come first because ReflashSkillIcon sets m_iSelectSkillID, which ReflashSkillDesc
        // then reads.
        ReflashSkillIcon();
        ReflashSkillDesc();
    }

    //设置技能按钮
    public void ReflashSkillIcon()
    {
        if (m_PetInfo == null)
            return;

        // SkillInfo0 to SkillInfo3 go to the four small slots and SkillInfo4 goes to m_skillBig.
        // Slot indices 0 to 4 are compared with m_iCurSelectSkillIndex.
        int iBaseSkillID = m_PetInfo.SkillInfo0_SkillID;

        if (m_skill0)
        {
            // ReflashPetSkillIconUI clears the highlight, so only the slot matching the current
            // index is highlighted again below.
            m_skill0.GetComponent<sdUIPetBaseSkillIcon>().ReflashPetSkillIconUI(iBaseSkillID, 0);
            if (m_iCurSelectSkillIndex == 0)
            {
                m_skill0.GetComponent<sdUIPetBaseSkillIcon>().SetSkillSelect(true);
                m_iSelectSkillID = (int)iBaseSkillID;
            }
        }

        iBaseSkillID = m_PetInfo.SkillInfo1_SkillID;

        if (m_skill1)
        {
            m_skill1.GetComponent<sdUIPetBaseSkillIcon>().ReflashPetSkillIconUI(iBaseSkillID, 1);
            
            if (m_iCurSelectSkillIndex == 1)
            {
                m_skill1.GetComponent<sdUIPetBaseSkillIcon>().SetSkillSelect(true);
                m_iSelectSkillID = (int)iBaseSkillID;
            }
        }

        iBaseSkillID = m_PetInfo.SkillInfo2_SkillID;

        if (m_skill2)
        {
            m_skill2.GetComponent<sdUIPetBaseSkillIcon>().ReflashPetSkillIconUI(iBaseSkillID, 2);
            if (m_iCurSelectSkillIndex == 2)
            {
                m_skill2.GetComponent<sdUIPetBaseSkillIcon>().SetSkillSelect(true);
                m_iSelectSkillID = (int)iBaseSkillID;
            }
        }

        iBaseSkillID = m_PetInfo.SkillInfo3_SkillID;

        if (m_skill3)
        {
            m_skill3.GetComponent<sdUIPetBaseSkillIcon>().ReflashPetSkillIconUI(iBaseSkillID,3);
            if (m_iCurSelectSkillIndex == 3)
            {
                m_skill3.GetComponent<sdUIPetBaseSkillIcon>().SetSkillSelect(true);
                m_iSelectSkillID = (int)iBaseSkillID;
            }
        }

        iBaseSkillID = m_PetInfo.SkillInfo4_SkillID;

        if (m_skillBig)
        {
            m_skillBig.GetComponent<sdUIPetBaseSkillIcon>().ReflashPetSkillIconUI(iBaseSkillID, 4);
            if (m_iCurSelectSkillIndex == 4)
            {
                m_skillBig.GetComponent<sdUIPetBaseSkillIcon>().SetSkillSelect(true);
                m_iSelectSkillID = (int)iBaseSkillID;
            }
        }
    }

    //设置技能描述
    public void ReflashSkillDesc()
    {
        // If the selected ID has no entry in the monster skill table, the name, the description
        // and the upgrade chain all keep their previous content.
        sdSkillProperty info = sdConfDataMgr.Instance().m_MonsterSkillInfo[m_iSelectSkillID] as sdSkillProperty;
        if (info == null)
        {
            return;
        }

        if (m_lbCurName)
        {
            m_lbCurName.GetComponent<UILabel>().text = info.strName;
        }

        if (m_lbCurDesc)
        {
            m_lbCurDesc.GetComponent<UILabel>().text = info.Description;
        }

        // The selected skill itself fills the name and description labels. Its following ranks go
        // to the chain, starting at level 2.
        SetPetSkillDesc(m_iSelectSkillID);
    }

    //设置技能树
    public void SetPetSkillDesc(int iBaseSkillID)
    {
        if (m_PetInfo == null)
        {
            return;
        }

        // NextSkillID is read as text from the pet skill learning data and parsed as an integer. A
        // value of 0 or less means there is no further rank.
        int iNextSkID = int.Parse(sdConfDataMgr.Instance().GetPetLearnSkillValueByStringKey(iBaseSkillID, "NextSkillID"));
        int iLevel = 2;
        GameObject skSkillDescItem = null;
        GameObject skSkillDescPreItem = null;
        for (int i = 2; i <= 10; i++)
        {
            GameObject oldItem = GetPetSkillDescItem(i);
            if (oldItem != null)
            {
                oldItem.SetActive(false);
            }
        }
        // Each pass fills the item for iLevel and then follows NextSkillID. Ranks past level 10
        // have no item, so they are walked through but not shown.
        while (iNextSkID > 0)
        {
            skSkillDescItem = GetPetSkillDescItem(iLevel);
            if (skSkillDescItem != null)
            {
                sdSkillProperty info = sdConfDataMgr.Instance().m_MonsterSkillInfo[iNextSkID] as sdSkillProperty;
                if (info != null)
                {
                    skSkillDescItem.transform.FindChild("txtContent").gameObject.GetComponent<UILabel>().text = info.Description;
                }

                // Each item after the first is placed under the previous one, offset by that
                // item's label height plus a 10 unit gap. With the level 2 item at y = 0 and a
                // label 40 high, the level 3 item goes to y = -50.
                if (iLevel > 2)
                {
                    skSkillDescPreItem = GetPetSkillDescItem(iLevel - 1);
                    if (skSkillDescPreItem != null)
                    {
                        int height = skSkillDescPreItem.transform.FindChild("txtContent").gameObject.GetComponent<UILabel>().height;
                        skSkillDescItem.transform.localPosition = new Vector3(skSkillDescItem.transform.localPosition.x, skSkillDescPreItem.transform.localPosition.y-height-10, skSkillDescItem.transform.localPosition.z);
                    }
                }

                
                // Items in the chain are turned on here. All items were hidden before the loop, so
                // items left over from a longer chain stay hidden.
                skSkillDescItem.SetActive(true);
            }

            iNextSkID = int.Parse(sdConfDataMgr.Instance().GetPetLearnSkillValueByStringKey(iNextSkID, "NextSkillID"));
            iLevel++;
        }

        if (m_SkillPanel)
        {
            UIScrollView panel = m_SkillPanel.GetComponent<UIScrollView>();
            if (panel)
            {
                // Resets the scroll view's position after the items have been relaid.
                panel.ResetPosition();
            }
        }
    }

    public GameObject GetPetSkillDescItem(int iLevel)
    {
        // Maps chain levels 2 to 10 onto m_skillItem1 to m_skillItem9. Any other level returns
        // null, and callers skip null items.
        if (iLevel == 2)
        {
            return m_skillItem1;
        }
        else if (iLevel == 3)
        {
            return m_skillItem2;
        }
        else if (iLevel == 4)
        {
            return m_skillItem3;

        }
        else if (iLevel == 5)
        {
            return m_skillItem4;

        }
        else if (iLevel == 6)
        {
            return m_skillItem5;

        }
        else if (iLevel == 7)
        {
            return m_skillItem6;

        }
        else if (iLevel == 8)
        {
            return m_skillItem7;

        }
        else if (iLevel == 9)
        {
            return m_skillItem8;

        }
        else if (iLevel == 10)
        {
            return m_skillItem9;

        }

        return null;
    }

    //初始化战斗力
    public void SetPetPowerValue(int iValue)
    {
        // Negative scores are shown as 0.
        if (iValue < 0)
        {
            iValue = 0;
        }

        // Digits fill from m_num5 downward, most significant first, and the unused widgets are
        // hidden. For 345, m_num5 shows 3, m_num4 shows 4, m_num3 shows 5, and m_num2 to m_num0
        // are hidden.
        if (iValue < 10)
        {
            SetPicNum(m_num5, iValue);
            SetPicUnVisible(m_num4);
            SetPicUnVisible(m_num3);
            SetPicUnVisible(m_num2);
            SetPicUnVisible(m_num1);
            SetPicUnVisible(m_num0);
        }
        else if (iValue >= 10 && iValue < 100)
        {
            int iHigh = iValue / 10;
            int iLow = iValue % 10;

            SetPicNum(m_num5, iHigh);
            SetPicNum(m_num4, iLow);
            SetPicUnVisible(m_num3);
            SetPicUnVisible(m_num2);
            SetPicUnVisible(m_num1);
            SetPicUnVisible(m_num0);

        }
        else if (iValue >= 100 && iValue < 1000)
        {
            int i100 = iValue / 100;
            int i10 = (iValue % 100);
            int i1 = i10 / 10;
            int i0 = i10 % 10;

            SetPicNum(m_num5, i100);
            SetPicNum(m_num4, i1);
            SetPicNum(m_num3, i0);
            SetPicUnVisible(m_num2);
            SetPicUnVisible(m_num1);
            SetPicUnVisible(m_num0);

        }
        else if (iValue >= 1000 && iValue < 10000)
        {
            // For 1234: i1000 is 1, then 234 gives i10 = 2, then 34 gives i1 = 3 and i0 = 4. These
            // are the thousands, hundreds, tens and ones digits.
            int i1000 = iValue / 1000;
            int i100 = iValue % 1000;
            int i10 = i100 / 100;
            i100 = i100 % 100;
            int i1 = i100 / 10;
            int i0 = i100 % 10;

            SetPicNum(m_num5, i1000);
            SetPicNum(m_num4, i10);
            SetPicNum(m_num3, i1);
            SetPicNum(m_num2, i0);
            SetPicUnVisible(m_num1);
            SetPicUnVisible(m_num0);

        }
        else if (iValue >= 10000 && iValue < 100000)
        {
            int iHigh = iValue / 10000;
            int iLow = iValue % 10000;
            int i1000 = iLow / 1000;
            iLow = iLow % 1000;
            int i100 = iLow / 100;
            iLow = iLow % 100;
            int i10 = iLow / 10;
            int i1 = iLow % 10;

            SetPicNum(m_num5, iHigh);
            SetPicNum(m_num4, i1000);
            SetPicNum(m_num3, i100);
            SetPicNum(m_num2, i10);
            SetPicNum(m_num1, i1);
            SetPicUnVisible(m_num0);

        }
        else if (iValue >= 100000 && iValue < 1000000)
        {
            int i10000 = iValue / 100000;
            int iLow = iValue % 100000;
            int i1000 = iLow / 10000;
            iLow = iLow % 10000;
            int i100 = iLow / 1000;
            iLow = iLow % 1000;
            int i10 = iLow / 100;
            iLow = iLow % 100;
            int i1 = iLow / 10;
            int i0 = iLow % 10;

            SetPicNum(m_num5, i10000);
            SetPicNum(m_num4, i1000);
            SetPicNum(m_num3, i100);
            SetPicNum(m_num2, i10);
            SetPicNum(m_num1, i1);
            SetPicNum(m_num0, i0);
        }
        else
        {
            // Scores of 1,000,000 or more are shown as 999999.
            SetPicNum(m_num5, 9);
            SetPicNum(m_num4, 9);
            SetPicNum(m_num3, 9);
            SetPicNum(m_num2, 9);
            SetPicNum(m_num1, 9);
            SetPicNum(m_num0, 9);
        }
    }

    public void SetPicNum(GameObject obj, int iNum)
    {
        if (obj != null)
        {
            // The sprite name is zl followed by the digit, so 7 gives zl7. A value outside 0 to 9
            // leaves the widget unchanged.
            if (iNum >= 0 && iNum <= 9)
            {
                string num = string.Format("zl{0}", iNum);
                obj.GetComponent<UISprite>().spriteName = num;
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
    /// Expects m_PetInfo to be set; ReflashPetLeftUI checks it before calling.
    /// </summary>
    public void OnPetUpChange()
    {
        if (m_lbName)
        {
            sdNewPetMgr.SetLabelColorByAbility(m_PetInfo.Ability, m_lbName);
            int iUpAdd = Singleton<sdNewPetMgr>.Instance.GetPetAddNumFromUp(m_PetInfo.Up);
            // The name gets a suffix when the up level adds a bonus, so a bonus of 3 shows the
            // name followed by +3.
            if (iUpAdd > 0)
            {
                m_lbName.GetComponent<UILabel>().text = m_PetInfo.Name + " +"+iUpAdd.ToString();
            }
            else
            {
                m_lbName.GetComponent<UILabel>().text = m_PetInfo.Name;
            }
        }

        // The star count comes from Ability, the same value that colors the name.
        SetPetStar(m_PetInfo.Ability);

        if (m_zlBg)
        {
            // The score is computed from the ID, up and level only; m_iTupo is not passed. The
            // power digits are drawn only when m_zlBg is assigned.
            int iScore = sdConfDataMgr.Instance().GetPetScoreByTemplateID(m_iPetID, m_iUp, m_iLevel);
            SetPetPowerValue(iScore);
        }
    }
}
