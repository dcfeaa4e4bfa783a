/*
 * Classifies runtime types into integer type codes and splits or rebuilds their array, by-ref and
 * pointer modifiers. GetTypeCode tries an exact lookup in TypeCodeMap first and otherwise falls
 * back to array, enum, nullable, struct or class. BuildTypeModifiers reads modifiers from a Type
 * and ParseTypeModifiers from the end of a type name; both push them outermost first onto a stack
 * of CountPair, with RowCount holding the modifier kind and ColumnCount the array rank, so
 * ApplyTypeModifiers can pop innermost first and rebuild the same shape on a base type.
 */
using System;
using System.Security;
using System.Collections;
using System.Collections.Generic;
using Rt = System.Reflection.Emit;
using Reflection = System.Reflection;

internal static class TypeHelper
{
    /// <summary>
    ///     原始数据的类型代码。
    /// </summary>
    public const int NINT = 0;
    /// <summary>
    /// These codes are what GetTypeCode returns and what value classes such as Int64Value switch on
    /// in CopyValue.
    /// </summary>
    public const int INT32 = 1;
    public const int UINT32 = 3;
    public const int CLASSBASE = 4;
    public const int NULLABLE = 5;
    public const int CHAR = 6;
    public const int OBJECT = 7;
    public const int DOUBLE = 8;
    public const int ARRAY = 9;
    public const int STRING = 10;
    public const int BYTE = 12;
    public const int INT64 = 13;
    public const int UINT64 = 14;
    public const int BOOLEAN = 15;
    public const int UINT16 = 16;
    public const int SBYTE = 17;
    public const int ENUM = 19;
    public const int NUINT = 20;
    public const int SINGLE = 22;
    public const int STRUCT = 25;
    public const int INT16 = 26;

    /// <summary>
    ///     变异类型的种类。
    /// </summary>
    private const int MODIFIER_POINTER = 0;
    /// <summary>
    /// Modifier kinds are stored in CountPair.RowCount by the methods below.
    /// </summary>
    private const int MODIFIER_BYREF = 1;
    private const int MODIFIER_ARRAY = 2;

    /// <summary>
    ///     Object 的运行时类型。
    /// </summary>
    public static readonly Type ObjectType = typeof(object);

    /// <summary>
    ///     ValueType 的运行时类型。
    /// </summary>
    public static readonly Type ValueTypeType = typeof(ValueType);

    /// <summary>
    ///     Enum 的运行时类型。
    /// </summary>
    public static readonly Type EnumType = typeof(Enum);

    /// <summary>
    ///     Nullable{T} 的泛型定义的运行时类型。
    /// </summary>
    public static readonly Type NullableDefinition = typeof(Nullable<>);

    /// <summary>
    ///     Void 的运行时类型。
    /// </summary>
    public static readonly Type VoidType = typeof(void);

    /// <summary>
    ///     获取当前库程序集。
    /// </summary>
    public static readonly Reflection.Assembly OwnAssembly = typeof(TypeHelper).Assembly;

    /// <summary>
    ///     确定特定类型的是否可空的值类型。
    /// </summary>
    public static bool IsNullableType(Type type)
    {
        // The open definition Nullable<> itself is excluded, so only closed forms such as int?
        // qualify.
        return type.IsGenericType && !type.IsGenericTypeDefinition && type.GetGenericTypeDefinition() == NullableDefinition;
    }

    /// <summary>
    ///     查找最后一个元素类型。
    /// </summary>
    public static Type GetRootElementType(Type type)
    {
        // Strips every level, e.g. int[][]* goes to int[][], then int[], and finally int.
        while (type.HasElementType)
        {
            type = type.GetElementType();
        }

        return type;
    }

    /// <summary>
    ///     查找下一级元素类型。
    /// </summary>
    public static Type GetElementTypeUnlessArray(Type type)
    {
        // Only by-ref and pointer types lose one level, e.g. int*& becomes int*, while int[] is
        // returned unchanged.
        if (type.HasElementType && !type.IsArray)
        {
            type = type.GetElementType();
        }

        return type;
    }

    /// <summary>
    ///     获取类型的所有变异类型信息。
    /// </summary>
    public static Stack<CountPair> BuildTypeModifiers(Type type)
    {
        var stack = new Stack<CountPair>();
        while (true)
        {
            if (type.IsArray) // Foo[]
            {
                // For int[,]* the pointer is pushed first and the rank-2 array second, leaving the
                // array on top.
                stack.Push(new CountPair { RowCount = MODIFIER_ARRAY, ColumnCount = type.GetArrayRank() });
            }
            else if (type.IsByRef) // Foo&
            {
                stack.Push(new CountPair { RowCount = MODIFIER_BYREF });
            }
            else if (type.IsPointer) // Foo*
            {
                stack.Push(new CountPair { RowCount = MODIFIER_POINTER });
            }
            else
            {
                break;
            }

            type = type.GetElementType();
        }

        return stack;
    }

