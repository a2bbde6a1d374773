/*
 * Loads a UISprite's atlas or a UITexture's material when the object is enabled and none is
 * assigned, by asking sdResourceMgr for m_PicName. The completion callbacks assign the asset
 * unless one was set in the meantime.
 */
using UnityEngine;

public class sdDelayLoad : MonoBehaviour {


    // Use this for initialization
    void Start ()
    {
	}
	
	// Update is called once per frame
	void Update ()
    {
	}

    /// <summary>
    /// Components are cached on first enable, and a load is requested only while the atlas or
    /// material is still missing, so enables after a successful load cost nothing.
    /// </summary>
    void OnEnable()
    {
        if(m_sp == null)
        {
            m_sp = gameObject.GetComponent<UISprite>();
        }
        if(m_tex == null)
        {
            m_tex = gameObject.GetComponent<UITexture>();
        }
        if(m_sp != null && m_sp.atlas == null)
        {
            DelayLoad();
        }
        if(m_tex != null && m_tex.material == null)
        {
            // If the object has both components, DelayLoad prefers the sprite, so this call also
            // loads the atlas.
            DelayLoad();
        }
    }

    public void DelayLoad()
    {
        if(m_sp != null)
        {
            LoadAtlas(m_PicName);
        }
        else if(m_tex != null)
        {
            LoadMaterial(m_PicName);
        }
    }

    private void LoadAtlas(string name)
    {
        ResLoadParams para = new ResLoadParams();
        Singleton<sdResourceMgr>.Instance.LoadResourceFast(name, LoadAtlasFinish, para, typeof(UIAtlas));
    }

    private void LoadAtlasFinish(ResLoadParams res, Object obj)
    {
        // Checking for an existing atlas keeps a later callback from overwriting the asset when
        // several enables each started a load.
        if(null == obj || m_sp.atlas != null)
        {
            return;
        }

        UIAtlas uisp = obj as UIAtlas;
        m_sp.atlas = uisp;
        // An empty m_SpriteName keeps the sprite name already on the UISprite.
        if(m_SpriteName != string.Empty)
        {
            m_sp.spriteName = m_SpriteName;
        }
    }

    private void LoadMaterial(string name)
    {
        ResLoadParams para = new ResLoadParams();
        Singleton<sdResourceMgr>.Instance.LoadResourceFast(name, LoadMaterialFinish, para, typeof(Material));
    }

    private void LoadMaterialFinish(ResLoadParams res, Object obj)
    {
        if (null == obj || m_tex.material != null)
        {
            return;
        }
        Material mat = obj as Material;
        m_tex.material = mat;
    }

    /// <summary>
    /// Resource name passed to the loader for both atlas and material.
    /// </summary>
    public string m_PicName = string.Empty;
    public string m_SpriteName = string.Empty;
    private UISprite m_sp;
    private UITexture m_tex;
}
