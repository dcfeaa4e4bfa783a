using System;
using System.Reflection;

internal sealed class FieldRef : AbstractValueField
{
	private object target;

	private FieldInfo field;

	private AbstractValueField inner;

	public FieldRef(FieldInfo fieldInfo, object owner)
		: this()
	{
		SetField(fieldInfo);
		SetTarget(owner);
	}

	public FieldRef(FieldInfo fieldInfo, object owner, AbstractValueField innerField)
		: this(fieldInfo, owner)
	{
		SetInner(innerField);
	}

	private FieldRef()
		: base(18)
	{
	}

	public object GetTarget()
	{
		return target;
	}

	private void SetTarget(object value)
	{
		target = value;
	}

	public FieldInfo GetField()
	{
		return field;
	}

	private void SetField(FieldInfo value)
	{
		field = value;
	}

	public AbstractValueField GetInner()
	{
		return inner;
	}

	private void SetInner(AbstractValueField value)
	{
		inner = value;
	}

	public override ValueBase __n44fb923e59afaf841127cce1(ValueBase source)
	{
		dac(source.fnh());
		if (source.dac() == 18)
		{
			FieldRef other = (FieldRef)source;
			SetTarget(other.GetTarget());
			SetField(other.GetField());
		}
		else
		{
			throw new ArgumentOutOfRangeException();
		}
		return this;
	}

	public override ValueBase Clone()
	{
		FieldRef copy = new FieldRef();
		copy.SetTarget(GetTarget());
		copy.SetField(GetField());
		copy.SetInner(GetInner());
		copy.dac(fnh());
		return copy;
	}
}