    /// <summary>
    ///     分析类型名称中的变异类型信息。
    /// </summary>
    public static Stack<CountPair> ParseTypeModifiers(string name)
    {
        // The base name left in cursor is not returned; only the modifiers are.
        var cursor = name;

        var stack = new Stack<CountPair>();
        while (true)
        {
            if (cursor.EndsWith("&", StringComparison.Ordinal)) // Foo&
            {
                stack.Push(new CountPair { RowCount = MODIFIER_BYREF });
                cursor = cursor.Substring(0, cursor.Length - 1);
                continue;
            }

            if (cursor.EndsWith("*", StringComparison.Ordinal)) // Foo*
            {
                stack.Push(new CountPair { RowCount = MODIFIER_POINTER });
                cursor = cursor.Substring(0, cursor.Length - 1);
                continue;
            }

            // The "[]" form is tested before the general "]" case so plain vectors skip the rank
            // scan.
            if (cursor.EndsWith("[]", StringComparison.Ordinal)) // Foo[]
            {
                stack.Push(new CountPair { RowCount = MODIFIER_ARRAY, ColumnCount = 1 });
                cursor = cursor.Substring(0, cursor.Length - 2);
                continue;
            }

            if (cursor.EndsWith("]", StringComparison.Ordinal)) // Foo[,]、Foo[,,,,,...]
            {
                // Scanning back from just before the closing bracket, each comma adds a rank, so
                // Foo[,,] gives rank 3; any other character, such as a digit or a generic
                // argument's name, throws.
                var rank = 1; // ,
                var start = -1;
                for (var i = cursor.Length - 2; i >= 0; i--)
                {
                    switch (cursor[i])
                    {
                        case ',': // ,
                            ++rank;
                            break;
                        case '[': // [
                            start = i;
                            i = -1;
                            break;
                        default:
                            throw new InvalidOperationException("非法的类型名称解析。");
                    }
                }

                // No opening bracket was found before the start of the name.
                if (start < 0)
                {
                    throw new InvalidOperationException("非法的类型名称解析。");
                }

                cursor = cursor.Substring(0, start);
                stack.Push(new CountPair
                {
                    RowCount = MODIFIER_ARRAY,
                    ColumnCount = rank
                });
                continue;
            }

            break;
        }

        return stack;
    }

    /// <summary>
    ///     根据变异类型信息生成一个新的类型。
    /// </summary>
    public static Type ApplyTypeModifiers(Type type, Stack<CountPair> mutations)
    {
        var temp = type;
        while (mutations.Count > 0)
        {
            // Popping the top of a stack built above restores the innermost modifier first:
            // int[,]* becomes int[,] and then int[,]*.
            var mutation = mutations.Pop();
            switch (mutation.RowCount)
            {
                case MODIFIER_ARRAY:
                    // Rank 1 uses the parameterless overload because MakeArrayType(1) yields a
                    // multi-dimensional array of rank one rather than the ordinary Foo[] vector.
                    if (mutation.ColumnCount == 1)
                    {
                        temp = temp.MakeArrayType();
                    }
                    else
                    {
                        temp = temp.MakeArrayType(mutation.ColumnCount);
                    }
                    break;

                case MODIFIER_BYREF:
                    temp = temp.MakeByRefType();
                    break;

                case MODIFIER_POINTER:
                    temp = temp.MakePointerType();
                    break;
            }
        }

        return temp;
    }

    /// <summary>
    ///     确定原始数据的类型代码。
    /// </summary>
    public static int GetTypeCode(Type type)
    {
        // The exact lookup runs first so object and string get OBJECT and STRING rather than
        // CLASSBASE.
        if (TypeCodeMap.TypeCodes.TryGetValue(type, out var typeCode))
        {
            return typeCode;
        }

        if (type.IsArray)
        {
            return ARRAY;
        }

        if (type.IsValueType)
        {
            // Enums are tested before nullables; int? is not an Enum subclass, so it reaches
            // NULLABLE, and value types missing from the map, such as decimal or DateTime, end as
            // STRUCT.
            if (type.IsSubclassOf(EnumType))
            {
                return ENUM;
            }

            if (IsNullableType(type))
            {
                return NULLABLE;
            }

            return STRUCT;
        }

        // Every remaining non-array, non-value type, including interfaces and delegates, is
        // CLASSBASE.
        return CLASSBASE;
    }

    private static class TypeCodeMap
    {
        /// <summary>
        /// Keys are exact types, so derived forms such as int[] miss here and fall through to the
        /// checks in GetTypeCode.
        /// </summary>
        public static readonly Dictionary<Type, int> TypeCodes = new Dictionary<Type, int>
        {
            { typeof(object), OBJECT },
            { typeof(byte), BYTE },
            { typeof(sbyte), SBYTE },
            { typeof(short), INT16 },
            { typeof(int), INT32 },
            { typeof(long), INT64 },
            { typeof(ushort), UINT16 },
            { typeof(uint), UINT32 },
            { typeof(ulong), UINT64 },
            { typeof(IntPtr), NINT },
            { typeof(UIntPtr), NUINT },
            { typeof(float), SINGLE },
            { typeof(double), DOUBLE },
            { typeof(bool), BOOLEAN },
            { typeof(char), CHAR },
            { typeof(string), STRING },
        };
    }
}
