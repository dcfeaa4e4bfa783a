/*
 * Wraps a float as a ValueBase of kind 22, which is passed to the base constructor. AssignFrom
 * switches on source.dac() to pick the concrete source class, casts to it and converts that
 * class's value to float. Clone and AssignFrom both carry over the fnh() result through dac.
 */
using System;

internal sealed class SingleValue2 : ValueBase
{
	private float value;

	public SingleValue2()
		: base(22)
	{
	}

	public float Value()
	{
		return value;
	}

	public void Value(float newValue)
	{
		value = newValue;
	}

	public override object GetValueObject()
	{
		return Value();
	}

	/// <summary>
	/// Convert.ToSingle returns 0 for null, parses strings with the current culture, and throws for
	/// values it cannot convert.
	/// </summary>
	public override void SetValueObject(object obj)
	{
		Value(Convert.ToSingle(obj));
	}

	/// <summary>
	/// The copy takes both the float value and the fnh() result, so it matches this instance in
	/// both respects.
	/// </summary>
	public override ValueBase Clone()
	{
		SingleValue2 copy = new SingleValue2();
		copy.Value(value);
		copy.dac(fnh());
		return copy;
	}

	public override ValueBase AssignFrom(ValueBase source)
	{
		// The fnh() result is copied before the kind is checked, so it has already been applied
		// even when an unsupported kind then throws.
		dac(source.fnh());
		// Each case casts source to the class for that code; a source whose code does not match
		// its class throws InvalidCastException.
		switch (source.dac())
		{
		case 22:
			Value(((SingleValue2)source).Value());
			break;
		case 12:
			Value((float)((ByteVariant)source).Value());
			break;
		case 26:
			Value((float)((ByteValue)source).ege());
			break;
		case 1:
			Value((float)((IntegerValue)source).GetValue());
			break;
		case 13:
			Value((float)((Int64Value)source).GetValue());
			break;
		case 17:
			Value((float)((SByteField)source).Value());
			break;
		case 16:
			Value((float)((DecimalValue)source).efu());
			break;
		case 3:
			Value((float)((IntSource)source).vj());
			break;
		case 14:
			Value((float)((NIntSource)source).ws());
			break;
		case 8:
			Value((float)((DoubleVariant)source).Amount());
			break;
		case 19:
			Value(Convert.ToSingle(((EnumValue)source).bvk()));
			break;
		case 7:
			Value((float)((ObjectValueMessage)source).GetObjectValue());
			break;
		default:
			// Any kind code not listed above throws, and the value is left unchanged.
			throw new ArgumentOutOfRangeException();
		}
		return this;
	}
}
