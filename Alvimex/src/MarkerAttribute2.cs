/*
 * Declares an empty attribute that has no members and is marked with itself.
 */
using System;

[MarkerAttribute2]
internal sealed class MarkerAttribute2 : Attribute
{
}
