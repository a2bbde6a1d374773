/*
 * Plays the result panel for a pet's Br change: it loads the pet's UI model under a render camera,
 * shows old and new Br badges, types out a description, and plays a sound once.
 * ActivePetBrSuccessPnl resets the typing and sound state and starts LoadPetModel. The load
 * callback OnPetModelLoaded then places the model and calls OnShowPanel, the tweens, the effect
 * clone and a cheer animation, in that order. The pet id and the old and new values are read from
 * static fields, which must be set before activation. Update advances the typed text and the
 * delayed sound on each frame.
 */
using System;
using UnityEngine;

public class sdUIPetBrSuccessPnl : MonoBehaviour 
{
	public GameObject m_preWnd=null;
	public int m_iWordSpeed=2;
	public float m_fDelayTime=2;
	/// <summary>
	/// Static and shared by every instance; a value of 0 or ulong.MaxValue makes LoadPetModel do
	/// nothing.
	/// </summary>
	public static ulong m_uuDBID=0;
	public static int m_iBr_Old = 0;
	public static int m_iBr_New = 0;
	/// <summary>
	/// Static, so a model loaded by one instance is the one that DestroyPetModel removes on any
	/// instance.
	/// </summary>
	private static GameObject m_PetModel=null;
	private UILabel txtLabel = null ;
	private string strDesc = string.Empty ; 
	/// <summary>
	/// Stays 0 until OnShowPanel runs, which keeps Update from typing before the model has loaded.
	/// </summary>
	private int  iMaxLength = 0 ;
	private int iStringIndex = 0 ;
	private int iSpeedIndex = 0 ;
	private float fTime = 0.0f ;
	
	public GameObject m_EffectBg;
	public GameObject m_EffectBgCopy;

    private uint iPetID = 0;
    private float fSoundTime = 0f;
    private bool bHasPlay = false;

