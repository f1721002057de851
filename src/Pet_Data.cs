/// <summary>
/// Holds one pet record: stats for its level and stars, upgrade costs, a passive skill with detail
/// text and fragment costs.
/// </summary>
public class Pet_Data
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
	public int levelLimit;
	public int costCoin;
	public int costDiamond;
	public int costFragment;
	public int passiveSkill;
	public string passiveSkillDetail;
	public int petBasic;
	public int creatCostFragment;
	public int buyCostType;
}
