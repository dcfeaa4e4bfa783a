/// <summary>
/// Holds one signed 64-bit integer for the INT64 type code and fills it from boxed objects or from
/// other ValueBase instances. WriteValue casts ulong, float and double directly and converts
/// everything else, while CopyValue dispatches on the source's element type code and widens or
/// narrows its number to long. Clone and CopyValue also carry the declared element type across.
/// </summary>
internal sealed class Int64Value : ValueBase
{
    private long value;

    public Int64Value() : base(TypeHelper.INT64)
    {
    }

    public Int64Value(long value) : this()
    {
        this.value = value;
    }

    public long GetValue()
    {
        return value;
    }

    public void SetValue(long value)
    {
        this.value = value;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public override object ReadValue()
    {
        return this.GetValue();
    }

    [System.Runtime.CompilerServices.SpecialName]
    public override void WriteValue(object value)
    {
        // A plain cast is used because Convert.ToInt64 throws OverflowException above
        // long.MaxValue, while an unchecked cast wraps instead, so ulong.MaxValue becomes -1.
        if (value is ulong u64)
        {
            this.SetValue((long)u64);
            return;
        }
        // Casting truncates toward zero, so 2.7f becomes 2 and -2.7f becomes -2, whereas
        // Convert.ToInt64 would round them to 3 and -3.
        if (value is float r32)
        {
            this.SetValue((long)r32);
            return;
        }
        if (value is double r64)
        {
            this.SetValue((long)r64);
            return;
        }
        // All other inputs go through Convert: null gives 0, decimals round to the nearest even
        // integer, strings are parsed, and out-of-range values throw OverflowException.
        this.SetValue(System.Convert.ToInt64(value));
    }

    public override ValueBase Clone()
    {
        var other = new Int64Value();
        other.SetValue(this.value);
        other.SetElementType(this.GetDeclaredElementType());
        return other;
    }

    public override ValueBase CopyValue(ValueBase value)
    {
        this.SetElementType(value.GetDeclaredElementType());
        // Codes without a case, such as CHAR or STRING, reach the default branch and throw;
        // BOOLEAN maps true to 1 and false to 0.
        switch (value.GetElementType())
        {
            case TypeHelper.BOOLEAN: this.SetValue((long)System.Convert.ToByte(((BoolVariant)value).Flag())); break;
            case TypeHelper.BYTE: this.SetValue((long)((ByteVariant)value).Value()); break;
            case TypeHelper.INT16: this.SetValue((long)((ByteValue)value).GetValue()); break;
            case TypeHelper.INT32: this.SetValue((long)((IntegerValue)value).GetValue()); break;
            case TypeHelper.SBYTE: this.SetValue((long)((SByteField)value).Value()); break;
            case TypeHelper.UINT16: this.SetValue((long)((DecimalValue)value).GetValue()); break;
            case TypeHelper.UINT32: this.SetValue((long)((IntSource)value).GetValue()); break;
            case TypeHelper.INT64: this.SetValue(((Int64Value)value).GetValue()); break;
            case TypeHelper.UINT64: this.SetValue((long)((NIntSource)value).GetValue()); break;
            case TypeHelper.ENUM: this.SetValue(System.Convert.ToInt64((object)((EnumValue)value).GetValue())); break;
            case TypeHelper.OBJECT: this.SetValue(System.Convert.ToInt64(((ObjectValueMessage)value).GetObjectValue())); break;
            case TypeHelper.NINT: this.SetValue((long)(System.IntPtr)((ObjectVariant)value).GetValue()); break;
            case TypeHelper.NUINT: this.SetValue((long)(ulong)(System.UIntPtr)((NativeUIntValue)value).GetNativeValue()); break;
            case TypeHelper.SINGLE: this.SetValue((long)((SingleValue2)value).Value()); break;
            case TypeHelper.DOUBLE: this.SetValue((long)((DoubleVariant)value).Amount()); break;
            default:
                throw new System.ArgumentOutOfRangeException();
        }

        return this;
    }
}
