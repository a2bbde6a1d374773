/*
 * Looks up the device's IPv4 address on a background thread at startup, and wraps the web helper's
 * URL builders and billing call with the fixed game value and a key per call. The static methods
 * need no instance; only clientIP depends on Start having run.
 */
using UnityEngine;
using System.Threading;
using System.Net;
using System.Net.Sockets;
   
public class ExternSDKManager : MonoBehaviour
{
	private static string _sGame = "YOUR_GAME_ID";
	//--------------------------------------------------------	Get Client Local IP
	public static string clientIP = string.Empty;

	void Start()
	{
		// Resolving the host name can block, so it runs off the main thread, and nothing waits for
		// it to finish.
		Thread getClientIP = new Thread(new ThreadStart(GetClientIP));
		getClientIP.Start();
	}

	private void GetClientIP()
	{
		string strHostName = Dns.GetHostName();
		IPHostEntry ipEntry = Dns.GetHostEntry(strHostName);
		
		foreach ( IPAddress addr in ipEntry.AddressList )
			
		{
			if ( addr.AddressFamily == AddressFamily.InterNetwork )
			{
				// Keeps only the first IPv4 entry, so IPv6 entries are skipped.
				clientIP = addr.ToString();
				break;
			}
		}
	}
	
	public static string GetHTMLUrl(string sid, string uid, string charName, string charLv, string serverid)
	{
		// Unlike the three calls below, this forwards serverid in the position where they pass
		// "1".
		return Mobimon.Unity.MobimonWeb.getHtmlUrl(_sGame, uid, "0", uid, "YOUR_HTML_KEY", sid, serverid, string.Empty, charName, charLv);
	}
	
	public static string GetBindingUrl(string sid, string uid, string charName, string charLv)
	{
		return Mobimon.Unity.MobimonWeb.getBindingUrl(_sGame, uid, "0", uid, "YOUR_MEMBER_KEY", sid, "1", string.Empty, charName, charLv);
	}
	
	public static string GetMemberUrl(string sid, string uid, string charName, string charLv)
	{
		return Mobimon.Unity.MobimonWeb.getMemberUrl(_sGame, uid, "0", uid, "YOUR_MEMBER_KEY", sid, "1", string.Empty, charName, charLv);
	}

	public static void ThirdPartyBilling(string sid, string uid, string charName, string charLv)
	{
		Mobimon.Unity.MobimonWeb.billing(_sGame, uid, "0", uid, "YOUR_BILLING_KEY", sid, "1", string.Empty, charName, charLv);
	}
}
