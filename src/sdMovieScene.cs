using System;
using System.Xml.Serialization;
using UnityEngine;

public class sdMovieScene : sdBaseTrigger
{
    private int mnStage;
    private Camera mMainCamera;
    private sdLevelArea levelArea;

    public float animationTime = 4f;
    private GameObject bossShow;
    private GameObject beginShow;
    private GameObject inkShow;
    private GameObject screenMask;
    private UILabel lb_bossName;
    private GameObject lb_pass;

    public string mbornAnimNext;
    public string mbornAudio;
    public float mAniStartDelay;

    public Vector2 mInkPos = new Vector2(150, -200);
    private bool mbClickPass;
    private bool mbFirst;

    private Vector3 cameraSavePositon;
    private Vector3 cameraSaveScale;
    private Quaternion cameraSaveRoate;
    private float cameraSavefov;
    private Transform CameraParent;
    private sdGameMonster gameMonster;
    public float fieldofview = 28f;
    private float m_fTime;
    private long m_StartTime;

    private string mBossName = string.Empty;
    private float beginshowTime = 1.2f;
    private float inkshowTime = 2.6f;
    private float enterTime = 0.4f;
    private float leaveTime = 0.5f;

    private bool bPlayShowAnimation = true;
    /// <summary>
    /// The order matters: index mod - 1 in CheckLevelID maps digits 1, 2 and 3 to these keys.
    /// </summary>
    private string[] key = new string[] {"level_Normal", "level_Middle", "level_High"};

    private GameObject RenderNode;

    public GameObject CameraNodeRoot;

    private void ClearBubble()
    {
        if (Singleton<sdGlobalDatabase>.Instance.UICamera == null)
        {
            return;
        }

        // Only direct children of the UI camera with this exact clone name are hidden. Nested
        // bubbles are left alone.
        for (int i = 0; i < Singleton<sdGlobalDatabase>.Instance.UICamera.transform.childCount; i++)
        {
            Transform current = Singleton<sdGlobalDatabase>.Instance.UICamera.transform.GetChild(i);
            if (current != null)
            {
                const string prefab_name = "ImageText_prefab(Clone)";
                if (current.gameObject.name == prefab_name)
                {
                    current.gameObject.SetActive(false);
                }
            }
        }
    }

    public void SetTarget(GameObject obj, sdLevelArea area)
    {
        Singleton<CommonMemmory>.Instance.ClearResourceImmediate(0.01f);
        Singleton<sdUICharacter>.Instance.bBossMovie = true;
        mbClickPass = false;
        // Ticks are 100 ns units, so dividing by 10,000,000 gives whole seconds, truncated. For
        // example, 25,000,000 ticks gives 2. Stage4End subtracts this value to get the cutscene
        // length in seconds.
        m_StartTime = System.DateTime.Now.Ticks/10000000;
        levelArea = area;
        mMainCamera = sdGameLevel.instance.mainCamera.camera;
        CameraParent = mMainCamera.transform.parent;
        cameraSavePositon = mMainCamera.transform.localPosition;
        cameraSaveScale = mMainCamera.transform.localScale;
        cameraSaveRoate = mMainCamera.transform.localRotation;
        cameraSavefov = mMainCamera.fieldOfView;

        //检查当前关卡是否是该难度0上通过的关卡
        CheckLevelID();

        SetTargetEffectVisible(false);
        ClearBubble();

        sdGameLevel.instance.SetFingerObjectActive(false);
        HeaderProto.ECreatureActionState[] debuff = new HeaderProto.ECreatureActionState[]
        {
            HeaderProto.ECreatureActionState.CREATURE_ACTION_STATE_IDLE,
            HeaderProto.ECreatureActionState.CREATURE_ACTION_STATE_LIMIT_SKILL
        };
        // These states must match the array in Stage4End, which removes them again. Otherwise
        // monsters and the party stay frozen.
        levelArea.SetMonsterStatus(debuff, true);

        for (int index = 0; index < debuff.Length; index++)
        {
            sdGlobalDatabase.Instance.mainChar.AddDebuffState(debuff[index], false);
            for (int i = 0; i < sdGlobalDatabase.Instance.mainChar.Retainer.Count; i++)
            {
                sdGameActor g_pkActor = sdGlobalDatabase.Instance.mainChar.Retainer[i];
                if (g_pkActor != null)
                {
                    g_pkActor.AddDebuffState(debuff[index], false);
                }
                // Pet HP bars are hidden for the cutscene. Stage4End shows them again only for
                // pets that are still alive.
                if (g_pkActor != null && g_pkActor.actorType == ActorType.AT_Pet)
                {
                    sdGameMonster monster = (sdGameMonster)g_pkActor;
                    monster.DeactiveHPUI();
                }
            }
        }

        sdGameLevel.instance.mainCamera.MainCharFollow = false;
        gameMonster = obj.GetComponent<sdGameMonster>();

        RenderNode = gameObject.transform.FindChild("@RenderNode").gameObject;
        // RenderNode stays on the Collider layer until the entrance animation starts. Stage 2 or
        // ForceFinish moves it to Monster.
        NGUITools.SetChildLayer(RenderNode.transform, UnityEngine.LayerMask.NameToLayer("Collider"));
        if (CameraNodeRoot != null)
        {
            // The rig three levels above CameraNodeRoot stays hidden until the begin show ends.
            // This requires CameraNodeRoot to have at least three ancestors.
            CameraNodeRoot.transform.parent.parent.parent.gameObject.SetActive(false);
        }

        if (gameMonster != null)
        {
            sdMonsterProperty monsterProperty = sdConfDataMgr.Instance().MonsterProperty[gameMonster.templateId] as sdMonsterProperty;
            if (monsterProperty != null)
            {
                mBossName = monsterProperty.Name;
            }
        }
        StartBossShow();
        // Enter receivers fire as soon as the cutscene starts. Leave receivers fire when it ends.
        WhenEnterTrigger(null, null);
    }

