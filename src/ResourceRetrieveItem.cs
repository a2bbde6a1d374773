/*
 * One row of the resource-retrieval list, showing what can still be claimed for a single
 * ResourceRetrieveItemType. Awake caches the child widgets, hides the four reward slots and wires
 * both claim buttons. ReflashItem stores the type and slot count, then ReflashTitle builds the
 * rich-text heading from the VIP reward rate and ReflashIcons fills the slots from the counts held
 * in the shared ResourceRetrieveMsg singleton. Slots 0 and 1 belong to the free (base) side and
 * slots 2 and 3 to the diamond side, and a side whose counts are all zero is hidden as a whole.
 * Clicks send a reward request for the row's type, and diamond clicks first check the balance and
 * ask for confirmation.
 */
using UnityEngine;

public class ResourceRetrieveItem : MonoBehaviour {
	
	private GameObject m_Title;

	private GameObject m_Vip;
	private GameObject m_Reward0;
	private GameObject m_Reward1;
	private GameObject m_Reward2;
	private GameObject m_Reward3;
	private GameObject m_DiamondCost;
	private GameObject m_BtnDiamondBuy;
	private GameObject m_BtnDiamondBuyFinish;
	private GameObject m_BtnBaseBuy;
	private GameObject m_BtnBaseBuyFinish;
	private GameObject rightBg;
	
	public int m_NumOfIcon;
	public ResourceRetrieveItemType m_ItemType;
	
	private GameObject tzIcon0;
	private GameObject tzIcon1;
	private GameObject tzIcon2;
	private GameObject tzIcon3;
	
	void Awake()
	{
		// FindChild returns null for a missing child, and reading .gameObject on that throws, so
		// the prefab must contain every named child used here.
		m_Title = gameObject.transform.FindChild("Title").gameObject;
		m_Vip = gameObject.transform.FindChild("VIP").gameObject;
		
		m_Reward0 = gameObject.transform.FindChild("reward0").gameObject;
		// All reward slots start hidden; ReflashIcons turns on only the slots its type uses.
		m_Reward0.SetActive(false);
		m_Reward1 = gameObject.transform.FindChild("reward1").gameObject;
		m_Reward1.SetActive(false);
		m_Reward2 = gameObject.transform.FindChild("reward2").gameObject;
		m_Reward2.SetActive(false);
		m_Reward3 = gameObject.transform.FindChild("reward3").gameObject;
		m_Reward3.SetActive(false);
		
		m_DiamondCost = gameObject.transform.FindChild("diamondCost").gameObject;

		m_BtnDiamondBuy = gameObject.transform.FindChild("btn_diamondget").gameObject;
		// Assigning with = replaces any handler already on this listener rather than adding to it.
		UIEventListener.Get(m_BtnDiamondBuy).onClick = DiamondBuy_OnClick;

		m_BtnDiamondBuyFinish = gameObject.transform.FindChild("Sprite_diamondbought").gameObject;

		m_BtnBaseBuy = gameObject.transform.FindChild("btn_baseget").gameObject;
		UIEventListener.Get(m_BtnBaseBuy).onClick = BaseBuy_OnClick;

		m_BtnBaseBuyFinish = gameObject.transform.FindChild("Sprite_basebought").gameObject;
		
		rightBg = gameObject.transform.FindChild("rightBg").gameObject;
		// rightBg starts visible; within this class only SetDiamondBuyInfo(false) hides it.
		rightBg.SetActive(true);
		
		// Runs with whatever m_ItemType holds before ReflashItem is called. For reputation or pet
		// stone rows with remaining buy counts, passing true shows the diamond button and hides
		// its finished sprite.
		SetDiamondBuyBtn(true);
	}
	
