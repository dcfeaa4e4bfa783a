/*
 * Attribute carrying a single Name string, given at construction and settable later.
 */
using System;

namespace Alvimex.Guard
{
    /// <summary>  
    /// 提示属性
    /// </summary>  
    public class TipAttribute : Attribute
    {
        public TipAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
    }
}
