/*
 * Holds the table paths read by ConfigData, the layer numbers and the one-bit masks built from
 * them, and fixed codes and name strings for enemy hurt states and player animations.
 */
using UnityEngine;

/// <summary>
/// Shared constants, among them the Resources paths of the design tables.
/// </summary>
public class ConstData
{
    /// <summary>
    /// These are const, so their values are copied into each caller at compile time, and reading
    /// them does not run the static initializers below.
    /// </summary>
    public const string RoleCofigDataPath = "ConfigData/Hero_Data";
    public const string EnemyCofigDataPath = "ConfigData/Monster_Data";

    public const string PetCofigDataPath = "ConfigData/Pet_Data";

    public const string PropertyDamageCofigDataPath = "ConfigData/PropertyDamage_Data";

    public const string ItemCofigDataPath = "ConfigData/Item_Data";

    public const string EquipCofigDataPath = "ConfigData/Equip_Data";

    public const string SkillDamageCofigDataPath = "ConfigData/SkillDamage_Data";

    public const string SkillLevelUpCofigDataPath = "ConfigData/SkillLevelUp_Data";

    public const string StageProduceCofigDataPath = "ConfigData/StageProduce_Data";

    public const string RewardsCofigDataPath = "ConfigData/Rewards_Data";

    public const string LevelTargetCofigDataPath = "ConfigData/StarTarget_Data";

	public const string HallowCofigDataPath = "ConfigData/Hallow_Data";

	public const string StarsUpCostCofigDataPath = "ConfigData/StarUpCost_Data";

    public const string GiftCofigDataPath = "ConfigData/Gift_Data";


    public const string PrefabPath = "/Resources/Prefab";


    /// <summary>
    /// NameToLayer returns the number given to that layer name in the project's layer settings, or
    /// -1 if the name is not defined there.
    /// </summary>
    public static int DefaultLayer = LayerMask.NameToLayer("Default");
    public static int PlayerLayer = LayerMask.NameToLayer("player");
    public static int GroundLayer = LayerMask.NameToLayer("ground");
    public static int EnemyLayer = LayerMask.NameToLayer("Enemy");
    public static int BoardLayer = LayerMask.NameToLayer("board");
    public static int PetLayer = LayerMask.NameToLayer("Pet");
    public static int TriggerLayer = LayerMask.NameToLayer("Triggle");
    public static int VehicleLayer = LayerMask.NameToLayer("Vehicle");
    public static int BridgeLayer = LayerMask.NameToLayer("Bridge");
    public static int ShieldLayer = LayerMask.NameToLayer("Shield");


    //环境碰撞Layer
    public static LayerMask DefaultLayerMask = 1 << DefaultLayer;
    /// <summary>
    /// The masks read the layer fields above, and static initializers run in written order, so
    /// these must stay below them; declared earlier, they would read 0 and every mask would be 1.
    /// Layer 8 gives 1 &lt;&lt; 8 = 256.
    /// </summary>
    public static LayerMask PlayerLayerMask = 1 << PlayerLayer;
    public static LayerMask GroundLayerMask = 1 << GroundLayer;
    public static LayerMask EnemyLayerMask = 1 << EnemyLayer;
    public static LayerMask BoardLayerMask = 1 << BoardLayer;
    public static LayerMask PetLayerMask = 1 << PetLayer;
    public static LayerMask TriggerLayerMask = 1 << TriggerLayer;
    public static LayerMask VehicleLayerMask = 1 << VehicleLayer;
    public static LayerMask BridgeLayerMask = 1 << BridgeLayer;
    public static LayerMask ShieldLayerMask = 1 << ShieldLayer;

    //角色相关常量
    public static int MaxEquitmentCount = 20;
    public static float RoleMaxSpeeY = 30;

    /// <summary>
    /// The hurt codes are 0, 1 and 2, and the caught codes below reuse 0 and 1, so a code has
    /// meaning only with its own field.
    /// </summary>
    public static int EnemyNormalHurtType = 0;
    public static int FatalCatchHurtType = 1;
    public static int SkillCatchHurtType = 2;

    public static int EnemyFatalCatchedType = 0;
    public static int EnemySkillCatchedType = 1;
    public static string EnemyIdle = "Idle";
    /// <summary>
    /// The digit at the end matches the caught code: fatal is 0 and skill is 1.
    /// </summary>
    public static string EnemyFatalCatchControlled = "Controlled0";
    public static string EnemySkillCatchControlled = "Controlled1";
    public static string EnemyWakeUp = "WakeUp";
    public static string EnemyNormalHurt = "NormalHurt";
    public static string EnemyFatalCatchedHurt = "FatalCatchHurt";
    public static string EnemySkillCatchedHurt = "SkillCatchHurt";
    public static string EnemyFlyHurt = "FlyHurt";
    public static string EnemyInFlyHurt = "InFlyHurt";
    public static string EnemyRotHurt = "RotHurt";
    public static string EnemyHeavyHurt = "HeavyHurt";

    //Player 动画
    //反制动画
    public static string PlayerFatalCatch = "FatalSkill";
    //技能动画
    public static string[] PlayerSkillAnima = new string[] { "Skill0", "Skill1", "Skill2" };

    /// <summary>
    /// Both arrays hold three names in matching order, so one index gives a skill name and its
    /// pre-skill name.
    /// </summary>
    public static string[] PlayerSkillPre = new string[] { "PreSkill0", "PreSkill1", "PreSkill2" };

    public static string PlayerIdleAnima = "Idle";
    public static string PlayerDeadAnima = "Dead";

    public static string[] RoleNames = new string[]{ "Dijia", "Tailuo" };
}