    /// <summary>
    /// Item_None hides the row and leaves everything else alone. Every other type fixes the slot
    /// count (exp 1, reputation 2, pet stone 4) before the title and icons are redrawn.
    /// </summary>
    public void ReflashItem(ResourceRetrieveItemType type)
    {
    	// The type is stored before the None check, so later button calls see Item_None even
    	// though the row is hidden.
    	m_ItemType = type;
    	if (m_ItemType == ResourceRetrieveItemType.Item_None)
    	{	
			gameObject.SetActive(false);
			return;
    	}
    	else
    	{
			gameObject.SetActive(true);
    	}
    	
    	// Any other type leaves m_NumOfIcon at its previous value.
    	if (m_ItemType == ResourceRetrieveItemType.Item_Exp)
    	{
    		m_NumOfIcon = 1;
    	}
    	if (m_ItemType == ResourceRetrieveItemType.Item_reputation)
    	{
    		m_NumOfIcon = 2;
    	}
    	if (m_ItemType == ResourceRetrieveItemType.Item_PetStone)
    	{
    		m_NumOfIcon = 4;
    	}
		
    	ReflashTitle();
    	ReflashIcons();
    }
    
    public void ReflashTitle()
    {
    	if (m_Title != null)
    	{
    		UILabel titleLabel = m_Title.GetComponent<UILabel>();
    		// A negative VIP level is clamped to 0 before the table lookup. If there is no table
    		// row, the method returns and the label keeps its old text.
    		int vipLevel = Singleton<sdGlobalDatabase>.Instance.mainChar.VipLevel;
		
			if (vipLevel <= 0)
    			vipLevel = 0;
			
    		sdHashtable VIPTable = sdConfDataMgr.Instance().GetVIPTableDBItem(vipLevel);
			if (VIPTable == null)
				return;
			
			// Integer division by 100 drops the remainder: a stored 15000 shows as 150% and 12345
			// as 123%. The ToString and int.Parse round trip does not change the value.
			int rate = int.Parse((int.Parse(VIPTable["OLRewardRate"].ToString()) / 100).ToString());
			string titleStr = string.Empty;
			
			// The VIP object is always hidden here; the VIP bonus is shown as a suffix in the
			// title instead.
			m_Vip.SetActive(false);
			// Each branch needs both the slot count and the type to match. The VIP suffix is added
			// only when vipLevel is above 0.
			if (m_NumOfIcon == 1 && m_ItemType == ResourceRetrieveItemType.Item_Exp)
			{
				if (vipLevel <= 0)
				{
					titleStr = "[FFFFFF]獲取未完成日常任務[2DFF12]" + rate + "%[FFFFFF]的經驗補償";
				}
				else
				{
					titleStr = "[FFFFFF]獲取未完成日常任務[2DFF12]" + rate + "%[FFFFFF]的經驗補償[FF3CFF](VIP" + vipLevel.ToString() + "加成)";
				}
			}
			if (m_NumOfIcon == 2 && m_ItemType == ResourceRetrieveItemType.Item_reputation)
			{
				if (vipLevel <= 0)
				{
					titleStr = "[FFFFFF]獲取未完成競技場[2DFF12]" + rate + "%[FFFFFF]的聲望補償";
				}
				else
				{
					titleStr = "[FFFFFF]獲取未完成競技場[2DFF12]" + rate + "%[FFFFFF]的聲望補償[FF3CFF](VIP" + vipLevel.ToString() + "加成)";
				}
			}
			if (m_NumOfIcon == 4 && m_ItemType == ResourceRetrieveItemType.Item_PetStone)
			{
				if (vipLevel <= 0)
				{
					titleStr = "[FFFFFF]獲取未完成戰魂試煉[2DFF12]" + rate + "%[FFFFFF]的獎勵補償";
				}
				else
				{
					titleStr = "[FFFFFF]獲取未完成戰魂試煉[2DFF12]" + rate + "%[FFFFFF]的獎勵補償[FF3CFF](VIP" + vipLevel.ToString() + "加成)";
				}
			}
			titleLabel.text = titleStr;
    	}
    }
    
