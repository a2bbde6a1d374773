/*
 * Fills one copy (stage) entry in a list from config data, then records the player's choice when
 * it is clicked. SetInfo reads the config row for an id and finds the matching entry in
 * sdLevelInfo.levelInfos. It then shows the EXP reward and either the role-level requirement or
 * the ticket cost. It also sets the name and background sprites and lays out the drop item icons.
 * OnClick uses the level id, role level and open flag that SetInfo stored, so SetInfo must run
 * first, and SetSelected swaps the selection sprite.
 */
using UnityEngine;

public class sdCopyIcon_1 : MonoBehaviour {

   public UISprite name;//name
   public UILabel limitNum;//限制条件
   public UISprite bg;//背景图 
   
	public sdItemIcon_1[]  itemList;

    public UISprite select;
	private bool  bSelect = false;
	private int curID;
	
	private int levelId;
	
	private int limitLv;
	
	private bool hasOpened;
	
	// display reward money and exp here:
	public UILabel moneyLbl;
	public UILabel expLbl;
	
	public UILabel tip;

    public void OnClick()
    {
		Singleton<sdUICharacter>.Instance.SelectCopy(this);
		// When SetInfo found the role level too low, hasOpened stays false and the scene id sent
		// is -1, so the copy is still selected but not marked as enterable.
		Singleton<sdTeamMgr>.Instance.CurSenceId = hasOpened ? curID : -1;
		Singleton<sdTeamMgr>.Instance.CurLevelId = levelId;
		Singleton<sdTeamMgr>.Instance.CurLimitLv = limitLv;
    }
	
	 public void	SetInfo(int id)
	{
		bool gray = false;
		
		// Reads the keys LevelID, RoleLevel, EXP, CostItemCount, Name and Back. If no levelInfos
		// entry matches levelId, only curID and the selection sprite change and the labels and
		// item slots keep their earlier content.
		sdHashtable table = sdConfDataMgr.Instance().GetCopyInfo(id);
		levelId = (int)table["LevelID"];
		hasOpened = false;
		
		limitLv = (int)table["RoleLevel"];
		
		for(int i=0;i<sdLevelInfo.levelInfos.Length;i++)
		{
			if(sdLevelInfo.levelInfos[i].ID == levelId)
			{
				expLbl.text = table["EXP"].ToString();
				
				// A main character below RoleLevel gets the red level text with limitNum's first
				// child hidden, and hasOpened stays false. Otherwise the ticket cost shows and the
				// copy counts as open.
				if(limitLv> Singleton<sdGlobalDatabase>.Instance.mainChar.Level)
				{
				  limitNum.text = string.Format("[{0}]{1}", sdConfDataMgr.Instance().GetColorHex(Color.red), string.Format(sdConfDataMgr.Instance().GetShowStr("LevelLimit1"), (limitLv)));
				  limitNum.transform.GetChild(0).gameObject.SetActive(false);
				}
				else
                {
					limitNum.transform.GetChild(0).gameObject.SetActive(true);
                    //限制条件
                    string tmpStr = string.Empty;
					
					int ticketCost = int.Parse(table["CostItemCount"].ToString());
						
					// Only the number turns red when tickets run short; for example, 2 tickets
					// against a cost of 3 shows a red 3 inside the NeedTicket1 text.
					if(Singleton<sdTeamMgr>.Instance.Ticket >= ticketCost)
					{
						 limitNum.text = string.Format(sdConfDataMgr.Instance().GetShowStr("NeedTicket1"), ticketCost);
					}
					else
					{
						string subStr = string.Format("[{0}]{1}[-]", sdConfDataMgr.Instance().GetColorHex(Color.red), ticketCost);
						limitNum.text = string.Format(sdConfDataMgr.Instance().GetShowStr("NeedTicket1"), subStr);
					}		
					hasOpened = true;
				}
					  name.spriteName = table["Name"].ToString(); 
					  name.MakePixelPerfect();
					  bg.spriteName=table["Back"].ToString();
					  
					
					//---> dropItem start here:
					int[] drop = sdLevelInfo.levelInfos[i].Drop;
					int k = 0;
					int n = 0, m = 0;
					// Four or fewer drops are shown to every job. Longer arrays are read as blocks
					// of four per base job, taking indices m to n-1. With 10 drops, job 4 shows
					// drop[4..7], and job 10 gets m=12 and n clipped to 10, so it shows none. Jobs
					// 8, 9 and any unlisted job keep m=n=0 and show no drops.
					if (drop.Length <= 4)
                    {
                        n = drop.Length;
                    }
					else
					{
					    int baseJob = Singleton<sdGlobalDatabase>.Instance.mainChar.BaseJob; 
						switch (baseJob)
					   {
						    case 1://战士
						    {
							    m = 0;
							    n = 4;                           
							    break;
						    }
						    case 4://神枪
						    {
							    m = 4;
							    n = 8; 
							    break;
						     } 
						    case 7://密探
						    {
							    m = 8;
							   n = 12; 
						       break;
						     }
						    case 10://电击
					        {                     
							    m =12;
							    n= 16;
							    break;
						     }
						    case 8://斩妖
						    {
							    break;
						     }
						     case 9://惊雷
						    {
							    break;
						     }
					     }
						 if(n > drop.Length)
                         {
                             n = drop.Length;
                          }
                       
					 }
					
					// k is the slot index and j the drop index. A zero id ends the list early.
					// Missing or null slots are skipped, but k still advances, so later drops keep
					// their positions.
					for(int j=m;j<n;k++,j++)
					{
						if(drop[j] == 0) break;
						
						if(itemList.Length <= k)
							continue;
						
						if(itemList[k] == null)
							continue;
						
						itemList[k].gameObject.SetActive(true);
						itemList[k].SetInfo((ulong)drop[j]);
                        if (gray)
                        {
							itemList[k].transform.FindChild("icon").GetComponent<UISprite>().color = new Color(0.5019608f, 0.5019608f, 0.5019608f);
							itemList[k].transform.FindChild("color").GetComponent<UISprite>().color = new Color(0.5019608f, 0.5019608f, 0.5019608f);
						}
						else
						{
							itemList[k].transform.FindChild("icon").GetComponent<UISprite>().color = Color.white;
							itemList[k].transform.FindChild("color").GetComponent<UISprite>().color = Color.white;
						}
					}
					
					// Hides the leftover slots up to the fourth, so an entry refilled with fewer
					// drops does not keep old icons.
					for(;k<4; k++)
					{
						if(itemList.Length <= k)
							continue;
						itemList[k].gameObject.SetActive(false);
					}
				
			
					break; // end I FOR 
				}
		}
		
		
		curID = id;

        // Every refill resets the sprite to the unselected "2" without touching bSelect.
        select.spriteName = "2";
	}

    /// <summary>
    /// Sprite "1" marks the selected entry and "2" an unselected one, and bSelect keeps the flag.
    /// </summary>
    public  void SetSelected(bool flag)
    {
        bSelect = flag;
        select.spriteName = flag ? "1" : "2";
    }
}
