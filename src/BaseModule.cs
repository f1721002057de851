/// <summary>
/// 模块基类: the base of the modules that ModuleManager registers.
/// </summary>
public class BaseModule {

	/// <summary>
	/// 释放: frees what the module holds; called by ModuleManager.UnRegister. The base holds nothing.
	/// </summary>
	public virtual void Release ()
	{
	}
}
