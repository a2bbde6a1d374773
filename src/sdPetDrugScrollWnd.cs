/*
 * Plays a scrolling notice that an actor used a pet drug. Enter fills in the pet icon, the actor's
 * name coloured by military level and the drug name. It then picks a background by whether the
 * actor counts as the player's own side for the current level type, and starts the enter tween.
 * After that, Update runs a timed state machine in m_nStatus on unscaled time: 1 waits out the
 * enter tween, 2 holds for the pause time given to Enter, 3 waits out the exit tween, and 0 means
 * idle.
 */
#region

using UnityEngine;
using Object = UnityEngine.Object;

#endregion

internal class sdPetDrugScrollWnd : MonoBehaviour
{
    /// <summary>
    /// 0 means idle, 1 entering, 2 holding and 3 exiting. Only Enter sets it to 1, and it is public
    /// so other code can see when the notice is free.
    /// </summary>
    public int m_nStatus;

    private UISprite sp_peticon;
    private UILabel lb_petname;
    private UILabel lb_name;

    private TweenPosition enter;
    private TweenPosition exit;

    /// <summary>
    /// Seconds spent in the current status. It is reset to zero at each transition.
    /// </summary>
    private float m_pauseTime;

    /// <summary>
    /// The hold length passed to Enter, used while in status 2.
    /// </summary>
    private float m_totalPauseTime;


    private void Awake()
    {
        sp_peticon = gameObject.transform.FindChild("sp_bg/Sprite_bg/Sprite_peticon").GetComponent<UISprite>();
        lb_petname = gameObject.transform.FindChild("sp_bg/Label_petname").GetComponent<UILabel>();
        lb_name = gameObject.transform.FindChild("sp_bg/Label_name").GetComponent<UILabel>();

        TweenPosition[] tweenPosition = gameObject.GetComponents<TweenPosition>();
        // The prefab carries two TweenPosition components. The one with tweenGroup 1 becomes the
        // enter tween and the other becomes the exit tween, whatever order they are in.
        if (tweenPosition[0].tweenGroup == 1)
        {
            enter = tweenPosition[0];
            exit = tweenPosition[1];
        }
        else
        {
            enter = tweenPosition[1];
            exit = tweenPosition[0];
        }
    }


    public void Enter(stPetDrugScroll info, float pauseTime)
    {
        m_totalPauseTime = pauseTime;
        m_pauseTime = 0;
        // Snaps to the enter start so a reused notice does not begin from where the last one
        // stopped.
        transform.localPosition = enter.from;
        sdHashtable allPetDrug = sdConfDataMgr.Instance().GetTable("petdrug");
        sdHashtable petDrugConf = allPetDrug[info.itemID] as sdHashtable;
        sdPetProperty petProperty = (sdPetProperty)sdConfDataMgr.Instance().GetPetTemplate(
            (uint)(int)petDrugConf["petid"]);
        sp_peticon.spriteName = petProperty.Icon;
        lb_petname.text = info.actorName;
        lb_petname.color = sdConfDataMgr.Instance().GetMilitaryColor(info.militaryLevel);
        sdItemProperty itemProp = sdConfDataMgr.Instance().GetItemById(info.itemID);
        lb_name.text = "使用藥劑：" + itemProp.ShowName;

        bool isMainChar = false;

        // In PVE every notice counts as the player's own. In the team level types, anyone in the
        // current team list also counts. Otherwise only the main character's DBID matches.
        switch (sdGameLevel.instance.levelType)
        {
            case sdGameLevel.LevelType.DeadOrAlive:
            case sdGameLevel.LevelType.PVP_Sync:
			case sdGameLevel.LevelType.DualBattle:
			case sdGameLevel.LevelType.PVP:
                {
                    isMainChar = info.actorDBID == Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.DBID;
                    break;
                }
            case sdGameLevel.LevelType.PVE:
                {
                    isMainChar = true;
                    break;
                }
            case sdGameLevel.LevelType.PVP_TeamSync:
            case sdGameLevel.LevelType.GuildWar:
			case sdGameLevel.LevelType.PVP_15V15:
                {
                    // Only the first CurTeamNum entries of teamerID are checked.
                    for (int i = 0; i < Singleton<sdTeamMgr>.Instance.CurTeamNum; i++)
                    {
                        if (Singleton<sdTeamMgr>.Instance.teamerID[i] == info.actorDBID)
                        {
                            isMainChar = true;
                            break;
                        }
                    }
                    if (isMainChar == false)
                    {
                        isMainChar = info.actorDBID == Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.DBID;
                    }
                    break;
                }
            default:
                {
                    isMainChar = info.actorDBID == Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.DBID;
                    break;
                }
        }


        UISprite Sprite_bg = gameObject.transform.FindChild("sp_bg").GetComponent<UISprite>();

        // The player's own or team notices use the bg-msg sprite and hide sp_bg/Sprite. All others
        // use bg_msg2 and show it.
        if (isMainChar)
        {
            sdUICharacter.Instance.LoadAtlas("UI/$nocompress/nocompressAtlas.prefab", Sprite_bg, "bg-msg");
            gameObject.transform.FindChild("sp_bg/Sprite").gameObject.SetActive(false);
        }
        else
        {
            sdUICharacter.Instance.LoadAtlas("UI/$nocompress/nocompressAtlas2.prefab", Sprite_bg, "bg_msg2");
            gameObject.transform.FindChild("sp_bg/Sprite").gameObject.SetActive(true);
        }

        // Both tweens are reset so a notice entered again partway through its exit restarts from
        // the beginning.
        enter.ResetToBeginning();
        exit.ResetToBeginning();

        enter.PlayForward();

        m_nStatus = 1;
    }


    private void Exit()
    {
    }

    private void Pause()
    {
    }

    void Update()
    {
        if (m_nStatus == 1)
        {
            // Unscaled time keeps the notice moving even when Time.timeScale is slowed or zero.
            m_pauseTime += Time.unscaledDeltaTime;
            // Example: with enter.duration 0.5, status moves to 2 on the first frame after the
            // accumulated time passes 0.5. The position snaps to enter.to in case the tween has
            // not quite finished.
            if (m_pauseTime > enter.duration)
            {
                m_nStatus = 2;
                m_pauseTime = 0;
                transform.localPosition = enter.to;
            }
        }
        else if (m_nStatus == 2)
        {
            m_pauseTime += Time.unscaledDeltaTime;
            // Example: with pauseTime 2, the notice holds until more than 2 seconds pass. It then
            // jumps to exit.from and starts the exit tween.
            if (m_pauseTime > m_totalPauseTime)
            {
                m_pauseTime = 0;
                m_nStatus = 3;
                transform.localPosition = exit.from;
                exit.PlayForward();
            }

        }
        else if (m_nStatus == 3)
        {
            m_pauseTime += Time.unscaledDeltaTime;
            if (m_pauseTime > exit.duration)
            {
                // Back in status 0 the notice is idle and Enter can reuse it. The position stays
                // wherever the exit tween left it.
                m_nStatus = 0;
                m_pauseTime = 0;
            }

        }
    }

}
