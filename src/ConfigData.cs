/*
 * Loads the game's design tables into memory once and keeps them as dictionaries for lookup.
 * Instance() finds or creates the single component, and its Awake keeps the object across scene
 * loads and calls loadConfigData. loadConfigData passes each table's rows, as a list from ReadXML,
 * to a matching builder, and the builder groups them by id and then by level; equipment adds a
 * star level between the two, and items and gifts are keyed by id alone. GetItemList and ReadTxt
 * are separate parsers: one for a packed item string, one for a comma-separated text asset with a
 * header row.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Globalization;


public class ConfigData : MonoBehaviour
{

    string enemyCofigmsg;
    /// <summary>
    /// Cached by Instance(); the test there uses Unity's overloaded bool, so a destroyed component
    /// counts as missing and is looked up or rebuilt rather than returned.
    /// </summary>
    private static ConfigData _instance;

    /// <summary>
    /// Monster rows by id, then by level, as built by GetEnemyDicConf.
    /// </summary>
    public Dictionary<int, Dictionary<int, Monster_Data>> enemyConfigdata = new Dictionary<int, Dictionary<int, Monster_Data>>();

    //角色配置源数据
    public Dictionary<int, Dictionary<int, Hero_Data>> roleConfigData = new Dictionary<int, Dictionary<int, Hero_Data>>();

    //召唤兽配置源数据
    public Dictionary<int, Dictionary<int, Pet_Data>> petConfigData = new Dictionary<int, Dictionary<int, Pet_Data>>();

    //属性加成配置源数据
    public Dictionary<int, Dictionary<int, PropertyDamage_Data>> propertyDamageConfigData = new Dictionary<int, Dictionary<int, PropertyDamage_Data>>();

    //道具配置源数据
    public Dictionary<int, Item_Data> itemConfigData = new Dictionary<int, Item_Data>();

    //装备配置源数据
    public Dictionary<int, Dictionary<int, Dictionary<int, Equip_Data>>> equipConfigData = new Dictionary<int, Dictionary<int, Dictionary<int, Equip_Data>>>();

    //技能伤害配置源数据
    public Dictionary<int, Dictionary<int, SkillDamdge>> skillDamageConfigData = new Dictionary<int, Dictionary<int, SkillDamdge>>();

    //技能升级配置源数据
    public Dictionary<int, Dictionary<int, SkillLevelUp_Data>> skillUpConfigData = new Dictionary<int, Dictionary<int, SkillLevelUp_Data>>();

    //关卡产出配置源数据
    public Dictionary<int, Dictionary<int, StageProduce_Data>> levelProduceConfigData = new Dictionary<int, Dictionary<int, StageProduce_Data>>();

    //奖励配置
    public Dictionary<int, Dictionary<int, Rewards_Data>> rewardsConfigData = new Dictionary<int, Dictionary<int, Rewards_Data>>();
    
	//圣物配置
	public Dictionary<int, Dictionary<int, HallowData>> hallowConfigData = new Dictionary<int, Dictionary<int, HallowData>>();

	//圣物升星配置
	public Dictionary<int, Dictionary<int, StarsUpCostData>> starsUpConfigData = new Dictionary<int, Dictionary<int, StarsUpCostData>>();

    //礼包配置
    public Dictionary<int, GiftData> giftConfigData = new Dictionary<int, GiftData>();

    public ConfigData()
    {
		
    }

    /// <summary>
    /// Tries the cached instance first, then any active ConfigData in the loaded scenes, and only
    /// then builds a new GameObject with the component. Unity runs Awake as the component is added
    /// to that active object, so in that case the tables are already loaded when this returns; the
    /// object is renamed afterwards, to "ConfigData".
    /// </summary>
    public static ConfigData Instance(){
        if (!_instance)
        {
            _instance = (ConfigData)FindObjectOfType(typeof(ConfigData));
            if (!_instance)
            {
                GameObject obj = new GameObject();
                _instance = obj.AddComponent<ConfigData>();
                obj.name = typeof(ConfigData).ToString();
            }
        }
        return _instance;
    }
    void Awake()
    {
        // Keeping the object through scene loads lets Instance() keep finding it, so the tables
        // are not built and read again.
        DontDestroyOnLoad(this.gameObject);
        loadConfigData();
    }

    /// <summary>
    /// Replaces every table with a fresh one, read from the ConstData paths: relative to a
    /// Resources folder and without file extension.
    /// </summary>
    public void loadConfigData()
    {
       
        // Each field is replaced as soon as its table is built; if a read or build throws, such as
        // on a repeated item id, fields above already hold new tables and those below keep their
        // old ones.
        roleConfigData = GetRoleDicConfig(ReadXML<Hero_Data>.ReadElements(ConstData.RoleCofigDataPath));
        enemyConfigdata = GetEnemyDicConf(ReadXML<Monster_Data>.ReadElements(ConstData.EnemyCofigDataPath));
        petConfigData = GetPetDicConfig(ReadXML<Pet_Data>.ReadElements(ConstData.PetCofigDataPath));
        propertyDamageConfigData = GetpropertyDamageDicConf(ReadXML<PropertyDamage_Data>.ReadElements(ConstData.PropertyDamageCofigDataPath));
        itemConfigData = GetItemDicConfig(ReadXML<Item_Data>.ReadElements(ConstData.ItemCofigDataPath));
        equipConfigData = GetEquipDicConfig(ReadXML<Equip_Data>.ReadElements(ConstData.EquipCofigDataPath));
        skillDamageConfigData = GetSkillDamdgeDicConf(ReadXML<SkillDamdge>.ReadElements(ConstData.SkillDamageCofigDataPath));
        skillUpConfigData = GetSSkillLevelUpDicConf(ReadXML<SkillLevelUp_Data>.ReadElements(ConstData.SkillLevelUpCofigDataPath));
        levelProduceConfigData = GetStageProduceDicConf(ReadXML<StageProduce_Data>.ReadElements(ConstData.StageProduceCofigDataPath));
        rewardsConfigData = GetRewardsDicConf(ReadXML<Rewards_Data>.ReadElements(ConstData.RewardsCofigDataPath));
		hallowConfigData = GetHallowDicConf(ReadXML<HallowData>.ReadElements(ConstData.HallowCofigDataPath));
		starsUpConfigData = GetStarsUpCostDicConf(ReadXML<StarsUpCostData>.ReadElements(ConstData.StarsUpCostCofigDataPath));
        giftConfigData = GetGiftDicConfig(ReadXML<GiftData>.ReadElements(ConstData.GiftCofigDataPath));
    }


    /// <summary>
    /// Groups rows as id, then level, then row. Only the first row for an id and level pair is
    /// kept, and later duplicates are skipped without error: rows (id 1, level 1), (1, 2), (1, 1)
    /// give id 1 with levels 1 and 2, and level 1 holds the first row. An empty list gives an empty
    /// table.
    /// </summary>
    public Dictionary<int, Dictionary<int, Hero_Data>> GetRoleDicConfig(List<Hero_Data> list)
    {
        Dictionary<int, Dictionary<int, Hero_Data>> temp = new Dictionary<int, Dictionary<int, Hero_Data>>();
        for (int i = 0; i < list.Count; i++)
        {
            // The first row of a new id creates its inner table with this row's level already in
            // it.
            if (!temp.ContainsKey(list[i].id))
            {
                Dictionary<int, Hero_Data> roleTemp = new Dictionary<int, Hero_Data>();
                roleTemp.Add(list[i].level, list[i]);
                temp.Add(list[i].id, roleTemp);
            }
            else if (!temp[list[i].id].ContainsKey(list[i].level))
            {
                temp[list[i].id].Add(list[i].level, list[i]);
            }
        }
        return temp;
    }

    /// <summary>
    /// Same grouping and duplicate rule as GetRoleDicConfig, for pet rows.
    /// </summary>
    public Dictionary<int, Dictionary<int, Pet_Data>> GetPetDicConfig(List<Pet_Data> list)
    {
        Dictionary<int, Dictionary<int, Pet_Data>> temp = new Dictionary<int, Dictionary<int, Pet_Data>>();
        for (int i = 0; i < list.Count; i++)
        {
            if (!temp.ContainsKey(list[i].id))
            {
                Dictionary<int, Pet_Data> roleTemp = new Dictionary<int, Pet_Data>();
                roleTemp.Add(list[i].level, list[i]);
                temp.Add(list[i].id, roleTemp);
            }
            else if (!temp[list[i].id].ContainsKey(list[i].level))
            {
                temp[list[i].id].Add(list[i].level, list[i]);
            }
        }
        return temp;
    }

    /// <summary>
    /// Same grouping and duplicate rule as GetRoleDicConfig, for monster rows.
    /// </summary>
    public Dictionary<int, Dictionary<int, Monster_Data>> GetEnemyDicConf(List<Monster_Data> list)
    {
        Dictionary<int, Dictionary<int, Monster_Data>> temp = new Dictionary<int, Dictionary<int, Monster_Data>>();
        for (int i = 0; i < list.Count; i++)
        {
            if (!temp.ContainsKey(list[i].id))
            {
                Dictionary<int, Monster_Data> roleTemp = new Dictionary<int, Monster_Data>();
                roleTemp.Add(list[i].level, list[i]);
                temp.Add(list[i].id, roleTemp);
            }
            else if (!temp[list[i].id].ContainsKey(list[i].level))
            {
                temp[list[i].id].Add(list[i].level, list[i]);
            }
        }
        return temp;
    }

    /// <summary>
    /// Same grouping and duplicate rule as GetRoleDicConfig.
    /// </summary>
    public Dictionary<int, Dictionary<int, PropertyDamage_Data>> GetpropertyDamageDicConf(List<PropertyDamage_Data> list)
    {
        Dictionary<int, Dictionary<int, PropertyDamage_Data>> temp = new Dictionary<int, Dictionary<int, PropertyDamage_Data>>();
        for (int i = 0; i < list.Count; i++)
        {
            if (!temp.ContainsKey(list[i].id))
            {
                Dictionary<int, PropertyDamage_Data> roleTemp = new Dictionary<int, PropertyDamage_Data>();
                roleTemp.Add(list[i].level, list[i]);
                temp.Add(list[i].id, roleTemp);
            }
            else if (!temp[list[i].id].ContainsKey(list[i].level))
            {
                temp[list[i].id].Add(list[i].level, list[i]);
            }
        }
        return temp;
    }

    /// <summary>
    /// Keyed by id alone with Add, so a second row with the same id throws ArgumentException,
    /// unlike the nested builders, which drop duplicates.
    /// </summary>
    public Dictionary<int, Item_Data> GetItemDicConfig(List<Item_Data> list)
    {
        Dictionary<int, Item_Data> temp = new Dictionary<int, Item_Data>();
        for (int i = 0; i < list.Count; i++)
        {
            temp.Add(list[i].id, list[i]);
        }
        return temp;
    }

    //读取礼包配置
    public Dictionary<int, GiftData> GetGiftDicConfig(List<GiftData> list)
    {
        // Same rule as GetItemDicConfig: a repeated gift id throws.
        Dictionary<int, GiftData> temp = new Dictionary<int, GiftData>();
        for (int i = 0; i < list.Count; i++)
        {
            temp.Add(list[i].id, list[i]);
        }

        return temp;
    }
    /// <summary>
    /// Groups equipment three deep: id, then stars, then level. Rows (id 5, stars 1, level 1), (5,
    /// 2, 1), (5, 1, 2) give temp[5][1] with levels 1 and 2 and temp[5][2] with level 1; a repeated
    /// id, stars and level triple keeps the first row.
    /// </summary>
    public Dictionary<int, Dictionary<int, Dictionary<int, Equip_Data>>> GetEquipDicConfig(List<Equip_Data> list)
    {
        Dictionary<int, Dictionary<int, Dictionary<int, Equip_Data>>> temp = new Dictionary<int, Dictionary<int, Dictionary<int, Equip_Data>>>();
        for (int i = 0; i < list.Count; i++)
        {
            if (!temp.ContainsKey(list[i].id))
            {
                Dictionary<int, Dictionary<int, Equip_Data>> EquipTemp = new Dictionary<int, Dictionary<int, Equip_Data>>();
                Dictionary<int, Equip_Data> equipStarTemp = new Dictionary<int, Equip_Data>();
                equipStarTemp.Add(list[i].level, list[i]);
                EquipTemp.Add(list[i].stars, equipStarTemp);
                temp.Add(list[i].id, EquipTemp);
            }
            else if (!temp[list[i].id].ContainsKey(list[i].stars))
            {
                // A known id with a new star count gets a fresh level table seeded with this row.
                Dictionary<int, Equip_Data> equipStarTemp = new Dictionary<int, Equip_Data>();
                equipStarTemp.Add(list[i].level, list[i]);
                temp[list[i].id].Add(list[i].stars, equipStarTemp);

            }
            else if (!temp[list[i].id][list[i].stars].ContainsKey(list[i].level))
            {
                // Reached only when both id and stars exist; the level is added unless it is
                // already there.
                temp[list[i].id][list[i].stars].Add(list[i].level, list[i]);
            }
        }
        return temp;
    }

    /// <summary>
    /// Same grouping and duplicate rule as GetRoleDicConfig, for skill damage rows.
    /// </summary>
    public Dictionary<int, Dictionary<int, SkillDamdge>> GetSkillDamdgeDicConf(List<SkillDamdge> list)
    {
        Dictionary<int, Dictionary<int, SkillDamdge>> temp = new Dictionary<int, Dictionary<int, SkillDamdge>>();
        for (int i = 0; i < list.Count; i++)
        {
            if (!temp.ContainsKey(list[i].id))
            {
                Dictionary<int, SkillDamdge> roleTemp = new Dictionary<int, SkillDamdge>();
                roleTemp.Add(list[i].level, list[i]);
                temp.Add(list[i].id, roleTemp);
            }
            else if (!temp[list[i].id].ContainsKey(list[i].level))
            {
                temp[list[i].id].Add(list[i].level, list[i]);
            }
        }
        return temp;
    }
    /// <summary>
    /// Same grouping and duplicate rule as GetRoleDicConfig.
    /// </summary>
    public Dictionary<int, Dictionary<int, SkillLevelUp_Data>> GetSSkillLevelUpDicConf(List<SkillLevelUp_Data> list)
    {
        Dictionary<int, Dictionary<int, SkillLevelUp_Data>> temp = new Dictionary<int, Dictionary<int, SkillLevelUp_Data>>();
        for (int i = 0; i < list.Count; i++)
        {
            if (!temp.ContainsKey(list[i].id))
            {
                Dictionary<int, SkillLevelUp_Data> roleTemp = new Dictionary<int, SkillLevelUp_Data>();
                roleTemp.Add(list[i].level, list[i]);
                temp.Add(list[i].id, roleTemp);
            }
            else if (!temp[list[i].id].ContainsKey(list[i].level))
            {
                temp[list[i].id].Add(list[i].level, list[i]);
            }
        }
        return temp;
    }

    /// <summary>
    /// Same grouping and duplicate rule as GetRoleDicConfig.
    /// </summary>
    public Dictionary<int, Dictionary<int, StageProduce_Data>> GetStageProduceDicConf(List<StageProduce_Data> list)
    {
        Dictionary<int, Dictionary<int, StageProduce_Data>> temp = new Dictionary<int, Dictionary<int, StageProduce_Data>>();
        for (int i = 0; i < list.Count; i++)
        {
            if (!temp.ContainsKey(list[i].id))
            {
                Dictionary<int, StageProduce_Data> roleTemp = new Dictionary<int, StageProduce_Data>();
                roleTemp.Add(list[i].level, list[i]);
                temp.Add(list[i].id, roleTemp);
            }
            else if (!temp[list[i].id].ContainsKey(list[i].level))
            {
                temp[list[i].id].Add(list[i].level, list[i]);
            }
        }
        return temp;
    }
    /// <summary>
    /// Same grouping and duplicate rule as GetRoleDicConfig.
    /// </summary>
    public Dictionary<int, Dictionary<int, Rewards_Data>> GetRewardsDicConf(List<Rewards_Data> list)
    {
        Dictionary<int, Dictionary<int, Rewards_Data>> temp = new Dictionary<int, Dictionary<int, Rewards_Data>>();
        
        for (int i = 0; i < list.Count; i++)
        {
            
            if (!temp.ContainsKey(list[i].id))
            {
                Dictionary<int, Rewards_Data> roleTemp = new Dictionary<int, Rewards_Data>();
                roleTemp.Add(list[i].level, list[i]);
                temp.Add(list[i].id, roleTemp);
            }
            else if (!temp[list[i].id].ContainsKey(list[i].level))
            {
				
                temp[list[i].id].Add(list[i].level, list[i]);
            }
        }
        return temp;
    }

	/// <summary>
	/// Same grouping and duplicate rule as GetRoleDicConfig.
	/// </summary>
	public Dictionary<int, Dictionary<int, HallowData>> GetHallowDicConf(List<HallowData> list)
	{
		Dictionary<int, Dictionary<int, HallowData>> temp = new Dictionary<int, Dictionary<int, HallowData>>();
		
		for (int i = 0; i < list.Count; i++)
		{
			
			if (!temp.ContainsKey(list[i].id))
			{
				Dictionary<int, HallowData> roleTemp = new Dictionary<int, HallowData>();
				roleTemp.Add(list[i].level, list[i]);
				temp.Add(list[i].id, roleTemp);
			}
			else if (!temp[list[i].id].ContainsKey(list[i].level))
			{
				
				temp[list[i].id].Add(list[i].level, list[i]);
			}
		}
		return temp;
	}

	/// <summary>
	/// Same grouping and duplicate rule as GetRoleDicConfig.
	/// </summary>
	public Dictionary<int, Dictionary<int, StarsUpCostData>> GetStarsUpCostDicConf(List<StarsUpCostData> list)
	{
		Dictionary<int, Dictionary<int, StarsUpCostData>> temp = new Dictionary<int, Dictionary<int, StarsUpCostData>>();
		
		for (int i = 0; i < list.Count; i++)
		{
			
			if (!temp.ContainsKey(list[i].id))
			{
				Dictionary<int, StarsUpCostData> roleTemp = new Dictionary<int, StarsUpCostData>();
				roleTemp.Add(list[i].level, list[i]);
				temp.Add(list[i].id, roleTemp);
			}
			else if (!temp[list[i].id].ContainsKey(list[i].level))
			{
				
				temp[list[i].id].Add(list[i].level, list[i]);
			}
		}
		return temp;
	}
    /// <summary>
    /// Parses a packed list such as "3,a,1,5,0.25;4,b,2,2,1" into two entries, the first with id 3,
    /// name "a", minNum 1, maxNum 5 and achiveRate 0.25. An empty string or a trailing ';' leaves
    /// an empty part, whose id fails int.Parse with FormatException.
    /// </summary>
    public List<ItemList> GetItemList(string s)
    {
        List<ItemList> result = new List<ItemList>();
        string[] vector = s.Split(';');
        for (int i = 0; i < vector.Length; i++)
        {
            // Each part needs at least five fields, or indexing throws IndexOutOfRangeException;
            // fields past the fifth are ignored.
            string[] subVector = vector[i].Split(',');
            ItemList temp = new ItemList();
            temp.id = int.Parse(subVector[0]);
            temp.name = subVector[1];
            temp.minNum = int.Parse(subVector[2]);
            temp.maxNum = int.Parse(subVector[3]);
            // The rate is written with a '.' whatever the device's culture.
            temp.achiveRate = float.Parse(subVector[4], CultureInfo.InvariantCulture);
            result.Add(temp);
        }
        return result;
    }

    /// <summary>
    /// Maps row key to column name to value. The first row names the columns; in each later row
    /// field 0 is the key and field j goes under column name j, for j from 1. With a header
    /// "key,hp,atk" and a row "a1,10,3", "a1" maps to hp "10" and atk "3"; the header's first name
    /// is never used.
    /// </summary>
    public Dictionary<string, Dictionary<string, string>> ReadTxt(string path)
    {
        // Resources.Load returns null when no TextAsset exists at path, and reading tx.text then
        // throws NullReferenceException.
        TextAsset tx = (TextAsset)Resources.Load(path, typeof(TextAsset));
        Dictionary<string, Dictionary<string, string>> dic = new Dictionary<string, Dictionary<string, string>>();

        // Rows are split on '\r' and '\n', and empty rows, such as after the file's last line
        // break, are dropped. Every space is stripped below, so no value or key can keep a space.
        string[] arr = tx.text.Split(new char[] { '\r', '\n' }, System.StringSplitOptions.RemoveEmptyEntries);
        // A file with no non-empty rows gives an empty dictionary.
        if (arr.Length > 0)
        {
            string[] colum = arr[0].Replace(" ", string.Empty).Split(',');
         
            for (int i = 1; i < arr.Length; i++)
            {
                Dictionary<string, string> dic1 = new Dictionary<string, string>();
                string[] s = arr[i].Replace(" ", string.Empty).Split(',');
                
                // A row with fewer fields than the header throws IndexOutOfRangeException here.
                for (int j = 1; j < colum.Length; j++)
                {
                    dic1.Add(colum[j], s[j]);
                }
                // A repeated row key, or a repeated column name in the header, makes Add throw
                // ArgumentException.
                dic.Add(s[0], dic1);
            }
        }

        // All values are already copied out as strings, so the asset can be unloaded before
        // returning.
        Resources.UnloadAsset(tx);

        return dic;
    }
}
