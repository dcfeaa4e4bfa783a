/*
 * A single shared instance reads the PresetInfoTenEntity table and returns the Password column for
 * a given Mode.
 */
using Alvimex.Db;

public sealed class ConfigDB : DataDB<PresetInfoTenEntity>
{
    private ConfigDB()
    {
    }
    public static readonly ConfigDB Instance = new ConfigDB();
    public string GetValueByKey(string mode)
    {
        // LIMIT 0,1 keeps only the first matching row, and the mode is sent as a parameter instead
        // of being joined into the text.
        var sql = "SELECT [Password] FROM " + this.TableName + " WHERE [Mode] = @mode LIMIT 0,1;";
        return this.dapperContext.FirstOrDefault<string>(sql, new object[] { mode });
    }
}
