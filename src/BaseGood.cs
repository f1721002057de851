/// <summary>
/// 物品: one kind of item the player holds, by item id, and how many of it.
/// </summary>
public class BaseGood {

	public int mItemId;
	public int mCount;

	public BaseGood (int itemId, int count)
	{
		mItemId = itemId;
		mCount = count;
	}

	/// <summary>
	/// 使用物品: takes count from the held number.
	/// </summary>
	public virtual void UseGood (int count)
	{
		mCount -= count;
	}
}
