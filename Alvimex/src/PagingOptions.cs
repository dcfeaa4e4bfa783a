/// <summary>
/// Holds a page index and page size through getter and setter method pairs, and its ByteSource
/// override always returns 3.
/// </summary>
internal sealed class PagingOptions : ByteSource
{
	private int pageIndex;

	private int pageSize;

	public int PageIndex()
	{
		return pageIndex;
	}

	public void PageIndex(int value)
	{
		pageIndex = value;
	}

	public int PageSize()
	{
		return pageSize;
	}

	public void PageSize(int value)
	{
		pageSize = value;
	}

	public override byte GetByte()
	{
		return 3;
	}
}
