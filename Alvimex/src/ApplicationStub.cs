/// <summary>
/// An empty sealed class; its only constructor takes no arguments and does nothing.
/// </summary>
public sealed class ApplicationStub
{
    public ApplicationStub()
    {
    }
}
