/*
 * Describes how one class property maps to a database column, either through setters or through
 * FromPropertyInfo, which builds a mapping from the property's attributes. FromPropertyInfo
 * decides first whether the property is mapped at all, then fills in only the name, ForceToUtc and
 * ResultColumn. Every other setting keeps its field default, including Property, which
 * FromPropertyInfo leaves unset.
 */
using System;
using System.Reflection;
using Alvimex.Comm;
using Alvimex.Db;

public class ColumnMapping : IColumnDefinition
{
	/// <summary>
	/// A new mapping starts with a length of 50 until a caller sets another value.
	/// </summary>
	private int length = 50;

	private string name;

	private ColumnType type;

	private int? precision;

	private bool notNull = false;

	private object defaultValue;

	private bool isPk = false;

	private bool autoIncrement = false;

	private string description;

	private bool resultColumn;

	private bool forceToUtc;

	public PropertyInfo Property;

	public string Name
	{
		get
		{
			return name;
		}
		set
		{
			name = value;
		}
	}

	public ColumnType Type
	{
		get
		{
			return type;
		}
		set
		{
			type = value;
		}
	}

	public int Length
	{
		get
		{
			return length;
		}
		set
		{
			length = value;
		}
	}

	public int? Precision
	{
		get
		{
			return precision;
		}
		set
		{
			precision = value;
		}
	}

	public bool NotNull
	{
		get
		{
			return notNull;
		}
		set
		{
			notNull = value;
		}
	}

	public object DefaultValue
	{
		get
		{
			return defaultValue;
		}
		set
		{
			defaultValue = value;
		}
	}

	public bool IsPk
	{
		get
		{
			return isPk;
		}
		set
		{
			isPk = value;
		}
	}

	public bool AutoIncrement
	{
		get
		{
			return autoIncrement;
		}
		set
		{
			autoIncrement = value;
		}
	}

	public string Description
	{
		get
		{
			return description;
		}
		set
		{
			description = value;
		}
	}

	public bool ResultColumn
	{
		get
		{
			return resultColumn;
		}
		set
		{
			resultColumn = value;
		}
	}

	public bool ForceToUtc
	{
		get
		{
			return forceToUtc;
		}
		set
		{
			forceToUtc = value;
		}
	}

	/// <summary>
	/// Returns null when the property should not become a column; otherwise returns a mapping whose
	/// Type, Length, keys and defaults are still at their initial values.
	/// </summary>
	public static ColumnMapping FromPropertyInfo(PropertyInfo propertyInfo)
	{
		object[] customAttributes = propertyInfo.GetCustomAttributes(typeof(ColumnAttribute), inherit: true);
		// On a type marked with ExplicitColumnsAttribute, only properties carrying a
		// ColumnAttribute are mapped.
		if (propertyInfo.DeclaringType.GetCustomAttributes(typeof(ExplicitColumnsAttribute), inherit: true).Length != 0)
		{
			if (customAttributes.Length == 0)
			{
				return null;
			}
		}
		else if (propertyInfo.GetCustomAttributes(typeof(NotMapAttribute), inherit: true).Length != 0)
		{
			// NotMapAttribute is consulted only on types without ExplicitColumnsAttribute, so
			// under explicit columns a ColumnAttribute still maps the property even if it also has
			// NotMapAttribute.
			return null;
		}
		ColumnMapping column = new ColumnMapping();
		if (customAttributes.Length != 0)
		{
			// When several matching attributes are present, only the first one returned by
			// reflection is used.
			ColumnAttribute columnAttribute = (ColumnAttribute)customAttributes[0];
			// A null attribute name falls back to the property name, so a bare ColumnAttribute
			// keeps the property's own name.
			column.Name = ((columnAttribute.Name == null) ? propertyInfo.Name : columnAttribute.Name);
			column.ForceToUtc = columnAttribute.ForceToUtc;
			// Column attributes of the ColumnNameAttribute kind mark the mapping as a result
			// column.
			if (columnAttribute is ColumnNameAttribute)
			{
				column.ResultColumn = true;
			}
		}
		else
		{
			column.Name = propertyInfo.Name;
			column.ForceToUtc = false;
			column.ResultColumn = false;
		}
		return column;
	}
}

/// <summary>
/// Columns to add to tables: TabName and Name each hold a comma-separated list.
/// </summary>
public class ColumnInfo2 : ColumnMapping
{
    /// <summary>
    /// Both TabName and Name hold the comma-separated lists described above.
    /// </summary>
    public string TabName { get; set; }
}
