// Stand-in for the Mobimon member-site and billing SDK (see README): Mobimon.Unity.MobimonWeb, which gives the
// addresses of the member web pages and opens third-party billing. The member site and billing are not rebuilt:
// the addresses are empty and billing never charges (a purchase never succeeds).
using UnityEngine;

namespace Mobimon.Unity
{
	public static class MobimonWeb
	{
		public static string getHtmlUrl(string game, string account, string type, string userId, string key, string sid, string serverId, string extra, string charName, string charLevel)
		{
			return string.Empty;
		}

		public static string getBindingUrl(string game, string account, string type, string userId, string key, string sid, string serverId, string extra, string charName, string charLevel)
		{
			return string.Empty;
		}

		public static string getMemberUrl(string game, string account, string type, string userId, string key, string sid, string serverId, string extra, string charName, string charLevel)
		{
			return string.Empty;
		}

		public static void billing(string game, string account, string type, string userId, string key, string sid, string serverId, string extra, string charName, string charLevel)
		{
			Debug.Log("MobimonWeb.billing: billing not available, nothing bought");
		}
	}
}
