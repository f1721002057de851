/// <summary>
/// Holds one equipment record: level, stars, the stat bonuses it adds, its level cap and coin and
/// diamond costs.
/// </summary>
public class Equip_Data
{
    public int id;
    public string name;
    public int level;
    public int stars;
    public int lifeAdd;
    public int atkAdd;
    public float moveSpeedAdd;
    public float critRateAdd;
    public float critDamageAdd;
    public float dodgeRateAdd;
    public int levelLimit;
    public int costCoin;
    public int costDiamond;
    public int relatedProperty;
}
