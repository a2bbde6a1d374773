/*
 * Fills a tip window from an item template ID rather than an owned item. SetInfo stores the ID,
 * stops on non-positive IDs, and, when the config data manager finds the template, sets the name
 * line, the label from IntExtra1 and the property panel. SetSpellName does its own template
 * lookup, hides the name and suit icon first, and shows the icon only when the template's suit ID
 * resolves to a suit record. The Unity lifecycle methods and OnClick are empty.
 */
using UnityEngine;

public class sdUISpellSimpleTipWnd : MonoBehaviour {

	public int 		m_iItemID	= 0;
	public GameObject 	txtName;
	public GameObject 	tzIcon;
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

	//通过道具ID来设置
	public void SetInfo( int iItemID )
	{
		// The ID is stored before the guard, so a zero or negative ID is still remembered even
		// though nothing on screen is redrawn.
		m_iItemID	= iItemID;

		if( iItemID <= 0 ) return;

		sdItemProperty itemProperty = null;
		itemProperty = sdConfDataMgr.Instance().GetItemById( m_iItemID );
		if ( itemProperty != null )
		{
			SetSpellName( m_iItemID );
			
			if( txtCz )
			{
				txtCz.GetComponent<UILabel>().text = "成長:" + itemProperty.IntExtra1.ToString();
			}
			
			if( itempanelBag )
			{
				// The panel is rebuilt first and the scroll view reset afterwards, so the reset
				// measures the new content rather than the old.
				itempanelBag.GetComponent<sdUISpellSimpleTipPropPnl>().CreatePropUI( m_iItemID, true );
				itempanelBag.GetComponent<UIScrollView>().ResetPosition();
			}
		}
	}	

	//通过道具ID来设置装备名称
	public void SetSpellName( int iItemID )
	{
		// Both objects are hidden up front, so if the template lookup fails they stay hidden.
		if(txtName) txtName.SetActive(false);
		if(tzIcon) tzIcon.SetActive(false);
		sdItemProperty itemProperty = null;
		itemProperty = sdConfDataMgr.Instance().GetItemById( iItemID );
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
						// The sprite name is the suit record's SuitICON value with "2" appended.
						tzIcon.GetComponent<UISprite>().spriteName = ht["SuitICON"].ToString() + "2";
						tzIcon.SetActive(true);
					}
					bExistSuit = true;
				}
			}
			
			string strAbility = sdConfDataMgr.Instance().GetColorTxtByAbility( itemProperty.Quility );
			string strName = string.Empty;

			// Text and layout change only when both objects are assigned; otherwise txtName is
			// re-shown with whatever text it already had.
			if( txtName != null && tzIcon != null )
			{
				if( bExistSuit )
				{
					strName = strAbility + itemProperty.ShowName;
					txtName.GetComponent<UILabel>().text = strName;
				    txtName.transform.localPosition = new Vector3(16, -2, 0);
					
					// The label is shifted right by 16 and the icon sits left of centre by half
					// the label width; a label 120 wide puts the icon at x = -60.
					int iDeltaPosX = 0 - txtName.GetComponent<UILabel>().width/2;
					tzIcon.transform.localPosition = new Vector3((float)iDeltaPosX, -1, 0);
				}
				else
				{
					strName = strAbility + itemProperty.ShowName;
					txtName.GetComponent<UILabel>().text = strName;
					txtName.transform.localPosition = new Vector3(0, -2, 0);
				}
			}
			if(txtName) txtName.SetActive(true);
		}
	}
}
