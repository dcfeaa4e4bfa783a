using Alvimex.Db;
using Alvimex.Entity;

/// <summary>
/// 通道
/// </summary>
public sealed class PassageRepository : DataDB<PassageEntity>
{
    private PassageRepository()
    {
    }

    /// <summary>
    /// One shared instance; the private constructor stops any other from being created.
    /// </summary>
    public static readonly PassageRepository Instance = new PassageRepository();
}
