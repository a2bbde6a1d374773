/*
 * Fills the full tip window for an owned item. The ID overload of SetInfo resolves the instance
 * and hands it to the instance overload. That overload fills the name line, the IntExtra1 label,
 * the battle value panel and the scrollable property panel. SetSpellName adds the upgrade level to
 * the name, and when the item belongs to a suit it places the suit icon according to the label
 * width and the number of digits in the level.
 */
using UnityEngine;

public class sdUISpellTipWnd : MonoBehaviour {

    /// <summary>
    /// ulong.MaxValue means no item; the ID overload of SetInfo returns early on it.
    /// </summary>
    public ulong m_uuDBID = ulong.MaxValue;
	public GameObject 	txtName;
	public GameObject 	tzIcon;
	public GameObject 	fwzl;
	public GameObject 	txtCz;
	public GameObject 	itempanelBag;

	// Use this for initialization
	void Awake()
	{
	}
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{

	}
	
	void OnClick()
	{
    }
	
	//设置信息
	public void SetInfo( ulong 		uuDBID )
	{
		m_uuDBID = uuDBID; 
		if( m_uuDBID == ulong.MaxValue )
			return;
	
		// 先获得原型
		sdGameItem ins;
		ins = Singleton<sdGameItemMgr>.Instance.getItem( uuDBID );
		// A null instance is passed on unchanged, and the other overload then does nothing, so the
		// window keeps its earlier content.
		SetInfo( ins );
	}	
	//设置信息
	public void SetInfo( sdGameItem ins , bool bShowBtn = true)
	{
		if( ins != null )
		{
			sdItemProperty itemProperty = null;
			itemProperty = sdConfDataMgr.Instance().GetItemById( ins.templateID );
			if ( itemProperty != null )
			{
				SetSpellName( ins );
				
				if(txtCz)
				{
					txtCz.GetComponent<UILabel>().text = "成長:" + itemProperty.IntExtra1.ToString();
				}
				
				if(fwzl)
				{
					// The item manager computes the battle value, and this window only displays
					// it.
					int iValue = Singleton<sdGameItemMgr>.Instance.GetSpellBattleValue(ins);
					fwzl.GetComponent<sdUISpellZlPnl>().SetNumber(iValue);
				}
				
				if( itempanelBag )
				{
					itempanelBag.GetComponent<sdUISpellPropPnl>().CreatePropUI( ins , true, bShowBtn, false );
					itempanelBag.GetComponent<UIScrollView>().ResetPosition();
				}
			}
		}
	}	
	
	//通过道具ID来设置装备名称
	public void SetSpellName( sdGameItem spellitem )
	{
		if(txtName) txtName.SetActive(false);
		if(tzIcon) tzIcon.SetActive(false);
		
		// The null check comes after the hiding, so passing null clears the name and icon instead
		// of leaving stale ones.
		if( spellitem == null )
			return;
		
		sdItemProperty itemProperty = null;
		itemProperty = sdConfDataMgr.Instance().GetItemById( spellitem.templateID );
		if ( itemProperty != null )
		{
			bool bExistSuit = false;
			int iSuitID = itemProperty.SuitID;
			if( iSuitID > 0 )
			{
				sdHashtable ht = sdConfDataMgr.Instance().GetSuit(iSuitID);
				if( ht != null )
				{
					if( tzIcon )
					{
						tzIcon.GetComponent<UISprite>().spriteName = ht["SuitICON"].ToString() + "2";
						tzIcon.SetActive(true);
					}
					bExistSuit = true;
				}
			}
			
			string strAbility = sdConfDataMgr.Instance().GetColorTxtByAbility( itemProperty.Quility );
			string strName = string.Empty;


			if( txtName != null && tzIcon != null )
			{
				// There are four layouts: upgraded or not, crossed with whether a suit record was
				// found.
				if(spellitem.upLevel > 0)
				{
					if(bExistSuit)
					{
						// With a suit, six spaces between the level and the name leave a gap
						// inside the text for the icon.
						strName = strAbility + "+" + spellitem.upLevel.ToString() + "      " + itemProperty.ShowName;
						txtName.GetComponent<UILabel>().text = strName;
					    txtName.transform.localPosition = new Vector3(0, -2, 0);
						int iMovex = 0;
						// The icon offset is 58 for two-digit levels and 45 for lower ones; a
						// label 200 wide at level 12 gives -100 + 58 = -42.
						if(spellitem.upLevel >= 10) iMovex = 58;
						else if(spellitem.upLevel < 10) iMovex = 45;
						int iDeltaPosX = 0 - txtName.GetComponent<UILabel>().width/2 + iMovex;
						tzIcon.transform.localPosition = new Vector3((float)iDeltaPosX, 0, 0);
					}
					else
					{
						strName = strAbility + "+" + spellitem.upLevel.ToString() + " " + itemProperty.ShowName;
						txtName.GetComponent<UILabel>().text = strName;
					    txtName.transform.localPosition = new Vector3(0, -2, 0);
					}
				}
				else
				{
					if(bExistSuit)
					{
						strName = strAbility + itemProperty.ShowName;
						txtName.GetComponent<UILabel>().text = strName;
					    // Without a level the name moves right by 16 and the icon sits at minus
					    // half the label width, the same as in the simple tip window.
					    txtName.transform.localPosition = new Vector3(16, -2, 0);
						int iDeltaPosX = 0 - txtName.GetComponent<UILabel>().width/2;
						tzIcon.transform.localPosition = new Vector3((float)iDeltaPosX, 0, 0);
					}
					else
					{
						strName = strAbility + itemProperty.ShowName;
						txtName.GetComponent<UILabel>().text = strName;
				    	txtName.transform.localPosition = new Vector3(0, -2, 0);
					}
				}
			}
			if(txtName) txtName.SetActive(true);
		}
	}
}
