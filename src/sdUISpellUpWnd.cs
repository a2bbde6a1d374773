/*
 * Drives the item upgrade window. ActiveSpellUpWnd records the previous window and the item,
 * clears the static flag, snapshots the item's iRDNum2 count and redraws. ReflashSpellUpUI fills
 * the icon, the two cost labels, the name, the property panel and the battle value, and primes a
 * hidden bubble label. On success, OnUpSuccess clones that bubble, compares the current iRDNum2
 * with the snapshot to announce newly added attributes, and plays the success animation. OnUpFail
 * plays the failure animation. Both animations share one clone slot, and each play destroys the
 * previous clone first.
 */
using UnityEngine;
using System.Collections.Generic;

public class sdUISpellUpWnd : MonoBehaviour {

	public GameObject m_preWnd;

	public GameObject 		txtMaopao;
	
	/// <summary>
	/// This field is static, so all instances share it; each activation resets it to false.
	/// </summary>
	public static bool bIsSpellUp = false;
	
    public ulong            m_uuDBID = ulong.MaxValue;
	public GameObject 		SpellItem;
	public GameObject 		txtCost;
	public GameObject 		txtCost2;
	public GameObject 		txtName;
	public GameObject 		itempanel5;
	public GameObject 		fwzl;
	/// <summary>
	/// This holds the iRDNum2 count as it was when the window opened or at the last announced
	/// success; OnUpSuccess compares against it.
	/// </summary>
	public int				m_iRdNum = 0;
	public GameObject 		spellUpAnm;
	public GameObject 		spellUpFailAnm;
	/// <summary>
	/// This holds the live clone of either the success or the failure animation, so the next play
	/// can destroy it.
	/// </summary>
	GameObject 	spellUpAnmCopy;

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
	
	public void ActiveSpellUpWnd( GameObject PreWnd , ulong uuDBID)
	{
		m_preWnd = PreWnd;
		m_uuDBID = uuDBID;
		bIsSpellUp = false;
		// The snapshot is taken before any upgrade result arrives, so OnUpSuccess can tell whether
		// the count grew.
		GetRDNum();
		ReflashSpellUpUI();
	}
	
	//打开界面后初始化rd按钮数量
	public void GetRDNum()
	{
		if( m_uuDBID == ulong.MaxValue )
			return;
		
		sdGameItem ins = Singleton<sdGameItemMgr>.Instance.getItem(m_uuDBID);
		if(ins == null)
			return;
		m_iRdNum = ins.iRDNum2;
	}
	
	//刷新界面
	public void ReflashSpellUpUI()
	{
		if( m_uuDBID == ulong.MaxValue )
			return;
			
		sdGameItem ins = Singleton<sdGameItemMgr>.Instance.getItem(m_uuDBID);
		if(ins == null)
			return;
		
		if( SpellItem )
		{
			SpellItem.GetComponent<sdUISpellIcon>().SetInfo(m_uuDBID , 4);
		}
		
		// Costs are refreshed before the template check, so they update even when the template is
		// missing.
		UpdateCoinTxt();
		
		sdItemProperty itemProperty = null;
		itemProperty = sdConfDataMgr.Instance().GetItemById( ins.templateID );
		if( itemProperty == null )
			return;
		
		if( txtName )
		{
			string namecolor = sdConfDataMgr.Instance().GetColorTxtByAbility(itemProperty.Quility);
			if( ins.upLevel > 0 )
			{
				// The name is prefixed with the quality colour text and gets " +level" only when
				// the level is above zero.
				txtName.GetComponent<UILabel>().text = namecolor + itemProperty.ShowName + " +" + ins.upLevel.ToString();
			}
			else
			{
				txtName.GetComponent<UILabel>().text = namecolor + itemProperty.ShowName;
			}
		}
		
		if( itempanel5 )
		{
			itempanel5.GetComponent<sdUISpellPropPnl>().CreatePropUI( ins , true, true, false );
			itempanel5.GetComponent<UIScrollView>().ResetPosition();
		}
		
		if(fwzl)
		{
			int iValue = Singleton<sdGameItemMgr>.Instance.GetSpellBattleValue(ins);
			fwzl.GetComponent<sdUISpellZlPnl>().SetNumber(iValue);
		}
		
		if(txtMaopao)
		{
			int type = itemProperty.MainType;
			if (type != -1)
			{
				string str = sdConfDataMgr.Instance().GetShowStr(sdActorInterface.BasePropertyName[type]);
				// The bubble shows MainBase, the per-level gain that the single panel multiplies
				// by upLevel. It is kept inactive, and OnUpSuccess shows clones of it.
				int value = itemProperty.MainBase;
				txtMaopao.GetComponent<UILabel>().text = str + " +" + value.ToString(); 
				txtMaopao.SetActive(false);
			}
		}
	}
	
