/// <summary>
/// Holds one gift record: an id, a name and its awards as text.
/// </summary>
public class GiftData
{
	public int id;
	public string name;
	public string awards;
}
