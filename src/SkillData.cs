/// <summary>
/// Holds skill records. SkillDamdge keeps per-level damage and restore text, a cooldown and flags;
/// SkillLevelUp_Data keeps level caps and coin, star dust and diamond costs.
/// </summary>
public class SkillDamdge
{
	public int id;
	public string name;
	public int level;
	public string damagePointAmount;
	public float SkillCD;
	public int levelLimit;
	public int relatedProperty;
	public string classify;
	public int isRestore;
	public int isDamage;
	public string restorePoint;
}

public class SkillLevelUp_Data
{
	public int id;
	public string name;
	public int level;
	public int levelLimit;
	public int costCoin;
	public int costStarDust;
	public int costDiamond;
}
