// Stand-in for the Unity engine (see README): AndroidJavaObject, a Java object on Android; off Android there is no Java, so it throws.
using System;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		public AndroidJavaObject(string className, params object[] args) => throw NoJava(className);
		internal AndroidJavaObject() { }
		internal static Exception NoJava(string className) => new Exception("AndroidJavaObject: there is no Java runtime off Android (" + className + ")");

		public void Call(string methodName, params object[] args) => throw NoJava(methodName);
		public T Call<T>(string methodName, params object[] args) => throw NoJava(methodName);
		public void CallStatic(string methodName, params object[] args) => throw NoJava(methodName);
		public T CallStatic<T>(string methodName, params object[] args) => throw NoJava(methodName);
		public T Get<T>(string fieldName) => throw NoJava(fieldName);
		public T GetStatic<T>(string fieldName) => throw NoJava(fieldName);
		public void Dispose() { }
	}
}