    private void CheckLevelID()
    {
        int id = sdLevelInfo.GetCurLevelId();
        // The last digit of the level id picks the difficulty key. For example, id 1052 gives mod
        // 2, which reads "level_Middle". Digits other than 1 to 3 leave mbFirst unchanged.
        int mod = id%10;
        if (mod >= 1 && mod <= 3)
        {
            string str = sdConfDataMgr.Instance().GetRoleSetting(key[mod - 1]);
            if (str == string.Empty)
            {
                mbFirst = true;
            }
            else
            {
                int setting = int.Parse(str);
                // This is a first viewing when the id is above the stored one or nothing is stored
                // yet. The stored id is then raised, so later viewings of this level can be
                // skipped.
                mbFirst = id > setting ? true : false;
            }
            if (mbFirst)
            {
                sdConfDataMgr.Instance().SetRoleSetting(key[mod - 1], id.ToString());
            }
            
        }
    }

    private void SetTargetEffectVisible(bool bVisible)
    {
        if (Singleton<sdGlobalDatabase>.Instance.mainChar != null && Singleton<sdGlobalDatabase>.Instance.mainChar.TargetEffectTarget != null)
        {
            Singleton<sdGlobalDatabase>.Instance.mainChar.TargetEffectTarget.Movie = !bVisible;
        }
        for (int i = 0; i < Singleton<sdGlobalDatabase>.Instance.mainChar.Retainer.Count; i++)
        {
            sdGameActor g_pkActor = Singleton<sdGlobalDatabase>.Instance.mainChar.Retainer[i];
            if (g_pkActor.actorType == ActorType.AT_Pet)
            {
                sdGameMonster monster = (sdGameMonster)g_pkActor;
                if (monster.TargetEffectTarget != null)
                {
                    monster.TargetEffectTarget.Movie = !bVisible;
                }
            }
        }
    }

    private void StartBossShow()
    {
        if (sdBigMemory.mBossShow == null)
        {
            return;
        }

        bossShow = UnityEngine.Object.Instantiate(sdBigMemory.mBossShow) as GameObject;
        bossShow.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
        bossShow.transform.localScale = Vector3.one;
        bossShow.SetActive(true);

        beginShow = bossShow.transform.FindChild("BossShow").gameObject;
        inkShow = bossShow.transform.FindChild("InkShow").gameObject;
        inkShow.SetActive(false);
        screenMask = bossShow.transform.FindChild("ScreenMask").gameObject;
        screenMask.SetActive(true);

        lb_bossName = inkShow.transform.FindChild("Panel_ink2/Sprite_ink2/Label_boss").GetComponent<UILabel>();
        lb_bossName.text = mBossName;

        lb_pass = bossShow.transform.FindChild("Label_pass").gameObject;
        lb_pass.SetActive(false);


        Singleton<sdUICharacter>.Instance.HideFightUi();
        m_fTime = 0f;
        mnStage = 1;
    }

