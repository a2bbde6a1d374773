/*
 * Builds a scrolling list of where an item and the other pieces of its suit can be obtained.
 * ShowItemSource destroys the rows left from the last call and resets the shared counters. It then
 * calls ShowSource for the item and for up to three suit members. ShowSource clones a title and
 * one row per source id, placing each clone below the last by means of num (rows so far) and index
 * (titles so far).
 */
using System;
using UnityEngine;

public class sdSourcePanel : MonoBehaviour {

	public GameObject copyTitle;
	public GameObject copyItem;
	public UIScrollView sourceDrag;
	public UIButton close;
	private int num;
	private int index;



	/// <summary>
	/// Wires the close button once; OnClose hides the tip and this panel.
	/// </summary>
	void Start(){

		close.onClick.Add(new EventDelegate(OnClose));
	}

	public void OnClose(){
		Singleton<sdUICharacter>.Instance.HideTip(true);
		WndAni.HideWndAniImm(this.gameObject , false);
	}

	private static string[] mItemSourceWndPanels = new string[]{"dragPanel"};

	/// <summary>
	/// Counters must start at zero here, since ShowSource derives every clone's offset from them.
	/// </summary>
	public void ShowItemSource(int tid){
		index = 0;
		num = 0;
		for(int i = 0; i < sourceDrag.transform.childCount; i ++){
			Transform tran = sourceDrag.transform.GetChild(i);
			// The hidden templates are kept because every clone is instantiated from them; only
			// spawned clones are removed.
			if(tran.gameObject != copyItem && tran.gameObject != copyTitle && tran.gameObject != sourceDrag.gameObject ){
				GameObject.Destroy(tran.gameObject);
			}
		}
		// 给数据		
		sdItemProperty _itemProperty = sdConfDataMgr.Instance().GetItemById(tid);
		ShowSource(_itemProperty);
		// Advancing index after each item's block adds 80 to the offset of the next title,
		// separating the blocks.
		index ++;

		// Suit members equal to the shown item are skipped so its sources are not listed twice.
		if(_itemProperty.SuitID != 0){
			sdHashtable _suitTable = sdConfDataMgr.Instance().GetSuit(_itemProperty.SuitID);
			if(_suitTable != null){
				sdItemProperty palsItem = sdConfDataMgr.Instance().GetItemById((int)_suitTable["Item1.ItemID"]);
				if(palsItem != null && palsItem.ID != _itemProperty.ID){
					ShowSource(palsItem);
					index ++;
				}
				palsItem = sdConfDataMgr.Instance().GetItemById((int)_suitTable["Item2.ItemID"]);
				if(palsItem != null && palsItem.ID != _itemProperty.ID){
					ShowSource(palsItem);
					index ++;
				}
				palsItem = sdConfDataMgr.Instance().GetItemById((int)_suitTable["Item3.ItemID"]);
				if(palsItem != null && palsItem.ID != _itemProperty.ID){
					ShowSource(palsItem);
					index ++;
				}
			}
		}
		this.gameObject.SetActive(true);
		sourceDrag.ResetPosition();
		WndAni.ShowWndAniImm(this.gameObject , "bg_grey");		

	}

	private void ShowSource(sdItemProperty item){

		if(item == null){
			return;
		}
		string _iid = item.GetID;
		if(_iid == null){
			return;
		}
		if(_iid.Length == 0){
			return;
		}
				
		string[] items = _iid.Split('|');
		if(items.Length <= 0){
			return;
		}
		GameObject title = GameObject.Instantiate(copyTitle) as GameObject;
		title.transform.parent = copyTitle.transform.parent;		
		Vector3 vec3 = copyTitle.transform.localPosition;
		// Example: after two rows (num 2) and one block (index 1), the clone sits 2*130+1*80 = 340
		// below the template.
		vec3.y -= num * 130 + index * 80;
		title.transform.localPosition = vec3;
		title.transform.localScale = copyTitle.transform.localScale;
		title.GetComponent<UILabel>().text = string.Format("[{0}]{1} [ffffff]{2}", 
            sdConfDataMgr.Instance().GetColorHex( sdConfDataMgr.Instance().GetItemQuilityColor( item.Quility ))
            ,item.ShowName
            ,sdConfDataMgr.Instance().GetShowStr("SourceFrom")
            );
		title.SetActive(true);

		for ( int i = 0 ; i < items.Length ; ++i )
		{
			// A piece that is not an integer makes int.Parse throw; ids with no source table are
			// skipped without using up a row.
			sdHashtable _datatable = sdConfDataMgr.Instance().GetItemSourceValueByStringKey(int.Parse(items[i]));
			if(_datatable == null)
				continue;
			GameObject newT = GameObject.Instantiate(copyItem) as GameObject;
			newT.name = newT.name + num.ToString();
			newT.transform.parent = copyItem.transform.parent;			
			Vector3 vec  = copyItem.transform.localPosition;
			newT.transform.localScale = copyItem.transform.localScale;
			vec.y -= num * 130 + index * 80;
			newT.transform.localPosition = vec;

			newT.GetComponent<sditemsourceicon>().SetInfo(_datatable);
            

			// Counts only rows actually created, so the next title and row start just below them.
			num ++;
		}
	}

}
