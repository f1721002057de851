/// <summary>
/// Holds one item record: id, name, classify text and a related icon id.
/// </summary>
public class Item_Data
{
	public int id;
	public string name;
	public string classify;
	public int relatedIconID;
}