    public void ReflashIcons()
    {
    	// Counts of 0, 3 or any value other than 1, 2 or 4 leave the slots untouched.
    	if (m_NumOfIcon > 0)
    	{
    		// Exp uses slot 0 only. SetDiamondBuyInfo(false) hides the whole diamond side,
    		// including its cost label and rightBg.
    		if (m_NumOfIcon == 1)
    		{
    			// 免费领取经验
    			m_Reward0.SetActive(true);
    			tzIcon0 = m_Reward0.transform.FindChild("icon").gameObject;

    			m_Reward1.SetActive(false);
				
				m_BtnBaseBuyFinish.SetActive(false);
				
				SetDiamondBuyInfo(false);
				
				// 资源找回图标数量
    			GameObject tzCount0 = m_Reward0.transform.FindChild("count").gameObject;
				
				sdItemProperty itemProperty = null;
				// The icon comes from config item 300 and the amount from
				// ResourceRetrieveMsg.m_Exp. A null config entry skips both the icon and the
				// count.
				itemProperty = sdConfDataMgr.Instance().GetItemById(300);
				if (itemProperty != null)
				{
					string colorTxt = sdConfDataMgr.Instance().GetColorTxtByAbility(itemProperty.Quility);
					string tzItemName = colorTxt + itemProperty.ShowName;
					if (tzIcon0)
					{
						// The atlas load is asynchronous and OnSetAtlas assigns it later. The
						// sprite name is set right away and shows once the atlas arrives.
						sdConfDataMgr.Instance().LoadItemAtlas(itemProperty.IconID, OnSetAtlas);
					
						tzIcon0.GetComponent<UISprite>().spriteName = itemProperty.IconPath;
						tzIcon0.SetActive(true);
						
						SetIconColor(m_Reward0, itemProperty.Quility);
					}
					
					if (tzCount0 != null)
					{
						UILabel countLabel0 = tzCount0.GetComponent<UILabel>();
						ulong freeExp = Singleton<ResourceRetrieveMsg>.Instance.m_Exp;

						if (m_ItemType == ResourceRetrieveItemType.Item_Exp)
						{
							countLabel0.text = "[FF3CFF]" + "經驗" + "[FFFFFF] x " + freeExp.ToString();
						}
					}
				}
    		}
			
    		// Reputation shows the free amount in slot 0 and the diamond amount in slot 2, both
    		// using config item 114's icon, and hides slots 1 and 3. The else-if below is paired
    		// with this check.
    		if (m_NumOfIcon == 2)
    		{
    			m_Reward0.SetActive(true);
    			tzIcon0 = m_Reward0.transform.FindChild("icon").gameObject;

    			m_Reward1.SetActive(false);
    			
    			m_Reward2.SetActive(true);
    			tzIcon2 = m_Reward2.transform.FindChild("icon").gameObject;

    			m_Reward3.SetActive(false);
    			m_BtnBaseBuyFinish.SetActive(false);
    			m_BtnDiamondBuyFinish.SetActive(false);

				// 声望免费领取
				int freeNum = Singleton<ResourceRetrieveMsg>.Instance.m_FreeRepute;
				int buyNum = Singleton<ResourceRetrieveMsg>.Instance.m_BuyRepute;
				
				// 相关图标
				sdItemProperty property = null;
				property = sdConfDataMgr.Instance().GetItemById(114);
				if (property != null)
				{
					string colorTxt = sdConfDataMgr.Instance().GetColorTxtByAbility(property.Quility);
					string tzItemName = colorTxt + property.ShowName;
					
					if (tzIcon0 && tzIcon2)
					{
						sdConfDataMgr.Instance().LoadItemAtlas(property.IconID, OnSetAtlas);
					
						tzIcon0.GetComponent<UISprite>().spriteName = property.IconPath;
						tzIcon0.SetActive(true);

						SetIconColor(m_Reward0, property.Quility);
						
						tzIcon2.GetComponent<UISprite>().spriteName = property.IconPath;
						tzIcon2.SetActive(true);
						
						SetIconColor(m_Reward2, property.Quility);
					}
					
					// 资源找回图标数量
					GameObject tzCount0 = m_Reward0.transform.FindChild("count").gameObject;
					GameObject tzCount2 = m_Reward2.transform.FindChild("count").gameObject;
					
					if (tzCount0 != null && tzCount2 != null)
					{
    					UILabel countLabel0 = tzCount0.GetComponent<UILabel>();
    					if (m_ItemType == ResourceRetrieveItemType.Item_reputation)
    					{
    						countLabel0.text = "[FF3CFF]" + "聲望" + "[FFFFFF] x " + freeNum.ToString();
    					}
    					
    					UILabel countLabel2 = tzCount2.GetComponent<UILabel>();
    					if (m_ItemType == ResourceRetrieveItemType.Item_reputation)
    					{
    						countLabel2.text = "[FF3CFF]" + "聲望" + "[FFFFFF] x " + buyNum.ToString();
    					}
					}
					
					if (m_DiamondCost != null)
					{
    					// The diamond side's cost comes from m_PVPBuyRewardCost and is written to
    					// the "Count" child of the cost widget.
    					UILabel countLabel = m_DiamondCost.transform.FindChild("Count").GetComponent<UILabel>();
    					countLabel.text = Singleton<ResourceRetrieveMsg>.Instance.m_PVPBuyRewardCost.ToString();
					}
				}
				
				// A count of 0 or less hides that whole side. For example, free 0 and buy 50
				// leaves only the diamond side visible.
				if (freeNum <= 0)
				{
					SetBaseBuyInfo(false);
				}
				
				if (buyNum <= 0)
				{
					SetDiamondBuyInfo(false);
				}
    		}
    		
			// 战魂免费领取
			else if (m_NumOfIcon == 4 && m_ItemType == ResourceRetrieveItemType.Item_PetStone)
    		{
    			// Pet stone has two reward ids. Reward 1 goes in slot 0 (free) and slot 2
    			// (bought), and reward 2 goes in slot 1 (free) and slot 3 (bought). All four slots
    			// are turned on first.
    			m_Reward0.SetActive(true);
    			tzIcon0 = m_Reward0.transform.FindChild("icon").gameObject;

    			m_Reward1.SetActive(true);
    			tzIcon1 = m_Reward1.transform.FindChild("icon").gameObject;
    			
    			m_Reward2.SetActive(true);
    			tzIcon2 = m_Reward2.transform.FindChild("icon").gameObject;

    			m_Reward3.SetActive(true);
    			tzIcon3 = m_Reward3.transform.FindChild("icon").gameObject;
    			
    			m_BtnBaseBuyFinish.SetActive(false);
    			m_BtnDiamondBuyFinish.SetActive(false);
				
				int free0 = Singleton<ResourceRetrieveMsg>.Instance.m_PTFreeReward1;
				int buy0 = Singleton<ResourceRetrieveMsg>.Instance.m_PTBuyReward1;
				
				int free1 = Singleton<ResourceRetrieveMsg>.Instance.m_PTFreeReward2;
				int buy1 = Singleton<ResourceRetrieveMsg>.Instance.m_PTBuyReward2;
    			
				int iconId0 = Singleton<ResourceRetrieveMsg>.Instance.m_PTReward1ID;
				sdItemProperty property0 = null;
				// If the id has no config entry, slots 0 and 2 keep whatever sprite and labels
				// they had before.
				property0 = sdConfDataMgr.Instance().GetItemById(iconId0);
				if (property0 != null)
				{
					string colorTxt = sdConfDataMgr.Instance().GetColorTxtByAbility(property0.Quility);
					string tzItemName = colorTxt + property0.ShowName;
					
					if (tzIcon0 && tzIcon2)
					{
						sdConfDataMgr.Instance().LoadItemAtlas(property0.IconID, OnSetAtlas);
						
						tzIcon0.GetComponent<UISprite>().spriteName = property0.IconPath;
						tzIcon0.SetActive(true);
						
						SetIconColor(m_Reward0, property0.Quility);
						
						tzIcon2.GetComponent<UISprite>().spriteName = property0.IconPath;
						tzIcon2.SetActive(true);
						
						SetIconColor(m_Reward2, property0.Quility);
						
						// 资源找回图标数量
						GameObject tzCount0 = m_Reward0.transform.FindChild("count").gameObject;
						GameObject tzCount2 = m_Reward2.transform.FindChild("count").gameObject;
						
						UILabel countLabel0 = tzCount0.GetComponent<UILabel>();
						if (tzCount0 != null)
						{
							// Pet stone labels use the quality colour tag plus the item's ShowName
							// instead of a fixed word.
							countLabel0.text = tzItemName + "[FFFFFF] x " + free0.ToString();
						}
						
						UILabel countLabel2 = tzCount2.GetComponent<UILabel>();
						if (tzCount2 != null)
						{
							countLabel2.text = tzItemName + "[FFFFFF] x " + buy0.ToString();
						}
					}
				}
				
				int iconId1 = Singleton<ResourceRetrieveMsg>.Instance.m_PTReward2ID;
				sdItemProperty property1 = null;
				property1 = sdConfDataMgr.Instance().GetItemById(iconId1);
				if (property1 != null)
				{
					string colorTxt = sdConfDataMgr.Instance().GetColorTxtByAbility(property1.Quility);
					string tzItemName = colorTxt + property1.ShowName;
					
					if (tzIcon1 && tzIcon3)
					{
						sdConfDataMgr.Instance().LoadItemAtlas(property1.IconID, OnSetAtlas);
						
						tzIcon1.GetComponent<UISprite>().spriteName = property1.IconPath;
						tzIcon1.SetActive(true);
						
						SetIconColor(m_Reward1, property1.Quility);
						
						tzIcon3.GetComponent<UISprite>().spriteName = property1.IconPath;
						tzIcon3.SetActive(true);
						
						SetIconColor(m_Reward3, property1.Quility);
						
						// 资源找回图标数量
						GameObject tzCount1 = m_Reward1.transform.FindChild("count").gameObject;
						GameObject tzCount3 = m_Reward3.transform.FindChild("count").gameObject;
						
						UILabel countLabel1 = tzCount1.GetComponent<UILabel>();
						if (tzCount1 != null)
						{
							countLabel1.text = tzItemName + "[FFFFFF] x " + free1.ToString();
						}
						
						UILabel countLabel3 = tzCount3.GetComponent<UILabel>();
						if (tzCount3 != null)
						{
							countLabel3.text = tzItemName + "[FFFFFF] x " + buy1.ToString();
						}
					}
				}
				
				// 花费钻石
				if (m_DiamondCost != null)
				{
					UILabel countLabel = m_DiamondCost.transform.FindChild("Count").GetComponent<UILabel>();
					countLabel.text = Singleton<ResourceRetrieveMsg>.Instance.m_PTBuyRewardCost.ToString();
				}
				
				// A side is hidden only when both of its rewards are 0 or less. For example, free0
				// = 0 and free1 = 3 keeps the free side shown.
				if (free0 <= 0 && free1 <= 0)
				{
					SetBaseBuyInfo(false);
				}
				
				if (buy0 <= 0 && buy1 <= 0)
				{
					SetDiamondBuyInfo(false);
				}
    		}
    	}
    }
	
