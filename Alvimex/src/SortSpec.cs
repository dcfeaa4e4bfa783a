/// <summary>
/// Names a sort column and its direction, which defaults to ascending.
/// </summary>
public sealed class SortSpec
{
    public string Name { get; set; }

    public OrderKey Direction { get; set; } = OrderKey.Asc;
}