	//刷新提升符文的消耗
	public void UpdateCoinTxt()
	{
		if( m_uuDBID == ulong.MaxValue )
			return;
			
		sdGameItem ins = Singleton<sdGameItemMgr>.Instance.getItem(m_uuDBID);
		if(ins == null)
			return;
		
		sdGameLevel levelcs = sdGameLevel.instance;
		ulong money = 0;
		ulong NotMoney = 0;
		// With no main character both balances stay 0, so both labels show 0 owned.
		if( Singleton<sdGlobalDatabase>.Instance.mainChar != null )
		{
			sdPlayerProperty oper = (sdPlayerProperty)Singleton<sdGlobalDatabase>.Instance.mainChar.Property;
			money = (ulong)oper.NewCoin2;
			NotMoney = oper.NonMoney;
		}
		
		// The cost row is for the next level; an item at level 3 reads the row for level 4.
		sdHashtable ht= sdConfDataMgr.Instance().GetRuneItemUp( ins.templateID , ins.upLevel + 1);
		if( ht != null )
		{
			if( txtCost )
			{
				// ulong.Parse throws if the stored value is not a plain unsigned number.
				ulong usemoney = ulong.Parse( ht["UpRuneCost"].ToString() );
				// NGUI colour tags make the text red when the balance is below the cost and green
				// otherwise, so an equal balance counts as enough; 500 owned against 800 shows
				// "[ff0000]500 / 800".
				if( money < usemoney )
				{
					txtCost.GetComponent<UILabel>().text = "[ff0000]" + money.ToString() + " / " + ht["UpRuneCost"].ToString();
				}
				else
				{
					txtCost.GetComponent<UILabel>().text = "[00ff00]" + money.ToString() + " / " + ht["UpRuneCost"].ToString();
				}
			}
			if( txtCost2 )
			{
				ulong usenotmoney = ulong.Parse( ht["UpMoney"].ToString() );
				if( NotMoney < usenotmoney )
				{
					txtCost2.GetComponent<UILabel>().text = "[ff0000]" + NotMoney.ToString() + " / " + ht["UpMoney"].ToString();
				}
				else
				{
					txtCost2.GetComponent<UILabel>().text = "[00ff00]" + NotMoney.ToString() + " / " + ht["UpMoney"].ToString();
				}
			}
		}
		else
		{
			// When there is no row for the next level, both labels show the balance in red against
			// 0.
			if( txtCost )
			{
				txtCost.GetComponent<UILabel>().text = "[ff0000]" + money.ToString() + " / 0";
			}
			if( txtCost2 )
			{
				txtCost2.GetComponent<UILabel>().text = "[ff0000]" + NotMoney.ToString() + " / 0";
			}
		}
	}
	
