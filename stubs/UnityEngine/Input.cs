// Stand-in for the Unity engine (see README): Input. Nobody types or touches: no key or button is ever down, the mouse sits at zero.
namespace UnityEngine
{
	public static class Input
	{
		public static bool anyKey => false;
		public static bool anyKeyDown => false;
		public static Vector3 mousePosition => Vector3.zero;
		public static int touchCount => 0;
		public static bool multiTouchEnabled { get; set; }

		public static bool GetKey(KeyCode key) => false;
		public static bool GetKeyDown(KeyCode key) => false;
		public static bool GetKeyUp(KeyCode key) => false;
		public static bool GetKey(string name) => false;
		public static bool GetKeyDown(string name) => false;
		public static bool GetKeyUp(string name) => false;
		public static bool GetMouseButton(int button) => false;
		public static bool GetMouseButtonDown(int button) => false;
		public static bool GetMouseButtonUp(int button) => false;
		public static float GetAxis(string axisName) => 0f;
	}
}