    /// <summary>
    /// The stages are 0 inactive, 1 opening UI, 2 camera placed plus delay, 3 boss animation and
    /// ink banner, and 4 trailing wait before cleanup.
    /// </summary>
    private void Update()
    {
        if (mnStage == 0)
        {
            return;
        }       
        
        if (mnStage == 1)
        {
            // Unscaled time keeps every stage's timing independent of Time.timeScale.
            m_fTime += Time.unscaledDeltaTime;

            if (m_fTime > beginshowTime)
            {
                if (CameraNodeRoot != null)
                {
                    // The camera is re-parented with a fixed -90° yaw and the inspector FOV. Stage
                    // 3 or ForceFinish restores the transform and FOV saved in SetTarget.
                    mMainCamera.transform.parent = CameraNodeRoot.transform;
                    mMainCamera.transform.localPosition = Vector3.zero;
                    mMainCamera.transform.localScale = Vector3.one;
                    mMainCamera.transform.localRotation = Quaternion.Euler(0,-90,0);
                    mMainCamera.fieldOfView = fieldofview;
                    CameraNodeRoot.transform.parent.parent.parent.gameObject.SetActive(true);
                }
                m_fTime = 0f;
                mnStage = 2;
            }
        }
        else if (mnStage == 2)
        {
            m_fTime += Time.unscaledDeltaTime;
            // mAniStartDelay extends the fixed enterTime before the entrance clip and audio start.
            if (m_fTime > enterTime + mAniStartDelay)
            {
                if (bPlayShowAnimation && gameMonster != null)
                {                   
                    NGUITools.SetChildLayer(RenderNode.transform, UnityEngine.LayerMask.NameToLayer("Monster"));
                    AnimationState anim = gameMonster.AnimController[mbornAnimNext];
                    if (anim != null)
                    {
                        anim.wrapMode = WrapMode.Once;
                        // Layer 11 with StopSameLayer stops only clips on that layer. Animations
                        // on other layers keep playing under the entrance clip.
                        anim.layer = 11;
                        gameMonster.AnimController.Play(mbornAnimNext, PlayMode.StopSameLayer);
                    }
                    if (mbornAudio != null && mbornAudio.Length > 0)
                    {
                        Singleton<sdUICharacter>.Instance.PlayAudio(mbornAudio);
                    }
                    // This flag ensures the clip and audio start at most once, even if stage 2 is
                    // entered again.
                    bPlayShowAnimation = false;
                }
                m_fTime = 0f;
                mnStage = 3;

            }
        }
        else if (mnStage == 3)
        {
            m_fTime += Time.unscaledDeltaTime;
            if (m_fTime >= animationTime)
            {
                mMainCamera.transform.parent = CameraParent;
                mMainCamera.transform.localPosition = cameraSavePositon;
                mMainCamera.transform.localScale = cameraSaveScale;
                mMainCamera.transform.localRotation = cameraSaveRoate;
                mMainCamera.fieldOfView = cameraSavefov;

                screenMask.SetActive(false);
                m_fTime = 0f;
                mnStage = 4;
            }
            else if (m_fTime >= animationTime - inkshowTime && !inkShow.activeSelf)
            {
                inkShow.SetActive(true);
                // A position within ±0.1 on both axes is treated as unset and replaced by the
                // default (150, -200).
                if (mInkPos.x < 0.1f && mInkPos.y < 0.1f && mInkPos.x > -0.1f && mInkPos.y > -0.1f)
                {
                    mInkPos = new Vector2(150, -200);
                }
                inkShow.transform.localPosition = mInkPos;
                // The mask gets the negated offset, so it stays at the banner parent's origin
                // wherever the ink is placed.
                inkShow.transform.FindChild("mask").localPosition = new Vector3(-mInkPos.x, -mInkPos.y, 0);
            }
        }
        else if (mnStage == 4)
        {
            m_fTime += Time.unscaledDeltaTime;
            if (m_fTime >= leaveTime)
            {
                Stage4End();
            }
        }

        // Skipping takes two presses. The first press shows the hint label and the second calls
        // ForceFinish. First viewings cannot be skipped. The check runs at the end of each active
        // stage, after that stage's timer step.
        if (Input.anyKeyDown && !mbFirst)
        {
            if (mbClickPass)
            {
                ForceFinish();
            }
            else
            {
                mbClickPass = true;
                lb_pass.SetActive(true);
            }
        }
    }

