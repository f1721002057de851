/*
 * Stores modules under string keys. The default key is the full type name from GetType, so Get<T>
 * finds a module only when it was registered as exactly type T.
 */
using UnityEngine;
using System.Collections.Generic;


public class ModuleManager : Singleton<ModuleManager> {
	
	private Dictionary<string,BaseModule> dicModules;

	public override void Init()
	{
		dicModules = new Dictionary<string, BaseModule> ();
	}
		
	public BaseModule Get(string key)
	{
		if (dicModules.ContainsKey (key)) {
			return dicModules [key];
		} else {
			return null;
		}
	}

	public T Get<T>() where T:BaseModule{
		System.Type type = typeof(T);
		if (dicModules.ContainsKey (type.ToString ())) {
			// If a module of a different type sits under this key, the as cast yields null instead
			// of throwing.
			return dicModules [type.ToString()] as T;
		} else {
			return null;
		}
	}
		
	public void Register(BaseModule module){
		System.Type type = module.GetType ();
		Register (type.ToString (), module);
	}

	public void Register(string key, BaseModule module){
		// Registering under a key that is already taken keeps the earlier module and ignores the
		// new one.
		if (!dicModules.ContainsKey(key)) {
			dicModules.Add (key,module);
		}
	}
		
	public void UnRegister(BaseModule module){
		System.Type type = module.GetType ();
		UnRegister (type.ToString());
	}

	public void UnRegister(string key){
		if (dicModules.ContainsKey (key)) {
			// Release runs before the entry is removed, so every module that is unregistered is
			// told to free its resources first.
			BaseModule bp=dicModules [key];
			bp.Release ();
			dicModules.Remove (key);
			bp=null;
		}
	}

	public void UnRegisterAll(){
		// The keys are copied first, because UnRegister removes entries while the loop runs.
		List<string> result = new List<string> (dicModules.Keys);
		for (int i = 0; i < result.Count; i++) {
			UnRegister (result[i]);
		}
		dicModules.Clear ();
	}

}