	//升级成功
	public void OnUpSuccess()
	{
		//播放冒泡
		if( txtMaopao )
		{
			// Each success adds a new clone under the same parent with the same position and
			// scale, while the template itself stays hidden.
			GameObject go = GameObject.Instantiate( txtMaopao ) as GameObject;
			go.transform.parent = txtMaopao.transform.parent;
			go.transform.localPosition = txtMaopao.transform.localPosition;
			go.transform.localScale = txtMaopao.transform.localScale;
			go.SetActive(true);
		}
		
		//播放RD
		if( m_uuDBID == ulong.MaxValue )
			return;
			
		sdGameItem ins = Singleton<sdGameItemMgr>.Instance.getItem(m_uuDBID);
		if(ins == null)
			return;
		
		int iNewNum = ins.iRDNum2;
		// Attributes are announced only when the count has grown past the snapshot; a snapshot of
		// 1 and a new count of 2 reads iRDList2[1], the newest entry.
		if (iNewNum > m_iRdNum && iNewNum > 0)
        {
			m_iRdNum = iNewNum;
			int indext = ins.iRDList2[iNewNum - 1];

            //给角色创建属性
            sdHashtable ht = sdConfDataMgr.Instance().m_Buff;
            // A null buff table returns here, before OnPlayUpAnm, so no success animation plays in
            // that case.
            if (ht == null)
                return;
			
			//暂存listProps
            List<PropertyItem> listProps = new List<PropertyItem>();
            // An index of 0 or less leaves the list empty, and the message then carries only its
            // header.
            if (indext > 0)
            {
                List<PropertyItem> addprops = sdConfDataMgr.Instance().GetBuffProperty(indext);

                for (int k = 0; k < addprops.Count; k++)
                {
                    bool bmerged = false;
                    //属于叠加属性需要合并一下
                    for (int i = 0; i < listProps.Count; i++)
                    {
                        if (listProps[i].propIndex == addprops[k].propIndex)
                        {
                            listProps[i].iValue += addprops[k].iValue;

                            bmerged = true;
                            break;
                        }
                    }
                    if (!bmerged)
                    {
                        listProps.Add(addprops[k]);
                    }
                }
            }
			
			string content = "[ffff00]新增隨機屬性:[00ff00]";
			foreach( PropertyItem item in listProps )
			{
                // Percent entries are stored scaled by 100 and divided with integer division; 250
                // shows as "2%".
                if (item.iIntOrPercent == 1)
                {
                    int iValue = item.iValue / 100;
                    content += sdConfDataMgr.Instance().GetShowStr(sdActorInterface.BasePropertyName[item.propIndex]) + " +" + iValue.ToString() + "%";
                }
                else
                {
                    content += sdConfDataMgr.Instance().GetShowStr(sdActorInterface.BasePropertyName[item.propIndex]) + " +" + item.iValue.ToString();
                }
			}
			
			// All entries are joined with no separator into one message line.
			Singleton<sdUICharacter>.Instance.ShowMsgLine(content);
		}
		//播放服务器的升级动画
		OnPlayUpAnm();
	}
	
	//升级失败
	public void OnUpFail()
	{
		OnPlayFailAnm();
	}
	
	public void OnPlayUpAnm()
	{
		// The previous clone is destroyed and resources are cleared before a new clone is made, so
		// repeated plays do not stack.
		if( spellUpAnmCopy != null )
		{
			Destroy( spellUpAnmCopy );
            CommonMemmory.ClearResource();
		}
		
		spellUpAnmCopy = null;
		if( spellUpAnm != null )
		{
			spellUpAnmCopy = GameObject.Instantiate( spellUpAnm ) as GameObject;
			spellUpAnmCopy.transform.parent = spellUpAnm.transform.parent.transform;
			// The success clone is placed at a fixed local position of (-160, 19) with unit scale,
			// whatever transform the template has.
			spellUpAnmCopy.transform.localPosition = new Vector3(-160, 19, 0);
			spellUpAnmCopy.transform.localScale = new Vector3(1, 1, 1);
			spellUpAnmCopy.SetActive(true);
		}
	}
	
	public void OnPlayFailAnm()
	{
		if( spellUpAnmCopy != null )
		{
			Destroy( spellUpAnmCopy );
            CommonMemmory.ClearResource();
		}
		
		spellUpAnmCopy = null;
		if( spellUpFailAnm != null )
		{
			spellUpAnmCopy = GameObject.Instantiate( spellUpFailAnm ) as GameObject;
			spellUpAnmCopy.transform.parent = spellUpFailAnm.transform.parent.transform;
			// The failure clone sits higher, at (-160, 45), in the same shared slot as the success
			// clone.
			spellUpAnmCopy.transform.localPosition = new Vector3(-160, 45, 0);
			spellUpAnmCopy.transform.localScale = new Vector3(1, 1, 1);
			spellUpAnmCopy.SetActive(true);
		}
	}
}
