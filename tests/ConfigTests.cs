/*
 * Tests how ConfigData builds its tables in four ways: at game start through GameStart, through
 * the builders that turn row lists into nested dictionaries, through GetItemList's string parsing,
 * and through ReadTxt's text tables. A fifth test checks that LoadAllXml fills XmlObjects.
 * InCommaCulture runs code under a culture whose decimal separator is a comma, so decimal parsing
 * is checked to give the same values under that culture.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class ConfigTests
{
    [Fact]
    public void TheStartLoadsEveryTable()
    {
        // Adding GameStart must create one ConfigData in the scene, the same object that
        // ConfigData.Instance returns.
        new GameObject("GameStart").AddComponent<GameStart>();
        ConfigData config = (ConfigData)UnityEngine.Object.FindObjectOfType(typeof(ConfigData));
        Assert.NotNull(config);
        Assert.Same(config, ConfigData.Instance());

        // Role rows are keyed by id and then level; equipment by id, stars and level.
        Assert.Equal(new[] { 1, 2 }, config.roleConfigData[1].Keys);
        Assert.Equal(1100, config.roleConfigData[1][2].life);
        Assert.Equal(0.1f, config.roleConfigData[1][1].critRate);
        Assert.Equal(20, config.equipConfigData[301][1][1].atkAdd);
        Assert.Equal(30, config.equipConfigData[301][2][1].atkAdd);
        Assert.Equal(new[] { 1001, 1002 }, config.itemConfigData.Keys);
        Assert.Equal("Daily", config.giftConfigData[2].name);
        // Each of the remaining tables holds one entry from the project data.
        Assert.All(new System.Collections.IDictionary[] { config.enemyConfigdata, config.petConfigData, config.propertyDamageConfigData,
            config.skillDamageConfigData, config.skillUpConfigData, config.levelProduceConfigData, config.rewardsConfigData,
            config.hallowConfigData, config.starsUpConfigData }, table => Assert.Single(table));
    }

    [Fact]
    public void BuildersKeepTheFirstRowAndItemsAndGiftsRefuseARepeatedId()
    {
        ConfigData config = new ConfigData();
        Hero_Data first = new Hero_Data { id = 1, level = 1 };
        // Two rows share id 1 and level 1: the first is kept and the later one ignored, leaving
        // levels 1 and 2.
        var heroes = config.GetRoleDicConfig(new List<Hero_Data> { first, new Hero_Data { id = 1, level = 2 }, new Hero_Data { id = 1, level = 1 } });
        Assert.Same(first, heroes[1][1]);
        Assert.Equal(2, heroes[1].Count);

        Equip_Data equip = new Equip_Data { id = 5, stars = 1, level = 1 };
        // The repeated (5, 1, 1) row is dropped, so stars 1 holds levels 1 and 2, and stars 2
        // holds one row.
        var equips = config.GetEquipDicConfig(new List<Equip_Data> { equip, new Equip_Data { id = 5, stars = 2, level = 1 }, new Equip_Data { id = 5, stars = 1, level = 2 }, new Equip_Data { id = 5, stars = 1, level = 1 } });
        Assert.Same(equip, equips[5][1][1]);
        Assert.Equal(new[] { 1, 2 }, equips[5][1].Keys);
        Assert.Single(equips[5][2]);

        // Items and gifts are keyed by id alone, and a repeated id throws ArgumentException
        // instead of keeping the first row.
        Assert.Throws<ArgumentException>(() => config.GetItemDicConfig(new List<Item_Data> { new Item_Data { id = 1 }, new Item_Data { id = 1 } }));
        Assert.Throws<ArgumentException>(() => config.GetGiftDicConfig(new List<GiftData> { new GiftData { id = 1 }, new GiftData { id = 1 } }));
    }

    [Fact]
    public void ItemListParsesEachEntryAndRefusesAnEmptyString()
    {
        // Entries are split on ';' and fields on ','. Id is the first field, name the second,
        // maxNum the fourth and achiveRate the fifth.
        List<ItemList> items = new ConfigData().GetItemList("1001,Potion,1,3,0.5;1002,Gem,1,1,0.1");
        Assert.Equal(new[] { 1001, 1002 }, items.Select(i => i.id));
        Assert.Equal("Potion", items[0].name);
        Assert.Equal(3, items[0].maxNum);
        Assert.Equal(0.1f, items[1].achiveRate);
        // An empty string gives FormatException, not an empty list.
        Assert.Throws<FormatException>(() => new ConfigData().GetItemList(""));
        // 0.5 must still read as one half where the culture writes decimals with a comma.
        InCommaCulture(() => Assert.Equal(0.5f, new ConfigData().GetItemList("1001,Potion,1,3,0.5")[0].achiveRate));
    }

    [Fact]
    public void TextTableIsReadByRowKeyAndColumn()
    {
        string folder = Path.Combine(AppContext.BaseDirectory, "Resources", "Txt");
        Directory.CreateDirectory(folder);
        // Headers and values carry spaces and CRLF endings. The reader must trim them and drop
        // inner spaces too, so "B B" becomes "BB".
        File.WriteAllText(Path.Combine(folder, "Roles.txt"), "id, name ,hp\r\n1,A, 10\r\n2,B B,20\r\n");
        File.WriteAllText(Path.Combine(folder, "Lf.txt"), "id,hp\n1,10\n");
        // The path is relative to Resources and has no extension. Rows are keyed by their first
        // column, then by header name.
        var table = new ConfigData().ReadTxt("Txt/Roles");
        Assert.Equal(new[] { "1", "2" }, table.Keys);
        Assert.Equal("10", table["1"]["hp"]);
        Assert.Equal("BB", table["2"]["name"]);
        // A file with plain LF line endings reads the same way.
        Assert.Equal("10", new ConfigData().ReadTxt("Txt/Lf")["1"]["hp"]);
    }

    [Fact]
    public void LoadAllXmlFillsEveryTable()
    {
        // Loading under a comma culture checks that decimals such as critRate 0.1 are read the
        // same as under any culture.
        InCommaCulture(() => LoadXml.mInstance.LoadAllXml());
        List<XmlObject> tables = XmlObjects.mInstance.list;
        // 13 tables of 2 rows each; the first holds Hero_Data rows and the thirteenth GiftData
        // rows.
        Assert.Equal(13, tables.Count);
        Assert.All(tables, t => Assert.Equal(2, t.rows.Count));
        Assert.Equal("Hero1", ((Hero_Data)tables[0].rows[0]).name);
        Assert.Equal(0.1f, ((Hero_Data)tables[0].rows[0]).critRate);
        Assert.Equal("Daily", ((GiftData)tables[12].rows[1]).name);
    }

    /// <summary>
    /// Runs act where the current culture writes decimals with a comma.
    /// </summary>
    static void InCommaCulture(Action act)
    {
        CultureInfo culture = CultureInfo.CurrentCulture;
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            act();
        }
        finally
        {
            CultureInfo.CurrentCulture = culture;
        }
    }
}
