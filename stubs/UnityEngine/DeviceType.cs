// Stand-in for the Unity engine (see README): DeviceType, the kind of device (SystemInfo.deviceType).
namespace UnityEngine
{
	public enum DeviceType
	{
		Unknown = 0,
		Handheld = 1,
		Console = 2,
		Desktop = 3,
	}
}
