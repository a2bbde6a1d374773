/*
 * Builds the window that sums the stats of the main character's fashion items. Awake finds the
 * open window by its clone name, hooks three controls to close it, and caches the panel and two
 * templates. It must run before RefreshFProperty, which reads those cached fields.
 * RefreshFProperty fills three tables in one pass over fashionInfo: summed base stats, piece
 * counts per suit, and summed enchant values. It then draws up to three stacked sections, base,
 * suit and enchant, into "itemN" blocks under the panel. Blocks and labels are reused by name,
 * cloned from the template when missing, and hidden when left over.
 */
using UnityEngine;
using System.Collections;

public class FPropertyWnd : MonoBehaviour
{
	/// <summary>
	/// Holds the section blocks, which are named item0, item1 and so on; item0 doubles as the
	/// template, so the first drawn section reuses the template object itself.
	/// </summary>
	private Transform panel;

	//属性条目模板
	private GameObject template = null;

	//属性模板
	private GameObject label_template = null;
	
	public FPropertyWnd()
	{
		
	}

	void Awake()
	{
		// The window must already be in the scene under this exact clone name when Awake runs,
		// because every lookup below goes through it.
		GameObject win = GameObject.Find("FashionProWnd(Clone)") as GameObject;

		GameObject obj;
		obj = win.transform.FindChild("Sprite_title/btn_close").gameObject as GameObject;
		// The close button, the grey backdrop and the confirm button all route to Close_wnd.
		UIEventListener.Get(obj).onClick = Close_wnd;

		obj = win.transform.FindChild("bg_grey").gameObject as GameObject;
		UIEventListener.Get(obj).onClick = Close_wnd;
		
		
		obj = win.transform.FindChild("Sprite_bottom/Btn_confirm").gameObject as GameObject;
		UIEventListener.Get(obj).onClick = Close_wnd;
		
		panel = win.transform.FindChild("panel");
		// Label0 inside item0 is the template for one stat line, and new labels are cloned from
		// it.
		template = panel.transform.FindChild("item0").gameObject as GameObject;
		label_template = template.transform.FindChild("label_root/Label0").gameObject as GameObject;
	}

	public void Close_wnd(GameObject obj)
	{
		// Hiding is handed to sdUICharacter rather than done by deactivating this object.
		Singleton<sdUICharacter>.Instance.ShowFPropertyWnd(false);
	}

