/*
 * Drives a row of four sub-category tab buttons that filter fashion items in several windows. Each
 * button's GameObject name picks both the target and the button's position 0 to 3. The target is
 * the fashion mall or bag, or the transform, merge or enchant selection window. That position
 * indexes the subclass list given by GetTabKind. A click or an Init call moves the "select"
 * highlight onto this button, pushes the chosen subclass into the target window and refreshes it.
 * The Init variants ending in 2 only move the highlight.
 */
using UnityEngine;
using System.Collections.Generic;

public class FashionChooseButton : MonoBehaviour
{
    /// <summary>
    /// Subclass for each button position, filled by GetTabKind. It must hold at least as many
    /// entries as the highest position in use, or the index is out of range.
    /// </summary>
    private List<int> ChooseItemSubClass = new List<int>();
    /// <summary>
    /// Sibling button names for each context. They must match the GameObjects under the same parent
    /// exactly, because OnClick and the SetGouState methods both look buttons up by these strings.
    /// </summary>
    private string[] chooseButtonName = { "firstbutton", "secondbuttton", "thirdbutton", "fourthbutton" };
    private string[] chooseButtonNameInTransform = { "firstbutton_T", "secondbuttton_T", "thirdbutton_T", "fourthbutton_T" };
    private string[] chooseButtonNameInMerge = { "firstbutton_M", "secondbuttton_M", "thirdbutton_M", "fourthbutton_M" };
    private string[] chooseButtonNameInEnchants = { "firstbutton_E", "secondbuttton_E", "thirdbutton_E", "fourthbutton_E" };
    /// <summary>
    /// Category labels used by SetName; valid indices are 0 to 7.
    /// </summary>
    private string[] chooseName = { "帽子", "上裝", "下裝", "頭飾", "面飾", "背部", "武器", "特效" };
    
    void Start ()
    {
    }
	
    void Update ()
    {
    }

    public void GetTabKind(List<int> index)
    {
        // Keeps the caller's list reference rather than a copy, so later changes to that list
        // change what the buttons select.
        ChooseItemSubClass = index;
    }

    /// <summary>
    /// The four name tables use distinct suffixes, so a button matches at most one table and only
    /// one target window is updated per click.
    /// </summary>
    void OnClick()
    {
        for (int i = 0; i < chooseButtonName.Length; i++)
        {
            if (this.gameObject.name == chooseButtonName[i])
            {
                this.SetGouState(this.gameObject);
                FashionWnd_2 fashionwnd = Singleton<sdUICharacter>.Instance.fashionWnd.GetComponent<FashionWnd_2>();
                UISprite Sprite_mall = fashionwnd.transform.FindChild("Sprite_bg/Sprite_bottom/Sprite_mall").GetComponent<UISprite>();
				// The mall sprite's name decides the target. "fs2" sends the subclass to the mall
				// type and refreshes the mall; any other name sends it to the bag type and
				// refreshes the bag.
				if (Sprite_mall.spriteName == "fs2")
				{
					fashionwnd.m_nFMallType = ChooseItemSubClass [i];
					fashionwnd.RefreshFMall (true);
				}
				else {
					fashionwnd.m_nFBagType = ChooseItemSubClass [i];
					fashionwnd.RefreshFBag ();
				}
                break;
            }
        }
        for (int i = 0; i < chooseButtonNameInTransform.Length; i++)
        {
            if (this.gameObject.name == chooseButtonNameInTransform[i])
            {
                this.SetGouStateInTransform(this.gameObject);

                FTransformSelectItemWnd_1 typewnd = Singleton<sdUICharacter>.Instance.FTransformSelectItemWnd_1.GetComponent<FTransformSelectItemWnd_1>();
                typewnd.nBtnType = ChooseItemSubClass[i];
                typewnd.RefreshItemsforTransform(typewnd.nBtnType);
            }
        }

        for (int i = 0; i < chooseButtonNameInMerge.Length; i++)
        {
            if (this.gameObject.name == chooseButtonNameInMerge[i])
            {
                this.SetGouStateInMerge(this.gameObject);

                FMergeSelectItemWnd_2 typewnd = Singleton<sdUICharacter>.Instance.FMergeSelectItemWnd_2.GetComponent<FMergeSelectItemWnd_2>();
                typewnd.nBtnType = ChooseItemSubClass[i];
				typewnd.SetRadioBtnStatus(typewnd.nBtnType);
                typewnd._RefreshItems(typewnd.nBtnType);

                // After the item list is rebuilt, lst is emptied and RefreshMerger redraws, so lst
                // starts empty for the new category.
                typewnd.lst.Clear();
                typewnd.RefreshMerger();
            }
        }
        for (int i = 0; i < chooseButtonNameInEnchants.Length; i++)
        {
            if (this.gameObject.name == chooseButtonNameInEnchants[i])
            {
                this.SetGouStateInEnchants(this.gameObject);

                FEnchantsSelectItemWnd_1 typewnd = Singleton<sdUICharacter>.Instance.FEnchantsSelectItemWnd_1.GetComponent<FEnchantsSelectItemWnd_1>();
                typewnd.nBtnType = ChooseItemSubClass[i];
                typewnd.SetRadioBtnStatus(typewnd.nBtnType);
                typewnd._RefreshItems(typewnd.nBtnType);
                // Switching enchant category also clears the fashion window's enchant choice list
                // and resets its status and frame display with 0.
                FashionWnd_2 fb = Singleton<sdUICharacter>.Instance.fashionWnd.GetComponent<FashionWnd_2>();
                if (fb != null)
                {
                    fb.ClearEnchantsChooseLst();
                    fb.ShowEnchantsFontsStatus(0);
                    fb.GetEnchantsFrameShow(0);
                }
            }
        }
    }

