/*
 * Keeps goods in a dictionary keyed by item id, filled and emptied either by an explicit key or by
 * a good's own mItemId, and passes use requests on to the stored good. Init must run before any
 * lookup, since it creates the dictionary.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// BaseGood 管理类
/// </summary>
public class GoodManager : Singleton<GoodManager> {

	public Dictionary<int,BaseGood> dicGoods;

	public override void Init ()
	{
		dicGoods=new Dictionary<int, BaseGood> ();
	}

	/// <summary>
	/// 通过itemID获取 BaseGood
	/// </summary>
	/// <param name="itemId">Item identifier.</param>
	public T Get<T>(int itemId) where T:BaseGood{
		if (dicGoods.ContainsKey (itemId)) {
			return dicGoods [itemId] as T;
		}
		return null;
	}

	public void AddGood(BaseGood baseGood){
		AddGood (baseGood.mItemId, baseGood);
	}

	public void AddGood(int key, BaseGood baseGood){
		// A key already present keeps its first good, and a second add with the same id is ignored
		// without any message.
		if (!dicGoods.ContainsKey(key)) {
			dicGoods.Add (key,baseGood);
		}
	}

	public void RemoveGood(BaseGood baseGood){
		RemoveGood (baseGood.mItemId);
	}

	public void RemoveGood(int key){
		if (dicGoods.ContainsKey (key)) {
			dicGoods.Remove (key);
		}
	}

	public void UseGood(int key,int count){
		if (dicGoods.ContainsKey (key)) {
			BaseGood baseGood=dicGoods[key];
			baseGood.UseGood (count);
		} else {
			// An unknown key only logs a message, so nothing is used and nothing is thrown.
			DebugUtil.Debug("There is no the good ,key:"+key,true);
			return;
		}	
	}
}
