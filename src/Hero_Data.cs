/// <summary>
/// Holds one hero record: stats for its level and stars, its level cap and its coin, diamond and
/// crystal costs.
/// </summary>
public class Hero_Data
{
	public int id;
	public string name;
	public int level;
	public int stars;
	public int life;
	public int atk;
	public float moveSpeed;
	public float critRate;
	public float critDamage;
	public float dodgeRate;
	public float killRate;
	public float dodgeBonus;
	public int levelLimit;
	public int costCoin;
	public int costDaimond;
	public int costCrystal;
}
