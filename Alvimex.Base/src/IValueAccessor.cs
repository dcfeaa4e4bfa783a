/// <summary>
/// A cursor over values: advance, read the current item, and rewind.
/// </summary>
interface IValueAccessor
{
    bool MoveNext();

    object GetCurrent();

    void Reset();
}