    private void Stage4End()
    {
        sdGameLevel.instance.mainCamera.MainCharFollow = true;
        sdGameLevel.instance.SetFingerObjectActive(true);

        if (sdGameLevel.instance.levelType != sdGameLevel.LevelType.WorldMap)
        {
            Singleton<sdUICharacter>.Instance.ShowFightUi();
        }
        Singleton<sdUICharacter>.Instance.StartBossTime();
        SetTargetEffectVisible(true);
        Singleton<sdUICharacter>.Instance.bBossMovie = false;

        GameObject fightUi = Singleton<sdUICharacter>.Instance.GetFightUi();
        if (fightUi != null)
        {
            sdFightUi_1 fightUiScript = fightUi.GetComponent<sdFightUi_1>();
            if (fightUiScript != null)
            {
                // The cutscene's whole seconds are added to the combo timer, so the timer does not
                // count the cutscene against the player.
                fightUiScript.AddComboTime((System.DateTime.Now.Ticks / 10000000) - m_StartTime);
            }
        }
        HeaderProto.ECreatureActionState[] debuff = new HeaderProto.ECreatureActionState[]
        {
            HeaderProto.ECreatureActionState.CREATURE_ACTION_STATE_IDLE,
            HeaderProto.ECreatureActionState.CREATURE_ACTION_STATE_LIMIT_SKILL
        };
        levelArea.SetMonsterStatus(debuff, false);
        for (int index = 0; index < debuff.Length; index++)
        {
            sdGlobalDatabase.Instance.mainChar.RemoveDebuffState(debuff[index]);
            for (int i = 0; i < sdGlobalDatabase.Instance.mainChar.Retainer.Count; i++)
            {
                sdGameActor g_pkActor = sdGlobalDatabase.Instance.mainChar.Retainer[i];
                if (g_pkActor != null)
                {
                    g_pkActor.RemoveDebuffState(debuff[index]);
                }
                // Dead retainers keep their HP bar hidden.
                if(g_pkActor.GetCurrentHP() <= 0)
                {
                    continue;
                }
                if (g_pkActor != null && g_pkActor.actorType == ActorType.AT_Pet)
                {
                    sdGameMonster monster = (sdGameMonster)g_pkActor;
                    monster.ActiveHPUI();
                }
            }
        }
        mnStage = 0;
        bossShow.SetActive(false);
        WhenLeaveTrigger(null, null);
    }

    /// <summary>
    /// The camera is restored here because a skip can happen before stage 3 has done it.
    /// CameraNodeRoot itself is hidden as well as returned from.
    /// </summary>
    private void ForceFinish()
    {
        if (CameraNodeRoot != null)
        {
            CameraNodeRoot.SetActive(false);
        }
        mMainCamera.transform.parent = CameraParent;
        mMainCamera.transform.localPosition = cameraSavePositon;
        mMainCamera.transform.localScale = cameraSaveScale;
        mMainCamera.transform.localRotation = cameraSaveRoate;
        mMainCamera.fieldOfView = cameraSavefov;

        screenMask.SetActive(false);
        // Stage4End sets the stage to 0, so Update stops driving the cutscene after a skip.
        Stage4End();
        NGUITools.SetChildLayer(RenderNode.transform, UnityEngine.LayerMask.NameToLayer("Monster"));
        if (gameMonster != null)
        {
            // Playing idle01 with StopAll cuts off the entrance clip started in stage 2.
            gameMonster.AnimController.Play("idle01", PlayMode.StopAll);
        }
        WhenLeaveTrigger(null, null);
    }

    public override void OnTriggerHitted(GameObject kObject, int[] kParam)
    {
        WhenEnterTrigger(gameObject, kParam);
    }

    protected override void WhenEnterTrigger(GameObject kObject, int[] kParam)
    {
        base.WhenEnterTrigger(kObject, kParam);
        // A one-shot trigger is marked dead on entry, so it will not fire again.
        if (OnceLife == true)
        {
            live = false;
        }
        if (enterReceivers != null)
        {
            for (int i = 0; i < enterReceivers.Length; ++i)
            {
                if (enterReceivers[i] != null)
                {
                    // iEnterParams is indexed in parallel with enterReceivers, so it must be at
                    // least as long.
                    enterReceivers[i].OnTriggerHitted(gameObject, iEnterParams[i].v);
                }
            }
        }
    }

    protected override void WhenLeaveTrigger(GameObject kObject, int[] kParam)
    {
        base.WhenLeaveTrigger(kObject, kParam);
        if (OnceLife == true)
        {
            live = false;
        }
        if (leaveReceivers != null)
        {
            for (int i = 0; i < leaveReceivers.Length; ++i)
            {
                if (leaveReceivers[i] != null)
                {
                    // iLeaveParams must be at least as long as leaveReceivers.
                    leaveReceivers[i].OnTriggerHitted(gameObject, iLeaveParams[i].v);
                }
            }
        }
    }
}
