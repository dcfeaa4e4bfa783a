/*
 * Classifies types, and takes apart or rebuilds their array, by-ref and pointer wrappers.
 * GetTypeRanks reads the wrappers off a Type and ParseTypeRanks reads them off a type name. Both
 * push the outermost wrapper first, so ApplyTypeRanks pops and re-applies them innermost first.
 * GetTypeCode maps a type to the numeric codes the value nodes switch on.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

static class TypeHelper
{
    public static readonly Type ObjectType = typeof(object);
    public static readonly Type ValueTypeType = typeof(ValueType);
    public static readonly Type EnumType = typeof(Enum);
    public static readonly Type NullableType = typeof(Nullable<>);
    public static readonly Type VoidType = typeof(void);
    public static readonly Assembly CurrentAssembly = typeof(TypeHelper).Assembly;

    public static bool IsNullable(Type type)
    {
        // Only a closed Nullable<T> counts; the open Nullable<> definition returns false.
        return type.IsGenericType && !type.IsGenericTypeDefinition && type.GetGenericTypeDefinition() == NullableType;
    }

    public static Type GetRootElementType(Type type)
    {
        // Every layer is stripped, so int[][]& ends as int.
        while (type.HasElementType)
        {
            type = type.GetElementType();
        }
        return type;
    }

    public static Type GetElementTypeOrSelf(Type type)
    {
        // Removes one by-ref or pointer layer but leaves arrays, so int& gives int and int[] stays
        // int[].
        if (type.HasElementType && !type.IsArray)
        {
            type = type.GetElementType();
        }
        return type;
    }

    public static Stack<ArrayRankInfo> GetTypeRanks(Type type)
    {
        var ranks = new Stack<ArrayRankInfo>();
        // For int[,]& the by-ref entry is pushed first and the rank-2 array second, so the array
        // ends up on top.
        Type current = type;
        while (true)
        {
            if (current.IsArray)
            {
                ranks.Push(new ArrayRankInfo { kind = 1, rank = current.GetArrayRank() });
            }
            else if (current.IsByRef)
            {
                ranks.Push(new ArrayRankInfo { kind = 2 });
            }
            else if (current.IsPointer)
            {
                ranks.Push(new ArrayRankInfo { kind = 0 });
            }
            else
            {
                break;
            }
            current = current.GetElementType();
        }
        return ranks;
    }

    public static Stack<ArrayRankInfo> ParseTypeRanks(string typeName)
    {
        string name = typeName;
        var ranks = new Stack<ArrayRankInfo>();
        while (true)
        {
            if (name.EndsWith(StringTable.Get(-1508014289), StringComparison.Ordinal))
            {
                ranks.Push(new ArrayRankInfo { kind = 2 });
                name = name.Substring(0, name.Length - 1);
            }
            else if (name.EndsWith(StringTable.Get(-1508014297), StringComparison.Ordinal))
            {
                ranks.Push(new ArrayRankInfo { kind = 0 });
                name = name.Substring(0, name.Length - 1);
            }
            else if (name.EndsWith(StringTable.Get(-1508014305), StringComparison.Ordinal))
            {
                ranks.Push(new ArrayRankInfo { kind = 1, rank = 1 });
                // This suffix is two characters long and records a one-dimensional array of rank
                // 1.
                name = name.Substring(0, name.Length - 2);
            }
            else if (name.EndsWith(StringTable.Get(-1508014328), StringComparison.Ordinal))
            {
                int rank = 1;
                int start = -1;
                // Scans back from the character before the last. Each comma adds a dimension until
                // the opening bracket, so two commas give rank 3. Any other character throws.
                for (int i = name.Length - 2; i >= 0; i--)
                {
                    char c = name[i];
                    if (c == ',')
                    {
                        rank++;
                    }
                    else if (c == '[')
                    {
                        start = i;
                        break;
                    }
                    else
                    {
                        throw new InvalidOperationException(StringTable.Get(-1508014335));
                    }
                }
                // Reaching the start of the name without an opening bracket also throws.
                if (start < 0)
                {
                    throw new InvalidOperationException(StringTable.Get(-1508014209));
                }
                name = name.Substring(0, start);
                ranks.Push(new ArrayRankInfo { kind = 1, rank = rank });
            }
            else
            {
                break;
            }
        }
        return ranks;
    }

    public static Type ApplyTypeRanks(Type type, Stack<ArrayRankInfo> ranks)
    {
        Type result = type;
        while (ranks.Count > 0)
        {
            ArrayRankInfo info = ranks.Pop();
            switch (info.kind)
            {
                case 1:
                    // Rank 1 builds a vector with MakeArrayType(), while higher ranks use
                    // MakeArrayType(rank). Popping array rank 2 and then by-ref turns int into
                    // int[,] and then int[,]&.
                    result = info.rank == 1 ? result.MakeArrayType() : result.MakeArrayType(info.rank);
                    break;
                case 2:
                    result = result.MakeByRefType();
                    break;
                case 0:
                    result = result.MakePointerType();
                    break;
            }
        }
        return result;
    }

    public static int GetTypeCode(Type type)
    {
        int code;
        // Table entries are checked first, so string maps to 26 even though it is a class.
        if (TypeCodeMap.typeCodes.TryGetValue(type, out code))
        {
            return code;
        }
        // After the table come arrays 22, enums 7, Nullable<T> 20, other structs 6 and everything
        // else 15. So DayOfWeek gives 7, int? gives 20 and List<int> gives 15.
        if (type.IsArray)
        {
            return 22;
        }
        if (type.IsValueType)
        {
            if (type.IsSubclassOf(EnumType))
            {
                return 7;
            }
            if (IsNullable(type))
            {
                return 20;
            }
            return 6;
        }
        return 15;
    }

    private static class TypeCodeMap
    {
        public static readonly Dictionary<Type, int> typeCodes = new Dictionary<Type, int>
        {
            { typeof(object), 14 },
            { typeof(byte), 24 },
            { typeof(sbyte), 0 },
            { typeof(short), 11 },
            { typeof(int), 10 },
            { typeof(long), 4 },
            { typeof(ushort), 18 },
            { typeof(uint), 1 },
            { typeof(ulong), 16 },
            { typeof(IntPtr), 5 },
            { typeof(UIntPtr), 25 },
            { typeof(float), 9 },
            { typeof(double), 19 },
            { typeof(bool), 23 },
            { typeof(char), 12 },
            { typeof(string), 26 }
        };
    }
}
