/*
 * Defines the abstract base for value wrappers, each carrying a fixed numeric type code and an
 * optional declared runtime type, plus the Wrap factory that picks a concrete wrapper. Wrap
 * resolves the type to inspect and switches on the code TypeHelper gives for it. For most codes it
 * stores the value afterwards through SetJsonValue, while the enum and code-25 branches build the
 * wrapper directly from the value and return early.
 */
using System;

abstract class ValueBase
{
    /// <summary>
    /// Set once through the constructor; the declared type, by contrast, can be changed later.
    /// </summary>
    private readonly int _dataType;

    private System.Type _realType;

    public abstract object GetJsonValue();
    public abstract void SetJsonValue(object value);
    public abstract ValueBase CopyFrom(ValueBase source);
    public abstract ValueBase Clone();

    protected ValueBase(int dataType)
    {
        this._dataType = dataType;
    }

    public int TypeCode()
    {
        return this._dataType;
    }

    public System.Type DeclaredType()
    {
        return this._realType;
    }

    public void SetDeclaredType(System.Type value)
    {
        this._realType = value;
    }

    /// <summary>
    /// An existing wrapper is returned as is rather than copied, and with neither a value nor a
    /// type an empty ObjectValueMessage is returned.
    /// </summary>
    public static ValueBase Wrap(object value, System.Type realType)
    {
        ValueBase json = value as ValueBase;
        if (json != null)
            return json;

        if (realType == null)
        {
            if (value != null)
                realType = value.GetType();
            else
                return new ObjectValueMessage();
        }
        realType = TypeHelper.GetElementTypeUnlessArray(realType);
        switch (TypeHelper.GetTypeCode(realType))
        {
            case 10: json = new StringValue(); break;
            case 8: json = new DoubleVariant(); break;
            case 22: json = new SingleValue2(); break;
            case 15: json = new BoolVariant(); break;
            case 6: json = new CharValueNode(); break;
            case 14: json = new NIntSource(); break;
            case 3: json = new IntSource(); break;
            case 16: json = new DecimalValue(); break;
            case 13: json = new Int64Value(); break;
            case 1: json = new IntegerValue(); break;
            case 26: json = new ByteValue(); break;
            case 12: json = new ByteVariant(); break;
            case 17: json = new SByteField(); break;
            case 0: json = new ObjectVariant(); break;
            case 20: json = new NativeUIntValue(); break;
            case 7:
                json = new ObjectValueMessage();
                // Records the runtime type only when it differs from TypeHelper.ObjectType.
                if ((value != null) && (value.GetType() != TypeHelper.ObjectType))
                    json.SetDeclaredType(value.GetType());
                break;
            case 9: json = new Int32Value(); break;
            case 19:
                // With no value the wrapper gets a default enum value; otherwise Enum.ToObject
                // maps the raw value, so 2 becomes the member whose underlying value is 2, whether
                // or not such a member is defined.
                if (value == null)
                {
                    if (realType.IsNested && realType.DeclaringType.ContainsGenericParameters)
                        return new EnumValue((Enum)Enum.Parse(realType, ""));
                    else
                        return new EnumValue((Enum)Activator.CreateInstance(realType));
                }
                else
                    return new EnumValue((Enum)Enum.ToObject(realType, value));
            case 5:
                ObjectValueMessage jsonClass = new ObjectValueMessage();
                jsonClass.SetDeclaredType(realType);
                json = jsonClass;
                break;
            case 25:
                // A null value becomes a new default instance of the type unless that type is the
                // void type. A value of another type is converted, and if ChangeType throws, the
                // original value is kept.
                if (value == null)
                {
                    if (realType != TypeHelper.VoidType)
                        value = Activator.CreateInstance(realType);
                }
                else if (value.GetType() != realType)
                {
                    try
                    {
                        value = Convert.ChangeType(value, realType);
                    }
                    catch { }
                }
                return new ObjectValueNode(value);
            default: json = new ObjectValueMessage(); break;
        }
        // A null value leaves the new wrapper in its constructed default state.
        if (value != null)
            json.SetJsonValue(value);

        return json;
    }
}
