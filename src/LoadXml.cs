/*
 * Calls LoadData on every entry of the shared XmlObjects list, in list order.
 */
using UnityEngine;
using System.Xml.Serialization;

/// <summary>
/// 读取所有xml数据表的
/// </summary>
public class LoadXml:Singleton<LoadXml>
{
	public LoadXml ()
	{
	}

	public void LoadAllXml()
	{
		for (int i = 0; i < XmlObjects.mInstance.list.Count; i++) {
			XmlObjects.mInstance.list [i].LoadData ();
		}
	}
}