	/// <summary>
	/// bShow is applied alike to the button and its finished sprite. This class only calls it with
	/// false, which hides both along with slots 0 and 1.
	/// </summary>
	private void SetBaseBuyInfo(bool bShow)
	{
		m_Reward0.SetActive(bShow);
		m_Reward1.SetActive(bShow);
		m_BtnBaseBuy.SetActive(bShow);
		m_BtnBaseBuyFinish.SetActive(bShow);
	}
	
	/// <summary>
	/// This is the diamond-side counterpart: it also toggles the cost label and rightBg together
	/// with slots 2 and 3.
	/// </summary>
	private void SetDiamondBuyInfo(bool bShow)
	{
		m_Reward2.SetActive(bShow);
		m_Reward3.SetActive(bShow);
		m_DiamondCost.SetActive(bShow);
		m_BtnDiamondBuy.SetActive(bShow);
		m_BtnDiamondBuyFinish.SetActive(bShow);
		rightBg.SetActive(bShow);
	}

    void OnSetAtlas(ResLoadParams param, Object obj)
    {
        // Unity's overloaded equality makes this true once the component is destroyed, so a late
        // atlas callback does nothing to a removed row.
        if(this == null)
        {
            return;
        }

        // Each callback assigns its atlas to every cached icon, not only the icons of the item
        // that requested it. This includes icons cached by an earlier refresh.
        UIAtlas a = obj as UIAtlas;
        if(a != null)
        {							
			if(tzIcon0 != null)
			{
            	tzIcon0.GetComponent<UISprite>().atlas = a;
			}

			if(tzIcon1 != null)
			{
            	tzIcon1.GetComponent<UISprite>().atlas = a;
			}

			if(tzIcon2 != null)
			{
            	tzIcon2.GetComponent<UISprite>().atlas = a;
			}

			if(tzIcon3 != null)
			{
            	tzIcon3.GetComponent<UISprite>().atlas = a;
			}
        }
    }
	
