/// <summary>
/// Holds one property-damage level: trigger rate, duration, damage per tick and rateUp.
/// </summary>
public class PropertyDamage_Data
{
	public int id;
	public string name;
	public int level;
	public float triggerRate;
	public float duration;
	public int levelLimit;
	public int perTimeTamage;
	public float rateUp;
}
