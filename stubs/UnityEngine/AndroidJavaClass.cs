// Stand-in for the Unity engine (see README): AndroidJavaClass, a Java class on Android; off Android there is no Java, so it throws.
namespace UnityEngine
{
	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) => throw NoJava(className);
	}
}
