/*
 * Extension helpers that turn loosely typed values into numbers, dates, booleans and GUIDs, and
 * format dates and numbers as display text. Most conversions go through value.ToString() and a
 * TryParse call, so any object whose text parses will convert. Failures return null, zero, false
 * or DateTime.MinValue depending on the method. Parsing and formatting use the current culture.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

public static class ConversionExtensions
{
	/// <summary>
	/// A null value throws here, because ToCharArray is called on it.
	/// </summary>
	public static string Reverse(this string value)
	{
		return new string(value.ToCharArray().Reverse().ToArray());
	}

	/// <summary>
	/// Parsing uses int.TryParse on the text, so "12.5" or text beyond the int range gives null
	/// rather than a truncated number.
	/// </summary>
	public static int? ToNullableInt(this object value)
	{
		if (value == null)
		{
			return null;
		}
		if (int.TryParse(value.ToString(), out var result))
		{
			return result;
		}
		return null;
	}

	public static double? ToNullableDouble(this object value)
	{
		if (value == null)
		{
			return null;
		}
		if (double.TryParse(value.ToString(), out var result))
		{
			return result;
		}
		return null;
	}

	/// <summary>
	/// Unlike ToNullableDecimal, this returns zero for both null and unparsable input, so a genuine
	/// zero cannot be told apart from a failure.
	/// </summary>
	public static decimal ToDecimal(this object value)
	{
		if (value == null)
		{
			return decimal.Zero;
		}
		if (decimal.TryParse(value.ToString(), out var result))
		{
			return result;
		}
		return decimal.Zero;
	}

	/// <summary>
	/// Math.Round without a mode rounds midpoints to even, so 2.345 with 2 decimals gives 2.34 and
	/// 2.355 gives 2.36.
	/// </summary>
	public static decimal ToRoundedDecimal(this object value, int decimals)
	{
		return Math.Round(value.ToDecimal(), decimals);
	}

	public static decimal? ToNullableDecimal(this object value)
	{
		if (value == null)
		{
			return null;
		}
		if (decimal.TryParse(value.ToString(), out var result))
		{
			return result;
		}
		return null;
	}

	public static decimal? ToRoundedNullableDecimal(this object value, int decimals)
	{
		decimal? number = value.ToNullableDecimal();
		if (!number.HasValue)
		{
			return null;
		}
		return Math.Round(number.Value, decimals);
	}

	/// <summary>
	/// Null or unparsable input gives DateTime.MinValue rather than throwing.
	/// </summary>
	public static System.DateTime ToDateTime(this object value)
	{
		if (value == null)
		{
			return System.DateTime.MinValue;
		}
		if (System.DateTime.TryParse(value.ToString(), out var result))
		{
			return result;
		}
		return System.DateTime.MinValue;
	}

	public static System.DateTime? ToNullableDateTime(this object value)
	{
		if (value == null)
		{
			return null;
		}
		if (System.DateTime.TryParse(value.ToString(), out var result))
		{
			return result;
		}
		return null;
	}

	/// <summary>
	/// Null or unparsable input gives defaultValue.
	/// </summary>
	public static System.DateTime ToDateTime2(this object value, System.DateTime defaultValue)
	{
		return value.ToNullableDateTime() ?? defaultValue;
	}

	/// <summary>
	/// The words are tried first; any other text then goes to bool.TryParse, and a failure there
	/// yields false.
	/// </summary>
	public static bool ToBool(this object value)
	{
		if (value == null)
		{
			return false;
		}
		return ParseBoolText(value) ?? (bool.TryParse(value.ToString(), out var result) && result);
	}

	/// <summary>
	/// Matching is done after trimming and lower-casing, so " YES " and "1" both give true, while
	/// "y" falls through to null.
	/// </summary>
	private static bool? ParseBoolText(this object value)
	{
		switch (value.ToString().Trim().ToLower())
		{
		case "0":
		case "false":
		case "no":
			return false;
		case "1":
		case "true":
		case "yes":
			return true;
		default:
			return null;
		}
	}

	public static bool? ToNullableBool(this object value)
	{
		if (value == null)
		{
			return null;
		}
		bool? parsed = ParseBoolText(value);
		if (parsed.HasValue)
		{
			return parsed.Value;
		}
		if (bool.TryParse(value.ToString(), out var result))
		{
			return result;
		}
		return null;
	}

	public static string ToTrimmedString(this object value)
	{
		return value?.ToString().Trim() ?? "";
	}

	/// <summary>
	/// Input that is null or whose text is empty throws; other text that is not a valid GUID makes
	/// the Guid constructor throw a FormatException.
	/// </summary>
	public static System.Guid ToGuid(this object value)
	{
		if (value.IsNullOrEmpty())
		{
			throw new System.Exception("GUID is Null！");
		}
		return new System.Guid(value.ToString());
	}

	/// <summary>
	/// In a custom format the "/" character is replaced by the current culture's date separator, so
	/// the output may not contain slashes.
	/// </summary>
	public static string FormatDate(this System.DateTime value, bool withSeconds)
	{
		if (withSeconds)
		{
			return value.ToString("yyyy/MM/dd HH:mm:ss");
		}
		return value.ToString("yyyy/MM/dd HH:mm");
	}

	public static string FormatDate(this System.DateTime? value, bool withSeconds)
	{
		if (!value.HasValue)
		{
			return string.Empty;
		}
		return value.Value.FormatDate(withSeconds);
	}

	public static string FormatShortDate(this System.DateTime value)
	{
		return value.ToString("yyyy/MM/dd");
	}

	public static string FormatShortDate(this System.DateTime? value)
	{
		if (!value.HasValue)
		{
			return string.Empty;
		}
		return value.Value.FormatShortDate();
	}

	public static string FormatLongDate(this System.DateTime value)
	{
		return value.ToString("yyyy-MM-dd");
	}

	public static string FormatLongDate(this System.DateTime? value)
	{
		if (!value.HasValue)
		{
			return string.Empty;
		}
		return value.Value.FormatLongDate();
	}

	public static string FormatTime(this System.DateTime value)
	{
		// The year, month and day numbers are followed by literal CJK characters rather than
		// separators.
		return value.ToString("yyyy年MM月dd日");
	}

	public static string FormatTime(this System.DateTime? value)
	{
		if (!value.HasValue)
		{
			return string.Empty;
		}
		return value.Value.FormatTime();
	}

	/// <summary>
	/// The parts are not zero-padded, so month 3 appears as "3" rather than "03".
	/// </summary>
	public static string FormatDatePart(this System.DateTime value)
	{
		return string.Format("{0}-{1}-{2}", value.Year, value.Month, value.Day);
	}

	/// <summary>
	/// The flag is the inverse of FormatDate's: true drops the seconds. Hour, minute and second are
	/// also not zero-padded.
	/// </summary>
	public static string FormatDateTime(this System.DateTime value, bool withoutSeconds)
	{
		System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
		stringBuilder.AppendFormat("{0}-{1}-{2}", value.Year, value.Month, value.Day);
		stringBuilder.AppendFormat(" {0}:{1}", value.Hour, value.Minute);
		if (!withoutSeconds)
		{
			stringBuilder.AppendFormat(":{0}", value.Second);
		}
		return stringBuilder.ToString();
	}

	public static string FormatDateTime(this System.DateTime? value, bool withoutSeconds)
	{
		if (!value.HasValue)
		{
			return string.Empty;
		}
		return value.Value.FormatDateTime(withoutSeconds);
	}

	public static string ToText(this bool value)
	{
		return value ? "true" : "false";
	}

	public static string ToText(this bool? value)
	{
		return value?.ToText() ?? string.Empty;
	}

	public static string ToStringOrDefault(this int value, string defaultText)
	{
		if (value != 0)
		{
			return value.ToString();
		}
		return defaultText;
	}

	/// <summary>
	/// The "F" format uses the culture's default number of decimal places, and zero is replaced by
	/// defaultText.
	/// </summary>
	public static string ToStringOrDefault(this decimal value, string defaultText)
	{
		if (value == decimal.Zero)
		{
			return defaultText;
		}
		return value.ToString("F");
	}

	public static string ToStringOrDefault(this double value, string defaultText)
	{
		if (value == 0.0)
		{
			return defaultText;
		}
		return value.ToString("F");
	}

	public static string ToDisplayAmount(this decimal value)
	{
		if (value == decimal.Zero)
		{
			return "0.00";
		}
		return value.ToString("0.00");
	}

	public static string ToOptionalAmount(this decimal value)
	{
		if (value == decimal.Zero)
		{
			return string.Empty;
		}
		return value.ToString("0.00");
	}

	public static string ToOptionalNumber(this double value)
	{
		if (value == 0.0)
		{
			return string.Empty;
		}
		return value.ToString("0.00");
	}

	public static T OrDefault<T>(this System.Nullable<T> value) where T : struct
	{
		return value.GetValueOrDefault();
	}

	public static void ThrowIfNull(this object value, string parameterName)
	{
		if (value == null)
		{
			throw new ArgumentNullException(parameterName);
		}
	}

	public static bool IsBlank(this string value)
	{
		return string.IsNullOrWhiteSpace(value);
	}

	public static bool IsEmptyGuid(this System.Guid? value)
	{
		if (!value.HasValue)
		{
			return true;
		}
		return value.Value.IsEmptyGuid();
	}

	public static bool IsEmptyGuid(this System.Guid value)
	{
		if (value == System.Guid.Empty)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// The check goes through ToString, so a non-string object whose text is empty also counts as
	/// empty.
	/// </summary>
	public static bool IsNullOrEmpty(this object value)
	{
		if (value == null || string.IsNullOrEmpty(value.ToString()))
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Only the exact upper-case text "NULL" is treated as absent; "null" counts as present unless
	/// it is blank.
	/// </summary>
	public static bool IsPresent(this string value)
	{
		return value != "NULL" && !value.IsBlank();
	}
}
