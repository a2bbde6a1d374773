/*
 * Shows floating combat feedback (damage and heal numbers, miss and immunity sprites, pet skill
 * names and buff names) as NGUI widgets under the UI camera. Start requests every prefab and font
 * asynchronously, and each creator does nothing until the prefab it checks has arrived. A creator
 * takes a widget from a per-type pool or instantiates one, places it by mapping the source
 * object's world position into NGUI coordinates, restarts its Animator and adds it to the active
 * list. Update keeps non-buff widgets pinned to their source each frame, and returns each widget
 * whose GameObject has become inactive to the pool for its type.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One instance owns the loaded assets, the active list and the pools; only EnableBubble is shared
/// across instances.
/// </summary>
public class ImageFontWnd : MonoBehaviour
{

    GameObject m_PrefabImageNumber;
    UIFont     m_FontPlayerDamage;
    UIFont     m_FontTargetDamageNorm;
    UIFont     m_FontTargetDamageCrit;
    UIFont     m_FontHPInc;

    GameObject m_PrefabImageMiss;
    GameObject m_PrefabImageAllDamageImmune;
    GameObject m_PrefabImageMagicalImmune;
    GameObject m_PrefabImagePhysicalImmune;

    GameObject m_PrefabPetSkillText;
    GameObject m_PrefabBuffText;

	/// <summary>
	/// Count of stacked buff rows on screen: each buff text adds one, and each buff widget returned
	/// to the pool removes one, never going below zero.
	/// </summary>
	float      BuffYOffset = 0;
	float      DeBuffYOffset = 0;

    /// <summary>
    /// Animator state names passed to Animator.Play; they must match states in the prefabs'
    /// controllers.
    /// </summary>
    string m_NormAttackAnim     = "NormTextAnim";
    string m_CritAttackAnim     = "CritTextAnim";
    string m_MissAnim           = "MissTextAnim";
    string m_BeNormAttackedAnim = "AttNormTextAnim";
    string m_BeCritAttackedAnim = "AttCritTextAnim";
    string m_HPIncAnim          = "HPIncTextAnim";
    string m_SkillAnim          = "SkillTextAnim";
    string m_BuffAnim           = "BuffTextAnim";
    int    m_nCritLen           = 200;

    /// <summary>
    /// Widgets currently shown and tracked by Update; a widget is in this list or in a pool, not
    /// both.
    /// </summary>
    List<ImageObject> m_ImageObjects = new List<ImageObject>();
    /// <summary>
    /// Idle widgets keyed by the type stored on each ImageObject, so a widget is only reused for
    /// the prefab it was made from.
    /// </summary>
    Dictionary<eImageType, List<ImageObject>> m_poolObjects = new Dictionary<eImageType, List<ImageObject>>();
    /// <summary>
    /// Pool keys: Num and CriticalNum share one prefab but are pooled apart, Pet and Buff key the
    /// skill-name and buff text, and None is only the ImageObject default before a creator sets it.
    /// </summary>
    public enum eImageType {
        Miss              = 0,
        AllDamageImmune   = 1,
        MagicalImmune     = 2,
        PhysicalImmune    = 3,
        Num               = 4,
        Pet               = 5,
        Buff              = 6,
        CriticalNum       = 7,

        None              = 99,
    }

    /// <summary>
    /// Within this class, only IsHurtOther reads these values.
    /// </summary>
    public enum BubbleType {
        eBT_BaseHurt      = 0,
        eBT_SkillHurt     = 1,
        eBT_CriticalBaseHurt  = 2,
        eBT_CriticalSkillHurt = 3,
        eBT_AddHp         = 4,
        eBT_AddSp         = 5,
        eBT_SelfHurt      = 6,
        eBT_Miss          = 7,
        eBT_Immunity      = 8,
        eBT_PickUpMoney   = 9,
        eBT_PickUpItem    = 10,
        eBT_Dodge         = 11,
        eBT_PetHurt       = 12,
        eBT_Max           = 13,
    }
    /// <summary>
    /// True for the four outgoing hurt kinds (base, skill and their critical forms); every other
    /// value gives false.
    /// </summary>
    public static bool IsHurtOther(BubbleType type) {
        return type == BubbleType.eBT_BaseHurt || type == BubbleType.eBT_CriticalBaseHurt || type == BubbleType.eBT_CriticalSkillHurt || type == BubbleType.eBT_SkillHurt;
    }

    /// <summary>
    /// Static, so one switch covers every instance; it gates the sprite, skill-name and buff
    /// creators, and Start turns it back on.
    /// </summary>
    static bool EnableBubble = true;
    public static void SetBubbleActive(bool bshow)
    {
        EnableBubble = bshow;
    }
    /// <summary>
    /// Maps viewport coordinates (0..1, origin bottom-left) to NGUI local coordinates centred on
    /// the root, e.g. x 0.67 with a manualWidth of 1280 gives (0.67 - 0.5) * 1280 = 217.6. z is
    /// always 0.
    /// </summary>
    public static Vector3 ViewPointToNGUI(float x, float y)
    {
        Vector3 v = Vector3.one;
        v.x = x;
        v.y = y;

        { // UIRoot Resolution Fit
            GameObject NGUIRoot = Singleton<sdGlobalDatabase>.Instance.NGUIRoot;
            if (NGUIRoot) {
                UIRoot ui = NGUIRoot.GetComponent<UIRoot>();
                if (ui != null) {
                    // Width is scaled by manualWidth but height by activeHeight, so the x and y
                    // scales can differ.
                    return new Vector3((v.x - 0.5f) * ui.manualWidth, (v.y - 0.5f) * ui.activeHeight, 0);
                }
            }
        }

        // FallBack
        return new Vector3((v.x - 0.5f) * NGUITools.screenSize.x, (v.y - 0.5f) * NGUITools.screenSize.y, 0);
    }
    /// <summary>
    /// Projects a world point through the level's main camera to viewport space, then applies the
    /// same centring and scaling as ViewPointToNGUI.
    /// </summary>
    public static Vector3 WorldPointToNGUI(Vector3 p)
    {
        Vector3 v = sdGameLevel.instance.mainCamera.camera.WorldToViewportPoint(p);

        { // UIRoot Resolution Fit
            GameObject NGUIRoot = Singleton<sdGlobalDatabase>.Instance.NGUIRoot;
            if (NGUIRoot) {
                UIRoot ui = NGUIRoot.GetComponent<UIRoot>();
                if (ui != null) {
                    return new Vector3((v.x - 0.5f) * ui.manualWidth, (v.y - 0.5f) * ui.activeHeight, 0);
                }
            }
        }

        // FallBack
        return new Vector3((v.x - 0.5f) * NGUITools.screenSize.x, (v.y - 0.5f) * NGUITools.screenSize.y, 0);
    }
    /// <summary>
    /// All loads share one ResLoadParams object, and the callbacks ignore it; the order they
    /// complete in does not matter, because each fills a separate field.
    /// </summary>
    void Start()
    {
        SetBubbleActive(true);
        ResLoadParams param = new ResLoadParams();
        Singleton<sdResourceMgr>.Instance.LoadResource("UI/$ImageFont/ImageText_prefab.prefab", OnPrefabImageNumberLoaded, param);
        Singleton<sdResourceMgr>.Instance.LoadResource("UI/$ImageFont/red_font.prefab", OnFontPlayerDamageLoaded, param);
        Singleton<sdResourceMgr>.Instance.LoadResource("UI/$ImageFont/yellow_font.prefab", OnFontTargetDamageNormLoaded, param);
        Singleton<sdResourceMgr>.Instance.LoadResource("UI/$ImageFont/violet_font.prefab", OnFontTargetDamageCritLoaded, param);
        Singleton<sdResourceMgr>.Instance.LoadResource("UI/$ImageFont/green_font.prefab", OnFontHPIncLoaded, param);
        Singleton<sdResourceMgr>.Instance.LoadResource("UI/$ImageFont/ImageMissSprite_prefab.prefab", OnPrefabImageMissLoaded, param);
        Singleton<sdResourceMgr>.Instance.LoadResource("UI/$ImageFont/ImageAllDamageImmuneSprite_prefab.prefab", OnPrefabImageAllDamageImmuneLoaded, param);
        Singleton<sdResourceMgr>.Instance.LoadResource("UI/$ImageFont/ImageMagicalImmuneSprite_prefab.prefab", OnPrefabImageMagicalImmuneLoaded, param);
        Singleton<sdResourceMgr>.Instance.LoadResource("UI/$ImageFont/ImagePhysicalImmuneSprite_prefab.prefab", OnPrefabImagePhysicalImmuneLoaded, param);
        Singleton<sdResourceMgr>.Instance.LoadResource("UI/$ImageFont/PetSkillText_prefab.prefab", OnPetSkillTextLoaded, param);
        Singleton<sdResourceMgr>.Instance.LoadResource("UI/$ImageFont/BuffText_prefab.prefab", OnBuffTextLoaded, param);
    }
    /// <summary>
    /// Every load callback follows this rule: a null asset is logged and the field stays null,
    /// which keeps the creator that checks it from doing anything.
    /// </summary>
    private void OnBuffTextLoaded(ResLoadParams param, UnityEngine.Object obj)
    {
        if (obj == null) {
            UnityEngine.Debug.Log("OnBuffTextLoaded obj = null");
            return;
        }
        m_PrefabBuffText = obj as GameObject;
    }

    private void OnPrefabImageNumberLoaded(ResLoadParams param, UnityEngine.Object obj)
    {
        if (obj == null) {
            UnityEngine.Debug.Log("OnPrefabImageNumberLoaded obj = null");
            return;
        }

        m_PrefabImageNumber = obj as GameObject;
    }

    private void OnFontPlayerDamageLoaded(ResLoadParams param, UnityEngine.Object obj)
    {
        if (obj == null) {
            UnityEngine.Debug.Log("OnFontPlayerDamageLoaded obj = null");
            return;
        }

        // A font is the UIFont component on the loaded prefab's root; a prefab without one leaves
        // the field null.
        m_FontPlayerDamage = (obj as GameObject).GetComponent<UIFont>();
    }

    private void OnFontTargetDamageNormLoaded(ResLoadParams param, UnityEngine.Object obj)
    {
        if (obj == null) {
            UnityEngine.Debug.Log("OnFontTargetDamageNormLoaded obj = null");
            return;
        }

        m_FontTargetDamageNorm = (obj as GameObject).GetComponent<UIFont>();
    }

    private void OnFontTargetDamageCritLoaded(ResLoadParams param, UnityEngine.Object obj)
    {
        if (obj == null) {
            UnityEngine.Debug.Log("OnFontTargetDamageCritLoaded obj = null");
            return;
        }

        m_FontTargetDamageCrit = (obj as GameObject).GetComponent<UIFont>();
    }

    private void OnFontHPIncLoaded(ResLoadParams param, UnityEngine.Object obj)
    {
        if (obj == null) {
            UnityEngine.Debug.Log("OnFontHPIncLoaded obj = null");
            return;
        }

        m_FontHPInc = (obj as GameObject).GetComponent<UIFont>();
    }

    private void OnPrefabImageMissLoaded(ResLoadParams param, UnityEngine.Object obj)
    {
        if (obj == null) {
            UnityEngine.Debug.Log("OnPrefabImageMissLoaded obj = null");
            return;
        }

        m_PrefabImageMiss = obj as GameObject;
    }

    private void OnPrefabImageAllDamageImmuneLoaded(ResLoadParams param, UnityEngine.Object obj)
    {
        if (obj == null) {
            UnityEngine.Debug.Log("OnPrefabImageAllDamageImmuneLoaded obj = null");
            return;
        }

        m_PrefabImageAllDamageImmune = obj as GameObject;
    }

    private void OnPrefabImageMagicalImmuneLoaded(ResLoadParams param, UnityEngine.Object obj)
    {
        if (obj == null) {
            UnityEngine.Debug.Log("OnPrefabImageMagicalImmuneLoaded obj = null");
            return;
        }

        m_PrefabImageMagicalImmune = obj as GameObject;
    }

    private void OnPrefabImagePhysicalImmuneLoaded(ResLoadParams param, UnityEngine.Object obj)
    {
        if (obj == null) {
            UnityEngine.Debug.Log("OnPrefabImagePhysicalImmuneLoaded obj = null");
            return;
        }

        m_PrefabImagePhysicalImmune = obj as GameObject;
    }

    private void OnPetSkillTextLoaded(ResLoadParams param, UnityEngine.Object obj)
    {
        if (obj == null) {
            UnityEngine.Debug.Log("OnPetSkillTextLoaded obj = null");
            return;
        }

        m_PrefabPetSkillText = obj as GameObject;
    }

    /// <summary>
    /// Only the bookkeeping lists are emptied: no GameObject is deactivated or destroyed, so
    /// widgets still on screen stop being repositioned or pooled.
    /// </summary>
    public void Clear()
    {
        m_poolObjects.Clear();
        m_ImageObjects.Clear();
    }

    /// <summary>
    /// Pairs a UI widget with the world object it follows; type is set once at creation and decides
    /// which pool the widget returns to.
    /// </summary>
    class ImageObject
    {
        public GameObject m_BornObject = null;
        public GameObject m_GameObject = null;
		public eImageType type = eImageType.None;
    }

    /// <summary>
    /// Does nothing until a game level exists, since positions come from the level's main camera.
    /// </summary>
    void Update()
    {
        if (sdGameLevel.instance == null) {
            return;
        }

        Camera camera = sdGameLevel.instance.mainCamera.camera;
        // The index only advances for widgets that stay in the list, so removing at i never skips
        // the next entry.
        for (int i = 0; i < m_ImageObjects.Count; ) {
            ImageObject go = m_ImageObjects[i];
            eImageType type = go.type;
            // An inactive widget is treated as finished: it leaves the active list and goes into
            // the pool for its type, and that pool list is created the first time it is needed.
            if (go.m_GameObject.activeSelf == false) {
                m_ImageObjects.RemoveAt(i);
                List<ImageObject> objects = null;
                if (m_poolObjects.ContainsKey(type) == true) {
                    objects = m_poolObjects[type];
                } else {
                    objects = new List<ImageObject>();
                    m_poolObjects[type] = objects;
                }
                objects.Add(go);
				
				// A finished buff widget frees one stacking row, and is snapped to its source's
				// position before being pooled.
				if (type == eImageType.Buff) {
					
					BuffYOffset--;
					if(BuffYOffset < 0f) BuffYOffset =0f;
					Vector3 pos = go.m_BornObject.transform.position;
	                go.m_GameObject.transform.localPosition = WorldPointToNGUI(pos);
	                go.m_GameObject.transform.localScale = Vector3.one;
				}
				
            } else {
                ++i;

				// Buff text stays at its fixed screen slot; every other active widget follows its
				// source.
				if (type != eImageType.Buff)
				{
               		if (go.m_BornObject == null) {
               		    // The source has been destroyed: the index is stepped back to undo the
               		    // increment, and the widget is dropped from tracking without going back to
               		    // a pool.
               		    m_ImageObjects.RemoveAt(--i);
						
               		} else {
	                    Vector3 pos = go.m_BornObject.transform.position;
	                    go.m_GameObject.transform.localPosition = WorldPointToNGUI(pos);
	                    go.m_GameObject.transform.localScale = Vector3.one;
               		}
				}
            }
            
        }
    }

    /// <summary>
    /// Shared body of the damage and heal number creators; nothing happens if the source object or
    /// the number prefab is missing.
    /// </summary>
    void CreateImageNumber(int num, UIFont font, string animStateName, GameObject bornObj, bool isCritDamage = false)
    {
        // No numbers are created while the boss movie flag is set.
        if (Singleton<sdUICharacter>.Instance.bBossMovie)
            return;

        Camera camera = sdGameLevel.instance.mainCamera.camera;
        if (bornObj != null && m_PrefabImageNumber != null) {
            ImageObject go = null;
            List<ImageObject> objects = null;
            // Critical numbers draw from and return to their own pool, apart from normal ones.
            eImageType type = isCritDamage ? eImageType.CriticalNum: eImageType.Num ;
            if (m_poolObjects.ContainsKey(type) == true) {
                objects = m_poolObjects[type];
            }
            // Reuse takes the oldest pooled entry at index 0 before any new instance is made.
            if (objects != null && objects.Count > 0) {
                go = objects[0];
                objects.RemoveAt(0);
            } else {
                go = new ImageObject();
                go.type = type;
                go.m_GameObject = GameObject.Instantiate(m_PrefabImageNumber) as GameObject;
            }
            go.m_BornObject = bornObj;
            go.m_GameObject.SetActive(true);
            Vector3 pos = bornObj.transform.position;
            // Parenting to the UI camera puts localPosition in the same space that
            // WorldPointToNGUI returns.
            go.m_GameObject.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
            go.m_GameObject.transform.localPosition = WorldPointToNGUI(pos);
            go.m_GameObject.transform.localScale = Vector3.one;

            // Expects child 0 to carry the UILabel and Animator, with the crit marker sprite as
            // that label's child 0.
            UILabel label = go.m_GameObject.transform.GetChild(0).GetComponent<UILabel>();
            if (label != null) {
                label.text = num.ToString();
                label.bitmapFont = font;
                // Critical numbers use size 28, all others 25.
                label.fontSize = isCritDamage ?28 :25 ; 
                Animator anim = label.gameObject.GetComponent<Animator>();
                if (anim != null) {
                    // Rebind resets a pooled widget's Animator so the named state starts from the
                    // beginning again.
                    anim.Rebind();
                    anim.Play(animStateName);
                }
            }
            UISprite img = label.transform.GetChild(0).GetComponent<UISprite>();
            // The sprite under the label is shown only for critical numbers, and a reused widget
            // has its sprite reset each time.
            if (isCritDamage)
                img.gameObject.SetActive(true);
            else
                img.gameObject.SetActive(false);

            m_ImageObjects.Add(go);
        }
        

    }

    public void CreateSelfDamageNumber(int num, GameObject bornObj)
    {
        CreateImageNumber(num, m_FontPlayerDamage, m_BeNormAttackedAnim, bornObj);
    }

    public void CreateSelfDamageCritNumber(int num, GameObject bornObj)
    {
        CreateImageNumber(num, m_FontPlayerDamage, m_BeCritAttackedAnim, bornObj, true);
    }

    public void CreateHPIncNumber(int num, GameObject bornObj)
    {
        CreateImageNumber(num, m_FontHPInc, m_HPIncAnim, bornObj);
    }

    public void CreateTargetDamageNormNumber(int num, GameObject bornObj)
    {
        CreateImageNumber(num, m_FontTargetDamageNorm, m_NormAttackAnim, bornObj);
    }

	/// <summary>
	/// Pet damage uses the target crit font with the normal attack animation; bCrit only picks the
	/// pool, the font size and the crit sprite.
	/// </summary>
	public void CreatePetDamageNumber(int num, GameObject bornObj, bool bCrit)
    {
        CreateImageNumber(num, m_FontTargetDamageCrit, m_NormAttackAnim, bornObj, bCrit);
    }
    /// <summary>
    /// Target crits use the normal target font with the crit animation, and are flagged critical
    /// for size, sprite and pool.
    /// </summary>
    public void CreateTargetDamageCritNumber(int num, GameObject bornObj)
    {
        CreateImageNumber(num, m_FontTargetDamageNorm, m_CritAttackAnim, bornObj, true);
        
    }

    /// <summary>
    /// Any type other than the four sprite kinds falls back to the miss prefab.
    /// </summary>
    GameObject GetImageTypePrefab(eImageType type)
    {
        switch (type) {
            case eImageType.Miss: return m_PrefabImageMiss;
            case eImageType.AllDamageImmune: return m_PrefabImageAllDamageImmune;
            case eImageType.MagicalImmune: return m_PrefabImageMagicalImmune;
            case eImageType.PhysicalImmune: return m_PrefabImagePhysicalImmune;
            default: return m_PrefabImageMiss;
        }
    }

    /// <summary>
    /// Same pool, place and animate steps as the number creator, but for one of the four sprite
    /// prefabs chosen by type; the prefab lookup doubles as the readiness check.
    /// </summary>
    void CreateImageSprite(GameObject bornObj, string animStateName, eImageType type = eImageType.Miss)
    {
        Camera camera = sdGameLevel.instance.mainCamera.camera;
        if (bornObj != null &&  GetImageTypePrefab(type) != null && EnableBubble) {
            ImageObject go = null;
            List<ImageObject> objects = null;
            if (m_poolObjects.ContainsKey(type) == true) {
                objects = m_poolObjects[type];
            }
            if (objects != null && objects.Count > 0) {
                go = objects[0];
                objects.RemoveAt(0);
            } else {
                go = new ImageObject();
                go.type = type;
                go.m_GameObject = GameObject.Instantiate(GetImageTypePrefab(type)) as GameObject;
            }
            go.m_BornObject = bornObj;
            go.m_GameObject.SetActive(true);
            Vector3 pos = bornObj.transform.position;
            go.m_GameObject.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
            go.m_GameObject.transform.localPosition = WorldPointToNGUI(pos);
            go.m_GameObject.transform.localScale = Vector3.one;

            // The Animator may sit on any descendant; the first one found is restarted.
            Animator anim = go.m_GameObject.GetComponentInChildren<Animator>();
            if (anim != null) {
                anim.Rebind();
                anim.Play(animStateName);
            }
            m_ImageObjects.Add(go);
        }
        
    }

    public void CreateSelfMissImage(GameObject bornObj)
    {
        CreateImageSprite(bornObj, m_MissAnim, eImageType.Miss);
    }

    /// <summary>
    /// All three immunity sprites and the miss sprite play the same miss animation state.
    /// </summary>
    public void CreatePhysicalImmunityImage(GameObject bornObj)
    {
        CreateImageSprite(bornObj, m_MissAnim, eImageType.PhysicalImmune);
    }

    public void CreateMagicalImmunityImage(GameObject bornObj)
    {
        CreateImageSprite(bornObj, m_MissAnim, eImageType.MagicalImmune);
    }

    public void CreatePetSkillNameText(GameObject bornObj, string skillName)
    {
        CreateSkillNameText(bornObj, m_SkillAnim, skillName);
    }

    public void CreateImmunityImage(GameObject bornObj)
    {
        CreateImageSprite(bornObj, m_MissAnim, eImageType.AllDamageImmune);
    }

    /// <summary>
    /// Pet skill names use the Pet pool and the text prefab; the label gets the skill name, and the
    /// sprite under it is always switched on.
    /// </summary>
    void CreateSkillNameText(GameObject bornObj, string animStateName, string skillName)
    {
        Camera camera = sdGameLevel.instance.mainCamera.camera;
        if (bornObj != null &&  m_PrefabPetSkillText != null && EnableBubble) {
            ImageObject go = null;
            List<ImageObject> objects = null;
            if (m_poolObjects.ContainsKey(eImageType.Pet) == true) {
                objects = m_poolObjects[eImageType.Pet];
            }
            if (objects != null && objects.Count > 0) {
                go = objects[0];
                objects.RemoveAt(0);
            } else {
                go = new ImageObject();
                go.type = eImageType.Pet;
                go.m_GameObject = GameObject.Instantiate(m_PrefabPetSkillText) as GameObject;
            }
            go.m_BornObject = bornObj;
            go.m_GameObject.SetActive(true);
            Vector3 pos = bornObj.transform.position;
            go.m_GameObject.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
            go.m_GameObject.transform.localPosition = WorldPointToNGUI(pos);
            go.m_GameObject.transform.localScale = Vector3.one;
            
            UILabel label = go.m_GameObject.GetComponentInChildren<UILabel>();
            if (label != null) {
                label.text = skillName;
                Animator anim = label.gameObject.GetComponent<Animator>();
                if (anim != null) {
                    anim.Rebind();
                    anim.Play(animStateName);
                }
            }
            UISprite img = label.transform.GetChild(0).GetComponent<UISprite>();
            if (img != null) {
                img.gameObject.SetActive(true);
            }
            m_ImageObjects.Add(go);
        }

    }

    public void CreateBuffText(GameObject bornObj, string buffName, int IsDebuff)
    {
        CreateBuffText(bornObj, m_BuffAnim, buffName, IsDebuff);
    }

    /// <summary>
    /// Unlike other widgets, buff text is placed at a fixed screen slot instead of over its source,
    /// and Update does not move it while it is active.
    /// </summary>
    void CreateBuffText(GameObject bornObj, string animStateName, string buffName, int IsDebuff)
    {
        Camera camera = sdGameLevel.instance.mainCamera.camera;
        if (bornObj != null &&  m_PrefabBuffText != null && EnableBubble) {
            ImageObject go = null;
            List<ImageObject> objects = null;
            if (m_poolObjects.ContainsKey(eImageType.Buff) == true) {
                objects = m_poolObjects[eImageType.Buff];
            }
            if (objects != null && objects.Count > 0) {
                go = objects[0];
                objects.RemoveAt(0);
            } else {
                go = new ImageObject();
                go.type = eImageType.Buff;
                go.m_GameObject = GameObject.Instantiate(m_PrefabBuffText) as GameObject;
            }
            go.m_BornObject = bornObj;
            go.m_GameObject.SetActive(true);
            Vector3 screenPos = Singleton<sdGlobalDatabase>.Instance.UICamera.transform.position;
            go.m_GameObject.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
            go.m_GameObject.transform.localScale = Vector3.one;
  
			UIAnchor anchor = go.m_GameObject.GetComponent<UIAnchor>();
            UILabel label = go.m_GameObject.GetComponentInChildren<UILabel>();
            if (label != null) {
				// An IsDebuff of exactly 1 gives a red entry on the right (x 0.67); any other
				// value gives a green entry on the left (x 0.33). The bracketed colour prefix
				// comes from GetColorHex and forms part of the label text.
				if (IsDebuff == 1) {
						label.text = string.Format("[{0}]+{1}", sdConfDataMgr.Instance().GetColorHex(Color.red), buffName);
						// Each stacked row lifts the entry by 0.05 of the viewport height: with
						// BuffYOffset at 2, y is 0.1 + 2 * 0.05 = 0.2. Both sides share one
						// counter.
						go.m_GameObject.transform.localPosition = ViewPointToNGUI(0.67f,0.1f + BuffYOffset*0.05f);
						BuffYOffset++;
				} else {
				
						label.text = string.Format("[{0}]+{1}", sdConfDataMgr.Instance().GetColorHex(new Color(0.16f, 1f, 0f)), buffName);
						go.m_GameObject.transform.localPosition = ViewPointToNGUI(0.33f,0.1f + BuffYOffset*0.05f);
						BuffYOffset++;
				}	

                Animator anim = label.gameObject.GetComponent<Animator>();
                if (anim != null) {
                    anim.Rebind();
                    anim.Play(animStateName);
                }
            }
            m_ImageObjects.Add(go);
        }
    }
}
