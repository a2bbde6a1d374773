/*
 * Counts loot pickups on two labels and animates the money label up to a target. AddItem raises
 * either the item count or the money target and its per-step increment, which Update then applies
 * on unscaled time. Show chooses and restyles the visible icon groups before the grid re-lays them
 * out. Start hides the template item and registers the panel with the sdUICharacter singleton.
 */
using System.Collections;
using UnityEngine;
public class sdLootPanel : MonoBehaviour {
    public GameObject copyItem;
    public int MaxLootItem = 2;
    int itemNum;
    int money;
    public UILabel moneyLbl;
    public UILabel itemLbl;
    Hashtable itemList = new Hashtable();
    public UIGrid grid;
    int ToMoney;
    int deltMoney;
    float time;
    /// <summary>
    /// Zeroing ToMoney also halts any running count-up in Update.
    /// </summary>
    public void Clear(){
        itemNum=0;
        ToMoney=0;
        money=0;
        deltMoney=0;
        moneyLbl.text="x 0";
        itemLbl.text="x 0";
    }
    /// <summary>
    /// Every visible branch rewrites sprite, size, scale and x position, so switching modes does
    /// not leave an earlier layout behind.
    /// </summary>
    public void Show(bool bItem,bool bMoney){
        if(!bItem && !bMoney){
            gameObject.SetActive(false);
        }
        else {
            gameObject.SetActive(true);
        }
        
        // With one kind of loot, its group gets the larger 70x70 sprite and its label is scaled by
        // 1.4 and moved to x 40.
        if(!bItem && bMoney){
            ((itemLbl).transform.parent).gameObject.SetActive(false);
            ((moneyLbl).transform.parent).gameObject.SetActive(true);
            ((moneyLbl).transform.parent).GetComponent<UISprite>().spriteName = "tg8";
            ((moneyLbl).transform.parent).GetComponent<UISprite>().width = 70;
            ((moneyLbl).transform.parent).GetComponent<UISprite>().height = 70;
            (moneyLbl).transform.localScale = Vector3.one * 1.4f;
            Vector3 vec = (moneyLbl).transform.localPosition;
            vec.x = 40;
            (moneyLbl).transform.localPosition = vec;
        }
        if(!bMoney && bItem){
            ((moneyLbl).transform.parent).gameObject.SetActive(false);
            ((itemLbl).transform.parent).gameObject.SetActive(true);
            ((itemLbl).transform.parent).GetComponent<UISprite>().spriteName = "tg7";
            ((itemLbl).transform.parent).GetComponent<UISprite>().width = 70;
            ((itemLbl).transform.parent).GetComponent<UISprite>().height = 70;
            (itemLbl).transform.localScale = Vector3.one * 1.4f;
            Vector3 vec = (itemLbl).transform.localPosition;
            vec.x = 40;
            (itemLbl).transform.localPosition = vec;
        }
        if(bMoney && bItem){
            ((moneyLbl).transform.parent).gameObject.SetActive(true);
            ((itemLbl).transform.parent).gameObject.SetActive(true);
            ((moneyLbl).transform.parent).GetComponent<UISprite>().spriteName = "icon_jinb";
            ((moneyLbl).transform.parent).GetComponent<UISprite>().width = 58;
            ((moneyLbl).transform.parent).GetComponent<UISprite>().height = 54;
            (moneyLbl).transform.localScale = Vector3.one;
            Vector3 vec = (moneyLbl).transform.localPosition;
            vec.x = 30;
            (moneyLbl).transform.localPosition = vec;
            ((itemLbl).transform.parent).GetComponent<UISprite>().spriteName = "tg4";
            ((itemLbl).transform.parent).GetComponent<UISprite>().width = 54;
            ((itemLbl).transform.parent).GetComponent<UISprite>().height = 46;
            (itemLbl).transform.localScale = Vector3.one;
            vec = (itemLbl).transform.localPosition;
            vec.x = 30;
            (itemLbl).transform.localPosition = vec;
        }
        grid.Reposition();
    }
    void Update(){
        if(ToMoney!=0){
            time+=Time.unscaledDeltaTime;
            // Steps begin once accumulated unscaled time exceeds 0.1 seconds, and from then on
            // each frame adds one step.
            if(time>0.1f){
                money+=deltMoney;
                // The last step can overshoot, so the value is clamped to the target and the
                // animation state is cleared.
                if(money>=ToMoney){
                    money = ToMoney;
                    ToMoney = 0;
                    deltMoney = 0;
                }
                moneyLbl.text = "x " + money;
            }
        }
    }
    void Start () {
	    if(copyItem!=null){
            sdLootItem item =copyItem.GetComponent<sdLootItem>();
            if(item!=null){
                item.index = 0;
                itemList.Add(0,item);
            }
            copyItem.SetActive(false);
        }
        itemNum = 0;
        Singleton<sdUICharacter>.Instance.lootPanel = this;
	}
    public void AddItem(LootType type,int info){
        if(type==LootType.Money){
            // When idle, the target starts from the shown amount; during an animation, further
            // pickups add to the pending target.
            if(ToMoney==0){
                ToMoney = money + info;
            }
            else ToMoney += info;
            // The remaining gap is split into about 20 steps. Showing 100 and gaining 50 gives
            // (150-100)/20 = 2 per step. A gain of 10 gives 0, which is raised to 1 so the count
            // still ends.
            deltMoney = (ToMoney - money)/20;
            if(deltMoney==0){
                deltMoney =1 ;
            }
        }else {
            // For items, info is ignored and only the count changes.
            itemNum++;
            itemLbl.text = "x " + itemNum;
        }
    }
    void Reposition(){
        for(int i=0;i<MaxLootItem;i++){
            if(itemList.ContainsKey(i)){
                sdLootItem item = itemList[i] as sdLootItem;
                Vector3 vec = item.transform.localPosition;
                // Lower indices sit higher: with MaxLootItem 2, index 0 goes to y 180 and index 1
                // to y 90.
                vec.y = (MaxLootItem - item.index) * 90;
                item.transform.localPosition = vec;
            }
        }
    }
}
