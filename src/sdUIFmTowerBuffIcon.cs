/*
 * Fills one selectable buff card for a tower. SetTowerBuffInfo reads the buff's ID and cost from
 * the tower config by slot index, then looks the buff up in the shared buff table. It writes the
 * icon, the name, up to two percentage property lines and the cost label, and ends in SetSelect,
 * which can also be called alone to toggle the highlight and scale.
 */
using UnityEngine;

public class sdUIFmTowerBuffIcon : MonoBehaviour 
{
	public bool m_bSelected;
	public int m_iTowerID = -1;
	public int m_iBuffIndex  = -1;

	public GameObject select;
	public GameObject iconpic;
	public GameObject buffName;
	public GameObject lbProp0;
	public GameObject lbProp1;
	public GameObject lbHint;
	public GameObject star;

	// Use this for initialization
	void Awake () {
	
	}
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// A negative index returns before anything is stored, so the card keeps its old IDs and
	/// selection. A missing buff table or buff entry still applies the selection state.
	/// </summary>
	public void SetTowerBuffInfo(int iTowerID, int iBuffIndex,bool bSelect)
	{
		if (iBuffIndex < 0) return;
		
		m_iTowerID = iTowerID;
		m_iBuffIndex = iBuffIndex;
		m_bSelected = bSelect;

		sdHashtable table = sdConfDataMgr.Instance().m_Buff;
		if (table == null)
		{
			SetSelect(bSelect);
			return;
		}
		
		int iTowerType = m_iTowerID;
		int iBuffID = 0;
		int Cost = 0;
		// Index 0 reads the TowerBuff1 keys and 1 reads TowerBuff2; every other value, including 2
		// and above, falls through to TowerBuff3. int.Parse throws if a config value is not an
		// integer.
		if (iBuffIndex == 0)
		{
			iBuffID = int.Parse(sdConfDataMgr.Instance().GetFmTowerValueByStringKey(iTowerType,"TowerBuff1.BuffID"));
			Cost =  int.Parse(sdConfDataMgr.Instance().GetFmTowerValueByStringKey(iTowerType,"TowerBuff1.Cost"));
		}
		else if (iBuffIndex == 1)
		{
			iBuffID = int.Parse(sdConfDataMgr.Instance().GetFmTowerValueByStringKey(iTowerType,"TowerBuff2.BuffID"));
			Cost =  int.Parse(sdConfDataMgr.Instance().GetFmTowerValueByStringKey(iTowerType,"TowerBuff2.Cost"));
		}
		else
		{
			iBuffID = int.Parse(sdConfDataMgr.Instance().GetFmTowerValueByStringKey(iTowerType,"TowerBuff3.BuffID"));
			Cost =  int.Parse(sdConfDataMgr.Instance().GetFmTowerValueByStringKey(iTowerType,"TowerBuff3.Cost"));
		}

		SBuffProperty sBuffInfo = table[iBuffID] as SBuffProperty;
		if(sBuffInfo == null)
		{
			SetSelect(bSelect);
			return;
		}
		
		if (iconpic != null)
		{	
			iconpic.GetComponent<UISprite>().spriteName = sBuffInfo.icon;
		}
		
		if (buffName != null)
		{
			buffName.GetComponent<UILabel>().text = sBuffInfo.szName_ROLE_NAME_LEN_;
		}
		if (lbProp0 != null && lbProp1 != null)
		{
			lbProp0.SetActive(false);
			lbProp1.SetActive(false);
			System.Collections.Generic.List<PropertyItem> PropertyItemList = sdConfDataMgr.Instance().GetBuffProperty(iBuffID);
			// Only the first two property entries reach a label; later entries are read but not
			// shown, and a label stays hidden when the list is shorter.
			for (int i = 0; i < PropertyItemList.Count; i++)
			{
				string title = string.Empty;
				if (PropertyItemList[i].propIndex == 69)
				{
					title = "傷害";
				}
				else if (PropertyItemList[i].propIndex == 5)
				{
					title = "生命";
				}

				int per = 0;
				// The stored value is divided by 100 and truncated, so 1550 becomes 15.5 and shows
				// as "+15%".
				float iValue = PropertyItemList[i].iValue / 100f;
				per = (int)iValue;
				if (i == 0)
				{
					lbProp0.GetComponent<UILabel>().text = title + "+" + per.ToString() + "%";
					
					lbProp0.SetActive(true);
				}
				else if (i == 1)
				{
					lbProp1.GetComponent<UILabel>().text = title + "+" + per.ToString() + "%";
					
					lbProp1.SetActive(true);
				}
			}
		}
		if (lbHint != null && star != null)
		{
			lbHint.GetComponent<UILabel>().text = "花費:       "+ Cost.ToString();
			// Places the star from the label's half width using integer division, so a width of
			// 100 or 101 both give x = 20.
			int iWidth = 70 - lbHint.GetComponent<UILabel>().width/2;
			star.transform.localPosition = new Vector3(iWidth,-100,0);
		}
		
		SetSelect(bSelect);
	}

	public void SetSelect(bool bSelect)
	{
		m_bSelected = bSelect;
		if (select != null)select.SetActive(m_bSelected);

		if (bSelect)
		{
			// Selected cards are drawn at 1.05 and unselected ones at 0.95.
			gameObject.transform.localScale = new UnityEngine.Vector3(1.05f, 1.05f, 1.05f);
		}
		else
		{
			gameObject.transform.localScale = new UnityEngine.Vector3(0.95f, 0.95f, 0.95f);
		}
	}
}
