using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Plays Unity's part: builds the first scene in code, runs a few frames and prints what the start
/// loaded.
/// </summary>
public static class Program
{
    public static void Main()
    {
        new GameObject("GameStart").AddComponent<GameStart>();

        GameObject mainCamera = new GameObject("Main Camera");
        GameObject blackCamera = new GameObject("BlackCamera");
        blackCamera.AddComponent<Camera>();
        blackCamera.transform.parent = mainCamera.transform;
        blackCamera.SetActive(false);
        CameraManager cameraManager = mainCamera.AddComponent<CameraManager>();
        cameraManager.MainCamera = mainCamera.AddComponent<Camera>();
        cameraManager.blackCamera = blackCamera;
        mainCamera.AddComponent<MotionBlur>().enabled = false;

        new GameObject("SoundManager").AddComponent<SoundManager>();

        for (int i = 0; i < 3; i++)
        {
            Engine.Step(1f / 30);
        }

        ConfigData config = ConfigData.Instance();
        Print("Hero_Data", config.roleConfigData);
        Print("Monster_Data", config.enemyConfigdata);
        Print("Pet_Data", config.petConfigData);
        Print("PropertyDamage_Data", config.propertyDamageConfigData);
        Print("Item_Data", config.itemConfigData);
        Print("Equip_Data", config.equipConfigData);
        Print("SkillDamage_Data", config.skillDamageConfigData);
        Print("SkillLevelUp_Data", config.skillUpConfigData);
        Print("StageProduce_Data", config.levelProduceConfigData);
        Print("Rewards_Data", config.rewardsConfigData);
        Print("Hallow_Data", config.hallowConfigData);
        Print("StarUpCost_Data", config.starsUpConfigData);
        Print("Gift_Data", config.giftConfigData);

        Engine.Quit();
    }

    static void Print(string table, IDictionary rows)
    {
        Console.WriteLine(table + ": " + Rows(rows) + " rows");
    }

    static int Rows(IDictionary table)
    {
        int rows = 0;
        foreach (object value in table.Values)
        {
            rows += value is IDictionary ? Rows((IDictionary)value) : 1;
        }
        return rows;
    }
}
