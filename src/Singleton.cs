/*
 * Gives one lazily created instance of T. The base constructor calls the virtual Init, which runs
 * before any subclass constructor body.
 */
using UnityEngine;

public abstract class Singleton<T> where T: class,new() {
	protected static T instance;

	/// <summary>
	/// 初始化
	/// </summary>
	protected Singleton()
	{
		// This only logs, and construction still goes ahead.
		if (null != instance) 
		{
			DebugUtil.Debug("This "+typeof(T).ToString()+" Singleton Instance is not null !!!",true);
		}
		Init ();
	}

	/// <summary>
	/// 初始化Singleton
	/// </summary>
	public static T mInstance
	{
		get
		{
			if (null == instance) 
			{
				instance = new T();
			}
			return instance;
		}
	}

	public virtual void Init()
	{
		
	}
}
