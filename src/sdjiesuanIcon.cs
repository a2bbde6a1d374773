/*
 * Displays one participant's experience gain, either the player character or a pet, and updates
 * its level bar. SetRole or SetPet picks the subject and icon, and SetLevel seeds the starting
 * level and experience. ChangeLevel then adds experience, rolls over levels and updates the bar
 * and level label. Its pet branch relies on the ID that SetPet stored, and after SetNoExp that
 * branch only redraws.
 */
using System;
using UnityEngine;

public class sdjiesuanIcon : MonoBehaviour
{

    /// <summary>
    /// Set by SetRole; it selects the role branch of ChangeLevel.
    /// </summary>
    public bool isRole = false;
    private UInt64 petId;
    public int curLv;
    public int curExp;
    public GameObject lvUp;
    /// <summary>
    /// Cleared by SetNoExp; only the pet branch of ChangeLevel checks it.
    /// </summary>
    bool bGetExp = true;

    public void SetNoExp()
    {
        bGetExp = false;
        this.transform.FindChild("value").GetComponent<UILabel>().text = "EXP+0";
    }
    public bool CanGetExp()
    {
        return bGetExp;
    }

    //设置宠物
    public void SetPet(UInt64 id, int exp)
    {
        // An unknown pet ID leaves the icon untouched and petId unset. Each child lookup is
        // checked, so missing children are skipped.
        sdPetProperty pet = Singleton<sdNewPetMgr>.Instance.GetPetInfo(id);
        if (pet != null)
        {
            petId = id;
            if (this.transform.FindChild("color") && this.transform.FindChild("color").GetComponent<UISprite>())
            {
                this.transform.FindChild("color").GetComponent<UISprite>().spriteName = sdConfDataMgr.Instance().GetPetQuilityBorder(pet.Ability);
            }

            if (this.transform.FindChild("icon") && this.transform.FindChild("icon").GetComponent<UISprite>())
                this.transform.FindChild("icon").GetComponent<UISprite>().spriteName = pet.Icon;
            if (this.transform.FindChild("value") && this.transform.FindChild("value").GetComponent<UILabel>())
                this.transform.FindChild("value").GetComponent<UILabel>().text = "EXP+" + exp;
        }
    }

    void LoadAvatarHeadAtlas(int iGender, int iHairStyle, int iHairColor)
    {
        sdConfDataMgr.Instance().SetHeadPic(iGender, iHairStyle, iHairColor, this.transform.FindChild("icon").GetComponent<UISprite>());
    }
    // 设置角色
    public void SetRole(int exp)
    {
        isRole = true;
        // The head picture comes from the last selected role's gender, hair style and skin color;
        // if there is no such role, the icon keeps its sprite.
        sdPlayerInfo lastRole = SDNetGlobal.GetLastSelectRole();
        if (lastRole != null)
        {
            LoadAvatarHeadAtlas(lastRole.mGender, lastRole.mHairStyle, lastRole.mSkinColor);
        }

        this.transform.FindChild("value").GetComponent<UILabel>().text = "EXP+" + exp;

        this.transform.FindChild("color").GetComponent<UISprite>().spriteName = sdConfDataMgr.Instance().GetRoleQuilityBorder(Singleton<sdGlobalDatabase>.Instance.mainChar.MilitaryLevel);
    }

    /// <summary>
    /// 设置等级
    /// </summary>
    public void SetLevel(int level, int exp)
    {
        // 这是当前等级
        this.curLv = level;
        this.curExp = exp;
        this.transform.FindChild("lv").GetComponent<UILabel>().text ="Lv." + curLv;
    }

    /// <summary>
    /// 加经验
    /// </summary>

    public bool ChangeLevel(int exp,ref bool hasUp)
    {
        // Returns true when the threshold for the reached level is 0, which is treated as max
        // level. hasUp reports whether this call turned the level-up marker on.
        bool isLvUp = false;
        bool isMaxLv = false;
        if (isRole == true)
        {
            this.curExp += exp;
            int curExpMax = sdConfDataMgr.Instance().GetLevelExp(Singleton<sdGlobalDatabase>.Instance.mainChar.Property.BaseJob, curLv);
            if (curExpMax > curExp)
            {
                this.transform.FindChild("bar").GetComponent<UISprite>().fillAmount = (float)curExp / (float)curExpMax;
            }
            else
            {
                // Rolls over levels while the experience covers the threshold. For example, level
                // 5 with 80 exp gaining 50 against 100 needed leaves 30 exp at level 6; with 120
                // needed there, the bar fills to 0.25. A threshold of 0 stops the loop.
                while (curExp >= curExpMax && curExpMax != 0)
                {
                    curExp = curExp - curExpMax;
                    curLv++;
                    curExpMax = sdConfDataMgr.Instance().GetLevelExp(Singleton<sdGlobalDatabase>.Instance.mainChar.Property.BaseJob, curLv);
                    isLvUp = true;
                }
                if (curExpMax == 0)
                {
                    this.transform.FindChild("bar").GetComponent<UISprite>().fillAmount = 1.0f;
                    isMaxLv = true;
                }
                else
                {
                    this.transform.FindChild("bar").GetComponent<UISprite>().fillAmount = (float)curExp / (float)curExpMax;
                }

            }
        }
        else
        {
            sdPetProperty pet = Singleton<sdNewPetMgr>.Instance.GetPetInfo(petId);
            int curExpMax = (int)Singleton<sdNewPetMgr>.Instance.GetPetCurLevelNeedExp(pet.TemplateID, curLv);
            // After SetNoExp, the pet's bar and level are only redrawn from the current values,
            // and no experience is added.
            if (!bGetExp)
            {
                this.transform.FindChild("bar").GetComponent<UISprite>().fillAmount = (float)this.curExp / (float)curExpMax;
                this.transform.FindChild("lv").GetComponent<UILabel>().text = "Lv." + curLv;
                return false;
            }
            this.curExp += exp;
            if (curExpMax > curExp)
            {
                this.transform.FindChild("bar").GetComponent<UISprite>().fillAmount = (float)curExp / (float)curExpMax;
            }
            else
            {
                while (curExp >= curExpMax && curExpMax != 0)
                {
                    curExp = curExp - curExpMax;
                    curLv++;
                    curExpMax = (int)Singleton<sdNewPetMgr>.Instance.GetPetCurLevelNeedExp(pet.TemplateID, curLv);
                    isLvUp = true;
                }
                if (curExpMax == 0)
                {
                    isMaxLv = true;
                    this.transform.FindChild("bar").GetComponent<UISprite>().fillAmount = 1.0f;
                }
                else
                {
                    this.transform.FindChild("bar").GetComponent<UISprite>().fillAmount = (float)curExp / (float)curExpMax;
                }

            }
        }
        hasUp = false;
        // The marker is activated once. Later level-ups leave hasUp false because the marker is
        // already active.
        if (isLvUp && !lvUp.active)
        {
            lvUp.SetActive(true);
            hasUp = true;
        }
        this.transform.FindChild("lv").GetComponent<UILabel>().text = "Lv." + curLv;
        return isMaxLv;
    }
}
