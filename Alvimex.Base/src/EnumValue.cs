/*
 * Holds an enum value under node code 7 and turns other value nodes into enum values. Conversions
 * target the runtime type of the value currently stored, so that value decides which enum type
 * later inputs become.
 */
using System;


using System.Security.Cryptography;

sealed class EnumValue : ValueNode
{
    private Enum _value;

    public EnumValue() : base(7)
    {

    }
    public EnumValue(Enum init) : this()
    {
        // A null argument falls back to the private EnumDefault zero member. That also makes
        // EnumDefault the type that later conversions use.
        _value = init ?? (Enum)EnumDefault.Value;
    }

    public Enum Value3()
    {
        return _value;
    }
    public void Value2(Enum b)
    {
        // Null is rejected with ArgumentException. Any enum type is accepted, which changes the
        // type that later conversions target.
        if (b == null) { throw new ArgumentException(); }
        _value = b;
    }

    public override object getValue()
    {
        return Value3();
    }

    public override void setValue(object value)
    {
        // The text of value is parsed against the current enum type, so both a member name and a
        // numeric string work.
        Value2((Enum)Enum.Parse(Value3().GetType(), value.ToString()));
    }

    public override ValueNode setValue(ValueNode b)
    {

        // The base code is copied before the switch, so it changes even when the conversion below
        // throws.
        this.SetCode(b.GetBaseCode());

        switch (b.GetCode())
        {
            case 7:
                EnumValue tb = (EnumValue)b;
                Type tp = _value.GetType();
                Enum tempValue = tb.Value3();
                // A value of the same enum type is stored as is; another enum type is converted
                // through Enum.ToObject.
                if (tempValue.GetType() == tp)
                {
                    Value2(tempValue);
                }
                else
                {
                    Value2((Enum)Enum.ToObject(tp, tempValue));
                }
                break;

            case 11:
                ShortValue shortValue = (ShortValue)b;
                this.Value2((Enum)Enum.ToObject(_value.GetType(), shortValue.Value()));
                break;
            case 10:
                IntValue intValue = (IntValue)b;
                this.Value2((Enum)Enum.ToObject(_value.GetType(), intValue.Value()));
                break;
            case 4:
                LongValue longValue = (LongValue)b;
                this.Value2((Enum)Enum.ToObject(_value.GetType(), longValue.Value()));
                break;
            case 18:
                UShortValue ushortValue = (UShortValue)b;
                this.Value2((Enum)Enum.ToObject(_value.GetType(), ushortValue.Value()));
                break;
            case 1:
                UIntValue uintValue = (UIntValue)b;
                this.Value2((Enum)Enum.ToObject(_value.GetType(), uintValue.Value()));
                break;
            case 16:
                ULongValue ulongValue = (ULongValue)b;
                this.Value2((Enum)Enum.ToObject(_value.GetType(), ulongValue.Value()));
                break;
            case 0:
                SByteValue sbyteValue = (SByteValue)b;
                this.Value2((Enum)Enum.ToObject(_value.GetType(), sbyteValue.Value()));
                break;
            case 24:
                ByteValue byteValue = (ByteValue)b;
                this.Value2((Enum)Enum.ToObject(_value.GetType(), byteValue.Value()));
                break;
            case 14:
                ObjectValue objectValue = (ObjectValue)b;
                this.Value2((Enum)Enum.ToObject(_value.GetType(), objectValue.Value()));
                break;
            // Codes such as bool, char, float, double, string and the pointer-sized integers throw
            // here.
            default:
                throw new ArgumentOutOfRangeException();

        }

        return this;

    }
    public override ValueNode Clone()
    {
        // The clone shares the boxed enum, which is immutable, and copies the base code.
        EnumValue result = new EnumValue(_value);
        result.SetCode(this.GetBaseCode());
        return result;
    }

    private enum EnumDefault
    {
        Value = 0


    }

}
