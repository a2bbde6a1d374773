/*
 * Drives the job-change window: it lists the jobs the main character can switch to, shows the
 * selected job's details and cost, and plays a reveal sequence once a change is confirmed.
 * RefreshJobUI rebuilds the list and preselects the current job through OnChoosenClick, which
 * stores the choice in m_job and shows a cached cost from jobcost or requests one. OnChoosenSure
 * checks the choice and the player's items, then GoChangeJob sends the change and preloads two
 * audio clips. ShowChangeEffect(true) starts ChangeEffect, which waits on the _loadModel flag set
 * by the load callbacks before showing the avatar and playing those clips.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ChangeJobUI : MonoBehaviour
{

    /// <summary>
    /// Rebuilt on every RefreshJobUI: the current-job entry first, then every configured change
    /// entry, including ones whose FromJob does not match.
    /// </summary>
    private List<ChangeJob>	joblist = new List<ChangeJob>();	
	private ChangeJob		m_job;
    /// <summary>
    /// Cost cache keyed by target job id; OnChoosenClick reads it to fill the cost label and
    /// OnChoosenSure refuses to proceed for a target missing here.
    /// </summary>
    public Dictionary<int, JobCharge> jobcost = new Dictionary<int, JobCharge>();    
	private UISprite 		ChooseName;
	private UILabel 		ChooseDes;
	/// <summary>
	/// des1, des2 and des3 each hold five star sprites for the Hard, Atk and Def ratings of the
	/// selected job.
	/// </summary>
	private GameObject[]	des1;
	private GameObject[]	des2;
	private GameObject[]	des3;
	private GameObject 		dragArray;
	private GameObject 		cardshow;
	private GameObject		avatar;
	private UILabel			showNameLabel;
	private UILabel			itemConut;
	private GameObject		hasitem;
	private UISprite		surebutton;
	private UISprite		texture;
	/// <summary>
	/// Handshake flag: OnLoadMainCharFinish and OnLoadAvater set it, and ChangeEffect polls it and
	/// resets it to false after each wait.
	/// </summary>
	private bool			_loadModel= false;
	/// <summary>
	/// Filled by OnLoadAudio for the "audio" tag; _audio below takes the "audio2" tag.
	/// </summary>
	private AudioClip		__audio = null;
	private AudioClip		_audio = null;
	
	private static ChangeJobUI s_job = null;
	public static ChangeJobUI Instance
	{
		get { return s_job; }
	}

	void Awake() 
	{ 
		s_job = this; 
	}

	void OnDestroy() 
	{ 
		// Cleared only when this is still the registered instance, so destroying an older copy
		// does not wipe a newer one.
		if (s_job == this)
		{
			s_job = null; 
		}
	}
	
	void Start ()
    {
		
	}
    public void InitJobCost()
    {
        jobcost.Clear();

    }

	/// <summary>
	/// Caches child widgets on first use; every later call finds them non-null and skips the
	/// lookups. SetCost, OnChoosenClick and ChangeEffect depend on these fields, so this must run
	/// first.
	/// </summary>
	private void InitData()
	{
		if (texture == null)
		{
			texture = transform.FindChild("FullscreenFrame/Sprite").GetComponent<UISprite>();
		}
		if(ChooseName == null)
			ChooseName = transform.FindChild ("downui/name").GetComponent<UISprite>();
		if(ChooseDes == null)
			ChooseDes = transform.FindChild ("downui/lb_des").GetComponent<UILabel>();
		if(des1 == null)
		{
			des1 = new GameObject[5];
			for(int a = 0; a<5;a++)
			{
				des1[a] = transform.FindChild ("downui/lb/Label1/Sprite"+(a+1)).gameObject; 
				
			}
		}
		if(hasitem== null)
		{
			hasitem = transform.FindChild ("downui/itemchangejob2").gameObject;
		
		}
		if(des2 == null)
		{
			des2 = new GameObject[5];
			for(int a = 0; a<5;a++)
			{
				des2[a] = transform.FindChild ("downui/lb/Label2/Sprite"+(a+1)).gameObject; 
				
			}
		}
		if(des3== null)
		{
			des3 = new GameObject[5];
			for(int a = 0; a<5;a++)
			{
				des3[a] = transform.FindChild ("downui/lb/Label3/Sprite"+(a+1)).gameObject; 
				
			}
		}
		if(surebutton == null)
		{
			surebutton = transform.FindChild ("btn_change/Background").GetComponent<UISprite>();
		}
		if(itemConut== null)
		{
			itemConut = transform.FindChild ("downui/itemchangejob1/count").GetComponent<UILabel>();
		}
		if(avatar == null)
		{
			avatar = transform.FindChild ("cardshow/Texture").gameObject;
		}
		if(showNameLabel == null)
		{
			showNameLabel = transform.FindChild ("cardshow/nameWdg/Label_name").GetComponent<UILabel>();
		}
		if(dragArray == null)
		{
			dragArray = transform.FindChild("ArrowBar").gameObject;
		}
	}
	
	public static int getChangeJobItemID()
	{
		return 800001;
	}

	//刷新界面职业信息
	public void RefreshJobUI()
	{
		// Runs before InitData; the hide branch only touches cardshow and avatar, both
		// null-checked, so it works on the first refresh too.
		ShowChangeEffect(false);
		InitData();
		SetCost(0);
		Transform joblistObj = transform.FindChild("jobpanel");
		Transform jobClone = joblistObj.FindChild("job00");
		// job00 is the template that extra slots are cloned from; it is hidden here and shown
		// again only if it receives an entry.
		jobClone.gameObject.SetActive(false);
		int jobCount = 0;
		joblist.Clear();

		// Synthetic entry whose FromJob equals ToJob stands for the job the character already has;
		// it sorts first and is preselected below.
		ChangeJob changejob = new ChangeJob();
		changejob.Enable = 1;
		changejob.FromJob = (int)Singleton<sdGlobalDatabase>.Instance.mainChar.GetJob();
		changejob.ToJob = (int)Singleton<sdGlobalDatabase>.Instance.mainChar.GetJob();
		changejob.Index = int.MaxValue;
		changejob.itemID = getChangeJobItemID();//切換職業道具的id
		joblist.Add(changejob);;


        joblist.AddRange(sdConfDataMgr.Instance().m_changejob);//從配置檔中獲得該角色所有職業傳職業包(joblist列表)

		// Hides the existing slots job00, job01 and so on, stopping at the first name that has no
		// child.
		for(int n = 0; n < joblist.Count; n++)	//先把讚美士兵等藏起來
		{
			Transform trans = joblistObj.FindChild(string.Format("job{0:D2}",n));
			if (trans != null)
			{
					trans.gameObject.SetActive(false);
			}
			else
			{
				break;
			}
		}

		for(int n = 0; n < joblist.Count; n++)	//讚美士兵與這個角色最多只會有三個職業，所以這裡面的個數通常只有3，如有5個以上現有UI只會顯示三個，出現滾動條。
		{
			ChangeJob job = joblist[n];
			if (job.Enable == 1 || (job.Enable == 2 && GPUSH_API.IsReview() == 0))//如果是生產模式或者是開發模式中可以出現的
			{
				if (job.FromJob == (int)Singleton<sdGlobalDatabase>.Instance.mainChar.GetJob())	//如果新舊職業包中的fromejob，與角色自身職業相同才會顯示
				{	
					// Slots are numbered by jobCount, not n, so skipped entries leave no gaps: if
					// entries 0 and 2 qualify they fill job00 and job01.
					Transform trans = joblistObj.FindChild(string.Format("job{0:D2}",jobCount));
					if (trans == null)
					{
						trans = UnityEngine.Object.Instantiate(jobClone) as Transform;	
						trans.parent = jobClone.parent;
						trans.localScale = jobClone.localScale;
						trans.name = string.Format("job{0:D2}",jobCount);
						trans.gameObject.SetActive(false);
					}
					trans.GetComponent<ChangeJobClick>().SetInfo(job);
					trans.gameObject.SetActive(true);
					jobCount++;
					// Only the synthetic current-job entry has equal FromJob and ToJob here, so it
					// becomes the initial selection.
					if (job.FromJob == job.ToJob)
					{
						OnChoosenClick(job);
					}

				}
			}
		}
		texture.spriteName = getTextureName(Singleton<sdGlobalDatabase>.Instance.mainChar.BaseJob);
		texture.MakePixelPerfect();
		// Enlarges the pixel-perfect size by half; a 100x80 sprite becomes 150x120, the cast to
		// int dropping any fraction.
		texture.width = (int)(texture.width*1.5f);
		texture.height = (int)(texture.height*1.5f);
		
		joblistObj.GetComponent<UIGrid>().Reposition();
		// Scrolling and the arrow hint appear only with four or more visible entries.
		joblistObj.GetComponent<UIScrollView>().enabled = jobCount > 3;//3代表當前只有三個職業按鈕，當大於3個時可以滾動。
		dragArray.SetActive (jobCount > 3);//如果大於3個職業就有一個箭頭，提示玩家拖動或滾動滑鼠或者點擊箭頭查看剩餘的職業，數量小於3隱藏掉箭頭

	}

	/// <summary>
	/// Maps base jobs 1, 4, 7 and 10 to background sprite names; any other value falls back to the
	/// name used for 1.
	/// </summary>
	private string getTextureName(int job)
	{
		if (job == 1)
		{
			return "c_kz";
		}
		else if(job == 4)
		{
			return "c_ws";
		}
		else if (job == 7)
		{
			return "c_ps";
		}
		else if (job == 10)
		{
			return "c_zm";
		}
		return "c_kz";
	}
	
	public void HideChangeUI()
	{
		Singleton<sdUICharacter>.Instance.ShowChangeJob(false);
	}
	
	/// <summary>
	/// Writes to the count label under hasitem, so InitData must have run.
	/// </summary>
	public void SetCost(int v)
	{
		hasitem.transform.FindChild("count").GetComponent<UILabel>().text = v.ToString();
	}
	
	/// <summary>
	/// Hides the reveal card and rebuilds the list, so the new current job becomes the preselected
	/// entry.
	/// </summary>
	public void HideChangeEffect()
	{
		ShowChangeEffect(false);
		RefreshJobUI();
	}
	
	public void ShowChangeEffect(bool bshow)
	{
		if (cardshow == null)
		{
			cardshow = transform.FindChild("cardshow").gameObject;
		}
		cardshow.SetActive(bshow);
		if (bshow)
		{
			StartCoroutine(ChangeEffect());
			// The name comes from the character's Job after the change, not from m_job.
			showNameLabel.text = sdConfDataMgr.Instance().m_jobInfo[(int)Singleton<sdGlobalDatabase>.Instance.mainChar.Job].Name;
		}
		else
		{
			if (sdGameLevel.instance.avatarCamera != null)
			{
				sdGameLevel.instance.avatarCamera.enabled = false;
			}
			SetAvatar(null);
		}
	}
	
	public void OnLoadMainCharFinish()
	{
		
		UnityEngine.Debug.Log("OnLoadMainCharFinish");
		_loadModel = true;
		// Unsubscribes itself, making each subscription a one-shot signal.
		Singleton<sdGlobalDatabase>.Instance.mainChar.notifyMainCharLoadFinished -= (OnLoadMainCharFinish);
	}
	
	public void OnLoadAvater()
	{
		UnityEngine.Debug.Log("OnLoadAvater");
		_loadModel = true;
		Singleton<sdGlobalDatabase>.Instance.mainChar.notifyAvaterLoadFinished -= (OnLoadAvater);
	}
	
	IEnumerator ChangeEffect()
	{
		// The first wait ends only when a load callback sets _loadModel; the flag is reset so the
		// second wait needs a fresh signal.
		Singleton<sdUICharacter>.Instance.PlayAudio("$UI_sound_2/one_pet.wav", 1f, 0);
		yield return new WaitForSeconds(1.5f);
        while (!_loadModel)
        {
            yield return null;
        }
		_loadModel = false;

		yield return null;
		
		if(Singleton<sdGlobalDatabase>.Instance.mainChar != null)
		{
			// OnLoadAvater removes itself after firing, so each reveal adds one handler and leaves
			// none behind.
			Singleton<sdGlobalDatabase>.Instance.mainChar.notifyAvaterLoadFinished += (Instance.OnLoadAvater);
			Singleton<sdGlobalDatabase>.Instance.mainChar.RefreshAvatar();
		}

		yield return new WaitForSeconds(0.2f);
		while (!_loadModel)
		{
			yield return null;
		}

        _loadModel = false;

        yield return null;
		if(Singleton<sdGlobalDatabase>.Instance.mainChar != null)
		{
			if (sdGameLevel.instance.avatarCamera != null)
			{
				sdGameLevel.instance.avatarCamera.enabled = true;
			}
			// Plays the reveal after both loads: shows the avatar render texture, runs the
			// "begin_show" animation with the preloaded clips, and switches to idle after 1.3
			// seconds.
			SetAvatar(sdGameLevel.instance.avatarTexture);
			Singleton<sdGlobalDatabase>.Instance.mainChar.PlayAvatarAnimation("begin_show");
			PlayEffect();
			yield return new WaitForSeconds(1.3f);
			Singleton<sdGlobalDatabase>.Instance.mainChar.OnPlayAwaterIdle();
		}
		yield break;
	}

	public void SetAvatar(RenderTexture material)
	{
		if (avatar != null)
		{
			avatar.GetComponent<UITexture>().mainTexture = material;
		}
	}
	
	/// <summary>
	/// Highlights only the slot whose item equals job. The detail panel is left unchanged when
	/// m_jobInfo has no entry for ToJob.
	/// </summary>
	public void OnChoosenClick(ChangeJob job)
	{
		m_job = job;
		ChangeJobClick[] jobs = transform.FindChild("jobpanel").GetComponentsInChildren<ChangeJobClick>();
		for(int a= 0;a<jobs.Length;a++)
		{
			jobs[a].ShowLight(false);
			if(jobs[a].GetItemJob() == job)
			{
				jobs[a].ShowLight(true);
				if(sdConfDataMgr.Instance().m_jobInfo.ContainsKey(job.ToJob) == false){
					continue;
				}
				
				JobInfo info = sdConfDataMgr.Instance().m_jobInfo[job.ToJob];
				
				ChooseName.spriteName = sdConfDataMgr.Instance().GetJobWordPic(job.ToJob)+"3";
				ChooseDes.text = info.Des;
				for(int b= 0; b< 5;b++)
				{
					// With Hard 3, stars 0 to 2 show and 3 to 4 hide; values of 5 or more show all
					// five.
					des1[b].SetActive (b<info.Hard);
					des2[b].SetActive (b<info.Atk);
					des3[b].SetActive (b<info.Def);
				}
				
				sdGameItem item = Singleton<sdGameItemMgr>.Instance.GetItemByTid(job.itemID);
				
				if (item != null)
				{
					itemConut.text = item.count.ToString();
				}
				else
				{
					itemConut.text = "0";
				}
				// Choosing the current job greys out and disables the confirm button.
				bool isDis = job.ToJob == (int)Singleton<sdGlobalDatabase>.Instance.mainChar.GetJob();
				surebutton.spriteName =isDis?"btn_shop_dis":"btn_shop";
				surebutton.transform.parent.GetComponent<BoxCollider>().enabled = !isDis; 

                if (m_job.FromJob != m_job.ToJob)
                {
                    if (!jobcost.ContainsKey(m_job.ToJob))
                    {
                        // No cached cost yet: a request is sent instead, and the cost label keeps
                        // whatever value it had.
                        ChangeJobMgr.Send_CS_JOBCHANGE_REQ(m_job.FromJob, m_job.ToJob);
                    }
                    else
                    {
                        SetCost(jobcost[m_job.ToJob].itemCount);
                    }
                }
                else
                {
                    SetCost(0);
                }
            }
		}
	}
	
	/// <summary>
	/// Leaves without action for the current job, when changing is not yet enabled, or when no cost
	/// is cached for the target.
	/// </summary>
	public void OnChoosenSure()
	{
		if (m_job.FromJob == m_job.ToJob)
		{
			Debug.Log("本職業不能切換");
			return;			
		}

        if (!Singleton<ChangeJobMgr>.Instance.EnableChangJob())
        {
            Singleton<sdUICharacter>.Instance.ShowOkMsg(sdConfDataMgr.Instance().GetShowStr("changejobopen"), null);
            return;
        }

         if (!jobcost.ContainsKey(m_job.ToJob))
         {
             return; 
         }

		int itemID = jobcost[m_job.ToJob].itemID;
		int itemNum = jobcost[m_job.ToJob].itemCount;
		// An itemID of 0 means no item is needed and the change is sent at once.
		if (itemID != 0)
		{
			sdItemProperty info = sdConfDataMgr.Instance().GetItemById(itemID);
			sdGameItemList items = Singleton<sdGameItemMgr>.Instance.GetAllItem(1, -1);
			int itemCount = items.Count;
			for (int i = 0; i < itemCount; i++)
			{
				sdGameItem temp = items[i];
				// Only the first inventory stack with a matching template id is checked; if none
				// is found the shortage message below is shown.
				if (temp.templateID == itemID)
				{
					if (temp.count >= itemNum)
					{						
						int costcount = itemNum;
						Singleton<sdUICharacter>.Instance.ShowOkCanelMsg(string.Format("確認消耗  [FFEE00]{0}[-]個        切換為[FFEE00]{1}[-]嗎?",costcount,sdConfDataMgr.Instance().m_jobInfo[m_job.ToJob].Name), GoChangeJob, null, 0, -710f);
						// Icon size argument is 5 normally and 30 when more than 99 items are
						// needed.
						int size = 5;
						if (costcount>99)
						{
							size = 30;
						}
						Singleton<sdUICharacter>.Instance.GetMsgBox().SetIcon(0, "zzsj",size,50,55,55);
					}
					else
					{
						Singleton<sdUICharacter>.Instance.ShowOkMsg("切換職業所需 "+ info.ShowName + " 不夠！", null);
					}
                    return;
				}
			}
			Singleton<sdUICharacter>.Instance.ShowOkMsg("切換職業所需 "+ info.ShowName + " 不夠！", null);
		}
		else
		{
			GoChangeJob();
		}
	}
	
	/// <summary>
	/// Also serves as the confirm-dialog callback from OnChoosenSure; m_job must still hold the
	/// chosen target.
	/// </summary>
	public void GoChangeJob()
	{
		Singleton<sdUICharacter>.Instance.HideOkCanelMsg();
		int fromJob = m_job.FromJob;
		int toJob = m_job.ToJob;
		
		ChangeJobMgr.Send_CS_JOBCHANGE_RPT(fromJob, toJob);
		LoadEffect();
	}
	
	private void LoadEffect()
	{
		JobInfo info = sdConfDataMgr.Instance().m_jobInfo[m_job.ToJob];
		// Both clips are cleared first so PlayEffect cannot replay sounds left over from an
		// earlier change.
		__audio = null;
		_audio=null;
		ResLoadParams param = new ResLoadParams();
		param.info = "audio";
		// Both loads share OnLoadAudio; the info tag tells it which field receives the clip.
		Singleton<sdResourceMgr>.Instance.LoadResourceImmediately(info.audioPlayerPath, OnLoadAudio, param);
		
		ResLoadParams audioParam = new ResLoadParams();
		audioParam.info = "audio2";
		Singleton<sdResourceMgr>.Instance.LoadResourceImmediately(info.audioPath, OnLoadAudio, audioParam);
		
	}
	
	private void PlayEffect()
	{
		JobInfo info = sdConfDataMgr.Instance().m_jobInfo[m_job.ToJob];
		// Each clip plays at half volume only if it loaded and the main character has an audio
		// source.
		if (__audio != null && Singleton<sdGlobalDatabase>.Instance.mainChar.audio != null)
		{
			Singleton<sdGlobalDatabase>.Instance.mainChar.audio.PlayOneShot(__audio, 0.5f);
		}
		
		if (_audio != null && Singleton<sdGlobalDatabase>.Instance.mainChar.audio != null)
		{
			Singleton<sdGlobalDatabase>.Instance.mainChar.audio.PlayOneShot(_audio, 0.5f);
		}
	}
	
	private void OnLoadAudio(ResLoadParams param, UnityEngine.Object obj)
	{
		if (param.info == "audio")
		{
			__audio = obj as AudioClip;
		}
		else if (param.info == "audio2")
		{
			_audio = obj as AudioClip;
		}
	}
	
	private void OnLoadEffect(ResLoadParams param, UnityEngine.Object obj)
	{
	}

	public void OnOpenSource()
	{
		Singleton<sdUICharacter>.Instance.ShowSourcePanel(ChangeJobUI.getChangeJobItemID(),false);
	}
}
