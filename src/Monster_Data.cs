/// <summary>
/// Holds one monster record: level, combat stats, shield value and drop settings.
/// </summary>
public class Monster_Data
{
	public int id;
	public string name;
	public int level;
	public int life;
	public int atk;
	public float moveSpeed;
	public int shieldValue;
	public int levelLimit;
	public int monsterDrop;
	public float dropRate;
	public int dropAmount;
}
