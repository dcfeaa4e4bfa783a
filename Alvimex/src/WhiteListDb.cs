/*
 * A single shared instance over the WhiteListEntity table returns the entry whose Field2 equals
 * the given code.
 */
using Alvimex.Db;
using Alvimex.Entity;

public sealed class WhiteListDB : DataDB<WhiteListEntity>
{
    private WhiteListDB()
    {
    }
    public static WhiteListDB Instance = new WhiteListDB();
    public WhiteListEntity GetByKey(string qrCode)
    {
        return this.Get(x => x.Field2 == qrCode);
    }
}
