using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// 所有xml数据表: one entry per design table, loaded by LoadXml.LoadAllXml.
/// </summary>
public class XmlObjects : Singleton<XmlObjects>
{
	public List<XmlObject> list = new List<XmlObject> {
		new XmlObject (ConstData.RoleCofigDataPath, ReadXML<Hero_Data>.ReadElements),
		new XmlObject (ConstData.EnemyCofigDataPath, ReadXML<Monster_Data>.ReadElements),
		new XmlObject (ConstData.PetCofigDataPath, ReadXML<Pet_Data>.ReadElements),
		new XmlObject (ConstData.PropertyDamageCofigDataPath, ReadXML<PropertyDamage_Data>.ReadElements),
		new XmlObject (ConstData.ItemCofigDataPath, ReadXML<Item_Data>.ReadElements),
		new XmlObject (ConstData.EquipCofigDataPath, ReadXML<Equip_Data>.ReadElements),
		new XmlObject (ConstData.SkillDamageCofigDataPath, ReadXML<SkillDamdge>.ReadElements),
		new XmlObject (ConstData.SkillLevelUpCofigDataPath, ReadXML<SkillLevelUp_Data>.ReadElements),
		new XmlObject (ConstData.StageProduceCofigDataPath, ReadXML<StageProduce_Data>.ReadElements),
		new XmlObject (ConstData.RewardsCofigDataPath, ReadXML<Rewards_Data>.ReadElements),
		new XmlObject (ConstData.HallowCofigDataPath, ReadXML<HallowData>.ReadElements),
		new XmlObject (ConstData.StarsUpCostCofigDataPath, ReadXML<StarsUpCostData>.ReadElements),
		new XmlObject (ConstData.GiftCofigDataPath, ReadXML<GiftData>.ReadElements),
	};
}

/// <summary>
/// 一张xml数据表: its Resources path, how its rows are read, and the rows once LoadData has run.
/// </summary>
public class XmlObject
{
	public string path;
	public IList rows;
	private Func<string, IList> read;

	public XmlObject (string path, Func<string, IList> read)
	{
		this.path = path;
		this.read = read;
	}

	public void LoadData ()
	{
		rows = read (path);
	}
}
