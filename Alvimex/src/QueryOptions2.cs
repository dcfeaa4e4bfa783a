/*
 * Holds list-query options (keyword, sort field, page index, page size and tags) as getter and
 * setter method pairs over private fields. Nothing is validated, so null, zero or negative values
 * are kept as given.
 */
using System.Collections.Generic;

public sealed class QueryOptions2
{
    /// <summary>
    /// Until set, PageIndex and PageSize return 0, and Keyword, SortField and Tags return null.
    /// </summary>
    public QueryOptions2()
    {
    }

    public string Keyword()
    {
        return this.keyword;
    }

    public void Keyword(string value)
    {
        this.keyword = value;
    }

    public string SortField()
    {
        return this.sortField;
    }

    public void SortField(string value)
    {
        this.sortField = value;
    }

    public int PageIndex()
    {
        return this.pageIndex;
    }

    public void PageIndex(int value)
    {
        this.pageIndex = value;
    }

    public int PageSize()
    {
        return this.pageSize;
    }

    public void PageSize(int value)
    {
        this.pageSize = value;
    }

    public IEnumerable<string> Tags()
    {
        return this.tags;
    }

    /// <summary>
    /// The sequence is stored by reference, not copied, so later changes to a mutable source
    /// collection show through Tags().
    /// </summary>
    public void Tags(IEnumerable<string> value)
    {
        this.tags = value;
    }

    /// <summary>
    /// DebuggerBrowsable Never hides these backing fields from debugger variable windows, leaving
    /// only the accessor methods visible.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string keyword;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string sortField;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private int pageIndex;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private int pageSize;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private IEnumerable<string> tags;
}
