using Alvimex.Comm;
using System;
using System.Reflection;

/// <summary>
/// Table name and key of an entity, read from its Table and PrimaryKey attributes. Without them
/// the table is named after the type and the key is "ID".
/// </summary>
public sealed class TableMetadata
{
    public string TableName { get; set; }

    public string PkName { get; private set; }

    public bool AutoIncrement { get; set; }

    public bool CompositeKey { get; private set; }

    public void SetPrimaryKeyName(string value) => PkName = value;

    public void SetCompositeKey(bool value) => CompositeKey = value;

    public static TableMetadata FromType(Type type)
    {
        var table = type.GetCustomAttribute<TableAttribute>(true);
        var key = type.GetCustomAttribute<PrimaryKeyAttribute>(true);
        var meta = new TableMetadata { TableName = table?.Name ?? type.Name };
        meta.SetPrimaryKeyName(key?.Value ?? table?.PrimaryKey ?? "ID");
        meta.AutoIncrement = key?.AutoIncrement ?? false;
        return meta;
    }
}
