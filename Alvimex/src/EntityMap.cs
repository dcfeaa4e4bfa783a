/*
 * Builds and caches per-type column maps that turn entities into table columns. The Type
 * constructor reads table metadata and each mapped property into a case-insensitive Columns
 * dictionary, then snapshots ColumnNames; GetForType keeps those maps in a static cache.
 * FromObject adds a path for ExpandoObject instances, building a fresh, uncached map from the
 * object's own keys, since those keys vary per instance.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;

public sealed class EntityMap
{
    /// <summary>
    /// Leaves Table, Columns and ColumnNames null; FromObject fills in the first two itself and
    /// leaves ColumnNames unset.
    /// </summary>
    public EntityMap()
    {
    }

    public EntityMap(Type type)
    {
        this.Table = TableMetadata.FromType(type);
        this.Columns = new Dictionary<string, ColumnMapping>(StringComparer.OrdinalIgnoreCase);

        {
            ColumnMapping dbc;
            ColumnMapping column;
            // Non-public properties are mapped too. A property is skipped only when
            // FromPropertyInfo returns null, and Add throws if two properties map to names that
            // are equal ignoring case.
            foreach (var pi in type.GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance))
            {
                dbc = ColumnMapping.FromPropertyInfo(pi);
                if (dbc == null)
                    continue;
                column = new ColumnMapping();
                column.Property = pi;
                column.Name = dbc.Name;
                column.ResultColumn = dbc.ResultColumn;
                column.ForceToUtc = dbc.ForceToUtc;
                this.Columns.Add(column.Name, column);
            }
        }
        // Computed once here; entries added to Columns later do not appear in this array.
        this.ColumnNames = Columns.Where(w => w.Value.ResultColumn == false).Select(s => s.Value.Name).ToArray();
    }

    static TypeCache<Type, EntityMap> cache = new TypeCache<Type, EntityMap>();

    public TableMetadata Table { get; private set; }

    public Dictionary<string, ColumnMapping> Columns { get; private set; }

    public string[] ColumnNames { get; private set; }

    /// <summary>
    /// Unlike ColumnNames, this is recomputed on every call and also drops the primary-key column.
    /// </summary>
    public string[] GetWritableNames()
    {
        string[] columns = Columns.Where(FixedColumnsFunc).Select(s => s.Value.Name).ToArray();
        return columns;
    }

    public static EntityMap GetForType(Type type)
    {
        if (type == typeof(ExpandoObject))
            throw new InvalidOperationException("ExpandoObject can no be analysis type member.");

        // Builds one map per type on first request and keeps it in the static cache for later
        // calls.
        return cache.GetOrAdd(type, () => new EntityMap(type));
    }
    public static EntityMap FromObject(object entity, string name)
    {
        EntityMap map;
        Type type = entity.GetType();
        if (type == typeof(ExpandoObject))
        {
            map = new EntityMap();
            map.Table = new TableMetadata();
            map.Columns = new Dictionary<string, ColumnMapping>(StringComparer.OrdinalIgnoreCase);
            map.Columns.Add(name, new ColumnMapping { Name = name });

            map.Table.SetPrimaryKeyName(name);
            map.Table.SetCompositeKey(true);
            foreach (var prop in (entity as IDictionary<string, object>).Keys)
            {
                // This check ignores case like the dictionary, so a key differing from name only
                // by case is skipped.
                if (!string.Equals(prop, name, StringComparison.OrdinalIgnoreCase))
                    map.Columns.Add(prop, new ColumnMapping { Name = prop });
            }
        }
        else
            map = GetForType(type);

        return map;
    }

    /// <summary>
    /// The key check uses ordinal, case-sensitive string inequality, so a column whose name differs
    /// from PkName only by case stays writable.
    /// </summary>
    bool FixedColumnsFunc(KeyValuePair<string, ColumnMapping> kv)
    {
        return (kv.Value.ResultColumn == false && kv.Value.Name != Table.PkName);
    }
}
