/*
 * On click, calls SDNetGlobal.disConnect and then loads the scene named login.
 */
using UnityEngine;

public class BackToSelServer : MonoBehaviour
{
    void OnClick()
    {
        SDNetGlobal.disConnect();
        Application.LoadLevel("login");
    }

}
