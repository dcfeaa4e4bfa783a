/// <summary>
/// A single Process operation with no arguments or result.
/// </summary>
interface IProcessable
{
    void Process();
}
