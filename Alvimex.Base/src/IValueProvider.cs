/// <summary>
/// Hands out an IValueAccessor for iterating over its values.
/// </summary>
interface IValueProvider
{
    IValueAccessor GetAccessor();
}
