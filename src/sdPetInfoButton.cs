/*
 * On click, opens the pet info panel for petProp through the pet UI singleton; does nothing while
 * petProp is null.
 */
using UnityEngine;

public class sdPetInfoButton : MonoBehaviour
{
    public PetInfoTeam myTeam;

    public sdPetProperty petProp;

    // Use this for initialization
    private void Start()
    {

    }

    private void OnClick()
    {
        if (this.petProp != null)
        {
            Singleton<sdUIPetControl>.Instance.ActivePetChatLinkPnl(null, petProp, PetInfoType.InfoType);
        }
    }
}
