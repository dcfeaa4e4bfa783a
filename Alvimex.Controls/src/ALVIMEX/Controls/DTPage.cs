/*
 * Splits a DataTable into fixed-size pages and exposes the current page's rows as a separate
 * table. Setting DataSource recomputes the record and page counts and jumps to page one. The
 * navigation methods and CurrPageNum change the page number, then rebuild PageData through
 * SetPageData, which copies the matching rows into a clone of the source schema. Changing PageSize
 * updates the page count but does not rebuild the current page.
 */
using System;
using System.Data;
using System.Linq;

namespace ALVIMEX.Controls;

public class DTPage
{
    /// <summary>
    /// 构造函数
    /// </summary>
    public DTPage()
    {
    }
    /// <summary>
    /// DataTable数据源
    /// </summary>
    public DataTable DataSource
    {
        get
        {
            return _dtSource;
        }
        set
        {
            _dtSource = value;
            if (_dtSource != null)
            {
                _totalRecords = _dtSource.Rows.Count; //总记录数
                // Ceiling division: 250 rows at 100 per page gives (250 + 99) / 100 = 3 pages, and
                // 0 rows gives 0 pages.
                _totalPages = (_totalRecords + _pageSize - 1) / _pageSize;   //总页数
                FirstPage();
            }
        }
    }
    /// <summary>
    /// 当前页的数据
    /// </summary>
    public DataTable PageData
    {
        get
        {
            return _dtPage;
        }
    }
    /// <summary>
    /// 每页记录数
    /// </summary>
    public int PageSize
    {
        get
        {
            return _pageSize;
        }
        set
        {
            // Zero or negative sizes are ignored, which keeps the page-count division from
            // dividing by zero.
            if (value > 0)
            {
                _pageSize = value;
                _totalPages = (_totalRecords + _pageSize - 1) / _pageSize;   //总页数
            }
        }
    }

    /// <summary>
    /// 总记录数
    /// </summary>
    public int TotalRecords
    {
        get
        {
            return _totalRecords;
        }
    }
    /// <summary>
    /// 总页数
    /// </summary>
    public int TotalPages
    {
        get
        {
            return _totalPages;
        }
    }
    /// <summary>
    /// 当前页号
    /// </summary>
    public int CurrPageNum
    {
        get
        {
            return _currPageNum;
        }
        set
        {
            // Out-of-range page numbers are ignored, leaving the current page and PageData
            // unchanged.
            if (value > 0 && value <= _totalPages)
            {
                _currPageNum = value;
                SetPageData();
            }
        }
    }
    /// <summary>
    /// Goto下一页
    /// </summary>
    public void NextPage()
    {
        if (_currPageNum < _totalPages)
        {
            _currPageNum++;
            SetPageData();
        }
    }

    /// <summary>
    /// Goto上一页
    /// </summary>
    public void PriorPage()
    {
        if (_currPageNum > 1)
        {
            _currPageNum--;
            SetPageData();
        }
    }

    /// <summary>
    /// Goto首页
    /// </summary>
    public void FirstPage()
    {
        _currPageNum = 1;
        SetPageData();
    }

    /// <summary>
    /// Goto末页
    /// </summary>
    public void LastPage()
    {
        _currPageNum = _totalPages;
        SetPageData();
    }
    /// <summary>
    /// 生成当前页的数据
    /// </summary>
    private void SetPageData()
    {
        // A null or empty source is passed through as the page itself, so PageData is then null or
        // the same empty table.
        if (_dtSource == null || _dtSource.Rows.Count < 1)
        {
            _dtPage = _dtSource;
            return;
        }
        if (_currPageNum < 1 || _currPageNum > _totalPages)
        {
            _dtPage = null;
            return;
        }
        // Clone copies only the schema, so imported rows fit the same columns. Page 3 at 100 per
        // page with 250 records gives firRow 200 and endRow min(300, 250) = 250, importing rows
        // 200 to 249.
        _dtPage = _dtSource.Clone();
        int firRow = (_currPageNum - 1) * PageSize;
        if (firRow > TotalRecords)
        {
            return;
        }
        int endRow = Math.Min(firRow + PageSize, TotalRecords);
        for (int i = firRow; i < endRow; i++)
        {
            _dtPage.ImportRow(_dtSource.Rows[i]);
        }
    }
    // 私有数据成员
    private DataTable _dtSource;  //原始数据
    private DataTable _dtPage;    //显示的当前页的数据
    private int _totalRecords;    //总记录数
    private int _totalPages;      //总页数
    private int _pageSize = 100;  //每页记录数
    private int _currPageNum = 1; //当前页号
};