    private void SetGouState(GameObject obj)
    {
        // Clears the highlight on all four siblings, found through the parent, then lights this
        // button. Every sibling needs a "select" child.
        for (int i = 0; i < chooseButtonName.Length; i++)
        {
            obj.transform.parent.FindChild(chooseButtonName[i]).FindChild("select").gameObject.SetActive(false);
        }
        obj.transform.FindChild("select").gameObject.SetActive(true);
    }

    private void SetGouStateInTransform(GameObject obj)
    {
        for (int i = 0; i < chooseButtonNameInTransform.Length; i++)
        {
            obj.transform.parent.FindChild(chooseButtonNameInTransform[i]).FindChild("select").gameObject.SetActive(false);
        }
        obj.transform.FindChild("select").gameObject.SetActive(true);
    }

    private void SetGouStateInMerge(GameObject obj)
    {
        for (int i = 0; i < chooseButtonNameInMerge.Length; i++)
        {
            obj.transform.parent.FindChild(chooseButtonNameInMerge[i]).FindChild("select").gameObject.SetActive(false);
        }
        obj.transform.FindChild("select").gameObject.SetActive(true);
    }

    private void SetGouStateInEnchants(GameObject obj)
    {
        for (int i = 0; i < chooseButtonNameInEnchants.Length; i++)
        {
            obj.transform.parent.FindChild(chooseButtonNameInEnchants[i]).FindChild("select").gameObject.SetActive(false);
        }
        obj.transform.FindChild("select").gameObject.SetActive(true);
    }

    public void SetName(GameObject obj, int index)
    {
        UILabel name = obj.transform.FindChild("name").GetComponent<UILabel>();
        name.text = chooseName[index];
    }

    public void InitButtonState(bool isTouchMainButton = true)
    {
        // Highlights this button as the default. With isTouchMainButton false, the current mall or
        // bag type is kept and only the list refreshes. Otherwise the type is reset to entry 0 of
        // the subclass list.
        this.SetGouState(this.gameObject);
        FashionWnd_2 fashionwnd = Singleton<sdUICharacter>.Instance.fashionWnd.GetComponent<FashionWnd_2>();
		UISprite Sprite_mall = fashionwnd.transform.FindChild ("Sprite_bg/Sprite_bottom/Sprite_mall").GetComponent<UISprite> ();
		if (Sprite_mall.spriteName == "fs2") {
			if (isTouchMainButton) {
				fashionwnd.m_nFMallType = ChooseItemSubClass [0];
			}
			fashionwnd.RefreshFMall (true);
		} else {
			if (isTouchMainButton) {
				fashionwnd.m_nFBagType = ChooseItemSubClass [0];
			}
			fashionwnd.RefreshFBag ();
		}
    }

    public void InitButtonStateInTransform()
    {
        this.SetGouStateInTransform(this.gameObject);

        FTransformSelectItemWnd_1 typewnd = Singleton<sdUICharacter>.Instance.FTransformSelectItemWnd_1.GetComponent<FTransformSelectItemWnd_1>();
        // Init methods always take entry 0 of the subclass list, whichever button they are called
        // on.
        typewnd.nBtnType = ChooseItemSubClass[0];
        typewnd._RefreshItems(typewnd.nBtnType);
    }

    /// <summary>
    /// Moves the highlight without touching the target window's type or contents.
    /// </summary>
    public void InitButtonStateInTransform2()
    {
        this.SetGouStateInTransform(this.gameObject);
    }

    public void InitButtonStateInMerge()
    {
        this.SetGouStateInMerge(this.gameObject);

        FMergeSelectItemWnd_2 typewnd = Singleton<sdUICharacter>.Instance.FMergeSelectItemWnd_2.GetComponent<FMergeSelectItemWnd_2>();
        typewnd.nBtnType = ChooseItemSubClass[0];
        // Unlike the click path, lst is cleared and the merger redrawn before the item list is
        // rebuilt.
        typewnd.lst.Clear();
        typewnd.RefreshMerger();
        typewnd._RefreshItems(typewnd.nBtnType);
    }

    public void InitButtonStateInMerge2()
    {
        this.SetGouStateInMerge(this.gameObject);
    }

    public void InitButtonStateInEnchants()
    {
        this.SetGouStateInEnchants(this.gameObject);

        FEnchantsSelectItemWnd_1 typewnd = Singleton<sdUICharacter>.Instance.FEnchantsSelectItemWnd_1.GetComponent<FEnchantsSelectItemWnd_1>();
        typewnd.nBtnType = ChooseItemSubClass[0];
        typewnd._RefreshItems(typewnd.nBtnType);
        FashionWnd_2 fb = Singleton<sdUICharacter>.Instance.fashionWnd.GetComponent<FashionWnd_2>();
        if (fb != null)
        {
            fb.ClearEnchantsChooseLst();
            fb.ShowEnchantsFontsStatus(0);
            fb.GetEnchantsFrameShow(0);
        }
    }

    public void InitButtonStateInEnchants2()
    {
        this.SetGouStateInEnchants(this.gameObject);
    }
}