	// 设置钻石购买按钮
	public void SetDiamondBuyBtn(bool bFinished = false)
	{
		// true shows the claim button and hides the finished sprite, and false does the reverse.
		// When the counts are not positive, the buttons keep their current state. Pet stone needs
		// both buy counts above 0.
		if(m_ItemType == ResourceRetrieveItemType.Item_reputation)
		{
			if (Singleton<ResourceRetrieveMsg>.Instance.m_BuyRepute > 0)
			{
				// 显示未领取
				m_BtnDiamondBuy.SetActive(bFinished);
				m_BtnDiamondBuyFinish.SetActive(!bFinished);
			}
		}
		
		if (m_ItemType == ResourceRetrieveItemType.Item_PetStone)
		{
			if ((Singleton<ResourceRetrieveMsg>.Instance.m_PTBuyReward1 > 0) && (Singleton<ResourceRetrieveMsg>.Instance.m_PTBuyReward2 > 0))
			{
				// 显示未领取
				m_BtnDiamondBuy.SetActive(bFinished);
				m_BtnDiamondBuyFinish.SetActive(!bFinished);
			}
		}
	}
	
	// 设置免费购买按钮
	public void SetBaseBuyBtn(bool bFinished = false)
	{
		// This uses the same pattern as SetDiamondBuyBtn for the free side, with exp also covered
		// and pet stone needing both free counts above 0.
		if(m_ItemType == ResourceRetrieveItemType.Item_Exp)
		{
			if (Singleton<ResourceRetrieveMsg>.Instance.m_Exp > 0)
			{
				// 显示未领取
				m_BtnBaseBuy.SetActive(bFinished);
				m_BtnBaseBuyFinish.SetActive(!bFinished);
			}
		}
		if(m_ItemType == ResourceRetrieveItemType.Item_reputation)
		{
			if (Singleton<ResourceRetrieveMsg>.Instance.m_FreeRepute > 0)
			{
				// 显示未领取
				m_BtnBaseBuy.SetActive(bFinished);
				m_BtnBaseBuyFinish.SetActive(!bFinished);
			}
		}
		
		if (m_ItemType == ResourceRetrieveItemType.Item_PetStone)
		{
			if ((Singleton<ResourceRetrieveMsg>.Instance.m_PTFreeReward1 > 0) && (Singleton<ResourceRetrieveMsg>.Instance.m_PTFreeReward2 > 0))
			{
				// 显示未领取
				m_BtnBaseBuy.SetActive(bFinished);
				m_BtnBaseBuyFinish.SetActive(!bFinished);
			}
		}
	}
	
