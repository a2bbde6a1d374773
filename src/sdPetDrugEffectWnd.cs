/*
 * Shows a pet drug's effect panel. Refresh looks up the drug's row in the "petdrug" config table,
 * fills the name and description labels, and writes one label for each buff ID in that row. Both
 * the use button and the grey background close the panel through
 * sdUICharacter.showPetDrugEffectWnd(false, 0).
 */
#region

using UnityEngine;
using Object = UnityEngine.Object;

#endregion

public class sdPetDrugEffectWnd : MonoBehaviour
{
    void Awake()
    {
        GameObject obj = gameObject.transform.FindChild("Frame/ButtonUse").gameObject;
        UIEventListener.Get(obj).onClick = Close_Click;

        GameObject closeBg = gameObject.transform.FindChild("bg_grey2").gameObject;
        UIEventListener.Get(closeBg).onClick = Close_Click;
    }

    void Close_Click(GameObject obj)
    {
        sdUICharacter.Instance.showPetDrugEffectWnd(false, 0);
    }

    public void Refresh(int petdrugID)
    {
        sdHashtable allPetDrug = sdConfDataMgr.Instance().GetTable("petdrug");
        sdHashtable petDrugConf = null;
        // If the ID is missing, petDrugConf stays null and the method returns early, so the labels
        // keep whatever they showed before.
        if (allPetDrug.ContainsKey(petdrugID) == true)
        {
            petDrugConf = allPetDrug[petdrugID] as sdHashtable;
        }

        if (petDrugConf == null)
        {
            return;
        }
        sdItemProperty itemProp = sdConfDataMgr.Instance().GetItemById(petdrugID);

        bool have = Singleton<sdGameItemMgr>.Instance.GetItemByTid(petdrugID) != null;
        

        int petId = int.Parse(petDrugConf["petid"].ToString());
        sdPetProperty petProperty = Singleton<sdNewPetMgr>.Instance.GetPetByTemplateID(petId);

        UILabel lb_name = gameObject.transform.FindChild("Frame/Label_name").GetComponent<UILabel>();
        lb_name.text = itemProp.ShowName;

        UILabel lb_desc = gameObject.transform.FindChild("Frame/Label_desc").GetComponent<UILabel>();
        lb_desc.text = "[ffbb6a]藥劑效果：[ffffff]" + petDrugConf["desc"].ToString();

        // Example: a buffid of "101;102;103" fills Label_break0, Label_break1 and Label_break2, so
        // the prefab needs one label for each entry. Row 0 gets the no-breakthrough prefix, and
        // row i gets breakthrough i.
        string[] sBuffID = petDrugConf["buffid"].ToString().Split(';');
        for (int i = 0; i < sBuffID.Length; i++)
        {
            UILabel label= gameObject.transform.FindChild("Frame/Label_break" + i.ToString()).GetComponent<UILabel>();
            SBuffProperty prop = sdConfDataMgr.Instance().m_Buff[int.Parse(sBuffID[i])] as SBuffProperty;
            if (i==0)
            {
                label.text ="未突破：" + prop.szDescription_DESCRIPTION_LEN_;
            }
            else
            {
                label.text = "突破" + i.ToString()+ "：" + prop.szDescription_DESCRIPTION_LEN_;
            }
           
			// Row i is green when i <= petProperty.Tupo. For example, Tupo 1 turns rows 0 and 1
			// green and leaves row 2 grey. If the player lacks the pet or does not own the drug,
			// every row is grey.
			label.color = ((petProperty == null) || (i > petProperty.Tupo) || (have == false)) ? Color.grey : Color.green;
        }
    }

}
