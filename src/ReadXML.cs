using System.Collections.Generic;
using System.Xml.Linq;
using System.Reflection;
using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// 读取Xml文件
/// </summary>
public static  class ReadXML<T> where T:class
{
	/// <summary>
	/// Static fields are separate for each T, so different row types never share path or target.
	/// </summary>
	private static string path=null;
	private static T target=null;

	private static void SetXmlPath(string p) {
		path = p;
	}

	/// <summary>
	/// Loads the XML.
	/// </summary>
	/// <returns>The XML.</returns>
	private static XElement LoadXML() {
		//未指定的路径
		if (path==null)
			return null;

		TextAsset text = (TextAsset)Resources.Load (path);
		XElement xmlElement = XElement.Parse (text.text);

		return xmlElement;
	}

	private static void  CreateInitiate(){
		System.Type type=typeof(T);
		ConstructorInfo constructor=type.GetConstructor(Type.EmptyTypes);
		target=(T)constructor.Invoke(null);
	}

	public static List<T> ReadElements(string path)
	{
		SetXmlPath (path);

		List<T> list=new List<T>();
		XElement xmlElement = LoadXML ();
		// Each direct child of the root becomes one T, in document order.
		foreach (var element in xmlElement.Elements()) {
			list.Add (ReadElement (element));
		}
		return list;
	}



	/// <summary>
	/// 读取那个element
	/// </summary>
	/// <param name="xml">Xml.</param>
	private static T ReadElement(XElement xml)
	{
		if (target!=null) {
			target = null;
		}
		// A fresh T is made per element, which needs a public parameterless constructor.
		CreateInitiate ();


		Type type=target.GetType();
		FieldInfo[] fields= type.GetFields ();
		string fieldName=string.Empty;

		foreach(FieldInfo item in fields){
			fieldName=item.Name;
			// Only public fields named like an attribute are set, and the rest keep their
			// defaults. Convert.ChangeType turns "5" into 5 for an int field, and reads "0.1" with a
			// '.' whatever the device's culture.
			if(xml.Attribute(fieldName)!=null)
			{
				//将数据赋值给类
				item.SetValue(target, Convert.ChangeType(xml.Attribute(fieldName).Value,item.FieldType,CultureInfo.InvariantCulture) );
			}
		}

		return target;

	}

}
