/// <summary>
/// Holds one item entry: a quantity range from minNum to maxNum and an achiveRate.
/// </summary>
public class ItemList
{
	public int id;
	public string name;
	public int minNum;
	public int maxNum;
	public float achiveRate;
}
