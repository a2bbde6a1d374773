/*
 * Slides the level-task panel and its separate "open" button in and out with chained NGUI
 * TweenPosition animations. Each stage's onFinished callback starts the next stage. Closing runs
 * OnClose, then OnCloseSec, then OnCloseFinish. Showing runs OnShow, then OnShowSec, then
 * OnShowFinish. Child BoxColliders stay disabled from the first stage to the last so clicks cannot
 * interrupt a sequence. Start also fills the task labels and registers the panel with
 * sdLevelTaskMgr. Update auto-closes the panel after ten seconds unless it has already been moved
 * or the level was not fully starred.
 */
using UnityEngine;

public class sdLevelTaskPanel : MonoBehaviour
{

    public UILabel[] taskLbl = new UILabel[sdLevelTaskMgr.TaskNum()];
    public GameObject open;
    public TweenPosition tp;
    /// <summary>
    /// Set once the panel has been moved, or when auto-close should not happen. Update does nothing
    /// while it is true.
    /// </summary>
    bool hasChange = false;
    float startTime = 0f;
    public void OnClose()
    {
        BoxCollider[] all = this.GetComponentsInChildren<BoxCollider>();
        int count = all.Length;
        for (int i = 0; i < count; i++)
        {
            all[i].enabled = false;
        }
        Vector3 pos = transform.localPosition;
        // The panel slides from x 0 to x -500 while keeping its y and z.
        pos.x = 0;
        tp.from = pos;
        pos.x = -500;
        tp.to = pos;
        // Clearing onFinished first stops callbacks from earlier sequences from piling up on the
        // shared tween.
        tp.onFinished.Clear();
        tp.onFinished.Add(new EventDelegate(OnCloseSec));
        tp.ResetToBeginning();
        tp.enabled = true;
        hasChange = true;
    }
    public void OnCloseSec()
    {
        TweenPosition tppen = open.GetComponent<TweenPosition>();
        Vector3 pos = open.transform.localPosition;
        // The open button moves in from x -50 to x 0.
        pos.x = 0;
        tppen.to = pos;
        pos.x = -50f;
        tppen.from = pos;
        tppen.onFinished.Clear();
        tppen.onFinished.Add(new EventDelegate(OnCloseFinish));
        tppen.ResetToBeginning();
        tppen.enabled = true;
    }
    public void OnShowSec()
    {
        Vector3 pos = transform.localPosition;
        pos.x = 0;
        tp.to = pos;
        pos.x = -300;
        tp.from = pos;
        tp.onFinished.Clear();
        tp.onFinished.Add(new EventDelegate(OnShowFinish));
        tp.ResetToBeginning();
        tp.enabled = true;
    }
    public void OnShow()
    {
        TweenPosition tppen = open.GetComponent<TweenPosition>();
        BoxCollider[] all = this.GetComponentsInChildren<BoxCollider>();
        int count = all.Length;
        for (int i = 0; i < count; i++)
        {
            all[i].enabled = false;
        }
        Vector3 pos = open.transform.localPosition;
        // The open button retreats from x 0 to x -100 before the panel slides in from x -300 in
        // OnShowSec.
        pos.x = 0;
        tppen.from = pos;
        pos.x = -100f;
        tppen.to = pos;
        tppen.onFinished.Clear();
        tppen.onFinished.Add(new EventDelegate(OnShowSec));
        tppen.ResetToBeginning();
        tppen.enabled = true;
        hasChange = true;
    }
    public void OnShowFinish()
    {
        BoxCollider[] all = this.GetComponentsInChildren<BoxCollider>();
        int count = all.Length;
        for (int i = 0; i < count; i++)
        {
            all[i].enabled = true;
        }
    }
    public void OnCloseFinish()
    {
        open.SetActive(true);
        BoxCollider[] all = this.GetComponentsInChildren<BoxCollider>();
        int count = all.Length;
        for (int i = 0; i < count; i++)
        {
            all[i].enabled = true;
        }
    }

    public void Start()
    {
        // Only Fight levels, or a level type of 0, show the panel. Every other type deactivates it
        // and skips registration with the manager.
        if (sdGameLevel.instance.levelType != sdGameLevel.LevelType.Fight &&
            sdGameLevel.instance.levelType != 0)
        {
            this.gameObject.SetActive(false);
            return;
        }
        this.gameObject.SetActive(true);
        for (int i = 0; i < sdLevelTaskMgr.TaskNum(); i++)
        {
            taskLbl[i].text = sdConfDataMgr.Instance().GetScoreResult(Singleton<sdUICharacter>.Instance.iCurrentLevelID, i);
        }

        int iPreStar = sdWorldMapPath.GetLevelStar(Singleton<sdUICharacter>.Instance.iCurrentLevelID);
        // When the level does not already hold three stars, hasChange is set so the panel stays
        // open instead of auto-closing.
        if(iPreStar != 3)
        {
            hasChange = true;
        }
        Singleton<sdLevelTaskMgr>.Instance.Init(this);
        startTime = 0;
    }

    void Update()
    {
        if (hasChange || !this.active)
            return;
        // Uses unscaled time, so the ten-second countdown keeps running while Time.timeScale is 0.
        startTime += Time.unscaledDeltaTime;
        if (startTime >= 10)
        {
            hasChange = true;
            OnClose();
        }
    }

    void Destroy()
    {
    }
}
