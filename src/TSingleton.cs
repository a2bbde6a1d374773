using System;

/// <summary>
/// Keeps one shared instance of T per type argument. It is created through Activator.CreateInstance
/// on first access and discarded by RleaseSingleton.
/// </summary>
public class TSingleton<T> where T : new()
{
	private static T instance = default(T);

	public static T GetSingleton()
	{
		if (instance == null)
		{
			T val = default(T);
			// For a reference type, default(T) is null, so a new instance is created.
			instance = ((val != null) ? val : Activator.CreateInstance<T>());
		}
		return instance;
	}

	public static T Instance
	{
		get
		{
			if (instance == null)
			{
				T val = default(T);
				instance = ((val != null) ? val : Activator.CreateInstance<T>());
			}
			return instance;
		}
	}

	public static void RleaseSingleton()
	{
		instance = default(T);
	}
}
