/// <summary>
/// Holds the produce lists for each stage mode and level, plus Rewards_Data with its reward text.
/// </summary>
public class StageProduce_Data
{
	public int id;
	public string stageMode;
	public int level;
	public string produces;
	public string produces2;
}

public class Rewards_Data
{
	public int id;
	public string name;
	public int level;
	public string rewards;
}
