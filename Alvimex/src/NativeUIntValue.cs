/*
 * Holds a native-sized unsigned integer as a value with type code 20. It converts into that
 * integer from other value kinds, choosing the conversion by the type code the source reports.
 * Clone and the conversion method both pass fnh() of the source into dac on the target, alongside
 * the number.
 */
using System;
using Alvimex.Comm;

internal sealed class NativeUIntValue : ValueBase
{
    private nuint nativeValue;

    public NativeUIntValue() : base(20)
    {
    }

    public nuint GetNativeValue() => nativeValue;

    public void SetNativeValue(nuint value) => nativeValue = value;

    public override ValueBase Clone()
    {
        var copy = new NativeUIntValue();
        copy.SetNativeValue(nativeValue);
        copy.dac(fnh());
        return copy;
    }

    public override object __n44fb923e59afaf841127cce1() => GetNativeValue();
    public override void __n44fb923e59afaf841127cce1(object value) => SetNativeValue((nuint) value);

    public override ValueBase __n44fb923e59afaf841127cce1(ValueBase source)
    {
        dac(source.fnh());
        // Each case casts the source to the concrete class for that code. Codes not listed throw
        // ArgumentOutOfRangeException.
        switch (source.dac())
        {
            case 20:
                SetNativeValue(((NativeUIntValue) source).GetNativeValue());
                break;
            case 12:
                SetNativeValue((uint) ((ByteVariant) source).Value);
                break;
            case 1:
                SetNativeValue((nuint) (ulong) ((IntegerValue) source).GetValue());
                break;
            case 16:
                // Byte and decimal sources go through uint, limiting them to 32 bits. Signed
                // 64-bit sources are reinterpreted via ulong, so -1 becomes the largest nuint on a
                // 64-bit process.
                SetNativeValue((uint) ((DecimalValue) source).efu());
                break;
            case 3:
                SetNativeValue((nuint) ((IntSource) source).vj());
                break;
            case 13:
                SetNativeValue((nuint) (ulong) ((Int64Value) source).GetValue());
                break;
            case 14:
                SetNativeValue((nuint) ((NIntSource) source).ws());
                break;
            case 7:
                SetNativeValue((nuint) ((ObjectValueMessage) source).GetObjectValue());
                break;
            case 22:
                SetNativeValue((nuint) (ulong) ((SingleValue2) source).Value);
                break;
            case 19:
                SetNativeValue(new UIntPtr(Convert.ToUInt64(((EnumValue) source).bvk())));
                break;
            case 8:
                SetNativeValue((nuint) (ulong) ((DoubleVariant) source).Amount);
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }

        // Returns this so the call can be chained.
        return this;
    }
}
