/*
 * Switches the character screen's pet-drug slot between an "equiped" child, which shows the linked
 * pet's icon, and an "unequiped" child. It refreshes on enable and whenever sdUICharacter raises
 * mNotifyPetDrugEquip. Clicking the slot opens the pet-drug window.
 */
#region

using UnityEngine;
using Object = UnityEngine.Object;

#endregion

class sdPetDrugEnterWnd : MonoBehaviour
{
    private GameObject petDrugUnEquip;
    private GameObject petDrugEquip;

    void Awake()
    {
        UIEventListener.Get(gameObject).onClick = ShowPetDrugWnd;

        petDrugUnEquip = gameObject.transform.FindChild("unequiped").gameObject;
        petDrugEquip = gameObject.transform.FindChild("equiped").gameObject;

        sdUICharacter.Instance.mNotifyPetDrugEquip += RefreshPetDrug;
    }

    void ShowPetDrugWnd(GameObject obj)
    {
        sdUICharacter.Instance.ShowPetDrugWnd(true);
    }

    public void OnEnable()
    {
        RefreshPetDrug();
    }

    public void RefreshPetDrug()
    {
        // The handler stays registered on sdUICharacter, so a notification can arrive after this
        // component is destroyed. Unity's overloaded == makes this check true in that case, so the
        // method returns instead of touching destroyed children. A disabled slot waits for
        // OnEnable instead.
        if (this == null || enabled == false)
        {
            return;
        }
        sdGameItem equipPetDrug = Singleton<sdGameItemMgr>.Instance.GetEquipPetDrugItem();

        if (equipPetDrug == null)
        {
            petDrugEquip.SetActive(false);
            petDrugUnEquip.SetActive(true);
        }
        else
        {
            petDrugEquip.SetActive(true);
            petDrugUnEquip.SetActive(false);
            UISprite spriteIcon = petDrugEquip.transform.FindChild("Sprite_icon").GetComponent<UISprite>();
            sdHashtable allPetDrug = sdConfDataMgr.Instance().GetTable("petdrug");
            // The equipped item's template ID is the key into the petdrug table. Its petid picks
            // the pet template, and the slot shows that pet's icon name with "_y" appended.
            sdHashtable petDrugConf = allPetDrug[equipPetDrug.templateID] as sdHashtable;
            sdPetProperty petProperty = (sdPetProperty)sdConfDataMgr.Instance().GetPetTemplate(
                (uint)(int)petDrugConf["petid"]);
            spriteIcon.spriteName = petProperty.Icon + "_y";
        }
    }
}
