using System;

namespace Alvimex.Comm
{
    /// <summary>
    /// The table an entity is stored in, and optionally its key column.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class TableAttribute : Attribute
    {
        public TableAttribute(string name)
        {
            Name = name;
        }

        public TableAttribute(string name, string primaryKey) : this(name)
        {
            PrimaryKey = primaryKey;
        }

        public string Name { get; private set; }

        public string PrimaryKey { get; private set; }
    }
}
