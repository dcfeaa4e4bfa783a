/*
 * Declares table-mapped preset entities and several small value holders that are exposed through
 * getter and setter methods rather than properties. The three sealed PresetInfo subclasses add no
 * members of their own and differ only in the table name their attributes give; all are keyed by
 * an auto-increment ID column. The other classes hold plain values, and ItemSettings also turns
 * its stored mode name into an AccessMode on each read.
 */
using Alvimex.Comm;
using Alvimex.Entity;
using System;
using System.Text.RegularExpressions;

/// <summary>
/// Binds the shared base entity shape to its own table.
/// </summary>
[Table("PresetInfo2")]
[PrimaryKey("ID", AutoIncrement = true)]
public sealed class PresetInfoTwo : PresetInfoEntity
{
    public PresetInfoTwo() { }
}

public sealed class CustInfoEntity
{
    private int _id;
    private string _code;
    private string _title;
    private string _description;
    private string _status;

    public int Id() { return _id; }
    public void SetId(int value) { _id = value; }
    public string Code() { return _code; }
    public void SetCode(string value) { _code = value; }
    public string Title() { return _title; }
    public void SetTitle(string value) { _title = value; }
    public string Description() { return _description; }
    public void SetDescription(string value) { _description = value; }
    public string Status() { return _status; }
    public void SetStatus(string value) { _status = value; }

    /// <summary>
    /// True only for the two exact status strings; the comparison is case-sensitive, so a null or
    /// differently cased status gives false.
    /// </summary>
    public bool IsActive()
    {
        bool flag = (Status() == "PRESETPROGRAM" || Status() == "PresetCamera");
        if (flag == true)
        {
            return true;
        }
        else { return false; }
    }
}

public sealed class NamePair
{
    private string _first;
    private string _second;

    /// <summary>
    /// The setters are private, so a pair cannot change after construction.
    /// </summary>
    public NamePair(string first, string second)
    {
        this.SetFirst(first);
        this.SetSecond(second);
    }

    /// <summary>
    /// Empty returns this one shared instance on every call; since the setters are private, callers
    /// cannot alter it.
    /// </summary>
    static readonly NamePair empty = new NamePair(string.Empty, string.Empty);

    public string First()
    {
        return _first;
    }
    private void SetFirst(string value)
    {
        _first = value;
    }
    public string Second()
    {
        return _second;
    }
    private void SetSecond(string value)
    {
        _second = value;
    }
    public static NamePair Empty() { return empty; }
}

/// <summary>
/// Access mode named by ItemSettings.ModeName; no mode is named yet, so Mode() gives the default value.
/// </summary>
public enum AccessMode
{
}

public sealed class ItemSettings
{
    private string _modeName;
    private string _label;
    private int _priority;
    private string _tag;
    private string _group;
    private string _owner;
    private string _note;
    /// <summary>
    /// Defaults to 180 until SetTimeoutSeconds is called.
    /// </summary>
    private int _timeoutSeconds = 180;

    public string ModeName() { return _modeName; }
    public void SetModeName(string value) { _modeName = value; }

    /// <summary>
    /// Parses ModeName ignoring case on every call. If parsing fails, including for a null name,
    /// TryParse leaves source at the default value 0. A numeric string such as "3" parses to
    /// (AccessMode)3 even though no member has that value.
    /// </summary>
    public AccessMode Mode()
    {
        AccessMode source;
        Enum.TryParse<AccessMode>(ModeName(), true, out source);
        var type = source;
        return type;
    }

    public string Label() { return _label; }
    public void SetLabel(string value) { _label = value; }
    public int Priority() { return _priority; }
    public void SetPriority(int value) { _priority = value; }
    public string Tag() { return _tag; }
    public void SetTag(string value) { _tag = value; }
    public string Group() { return _group; }
    public void SetGroup(string value) { _group = value; }
    public string Owner() { return _owner; }
    public void SetOwner(string value) { _owner = value; }
    public int TimeoutSeconds() { return _timeoutSeconds; }
    public void SetTimeoutSeconds(int value) { _timeoutSeconds = value; }
    public string Note() { return _note; }
    public void SetNote(string value) { _note = value; }
}

/// <summary>
/// Another table binding of the same base; only the table name differs from PresetInfoTwo.
/// </summary>
[Table("PresetInfo9")]
[PrimaryKey("ID", AutoIncrement = true)]
public sealed class PresetInfoNine : PresetInfoEntity
{
    public PresetInfoNine() { }
}

[Table("PresetInfo15")]
[PrimaryKey("ID", AutoIncrement = true)]
public sealed class PresetInfoFifteen : PresetInfoEntity
{
    public PresetInfoFifteen() { }
}
/// <summary>
/// A plain count and flag pair, visible only inside this assembly.
/// </summary>
internal sealed class ColumnMeta
{
    private int _count;
    private bool _enabled;

    public int Count() { return _count; }
    public void SetCount(int value) { _count = value; }
    public bool IsEnabled() { return _enabled; }
    public void SetEnabled(bool value) { _enabled = value; }
}
