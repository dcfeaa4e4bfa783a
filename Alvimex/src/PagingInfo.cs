/*
 * Holds paging, sorting and filtering settings for a query together with the total record count,
 * and derives the number of pages from the total and the page size. Nothing is validated: the
 * index, sort strings, filter and extra data are stored as given.
 */
using Newtonsoft.Json;
using Alvimex.Comm;

public sealed class PagingInfo
{
    private int pageIndex;

    private int pageSize;

    private string sortField;

    private string sortOrder;

    private int totalRecords;

    private string filterText;

    private object extraData;

    public PagingInfo()
    {
    }

    public int GetPageIndex() => pageIndex;

    public void SetPageIndex(int value) => pageIndex = value;
    public int GetPageSize() => pageSize;

    public void SetPageSize(int value) => pageSize = value;



    public string GetSortField() => sortField;

    public void SetSortField(string value) => sortField = value;
    public string GetSortOrder() => sortOrder;

    public void SetSortOrder(string value) => sortOrder = value;

    public int GetTotalRecords() => totalRecords;

    public void SetTotalRecords(int value) => totalRecords = value;

    /// <summary>
    /// Returns 0 unless the total is positive; otherwise it rounds up the total divided by
    /// GetPageSize, so 25 and 10 give 3.
    /// </summary>
    public int GetPageCount()
    {
        bool hasRecords = this.GetTotalRecords() > 0;
        int result;
        if (hasRecords)
        {
            // A positive total needs a non-zero page size here, since both % and / divide by it.
            result = ((this.GetTotalRecords() % this.GetPageSize() == 0) ? (this.GetTotalRecords() / this.GetPageSize()) : (this.GetTotalRecords() / this.GetPageSize() + 1));
        }
        else
        {
            result = 0;
        }
        return result;
    }

    public string GetFilterText() => filterText;



    public void SetFilterText(string value) => filterText = value;


    public void SetExtraData(object value) => extraData = value;

    public object GetExtraData() => extraData;
}
