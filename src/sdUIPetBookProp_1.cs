/*
 * Shows one buff entry looked up by ID in the buff table: its name, a quality line with a matching
 * color and frame sprite, its description and its icon, plus an optional unequip button.
 * ReflashPetBookProp does all of this. A sale price line is set separately by ReflashPriceUI from
 * the item table.
 */
using UnityEngine;

public class sdUIPetBookProp_1 : MonoBehaviour {
    public int m_iBuffID;
    public bool m_bNeedNameColor;
    public GameObject lbName;
    public GameObject lbLine0;
    public GameObject lbLine1;
    public GameObject color;
    public GameObject icon;
    public GameObject lbPrice;
    /// <summary>
    /// Found under tipSlot/btnBookUnEquip the first time a button is requested, then cached.
    /// </summary>
    private GameObject btnUnEquip;

    void Awake()
    {

    } 

	void Start () {
	
	}

    void Update()
    {

    }

    void OnClick()
    {
    }

    void OnSetBookAtlas()
    {
        // Callback for LoadBuffAtlas. It assigns the atlas once the atlas is available; the sprite
        // name has already been set.
        if(icon != null)
        {
            icon.GetComponent<UISprite>().atlas = sdConfDataMgr.Instance().BuffAtlas;
        }
    }

    //设置物品属性
    public void ReflashPetBookProp(int iBookID,bool isNeedBtn = false)
    {
        if (isNeedBtn && btnUnEquip == null)
        {
            btnUnEquip = gameObject.transform.FindChild("tipSlot/btnBookUnEquip").gameObject;
        }

        // An ID of 0 or less hides the name, the two lines, the frame, the icon and the button,
        // and resets m_iBuffID. The price label and the object itself stay as they are.
        if (iBookID <= 0)      // 检查Buff资源
        {
            m_iBuffID = 0;

            if (lbName != null) lbName.SetActive(false);
            if (lbLine0 != null) lbLine0.SetActive(false);
            if (lbLine1 != null) lbLine1.SetActive(false);
            if (color != null) color.SetActive(false);
            if (icon != null) icon.SetActive(false);

            if (btnUnEquip != null) btnUnEquip.SetActive(false);
            return;
        }

        if (!isNeedBtn)
        {
            if (btnUnEquip != null) btnUnEquip.SetActive(false);
        }
        else
        {
            // The flag ends up true only when an object named PetGrowPnl(Clone) is found and
            // active. The chat link panel check leaves the flag false either way.
            bool isShowUnEquip = false;
            GameObject o = GameObject.Find("PetChatLinkPnl(Clone)");
            if (o != null)
            {
                if (o.activeSelf)
                {
                    isShowUnEquip = false;
                }
            }

            o = GameObject.Find("PetGrowPnl(Clone)");
            if (o != null)
            {
                if (o.activeSelf)
                {
                    isShowUnEquip = true;
                }
            }

            if (isShowUnEquip && btnUnEquip != null)
            {
                btnUnEquip.SetActive(true);
            }
            else
            {
                btnUnEquip.SetActive(false);
            }
        }

        // The object is made active and m_iBuffID is set before the lookup. An ID missing from the
        // buff table therefore leaves the entry visible with its previous texts.
        gameObject.SetActive(true);
        m_iBuffID = iBookID;
        SBuffProperty buff = sdConfDataMgr.Instance().m_Buff[iBookID] as SBuffProperty;
        if (buff == null)
            return;

        if (lbName != null)
        {
            lbName.GetComponent<UILabel>().text = buff.szName_ROLE_NAME_LEN_;
            lbName.SetActive(true);
        }

        // byLevel 1, 2, and 3 or more each choose a quality text and a color for that line. The
        // same color goes to the name when m_bNeedNameColor is set, and the frame sprite is
        // IconFrame3, IconFrame4 or IconFrame5 respectively. A level of 0 leaves all of these
        // widgets unchanged.
        if (buff.byLevel == (byte)1)
        {
            if (lbLine0 != null)
            {
                lbLine0.GetComponent<UILabel>().text = "品質: 初級" ;
                lbLine0.GetComponent<UILabel>().color = new Color(0, 0.5647059f, 1);
                lbLine0.SetActive(true);
            }

            if (m_bNeedNameColor)
            {
                if (lbName != null)
                    lbName.GetComponent<UILabel>().color = new Color(0, 0.5647059f, 1);
            }

            if (color != null)
            {
                color.GetComponent<UISprite>().spriteName =  "IconFrame3";
                color.SetActive(true);
            }
        }
        else if (buff.byLevel == (byte)2)
        {
            if (lbLine0 != null)
            {
                lbLine0.GetComponent<UILabel>().text = "品質: 高級";
                lbLine0.GetComponent<UILabel>().color = new Color(0.67058825f, 0.21176471f, 0.9843137f, 1);
                lbLine0.SetActive(true);
            }

            if (m_bNeedNameColor)
            {
                if (lbName != null)
                    lbName.GetComponent<UILabel>().color = new Color(0.67058825f, 0.21176471f, 0.9843137f, 1);
            }

            if (color != null)
            {
                color.GetComponent<UISprite>().spriteName = "IconFrame4";
                color.SetActive(true);
            }
        }
        else if (buff.byLevel >= (byte)3)
        {
            if (lbLine0 != null)
            {
                lbLine0.GetComponent<UILabel>().text =  "品質: 超級" ;
                lbLine0.GetComponent<UILabel>().color = new Color(1, 0.7019608f, 0.05882353f, 1);
                lbLine0.SetActive(true);
            }

            if (m_bNeedNameColor)
            {
                if (lbName != null)
                    lbName.GetComponent<UILabel>().color = new Color(1, 0.7019608f, 0.05882353f, 1);
            }

            if (color != null)
            {
                color.GetComponent<UISprite>().spriteName = "IconFrame5";
                color.SetActive(true);
            }
        }

        if (lbLine1 != null)
        {
            lbLine1.GetComponent<UILabel>().text = buff.szDescription_DESCRIPTION_LEN_;
            lbLine1.SetActive(true);
        }

        if (icon != null)
        {
            // If the shared buff atlas is not loaded yet, it is requested with OnSetBookAtlas as
            // the callback. The sprite name is still set immediately, so it takes effect once the
            // atlas arrives.
            if (sdConfDataMgr.Instance().BuffAtlas != null)
            {
                icon.GetComponent<UISprite>().atlas = sdConfDataMgr.Instance().BuffAtlas;
            }
            else
			{
				sdConfDataMgr.Instance().LoadBuffAtlas( new EventDelegate(OnSetBookAtlas) );
			}
            icon.GetComponent<UISprite>().spriteName = buff.icon;
            icon.SetActive(true);
        }
    }

    public void ReflashPriceUI(int iItemID)
    {
        // A non-positive ID or an unknown item leaves the price label unchanged. Otherwise the
        // label shows the sale text followed by the item's Value.
        if (iItemID > 0)
        {
            sdItemProperty info = sdConfDataMgr.Instance().GetItemById(iItemID);
            if (info != null && lbPrice != null)
            {
                lbPrice.GetComponent<UILabel>().text = "售價: " + info.Value;

                lbPrice.SetActive(true);
            }
        }
    }

}
