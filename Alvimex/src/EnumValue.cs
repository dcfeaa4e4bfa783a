/*
 * Wraps an Enum as a value with type code 19, putting a private placeholder member in its place
 * when given null.
 */
using System;
using Alvimex.Comm;

internal sealed class EnumValue : ValueBase
{
    private Enum enumValue;

    public EnumValue() : base(19)
    {
    }

    public EnumValue(Enum value) : this() => enumValue = value ?? PlaceholderEnum.Value;

    private enum PlaceholderEnum
    {
        Value
    }
}
