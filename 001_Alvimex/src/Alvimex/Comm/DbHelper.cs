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
}
