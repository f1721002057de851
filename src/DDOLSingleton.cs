/*
 * Lazily attaches one component of type T to a shared GameObject named DDOLGameObject that
 * survives scene loads, reusing that object if it already exists.
 */
using UnityEngine;

public abstract class DDOLSingleton<T> : MonoBehaviour where T:DDOLSingleton<T>
{
	protected static T instance;

	public static T mInstance
	{
		get
		{
			if (null == instance)
			{
				GameObject go = GameObject.Find ("DDOLGameObject");
				if (null == go) 
				{
					go = new GameObject("DDOLGameObject");
					DontDestroyOnLoad (go);
				} 
				// Each first access per type adds a separate component, so different singleton
				// types share the same GameObject.
				instance = go.AddComponent<T>();
			}
			return instance;
		}
	}

	void OnApplicationQuit()
	{
		instance = null;
	}
}
