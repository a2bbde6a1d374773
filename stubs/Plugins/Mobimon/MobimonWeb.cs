// Stand-in for the Mobimon member-site and billing SDK (see README): Mobimon.Unity.MobimonWeb, which gives the
// addresses of the member web pages and opens third-party billing. The member site and billing are not rebuilt:
// an address is a local one built from the page and the arguments given (no site answers it), and billing never
// charges (a purchase never succeeds).
using UnityEngine;

namespace Mobimon.Unity
{
	public static class MobimonWeb
	{
		public static string getHtmlUrl(string game, string account, string type, string userId, string key, string sid, string serverId, string extra, string charName, string charLevel)
		{
			return Address("html", game, userId, sid, serverId, charName, charLevel);
		}

		public static string getBindingUrl(string game, string account, string type, string userId, string key, string sid, string serverId, string extra, string charName, string charLevel)
		{
			return Address("binding", game, userId, sid, serverId, charName, charLevel);
		}

		public static string getMemberUrl(string game, string account, string type, string userId, string key, string sid, string serverId, string extra, string charName, string charLevel)
		{
			return Address("member", game, userId, sid, serverId, charName, charLevel);
		}

		static string Address(string page, string game, string userId, string sid, string serverId, string charName, string charLevel)
		{
			return "http://127.0.0.1/" + page + "?game=" + game + "&uid=" + userId + "&sid=" + sid + "&server=" + serverId
				+ "&name=" + System.Uri.EscapeDataString(charName ?? string.Empty) + "&lv=" + charLevel;
		}

		public static void billing(string game, string account, string type, string userId, string key, string sid, string serverId, string extra, string charName, string charLevel)
		{
			Debug.Log("MobimonWeb.billing: billing not available, nothing bought");
		}
	}
}
