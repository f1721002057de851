/// <summary>
/// Holds the crystal, pet fragment and coin cost of one star-up step per level.
/// </summary>
public class StarsUpCostData
    {
        public int id;
        public string name;
        public int level;
        public int starsLimit;
        public int costCrystal;
        public int costPetFragment;
        public int costCoin;
        public string classify;
    }