	/// <summary>
	/// Only sends the request; this handler changes no buttons or counts itself.
	/// </summary>
	private void BaseBuy_OnClick(GameObject obj)
	{
    	if (m_ItemType == ResourceRetrieveItemType.Item_Exp)
    	{
			sdActorMsg.Send_SC_OL_GET_RESOURCE_REWARDS_REQ(HeaderProto.EGetOLRewardType.EGetOLRewardType_FreeExp);
    	}
    	if (m_ItemType == ResourceRetrieveItemType.Item_reputation)
    	{
			sdActorMsg.Send_SC_OL_GET_RESOURCE_REWARDS_REQ(HeaderProto.EGetOLRewardType.EGetOLRewardType_FreePVP);
    	}
    	if (m_ItemType == ResourceRetrieveItemType.Item_PetStone)
    	{
			sdActorMsg.Send_SC_OL_GET_RESOURCE_REWARDS_REQ(HeaderProto.EGetOLRewardType.EGetOLRewardType_FreePT);
    	}
	}
	
	/// <summary>
	/// The balance is Cash plus NonCash as ulong. For example, Cash 30 and NonCash 20 against a
	/// cost of 60 gives 60 &gt; 50, so a red message shows and the method returns. A cost of 50
	/// opens the confirmation dialog, whose OK callback sends the request.
	/// </summary>
	private void DiamondBuy_OnClick(GameObject obj)
	{
		// 消耗钻石购买
		if ((m_ItemType == ResourceRetrieveItemType.Item_reputation) && Singleton<sdGlobalDatabase>.Instance.mainChar != null)
		{
    		// 检查下钻石数量足够与否
    		sdPlayerProperty prop = (sdPlayerProperty)Singleton<sdGlobalDatabase>.Instance.mainChar.Property;
    		ulong numHave = (ulong)prop.Cash + (ulong)prop.NonCash;
    		
    		MSGCOLOR colorCash = MSGCOLOR.Yellow;
    		
    		ulong numCost = (ulong)Singleton<ResourceRetrieveMsg>.Instance.m_PVPBuyRewardCost;
    		if(numCost > numHave)
    		{
    			colorCash = MSGCOLOR.Red;
    			Singleton<sdUICharacter>.Instance.ShowMsgLine("鑽石不足！", colorCash);
				return;
    		}
    		else
    		{
    			// 确认消耗钻石操作
    			Singleton<sdUICharacter>.Instance.ShowOkCanelMsg("確認花費[FFEE00]" + numCost + "鑽石[FFFFFF]資源找回？", DiamondBuyReputation_Confirm, null, 0, -710f);
    		}
			
			return;
		}
		
		// Exp rows have no diamond branch, so a diamond click on them does nothing.
		if ((m_ItemType == ResourceRetrieveItemType.Item_PetStone) && Singleton<sdGlobalDatabase>.Instance.mainChar != null)
		{
    		// 检查下钻石数量足够与否
    		sdPlayerProperty prop = (sdPlayerProperty)Singleton<sdGlobalDatabase>.Instance.mainChar.Property;
    		ulong numHave = (ulong)prop.Cash + (ulong)prop.NonCash;
    		
    		MSGCOLOR colorCash = MSGCOLOR.Yellow;
    		
    		ulong numCost = (ulong)Singleton<ResourceRetrieveMsg>.Instance.m_PTBuyRewardCost;
    		if(numCost > numHave)
    		{
    			colorCash = MSGCOLOR.Red;
    			Singleton<sdUICharacter>.Instance.ShowMsgLine("鑽石不足！", colorCash);
				return;
    		}
    		else
    		{
    			// 确认消耗钻石操作
    			Singleton<sdUICharacter>.Instance.ShowOkCanelMsg("確認花費[FFEE00]" + numCost + "鑽石[FFFFFF]資源找回？", DiamondBuyPetStone_Confirm, null, 0, -710f);
    		}
			
			return;
		}
	}
	
