using System;

/// <summary>
/// Marks a settings property with the name of its stored option row.
/// </summary>
public class OptionAttribute : Attribute
{
    public OptionAttribute(string name)
    {
        Name = name;
    }

    public string Name { get; set; }
}