    // Use this for initialization
    void Start () 
	{
	
	}
	void Awake()
	{

	}
	// Update is called once per frame
	void Update () 
	{
		// Typing first waits m_fDelayTime seconds of scaled time. It then reveals one more
		// character every 4 frames, updating the label on the first frame of each 4. For a
		// 3-character text the label shows "", then 1 and then 2 characters, and the full text
		// once iStringIndex reaches 3.
		if(iStringIndex <iMaxLength)
		{
			if( fTime < m_fDelayTime )
			{
				fTime+=Time.deltaTime ;
			}
			if(	fTime >= m_fDelayTime )
			{
				if(iSpeedIndex ==0)
				{
					string text = strDesc.Substring(0,iStringIndex);
					txtLabel.text=text;
				}
				iSpeedIndex++;
				if(iSpeedIndex>=4)
				{
					iSpeedIndex=0;
					iStringIndex++;
					if(iStringIndex ==iMaxLength )
					{
						txtLabel.text=strDesc ;
					}
				}
			}
		}
        // Uses unscaled time so the sound still fires 1.3 seconds after activation while the game
        // is paused or slowed; bHasPlay limits it to once per activation.
        if (!bHasPlay && fSoundTime < 1.3f)
        {
            fSoundTime += Time.unscaledDeltaTime;
            if (fSoundTime >= 1.3f)
            {
                Singleton<sdUICharacter>.Instance.PlayAudio("$UI_sound_2/break_sound.wav", 1.0f, 0);
                Singleton<sdUICharacter>.Instance.PlayPetVoice(iPetID, true);
                fSoundTime = 0f;
                bHasPlay = true;
            }
        }
    }
	void OnClick()
	{
    }
	public void ActivePetBrSuccessPnl(GameObject PreWnd)
	{
		m_preWnd=PreWnd;
		// Setting iMaxLength to 0 stops typing until OnShowPanel supplies the new text.
		iMaxLength = 0 ;
		iStringIndex = 0 ;
		iSpeedIndex = 0 ;
		fTime = 0.0f ;
        // Drops the effect copy from an earlier showing; a new one is cloned only once the model
        // has loaded.
        DestoryEffectBgCopy();

        LoadPetModel();
        fSoundTime = 0f;
        bHasPlay = false;
    }
	public void OnShowPanel()
	{
		sdPetProperty sdPet = Singleton<sdNewPetMgr>.Instance.GetPetInfo(m_uuDBID) ;
		// With no pet record, the label and badges keep whatever they showed before.
		if(sdPet == null )
		{
			return ;
		}
        iPetID = sdPet.TemplateID;
        SetBrUI() ;
		// The row key packs the template id and the new value, so template 1203 with m_iBr_New 4
		// gives 120304.
		int iID = (int)sdPet.TemplateID*100+m_iBr_New ;
		sdHashtable hashPetBr = sdConfDataMgr.Instance().GetPetBr(iID) ;
		if(hashPetBr != null)
		{
			strDesc =hashPetBr["DS"] as string ;
		}else
		{
			// Fallback text used when the config has no row for that key.
			strDesc = "無";
		}
		txtLabel = gameObject.transform.FindChild("txtDesc").gameObject.GetComponent<UILabel>() ;
		txtLabel.text = string.Empty ;
		// Resetting these counters restarts the typing from an empty label.
		iMaxLength = strDesc.Length ;
		iStringIndex = 0 ;
		iSpeedIndex = 0 ;
		fTime = 0.0f ;
		
	}
	public void SetBrUI() 
	{
		GameObject bgOld  = gameObject.transform.FindChild("oldNum").gameObject;
		if(bgOld !=null)
		{
			// Badge tiers: 0 gives a1, 1-3 give a2, 4-6 give a3, 7-9 give a4, and above 9 gives
			// a5. A negative value matches no branch and leaves the sprite unchanged.
			if(m_iBr_Old == 0 )
			{
				bgOld.GetComponent<UISprite>().spriteName="a1";
			}else if(m_iBr_Old > 0 && m_iBr_Old <= 3)
			{
				bgOld.GetComponent<UISprite>().spriteName="a2";
			}else if(m_iBr_Old > 3 && m_iBr_Old <= 6)
			{
				bgOld.GetComponent<UISprite>().spriteName="a3";
			}else if(m_iBr_Old > 6 && m_iBr_Old <= 9)
			{
				bgOld.GetComponent<UISprite>().spriteName="a4";
			}else if(m_iBr_Old >9)
			{
				bgOld.GetComponent<UISprite>().spriteName="a5";
			}
			bgOld.SetActive(true);
		}

		bgOld = gameObject.transform.FindChild("oldNum").FindChild("num").gameObject;
		if(bgOld)
		{
			// The digit sprite is named t plus the value, so 5 gives t5; it is hidden at 0.
			if(m_iBr_Old == 0)
			{
				bgOld.SetActive(false) ;
			}else
			{
				string spriteName = string.Format("t{0}",m_iBr_Old) ;
				bgOld.GetComponent<UISprite>().spriteName=spriteName;
				bgOld.SetActive(true);
			}
		}

		GameObject bgNew  = gameObject.transform.FindChild("newNum").gameObject;
		if(bgNew !=null)
		{
			if(m_iBr_New == 0)
			{
				bgNew.GetComponent<UISprite>().spriteName="a1";
			}else if(m_iBr_New > 0 && m_iBr_New <= 3)
			{
				bgNew.GetComponent<UISprite>().spriteName="a2";
			}else if(m_iBr_New > 3 && m_iBr_New <= 6)
			{
				bgNew.GetComponent<UISprite>().spriteName="a3";
			}else if(m_iBr_New > 6 && m_iBr_New <= 9)
			{
				bgNew.GetComponent<UISprite>().spriteName="a4";
			}else if(m_iBr_New >9)
			{
				bgNew.GetComponent<UISprite>().spriteName="a5";
			}
			bgNew.SetActive(true);
		}

		bgNew = gameObject.transform.FindChild("newNum").FindChild("num").gameObject;
		if(bgNew)
		{
			if(m_iBr_New == 0)
			{
				bgNew.SetActive(false) ;
			}else
			{
				string spriteName = string.Format("t{0}",m_iBr_New) ;
				bgNew.GetComponent<UISprite>().spriteName=spriteName;
				bgNew.SetActive(true);
			}
		}

	}
	
	public void LoadPetModel()
	{
		if(m_uuDBID !=0 && m_uuDBID !=System.UInt64.MaxValue)
		{
			sdPetProperty sdPet = Singleton<sdNewPetMgr>.Instance.GetPetInfo(m_uuDBID) ;
			if(sdPet == null )
			{
				return ;
			}
			// The old model is removed only once a pet record exists, so a missing record leaves
			// the previous model in place.
			DestroyPetModel() ;
			ResLoadParams para = new ResLoadParams();
			// Loads the UI variant of the pet prefab, so X.prefab becomes X_UI.prefab.
			string strPetModelRes=sdPet.Res.Replace(".prefab", "_UI.prefab");
			// Completion runs through OnPetModelLoaded, which carries on the rest of the showing.
			Singleton<sdResourceMgr>.Instance.LoadResourceImmediately(strPetModelRes, OnPetModelLoaded, para);
		}
	}
	
