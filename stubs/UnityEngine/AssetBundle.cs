// Stand-in for the Unity engine (see README): AssetBundle, a downloaded pack of assets (none exist here: it holds nothing).
namespace UnityEngine
{
	public class AssetBundle : Object
	{
		public Object[] LoadAll() => new Object[0];
	}
}
