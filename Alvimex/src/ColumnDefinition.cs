/*
 * Carries a column's index, name, length, metadata items, row counters and a flag byte behind
 * plain getters and setters.
 */
using Alvimex.Comm;
using System.Runtime.CompilerServices;

internal sealed class ColumnDefinition
{
	private int index;

	private ColumnMeta[] items;

	private string name;

	private byte flagBits;

	private RowCounter[] columns;

	private int length;

	public ColumnDefinition()
	{
	}

	public RowCounter[] GetColumns() => this.columns;

	public void SetColumns(RowCounter[] value) => this.columns = value;

	public ColumnMeta[] GetItems() => this.items;

	public void SetItems(ColumnMeta[] value) => this.items = value;

	public string GetName() => this.name;

	public void SetName(string value) => this.name = value;
	public int GetLength() => this.length;

	public void SetLength(int value) => this.length = value;


	
	public int GetIndex() => this.index;

	public void SetIndex(int value) => this.index = value;


	public byte GetFlagBits() => this.flagBits;

	public void SetFlagBits(byte value) => this.flagBits = value;

	/// <summary>
	/// Each of these checks tests one bit of the flag byte; with flags 5, bits 1 and 4 are set, so
	/// IsFlagTwoSet returns false.
	/// </summary>
	public bool IsFlagTwoSet()
	{
		return (this.GetFlagBits() & 2) != 0;
	}

	public bool IsFlagOneSet()
	{
		return (this.GetFlagBits() & 1) != 0;
	}

	public bool IsFlagFourSet()
	{
		return (this.GetFlagBits() & 4) != 0;
	}
}
