/*
 * Stores a single sbyte under type code 17 and converts into it from boxed numbers or from other
 * value classes chosen by their type code. The object setter handles boxed primitives, Clone
 * copies the value, and the ValueBase overload reads another instance through that instance's own
 * typed accessor.
 */
using System;

sealed class SByteField : ValueBase
{
    sbyte storedValue;
    public SByteField() : base(17) { }

    public sbyte Value()
    {
        return storedValue;
    }

    public void Value(sbyte value)
    {
        storedValue = value;
    }

    [global::System.Runtime.CompilerServices.SpecialName]
    public override object __n44fb923e59afaf841127cce1()
    {
        return Value();
    }

    [global::System.Runtime.CompilerServices.SpecialName]
    public override void __n44fb923e59afaf841127cce1(object value)
    {
        // Each primitive is unboxed to its exact type before the narrowing cast, because casting a
        // boxed int straight to sbyte would throw InvalidCastException.
        if (value is byte)
        {
            Value((sbyte)((byte)value));
        }
        else if (value is short)
        {
            Value((sbyte)((short)value));
        }
        else if (value is int)
        {
            Value((sbyte)((int)value));
        }
        else if (value is long)
        {
            Value((sbyte)((long)value));
        }
        else if (value is ushort)
        {
            Value((sbyte)((ushort)value));
        }
        else if (value is uint)
        {
            Value((sbyte)((uint)value));
        }
        else if (value is ulong)
        {
            Value((sbyte)((ulong)value));
        }
        else if (value is float)
        {
            Value((sbyte)((float)value));
        }
        else if (value is double)
        {
            Value((sbyte)((double)value));
        }
        else
        {
            // Other inputs go through Convert.ToSByte, which parses strings such as "12" and
            // throws OverflowException for out-of-range values such as 200.
            Value(Convert.ToSByte(value));
        }
    }

    public override ValueBase Clone()
    {
        var val = new SByteField();
        val.Value(storedValue);
        // The copy also receives this instance's fnh() result through dac.
        val.dac(fnh());
        return val;
    }

    public override ValueBase __n44fb923e59afaf841127cce1(ValueBase other)
    {
        // This runs before the switch, so it has already taken effect when an unsupported code
        // reaches the default throw.
        this.dac(other.fnh());
        // The switch uses the code from other.dac(); each case casts other to the class tied to
        // that code, so a code that does not match other's class throws InvalidCastException.
        switch (other.dac())
        {
            case 15:
                // true becomes 1 and false becomes 0.
                Value(Convert.ToSByte(((BoolVariant)other).Flag()));
                break;
            case 17:
                Value(((SByteField)other).Value());
                break;
            case 19:
                Value(Convert.ToSByte((object)((EnumValue)other).bvk()));
                break;
            case 12:
                Value((sbyte)((ByteVariant)other).Value());
                break;
            case 26:
                Value((sbyte)((ByteValue)other).ege());
                break;
            case 1:
                Value((sbyte)((IntegerValue)other).GetValue());
                break;
            case 16:
                Value((sbyte)((DecimalValue)other).efu());
                break;
            case 3:
                Value((sbyte)((IntSource)other).vj());
                break;
            case 13:
                Value((sbyte)((Int64Value)other).GetValue());
                break;
            case 14:
                Value((sbyte)((NIntSource)other).ws());
                break;
            case 7:
                Value(Convert.ToSByte(((ObjectValueMessage)other).GetObjectValue()));
                break;
            case 0:
                Value((sbyte)(int)(IntPtr)((ObjectVariant)other).dyf());
                break;
            case 22:
                Value((sbyte)((SingleValue2)other).Value());
                break;
            case 8:
                Value((sbyte)((DoubleVariant)other).Amount());
                break;
            default:
                throw new global::System.ArgumentOutOfRangeException();
        }

        return this;
    }
}
