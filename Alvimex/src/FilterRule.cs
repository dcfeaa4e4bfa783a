/*
 * Describes one filter condition or a group of them as a mutable record. Field, Operator and Value
 * form a single comparison, Logic holds a combining mode, and Rules holds child FilterRule objects
 * so that rules nest into a tree. No property validates or copies its input, and every field
 * starts at its default, so Rules stays null until it is assigned.
 */
using System.Collections.Generic;
using System.Diagnostics;

public sealed class FilterRule
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private FilterLogic logic;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string field;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private FilterOperator filterOperator;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private object value;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private List<FilterRule> rules;

    public FilterRule()
    {
    }

    public FilterLogic Logic
    {
        get
        {
            return logic;
        }

        set
        {
            logic = value;
        }
    }

    public string Field
    {
        get
        {
            return field;
        }

        set
        {
            field = value;
        }
    }

    public FilterOperator Operator
    {
        get
        {
            return filterOperator;
        }

        set
        {
            filterOperator = value;
        }
    }

    public object Value
    {
        get
        {
            return this.value;
        }

        set
        {
            this.value = value;
        }
    }

    /// <summary>
    /// The setter stores the caller's list itself, so later changes the caller makes to that list
    /// show through this rule.
    /// </summary>
    public List<FilterRule> Rules
    {
        get
        {
            return rules;
        }

        set
        {
            rules = value;
        }
    }
}