	/// <summary>
	/// Rebuilds the whole summary from the current fashion items; each section is drawn only when
	/// its table is non-empty.
	/// </summary>
	public void RefreshFProperty()
	{
		// With no main character, the panel is left exactly as it was.
		if (Singleton<sdGlobalDatabase>.Instance.mainChar == null)
			return;

		//主角当前时装集合
		Hashtable totalProperty = new Hashtable();
		// Maps SuitID to the number of worn pieces from that suit, which later decides how many
		// suit bonus tiers apply.
		Hashtable suitCount = new Hashtable();
		// Maps enchant buff id to the sum of that buff's values across all items.
		Hashtable totalEnchantBuff = new Hashtable();

		foreach (DictionaryEntry pair in Singleton<sdGlobalDatabase>.Instance.mainChar.fashionInfo)
		{
			sdGameItem item = pair.Value as sdGameItem;
			// An item with no config entry is skipped for all three tables.
			sdItemProperty itemProp = sdConfDataMgr.Instance().GetItemById(item.templateID);
			if (itemProp == null) continue;

			//1.所有装备的基本属性
			Hashtable itemProperty = sdConfDataMgr.Instance().GetProperty(item.templateID);
			// An item with no property table is also skipped before suit counting and enchant
			// summing, so it adds nothing to any section.
			if (itemProperty == null) continue;

			//合计装备基本属性
			foreach (DictionaryEntry pair2 in itemProperty)
			{
				if (totalProperty.ContainsKey(pair2.Key))
				{
					int old = (int)totalProperty[pair2.Key];
					// Values must be boxed ints for the unboxing cast. If two items give the same
					// key 30 and 20, the total becomes 50.
					totalProperty[pair2.Key] = old + (int)pair2.Value;
				}
				else
				{
					totalProperty[pair2.Key] = (int)pair2.Value;
				}
			}

			//2.所有装备的套装数量
			if (suitCount.ContainsKey(itemProp.SuitID))
			{
				suitCount[itemProp.SuitID] = (int)suitCount[itemProp.SuitID] + 1;
			}
			else
			{
				suitCount[itemProp.SuitID] = 1;
			}

			//3.所有装备的附魔增加属性合计
			for (int i = 0; i < item.iEnchantsCount; i++)
			{
				// A slot with buff id 0xff and value 0 is treated as empty. A 0xff slot with a
				// non-zero value is still summed here but is filtered out at display by the 1..254
				// key check.
				if (item.iEnchantsBuffId[i] == 0xff && item.iEnchantsNum[i] == 0)
					continue;
				if (totalEnchantBuff.ContainsKey(item.iEnchantsBuffId[i]))
				{
					totalEnchantBuff[item.iEnchantsBuffId[i]] = (int)totalEnchantBuff[item.iEnchantsBuffId[i]] + item.iEnchantsNum[i];
				}
				else
				{
					totalEnchantBuff[item.iEnchantsBuffId[i]] = item.iEnchantsNum[i];
				}
			}
		}


		//4.整体装备属性显示
		int template_index = 0;
		// Counts the labels drawn in the current section. It drives column choice, row stepping
		// and section height, and it is reset before the suit and enchant sections.
		int properyIndex = 0;

		//记录属性条目的高度
		float property_y = template.transform.localPosition.y;
		
		//显示装备基本属性
		if (totalProperty.Count > 0)
		{
			GameObject property_item = null;
			Transform item_trans;

			// Section blocks are looked up by position name first, so repeated refreshes reuse the
			// same objects instead of piling up clones.
			item_trans = panel.FindChild("item" + template_index.ToString());
			if (item_trans != null)
			{
				property_item = item_trans.gameObject;
			}
			else
			{
				property_item = Instantiate(template) as GameObject;
				property_item.transform.parent = panel;
			}
			
			property_item.name = "item" + template_index.ToString();
			// Only y changes between sections. property_y is lowered after each drawn section, so
			// skipped sections leave no gap.
			property_item.transform.localPosition = new Vector3(template.transform.localPosition.x, property_y, template.transform.localPosition.z);
			property_item.transform.localRotation = Quaternion.identity;
			property_item.transform.localScale = Vector3.one;
			property_item.transform.FindChild("Sprite_type/Sprite_bg/Sprite_name").GetComponent<UISprite>().spriteName = "Tszsx";
			property_item.SetActive(true);
			
			// Label rows restart at the label template's y inside every block.
			float y = label_template.transform.localPosition.y;
			Transform lables_root = property_item.transform.FindChild("label_root");
			foreach (DictionaryEntry pair in totalProperty)
			{
				string strKey = pair.Key.ToString();
				// Empty keys are skipped without using up a label index.
				if (strKey.Length > 0)
				{
					Transform item_transParticular;
					GameObject item = null;
					
					item_transParticular = lables_root.FindChild("Label" + properyIndex.ToString());
					if (item_transParticular != null)
					{
						item = item_transParticular.gameObject;
					}
					else
					{
						item = Instantiate(label_template) as GameObject;
						item.transform.parent = lables_root;
					}
					
					item.name = "Label" + properyIndex.ToString();
					// Labels fill two columns: even indexes sit at the template x, odd ones 220 to
					// the right. y drops 40 after every pair, so labels 0 and 1 share a row, 2 and
					// 3 sit 40 lower, and 4 sits 80 lower.
					if (properyIndex%2 == 0)
						item.transform.localPosition = new Vector3(label_template.transform.localPosition.x, y, label_template.transform.localPosition.z);
					else
						item.transform.localPosition = new Vector3(label_template.transform.localPosition.x + 220, y, label_template.transform.localPosition.z);
					
					item.transform.localScale = Vector3.one;
					item.transform.localRotation = Quaternion.identity;
					item.SetActive(true);
					// The bracketed hex codes are NGUI colour tags: the key is shown in white and
					// the value in green after a plus sign.
					item.GetComponent<UILabel>().text = "[ffffff]" + strKey + "：[00ff00]+" + pair.Value.ToString();
					
					properyIndex++;
					if (properyIndex%2 == 0)
					{
						y -= 40.0f;
					}
				}
			}
			
			//删除不需要的属性条目
			for (int i = properyIndex; i < lables_root.childCount; i++)
			{
				// Labels past the count drawn this time are deactivated rather than destroyed, so
				// a later refresh with more stats can reuse them.
				Transform obj = lables_root.FindChild("Label" + i.ToString());
				if (obj != null)
				{
					obj.gameObject.SetActive(false);
				}
			}
			
			template_index++;
			// The height is the number of rows times 40 plus a 50 gap, using integer division. For
			// 5 labels that gives (5+1)/2 = 3 rows, so 3*40+50 = 170.
			property_y -= (properyIndex + 1) / 2 * 40 + 50;
		}
		
		//显示套装属性
		sdHashtable dssConfig = sdConfDataMgr.Instance().GetTable("dmdssuitconfig.suits");
		Hashtable suitEffectConfig = new Hashtable();
		foreach (DictionaryEntry pair in suitCount)
		{
			if (!dssConfig.ContainsKey((int)pair.Key))
				continue;
			sdHashtable oneSuite = dssConfig[(int)pair.Key] as sdHashtable;
			// A suit with k worn pieces collects every tier 1..k that has a "SuitSap{i}.Show"
			// entry. For example, 3 pieces with entries at tiers 2 and 3 adds both bonuses.
			for (int i = 1; i <= (int)pair.Value; i++)
			{
				if (!oneSuite.ContainsKey("SuitSap" + i.ToString() + ".Show"))
					continue;
				string tree = oneSuite["SuitSap" + i.ToString() + ".Show"].ToString();
				if (tree.Length == 0)
					continue;
				string[] items = tree.Split('+');
				// Each tier entry must split on '+' into exactly a name and a number. Any other
				// shape is logged and skipped, and same-named bonuses from different tiers or
				// suits are summed.
				if (items.Length != 2)
				{
					Debug.Log("RefreshFProperty array length < 2");
					continue;
				}
				if (suitEffectConfig.ContainsKey(items[0]))
				{
					suitEffectConfig[items[0]] = int.Parse(items[1]) + (int)suitEffectConfig[items[0]];
				}
				else
				{
					suitEffectConfig[items[0]] = int.Parse(items[1]);
				}
			}
		}
		
		if (suitEffectConfig.Count > 0)
		{
			GameObject property_item = null;
			Transform item_trans;
			item_trans = panel.FindChild("item" + template_index.ToString());
			if (item_trans != null)
			{
				property_item = item_trans.gameObject;
			}
			else
			{
				property_item = Instantiate(template) as GameObject;
				property_item.transform.parent = panel;
			}
			
			property_item.name = "item" + template_index.ToString();
			property_item.transform.localPosition = new Vector3(template.transform.localPosition.x, property_y, template.transform.localPosition.z);
			property_item.transform.localRotation = Quaternion.identity;
			property_item.transform.localScale = Vector3.one;
			property_item.transform.FindChild("Sprite_type/Sprite_bg/Sprite_name").GetComponent<UISprite>().spriteName = "Ttzsx";
			property_item.SetActive(true);
			
			float y = label_template.transform.localPosition.y;
			// Restarts label numbering, since each block has its own label_root.
			properyIndex = 0;
			Transform lables_root = property_item.transform.FindChild("label_root");
			foreach (DictionaryEntry pair in suitEffectConfig)
			{
				string strKey = pair.Key.ToString();
				if (strKey.Length > 0)
				{
					Transform item_transParticular;
					GameObject item = null;
					
					item_transParticular = lables_root.FindChild("Label" + properyIndex.ToString());
					if (item_transParticular != null)
					{
						item = item_transParticular.gameObject;
					}
					else
					{
						item = Instantiate(label_template) as GameObject;
						item.transform.parent = lables_root;
					}
					
					if (properyIndex%2 == 0)
						item.transform.localPosition = new Vector3(label_template.transform.localPosition.x, y, label_template.transform.localPosition.z);
					else
						item.transform.localPosition = new Vector3(label_template.transform.localPosition.x + 220, y, label_template.transform.localPosition.z);
					
					item.transform.localScale = Vector3.one;
					item.transform.localRotation = Quaternion.identity;
					item.name = "Label" + properyIndex.ToString();
					item.SetActive(true);
					item.GetComponent<UILabel>().text = "[ffffff]" + strKey + "：[00ff00]+" + pair.Value.ToString();

					properyIndex++;
					if (properyIndex%2 == 0)
					{
						y -= 40.0f;
					}
				}
			}
			
			//删除不需要的属性条目
			for (int i = properyIndex; i < lables_root.childCount; i++)
			{
				Transform obj = lables_root.FindChild("Label" + i.ToString());
				if (obj != null)
				{
					obj.gameObject.SetActive(false);
				}
			}
			
			template_index++;
			property_y -= (properyIndex + 1) / 2 * 40 + 50;
		}
		
		//显示附魔属性
		if (totalEnchantBuff.Count > 0)
		{
			GameObject property_item = null;
			Transform item_trans;
			item_trans = panel.FindChild("item" + template_index.ToString());
			if (item_trans != null)
			{
				property_item = item_trans.gameObject;
			}
			else
			{
				property_item = Instantiate(template) as GameObject;
				property_item.transform.parent = panel;
			}
			
			property_item.name = "item" + template_index.ToString();
			property_item.transform.localPosition = new Vector3(template.transform.localPosition.x, property_y, template.transform.localPosition.z);
			property_item.transform.localRotation = Quaternion.identity;
			property_item.transform.localScale = Vector3.one;
			property_item.transform.FindChild("Sprite_type/Sprite_bg/Sprite_name").GetComponent<UISprite>().spriteName = "mksx";
			property_item.SetActive(true);
			
			float y = label_template.transform.localPosition.y;
			properyIndex = 0;
			Transform lables_root = property_item.transform.FindChild("label_root");
			foreach (DictionaryEntry pair in totalEnchantBuff)
			{
				// Enchant keys are shown only from 1 to 254. Each key indexes
				// sdActorInterface.BasePropertyName, and its display text comes from GetShowStr.
				int strKey = (int)pair.Key;
				if (strKey > 0 && strKey < 255)
				{
					Transform item_transParticular;
					GameObject item = null;
					
					item_transParticular = lables_root.FindChild("Label" + properyIndex.ToString());
					if(item_transParticular != null)
					{
						item = item_transParticular.gameObject;
					}
					else
					{
						item = Instantiate(label_template) as GameObject;
						item.transform.parent = lables_root;
					}
					
					if (properyIndex%2 == 0)
					{
						item.transform.localPosition = new Vector3(label_template.transform.localPosition.x, y, label_template.transform.localPosition.z);
					}
					else
					{
						item.transform.localPosition = new Vector3(label_template.transform.localPosition.x + 220, y, label_template.transform.localPosition.z);
					}
					
					item.transform.localScale = Vector3.one;
					item.transform.localRotation = Quaternion.identity;
					item.name = "Label" + properyIndex.ToString();
					item.SetActive(true);
					item.GetComponent<UILabel>().text = "[ffffff]" + sdConfDataMgr.Instance().GetShowStr(sdActorInterface.BasePropertyName[(int)pair.Key]) + "：[00ff00]+ " + pair.Value.ToString();

					properyIndex++;
					if (properyIndex%2 == 0)
					{
						y -= 40.0f;
					}
				}
			}
			
			//删除不需要的属性条目
			for (int i = properyIndex; i < lables_root.childCount; i++)
			{
				Transform obj = lables_root.FindChild("Label" + i.ToString());
				if (obj != null)
				{
					obj.gameObject.SetActive(false);
				}
			}
			
			template_index++;
			property_y -= (properyIndex + 1) / 2 * 40 + 50;
		}
		
		//删除不需要的属性条目
		for (int i = template_index; i < panel.transform.childCount; i++)
		{
			// Blocks past the sections drawn this time are hidden, for example the enchant block
			// when no item has enchants.
			Transform obj = panel.FindChild("item" + i.ToString());
			if (obj != null)
			{
				obj.gameObject.SetActive(false);
			}
		}

		//刷新
		panel.gameObject.SetActive(false);
		// Together with the deactivation just above, this fires Unity's OnDisable and OnEnable on
		// the panel and its active children.
		panel.gameObject.SetActive(true);
	}
}
