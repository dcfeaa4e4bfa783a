using System.Collections.Generic;

/// <summary>
/// One page of a query with the numbers that place it among all pages.
/// </summary>
public sealed class PagedResult<T>
{
    public long CurrentPage { get; set; }

    public long ItemsPerPage { get; set; }

    public long TotalItems { get; set; }

    public long TotalPages { get; set; }

    public List<T> Items { get; set; }
}
