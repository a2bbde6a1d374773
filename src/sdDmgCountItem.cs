/*
 * Shows one combatant's row in a damage summary: three bars for dmg, def and cur, each with a
 * fill, a one-decimal percentage and a raw number, plus a head icon. SetInfo chooses where the
 * icon comes from by the isEnemy and isPet flags. It looks up pet templates, the player's own
 * pets, characters in the current level or the login player list. SetInfo2 takes the appearance
 * values straight from its argument. Passing null to either method hides the row.
 */
using UnityEngine;

public class sdDmgCountItem : MonoBehaviour {

    public UISprite icon;
    public UISprite color;
    public UISprite dmgPic;
    public UISprite defPic;
    public UISprite curPic;
    public UILabel dmgPer;
    public UILabel defPer;
    public UILabel curPer;
    public UILabel dmgNum;
    public UILabel defNum;
    public UILabel curNum;

    /// <summary>
    /// Passes the third argument on as hair colour; both callers supply a skin colour value there.
    /// </summary>
    void LoadAvatarHeadAtlas(int iGender, int iHairStyle, int iHairColor)
    {
        sdConfDataMgr.Instance().SetHeadPic(iGender, iHairStyle, iHairColor, icon);
    }



    public void SetInfo(sdDmgInfo info)
    {
        if (info == null)
        {
            gameObject.SetActive(false);
            return;
        }
        // Percentages are on a 0–100 scale; for example, dmgPer 37.5 gives a fill of 0.375 and the
        // label "37.5%".
        dmgPic.fillAmount = info.dmgPer / 100;
        dmgPer.text = info.dmgPer.ToString("0.0") + "%";
        dmgNum.text = info.dmg.ToString();

        defPic.fillAmount = info.defPer / 100;
        defPer.text = info.defPer.ToString("0.0") + "%";
        defNum.text = info.def.ToString();

        curPic.fillAmount = info.curPer / 100;
        curPer.text = info.curPer.ToString("0.0") + "%";
        curNum.text = info.cur.ToString();

        if (info.isEnemy)
        {
			if(info.isPet)
			{
				UISprite iconSprite = icon.GetComponent<UISprite>();
                if (iconSprite != null)
                {
                    // An enemy pet's icon comes from its template, looked up by id cast to uint,
                    // and its border from info.ability. With no template the method returns and
                    // leaves the icon as it was.
                    sdPetProperty petCfgInfo = sdConfDataMgr.Instance().GetPetTemplate((uint)info.id);
                    if (petCfgInfo == null)
                    {
                        return;
                    }
					
					Singleton<sdUICharacter>.Instance.LoadAtlas("UI/Icon/$icon_item_99/item_99.prefab", iconSprite, petCfgInfo.Icon.ToString());
					
					color.spriteName= sdConfDataMgr.Instance().GetItemQuilityBorder(info.ability);
				    Debug.Log("info.ability ==== "+info.ability);
                }
			}
			else
			{
                // An enemy character is found by DBID among the network characters in the current
                // level. If it is not found, the icon stays unchanged.
                sdGameActor actor = sdGameLevel.instance.FindNetCharByDBID(info.id);
                if (actor == null)
                    return;
				
                LoadAvatarHeadAtlas(actor.Gender, actor.HairStyle, actor.SkinColor);
			}
		

           
        }
        else 
        {
            if (info.isPet)
            {				
				UISprite iconSprite = icon.GetComponent<UISprite>();
                if (iconSprite != null)
                {
					// An own pet not found in the pet manager is drawn from the fighting friend's
					// pet, using that pet's icon and ability.
					sdPetProperty p = Singleton<sdNewPetMgr>.Instance.GetPetInfo(info.id);
					
                    if (p == null)
                    {
                        Singleton<sdUICharacter>.Instance.LoadAtlas("UI/Icon/$icon_item_99/item_99.prefab", iconSprite, Singleton<sdFriendMgr>.Instance.fightFriend.petInfo.Icon.ToString());
						color.spriteName= sdConfDataMgr.Instance().GetItemQuilityBorder(Singleton<sdFriendMgr>.Instance.fightFriend.petInfo.Ability);
                    }
                    else
                    {
                        Singleton<sdUICharacter>.Instance.LoadAtlas("UI/Icon/$icon_item_99/item_99.prefab", iconSprite, p.Icon.ToString());
						color.spriteName= sdConfDataMgr.Instance().GetItemQuilityBorder(p.Ability);
						
                    }

                }
            }
            else 
            {
				// The main character's looks come from the login list entry of the last selected
				// role, not from a level lookup.
				if( info.id==Singleton<sdGlobalDatabase>.Instance.mainChar.DBID)
				{
					sdPlayerInfo actor =SDNetGlobal.playerList[SDNetGlobal.lastSelectRole] ;
					
                    if (actor != null)
                    {
                        LoadAvatarHeadAtlas(actor.mGender, actor.mHairStyle, actor.mSkinColor);
                    }
					
				}
				else
				{
                   sdGameActor actor = sdGameLevel.instance.FindNetCharByDBID(info.id);
                    if (actor == null)
                        return;
				
                   LoadAvatarHeadAtlas(actor.Gender, actor.HairStyle, actor.SkinColor);
					
				 }
				
                
            }
        }
    }

    /// <summary>
    /// Same bar layout as SetInfo, but the head comes from gender, hair style and skin colour
    /// carried in the info itself.
    /// </summary>
    public void SetInfo2(sdDmgInfo2 info)
    {
        if (info == null)
        {
            gameObject.SetActive(false);
            return;
        }
        dmgPic.fillAmount = info.dmgPer / 100;
        dmgPer.text = info.dmgPer.ToString("0.0") + "%";
        dmgNum.text = info.dmg.ToString();

        defPic.fillAmount = info.defPer / 100;
        defPer.text = info.defPer.ToString("0.0") + "%";
        defNum.text = info.def.ToString();

        curPic.fillAmount = info.curPer / 100;
        curPer.text = info.curPer.ToString("0.0") + "%";
        curNum.text = info.cur.ToString();

        LoadAvatarHeadAtlas(info.Gender, info.HairStyle, info.SkinColor);
    }
	
}
