/*
 * Holds a 64-bit signed integer under node code 4 and converts other values and value nodes into
 * it. Narrower integers widen unchanged, while unsigned 64-bit and floating inputs go through
 * casts.
 */
using System;


using System.Security.Cryptography;

sealed class LongValue : ValueNode
{
    private long _value;

    public LongValue() : base(4)
    {

    }
    public LongValue(long init) : this()
    {
        _value = init;
    }

    public long Value()
    {
        return _value;
    }
    public void Value(long b)
    {
        _value = b;
    }
    public override object getValue()
    {
        return Value();
    }
    public override void setValue(object value)
    {
        if (value is ulong)
        {
            // In an unchecked context, values above long.MaxValue wrap around, so ulong.MaxValue
            // becomes -1.
            Value((long)(ulong)value);
        }
        else if (value is float)
        {
            // Floating values are truncated toward zero, so 2.9 becomes 2 and -2.9 becomes -2.
            Value((long)(float)value);
        }
        else if (value is double)
        {
            Value((long)(double)value);
        }
        else
        {
            // Everything else goes to Convert.ToInt64: null gives 0, strings are parsed and
            // decimals are rounded.
            Value(Convert.ToInt64(value));
        }
    }
    public override ValueNode Clone()
    {
        LongValue result = new LongValue();
        result.Value(_value);

        result.SetCode(this.GetBaseCode());
        return result;
    }
    public override ValueNode setValue(ValueNode b)
    {
        // The base code is copied before the switch, so it changes even when the conversion then
        // throws.
        this.SetCode(b.GetBaseCode());
        switch (b.GetCode())
        {
            case 23:
                // A bool becomes 1 or 0.
                this.Value((long)Convert.ToByte(((BoolValue)b).Value()));
                break;
            case 24:
                this.Value((long)((ByteValue)b).Value());
                break;
            case 11:
                this.Value((long)((ShortValue)b).Value());
                break;
            case 10:
                this.Value((long)((IntValue)b).Value());
                break;
            case 0:
                this.Value((long)((SByteValue)b).Value());
                break;
            case 18:
                this.Value((long)((UShortValue)b).Value());
                break;
            case 1:
                this.Value((long)((UIntValue)b).Value());
                break;
            case 4:
                this.Value(((LongValue)b).Value());
                break;
            case 16:
                this.Value((long)((ULongValue)b).Value());
                break;
            case 7:
                this.Value(Convert.ToInt64(((EnumValue)b).Value3()));
                break;
            case 14:
                this.Value(Convert.ToInt64(((ObjectValue)b).Value()));
                break;
            case 5:
                this.Value((long)((IntPtrValue)b).Value());
                break;
            case 25:
                // The value goes through ulong and then wraps like the ulong case above.
                this.Value((long)(ulong)((UIntPtrValue)b).Value());
                break;
            case 9:
                this.Value((long)((FloatValue)b).Value());
                break;
            case 19:
                this.Value((long)((DoubleValue)b).Value());
                break;
            // Char and string codes, among others, are not handled and throw.
            default:
                throw new ArgumentOutOfRangeException();

        }

        return this;


    }
}
