/*
 * Shows a pet icon for a given pet id and opens that pet's avatar view when clicked; an id of 0
 * hides the button.
 */
using UnityEngine;

public class sdFriPetBtn : MonoBehaviour 
{
    public ulong tid;
    public GameObject bg;

    public void SetInfo(ulong id)
    {
        if (id == 0)
        {
            gameObject.SetActive(false);
        }
        else 
        {
            gameObject.SetActive(true);
        }

        tid = id;

        // The template lookup runs even for id 0; the icon only changes when both bg and a
        // template exist.
        sdPetProperty property = sdConfDataMgr.Instance().GetPetTemplate((uint)id);
        if (bg != null && property != null)
        {
            bg.GetComponent<UISprite>().spriteName = property.Icon;
        }
    }

    void OnClick()
    {
        Singleton<sdUICharacter>.Instance.ShowFriPetAvatar(tid);
    }

}
