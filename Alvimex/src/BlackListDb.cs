/*
 * Exposes a shared BlackListDb instance whose lookup passes a Field2 equality predicate to the
 * inherited Get.
 */
using Alvimex.Db;
using Alvimex.Entity;
using System.Linq.Expressions;

public sealed class BlackListDb : DataDB<BlackListEntity>
{
    public static BlackListDb Instance = new BlackListDb();
    public BlackListEntity FindByKey(string key)
    {
        var get = Get(a => a.Field2 == key);
        return get;
    }
}
