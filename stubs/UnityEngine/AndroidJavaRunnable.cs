// Stand-in for the Unity engine (see README): AndroidJavaRunnable, code handed to Java to run on its thread.
namespace UnityEngine
{
	public delegate void AndroidJavaRunnable();
}
