/*
 * Drives one entry in a job-change list. SetInfo binds a ChangeJob record and styles the entry
 * from it. ShowLight toggles its highlight. OnClick passes an enabled choice to ChangeJobUI and
 * shows a message line otherwise.
 */
using UnityEngine;

public class ChangeJobClick : MonoBehaviour {
    ChangeJob m_job;
    UIButton m_button;
    UISprite spriteIcon;
    UISprite spriteName;
    GameObject spritebg;
    GameObject spritecurrent;
    // Use this for initialization
    void Start () {

	}
    /// <summary>
    /// Call this before ShowLight or OnClick, since m_job and spritebg are only assigned here. The
    /// child widgets "Background", "word", "Background/light" and "Background/current" are looked
    /// up on the first call and reused on later rebinds.
    /// </summary>
    public void SetInfo(ChangeJob jobs)
    {
        m_job = jobs;
        
        if (spriteIcon == null)
        {
            spriteIcon = transform.FindChild("Background").GetComponent<UISprite>();
        }
        if (spriteName == null)
        {
            spriteName = transform.FindChild("word").GetComponent<UISprite>();
        }
        if (spritebg == null)
        {
            spritebg = transform.FindChild("Background/light").gameObject;
        }
        if (m_button == null)
        {
            m_button = transform.GetComponent<UIButton>();
        }
        if (spritecurrent==null)
        {
            spritecurrent = transform.FindChild("Background/current").gameObject;
        }
        HeaderProto.ERoleJob erole = (HeaderProto.ERoleJob)jobs.ToJob;
        sdConfDataMgr.Instance().LoadJobIconAtlas(m_job.ToJob, spriteIcon);
        m_button.normalSprite = sdConfDataMgr.Instance().GetJobIcon(m_job.ToJob, true);
        spriteName.spriteName = sdConfDataMgr.Instance().GetJobWordPic(m_job.ToJob) + "3";
        ShowLight(false);
        // The current marker shows only when the record's FromJob and ToJob are the same job id.
        spritecurrent.SetActive(jobs.FromJob == jobs.ToJob);
        // Enable 1 gives full colour and 2 dims everything to 60% grey at half alpha. Any other
        // value keeps whatever colours an earlier binding left.
        if (jobs.Enable == 1)
        {
            m_button.defaultColor = Color.white;
            m_button.hover = Color.white;
            m_button.pressed = Color.grey;
            spriteName.color = Color.white;
        }
        else if (jobs.Enable == 2)
        {
            m_button.defaultColor = new Color(0.6f,0.6f,0.6f,0.5f);
            m_button.hover = new Color(0.6f, 0.6f, 0.6f, 0.5f);
            m_button.pressed = new Color(0.6f, 0.6f, 0.6f, 0.5f);
            spriteName.color = new Color(0.6f, 0.6f, 0.6f, 0.5f);
        }
    }
    public ChangeJob GetItemJob()
    {
        return m_job;
    }
    public void ShowLight(bool bshow)
    {
        spritebg.SetActive(bshow);
    }
    void OnClick()
    {
        // Only Enable == 1 reaches ChangeJobUI. Value 2, or any other value, just shows the
        // message line.
        if (m_job.Enable == 1)
        {
            ChangeJobUI.Instance.OnChoosenClick(m_job);           
        }else
        Singleton<sdUICharacter>.Instance.ShowMsgLine("該職業暫時沒有開放！");
    }
}
