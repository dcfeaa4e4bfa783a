/*
 * Marks a class with a key and a name given to the constructor, plus an optional IsPublic flag; a
 * class can carry only one, and subclasses do not inherit it.
 */
using System;

namespace Customize
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public class CustomizeKeyAttribute : Attribute
    {
        public CustomizeKeyAttribute(string key,string name)
        {
            this.Key = key;
            this.Name = name;
        }

        public string Key { get; set; }
        public string Name { get; set; }
        public bool IsPublic { get; set; }
    }
}