	private void DiamondBuyReputation_Confirm()
	{
		sdActorMsg.Send_SC_OL_GET_RESOURCE_REWARDS_REQ(HeaderProto.EGetOLRewardType.EGetOLRewardType_BuyPVP);
	}
	
	private void DiamondBuyPetStone_Confirm()
	{
		sdActorMsg.Send_SC_OL_GET_RESOURCE_REWARDS_REQ(HeaderProto.EGetOLRewardType.EGetOLRewardType_BuyPT);
	}
	
	/// <summary>
	/// Qualities 1 to 5 map to IconFrame1 to IconFrame5, and any other value falls back to
	/// IconFrame1. The "color" child is switched on each time.
	/// </summary>
	public void SetIconColor(GameObject m_Reward, int iQuility)
	{
		if (m_Reward != null)
		{
			GameObject color = m_Reward.transform.FindChild("color").gameObject;
			color.SetActive(true);
			UISprite sprite = color.GetComponent<UISprite>();
			if (iQuility == 1)
			{
				sprite.spriteName = "IconFrame1";
			}
			else if (iQuility == 2)
			{
				sprite.spriteName = "IconFrame2";
			}
			else if (iQuility == 3)
			{
				sprite.spriteName = "IconFrame3";
			}
			else if (iQuility == 4)
			{
				sprite.spriteName = "IconFrame4";
			}
			else if (iQuility == 5)
			{
				sprite.spriteName = "IconFrame5";
			}
			else    // Unkown
			{
				sprite.spriteName = "IconFrame1";
			}
		}
	}
}
