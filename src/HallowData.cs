/// <summary>
/// Holds one hallow record: percentage bonuses to life, attack, move speed, crit and dodge, plus
/// its level cap and coin and diamond costs.
/// </summary>
public class HallowData
    {
        public int id;
        public string name;
        public int level;
        public float lifeAddPercent;
        public float atkAddPercent;
        public float moveSpeedAddPercent;
        public float critRateAddPercent;
        public float critDamageAddPercent;
        public float dodgeRateAddPercent;
        public int levelLimit;
        public int costCoin;
        public int costDiamond;
    }
