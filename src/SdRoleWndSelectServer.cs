/*
 * Handles a click on a server entry. The object named Sprite_item1 only closes the server window.
 * Any other entry looks up row ID in the user's server list, copies that row's attributes into
 * SDNetGlobal, saves them, and refreshes the login UI.
 */
using UnityEngine;

public class SdRoleWndSelectServer : MonoBehaviour
{
    /// <summary>
    /// This is an index into the list from SDNetGlobal.GetServerList, not the ServerID attribute.
    /// </summary>
    public int ID = -1;	// 服务器ID
    // Use this for initialization
    void Start()
    {

    }

    void Update()
    {

    }

    void OnClick()
    {
        if (this.name == "Sprite_item1")  // 返回
        {
            Singleton<sdUICharacter>.Instance.ShowSelectSrvWnd(false);
        }
        else
        {
            int iSelectedId = ID;

            var list = SDNetGlobal.GetServerList(SDGlobal.userid);

            // An entry whose ID was never assigned keeps -1, so it returns here without changing
            // anything. An index at or past the end of the list does the same.
            if (iSelectedId < 0 || iSelectedId >= list.Count)
            {
                return;
            }

            JsonNode node = list[iSelectedId];

            // Each Parse throws on text that is not a number. Any fields assigned before the throw
            // keep their new values.
            SDNetGlobal.serverId = int.Parse(node.Attribute("ServerID"));
            SDNetGlobal.serverGroup = int.Parse(node.Attribute("GroupID"));
            SDNetGlobal.Login_IP = node.Attribute("IP");
            SDNetGlobal.Login_Port = ushort.Parse(node.Attribute("Port"));
            SDNetGlobal.serverName = node.Attribute("ServerName");
            SDNetGlobal.serverVersion = node.Attribute("GroupServerVersion");
            SDNetGlobal.serverStatus = node.Attribute("ServerStatus");
            LoginUI.SetVersionInfo(SDNetGlobal.serverVersion);

            // save
            SDNetGlobal.SaveSrvInfo();

            Singleton<sdUICharacter>.Instance.ShowSelectSrvWnd(false);

            sdUICharacter.RefreshLoginUI();

            Singleton<sdUICharacter>.Instance.ShowSelectSrvWnd(false);
        }
    }

}
