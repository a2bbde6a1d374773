/*
 * Shows one owned item, identified by its database ID. It resolves the item instance through
 * sdGameItemMgr and then its template through the config data manager. It then fills the name with
 * an optional upgrade suffix, the icon, the IntExtra1 label and the main attribute line.
 * ulong.MaxValue stands for no item.
 */
using UnityEngine;

public class sdUISpellSinglePnl : MonoBehaviour {

    /// <summary>
    /// ulong.MaxValue means no item is assigned, and SetInfo returns early on it.
    /// </summary>
    public ulong m_uuDBID = ulong.MaxValue;
	public GameObject 	txtName;
	public GameObject 	spellIcon;
	public GameObject 	txtGrow;
	public GameObject 	fwzl;
	public GameObject 	txtMaster;	//主属性
    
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
		if ( ins != null )
		{
			sdItemProperty itemProperty = null;
			itemProperty = sdConfDataMgr.Instance().GetItemById( ins.templateID );
			if ( itemProperty != null )
			{
				if( txtName != null )
				{
					if( ins.upLevel > 0 )
					{
						// The " +N" suffix appears only for an upgrade level above zero.
						txtName.GetComponent<UILabel>().text = itemProperty.ShowName + " +" + ins.upLevel.ToString();
					}
					else
					{
						txtName.GetComponent<UILabel>().text = itemProperty.ShowName;
					}
				}
					
				if( spellIcon != null )
				{
					spellIcon.GetComponent<sdUISpellIcon>().SetInfo( uuDBID , 4);
				}
				
				if(txtGrow)
				{
					txtGrow.GetComponent<UILabel>().text = "成長:" + itemProperty.IntExtra1.ToString();
				}
				
				if( txtMaster )//符文本身的主属性
				{
					int type = itemProperty.MainType;
					// A MainType of -1 means the template has no main attribute, so the label is
					// hidden.
					if (type != -1)
					{
						// The value is the template's own amount for that attribute plus upLevel
						// times MainBase; with Get(type) 50, MainBase 10 and upLevel 3 the label
						// reads " +80".
						int value = itemProperty.Get(type) + ins.upLevel*itemProperty.MainBase;
						// The type indexes BasePropertyName, and that name is mapped to display
						// text through GetShowStr.
						string str = sdConfDataMgr.Instance().GetShowStr(sdActorInterface.BasePropertyName[type]);
						txtMaster.GetComponent<UILabel>().text = str + " +" +  value.ToString(); 
						txtMaster.SetActive(true);
					}
					else
					{
						txtMaster.SetActive(false);
					}
				}
			}
		}
	}
}
