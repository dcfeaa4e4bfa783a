/// <summary>
/// Holds one integer count behind a getter method and a same-named setter method.
/// </summary>
internal sealed class RowCounter
{
	private int count;

	public int Count()
	{
		return count;
	}

	public void Count(int value)
	{
		count = value;
	}
}
