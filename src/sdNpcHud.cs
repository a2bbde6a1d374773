/*
 * Gives a town NPC its name label and its click action. SetName looks up the NPC's config by its
 * GameObject name and writes a two-line name into both name text meshes. OnClick maps the NPC type
 * to a UI action, in most cases by finding a named button and invoking its click handler.
 */
using UnityEngine;

public class sdNpcHud : MonoBehaviour
{
    public eNpcType m_eNpcType;


    public Transform m_transform;
    public float m_distance = 15;

    public string m_name = string.Empty;
    // Use this for initialization
    void Awake ()
    {
        // Awake overwrites any inspector value with this object's own transform, which SetName
        // then searches.
        m_transform = this.transform;
        
	}

    public void SetName()
    {
       sdHashtable info_table= sdConfDataMgr.Instance().GetNpcInformationValueByPreferb(this.gameObject.name);
       if (info_table != null)
       {
           // Expects the child path NpcHUD/Name, with NameBG under Name; both meshes receive the
           // same first-name and second-name text.
           TextMesh name = m_transform.FindChild("NpcHUD").transform.FindChild("Name").transform.GetComponent<TextMesh>();
           TextMesh namebg = m_transform.FindChild("NpcHUD").transform.FindChild("Name").transform.FindChild("NameBG").transform.GetComponent<TextMesh>();
           name.text = info_table["FirstName"].ToString() + "\n" + info_table["SecondName"].ToString();
           namebg.text = info_table["FirstName"].ToString() + "\n" + info_table["SecondName"].ToString();
       }
    }
	// Update is called once per frame
	void Update () 
    {

	}

    public void OnClick()
    {
        // Each button is found by GameObject name at click time, so it must exist and be active in
        // the scene at that moment; types without a case do nothing.
        switch (m_eNpcType)
        {
            case eNpcType.eNT_PVP:
                UnityEngine.GameObject.Find("Btn_Pvp").GetComponent<sdRoleWndButton>().OnClick();
                break;
            case eNpcType.eNT_PetShop:
                UnityEngine.GameObject.Find("petshop").GetComponent<sdBuyLivePointBtn>().OnClick();
            	break;
            case eNpcType.eNT_MysterShop:
                UnityEngine.GameObject.Find("sercetshop").GetComponent<sdRoleWndButton>().OnClick();
                break;
            case eNpcType.eNT_Act:
                UnityEngine.GameObject.Find("Btn_Act").GetComponent<sdRoleWndButton>().OnClick();
                break;
            case eNpcType.eNT_World1:
				// Both world NPC types open the world map through the town UI.
				case eNpcType.eNT_World2:
                Singleton<sdUICharacter>.Instance.GetTownUI().GetComponent<sdTown>().ShowWorldmap(false);
                break;
            case eNpcType.eNT_Guild:
                UnityEngine.GameObject.Find("Btn_Guild").GetComponent<sdRoleWndButton>().OnClick();
                break;
            case eNpcType.eNT_Quest:
                Singleton<MissionPanel2>.Instance.OpenPanel();
                break;
            case eNpcType.eNT_ItemUp:
                UnityEngine.GameObject.Find("Btn_DoItemup").GetComponent<sdRoleWndButton>().OnClick();
                break;
            default:
                break;
        }
        
    }
}
