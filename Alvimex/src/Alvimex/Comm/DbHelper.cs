using System;
using System.Collections.Concurrent;

namespace Alvimex.Comm
{
    /// <summary>
    /// Marks a class whose columns must be declared explicitly.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ExplicitColumnsAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class PrimaryKeyAttribute : Attribute
    {
        /// <summary>
        /// Auto-increment starts as true. Set it to false for keys the caller supplies.
        /// </summary>
        public PrimaryKeyAttribute(string primaryKey)
        {
            Value = primaryKey;
            AutoIncrement = true;
        }

        public string Value
        {
            get;
            private set;
        }

        public bool AutoIncrement
        {
            get;
            set;
        }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class NotMapAttribute : Attribute
    {
    }

    /// <summary>
    /// Names the soft-delete column of an entity.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class AliasAttribute : Attribute
    {
        private readonly string aliasName;

        public AliasAttribute(string aliasName)
        {
            this.aliasName = aliasName;
        }

        public string GetAliasName() => aliasName;
    }
}

namespace Alvimex.Db
{
    [AttributeUsage(AttributeTargets.Property)]
    public class ColumnAttribute : Attribute
    {
        public ColumnAttribute()
        {
            // Times are not converted to UTC unless ForceToUtc is set.
            ForceToUtc = false;
        }

        public ColumnAttribute(string name)
        {
            this.Name = name;
            this.ForceToUtc = false;
        }

        public string Name { get; set; }

        public bool ForceToUtc { get; set; }
    }

    /// <summary>
    /// A column filled by queries only (a result column): never inserted or updated.
    /// </summary>
    public class ColumnNameAttribute : ColumnAttribute
    {
    }

    public static class RuleFile
    {
        /// <summary>
        /// Extension of the local database files in the Database folder.
        /// </summary>
        public const string Db_File_Ext = ".db";
    }
}