	public void OnPetModelLoaded(ResLoadParams param, UnityEngine.Object obj)
	{
		if(obj == null )
			return;
		// Removes any leftover child with the model's name, so only one model sits under the
		// camera.
		if(sdGameLevel.instance.petStrongCamera.transform.FindChild("PetStrongModel")!=null)
			GameObject.DestroyImmediate(sdGameLevel.instance.petStrongCamera.transform.FindChild("PetStrongModel").gameObject);
		
		m_PetModel = Instantiate(obj) as GameObject;

		m_PetModel.name="PetStrongModel";
		m_PetModel.transform.parent=sdGameLevel.instance.petStrongCamera.transform;
		// Places the model in front of the camera, turns it 180 degrees about the vertical axis,
		// and enlarges it 1.5 times from the prefab scale.
		m_PetModel.transform.localPosition = new Vector3(0,-1,5);
		m_PetModel.transform.localRotation = Quaternion.AngleAxis(180,Vector3.up);
		m_PetModel.transform.localScale *= 1.5f;
		
		if(m_PetModel)
		{
			m_PetModel.SetActive(true);
		}
		
		
		sdConfDataMgr.Instance().OnModelPlayIdleAnm(m_PetModel);
		
		// Moves the root and every active descendant onto the PetStrongNode layer; the camera's
		// output is shown through the PetView texture set below.
		int petStrongNodeLayer = LayerMask.NameToLayer("PetStrongNode");
		Transform[] tfs=m_PetModel.GetComponentsInChildren<Transform>();
		foreach (Transform ct in tfs) 
		{	
			ct.gameObject.layer = petStrongNodeLayer;
		}
		
		gameObject.transform.FindChild("PetView").GetComponent<UITexture>().mainTexture 
			= sdGameLevel.instance.petStrongTexture;
		
		sdGameLevel.instance.petStrongCamera.enabled = true;

        // These steps run only after a successful load, so when obj is null the text, tweens and
        // effect never start.
        OnShowPanel();
        OnPlayTweenAnimation();
        CloneEffectBg();
        sdConfDataMgr.Instance().OnModelPlayAnm(m_PetModel, "cheer02");
    }

    public void DestroyPetModel()
	{
		if(m_PetModel)
		{
			// Destroy takes effect at the end of the frame, while the field is cleared at once so
			// later checks see no model.
			GameObject.Destroy(m_PetModel);
		}
		
		m_PetModel = null ;
		CommonMemmory.ClearResource();
	}


    public void CloneEffectBg()
    {
        DestoryEffectBgCopy();
        if (m_EffectBg)
        {
            m_EffectBgCopy = Instantiate(m_EffectBg) as GameObject;
            m_EffectBgCopy.transform.parent = this.gameObject.transform;
            m_EffectBgCopy.transform.localPosition = new Vector3(0, 0, 0);
            m_EffectBgCopy.transform.localScale = new Vector3(0, 0, 0);
            m_EffectBgCopy.SetActive(true);
        }
    }
    public void DestoryEffectBgCopy()
    {
        if (m_EffectBgCopy)
        {
            GameObject.Destroy(m_EffectBgCopy);
        }
        CommonMemmory.ClearResource();
        m_EffectBgCopy = null;
    }

    public void OnPlayTweenAnimation()
    {
        // Each tween is set back to its start and replayed, so reopening the panel replays the
        // entry animation from the beginning.
        TweenPosition[] pos = this.gameObject.GetComponentsInChildren<TweenPosition>();
        TweenAlpha[] alphas = this.gameObject.GetComponentsInChildren<TweenAlpha>();
        TweenScale[] scales = this.gameObject.GetComponentsInChildren<TweenScale>();

        for (int i = 0; i < pos.Length; i++)
        {
            pos[i].tweenFactor = 0;
            pos[i].gameObject.transform.localPosition = pos[i].from;
            pos[i].PlayForward();
        }
        for (int i = 0; i < alphas.Length; i++)
        {
            alphas[i].tweenFactor = 0;
            UILabel lab = alphas[i].gameObject.GetComponent<UILabel>();
            if (lab != null)
            {
                lab.alpha = alphas[i].from;
            }
            UISprite sprite = alphas[i].gameObject.GetComponent<UISprite>();
            if (sprite != null)
            {
                sprite.alpha = alphas[i].from;
            }
            alphas[i].PlayForward();
        }
        for (int i = 0; i < scales.Length; i++)
        {
            scales[i].tweenFactor = 0;
            // Scale tweens restart from zero rather than from their own from value.
            scales[i].gameObject.transform.localScale = Vector3.zero;
            scales[i].PlayForward();
        }
    }
}
