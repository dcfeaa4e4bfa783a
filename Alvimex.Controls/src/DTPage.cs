using System;
using System.Data;

namespace Alvimex.Controls
{
    /// <summary>
    /// 数表分页
    /// </summary>
    public class DTPage
    {
        private DataTable _dataSource;
        private DataTable _pageData;

        private int _recordCount;
        private int _pageCount;

        private int _pageSize = 100;
        private int _currPageNum = 1;
        /// <summary>
        /// 构造函数
        /// </summary>
        public DTPage()
        {
        }

        /// <summary>
        /// 数据源
        /// </summary>
        public DataTable DataSource
        {
            get
            {
                return _dataSource;
            }
            set
            {
                //数据源
                _dataSource = value;
                //如果数源存在，则记录分页数据
                if (_dataSource != null)
                {
                    //数据源中的记录数
                    _recordCount = _dataSource.Rows.Count;
                    //根据当前“每页记录数”计算总数页数
                    _pageCount = (_recordCount + _pageSize - 1) / _pageSize;

                    // Every new data source restarts at page 1 and rebuilds PageData at once, so
                    // the page table is never left over from a previous source.
                    FirstPage();
                }
            }
        }

        /// <summary>
        /// 当前页数据表
        /// </summary>
        public DataTable PageData
        {
            get
            {
                return _pageData;
            }
        }
        /// <summary>
        /// 每页的记录数
        /// </summary>
        public int PageSize
        {
            get
            {
                return _pageSize;
            }
            set
            {
                //如果指定的整数值大于0，则需要重修分页
                if (value > 0)
                {
                    //更改记录数
                    _pageSize = value;

                    //根据当前“每页记录数”计算总数页数
                    _pageCount = (_recordCount + _pageSize - 1) / _pageSize;
                }
            }
        }

        /// <summary>
        /// 记录的总数
        /// </summary>
        public int TotalRecords
        {
            get
            {
                return _recordCount;
            }
        }

        /// <summary>
        /// 总页数
        /// </summary>
        public int TotalPages
        {
            get
            {
                return _pageCount;
            }
        }

        /// <summary>
        /// 获取或设置当前页数
        /// </summary>
        public int CurrPageNum
        {
            get
            {
                return _currPageNum;
            }
            set
            {
                //如果数值有效，则刷新分页数据
                if (value > 0 && value <= _pageCount)
                {
                    //记录当前页数
                    _currPageNum = value;
                    //创建分页数据
                    CreatePagedTable();
                }
            }
        }

        /// <summary>
        /// 下一页
        /// </summary>
        public void NextPage()
        {
            if (_currPageNum < _pageCount)
            {
                _currPageNum++;

                CreatePagedTable();
            }
        }

        /// <summary>
        /// 上一页
        /// </summary>
        public void PriorPage()
        {
            if (_currPageNum > 1)
            {
                _currPageNum--;

                CreatePagedTable();
            }
        }

        /// <summary>
        /// 第一页
        /// </summary>
        public void FirstPage()
        {
            _currPageNum = 1;
            CreatePagedTable();
        }

        /// <summary>
        /// 最后页
        /// </summary>
        public void LastPage()
        {
            // With zero pages this sets the page number to 0, which CreatePagedTable only
            // tolerates because an empty source returns before the range check.
            _currPageNum = _pageCount;
            CreatePagedTable();
        }

        /// <summary>
        /// 创建分页数据
        /// </summary>
        private void CreatePagedTable()
        {
            if (_dataSource == null || _dataSource.Rows.Count < 1)
            {
                // An empty or null source is exposed as the page itself, so the grid still shows
                // the columns of an empty table.
                _pageData = _dataSource;
                return;
            }

            //页码不能超出范围
            if (_currPageNum < 1 || _currPageNum > _pageCount)
            {
                // A page outside 1..TotalPages yields a null page table rather than an empty one.
                _pageData = null;
                return;
            }

            //克隆
            _pageData = _dataSource.Clone();

            //开始记录系数
            int beginRecNo = (_currPageNum - 1) * this.PageSize;

            //当前开始记录超出总记录数时，不再创建记录
            if (beginRecNo > TotalRecords)
            {
                return;
            }
            //创建指定页码的记录
            int endRecNo = Math.Min(beginRecNo + PageSize, TotalRecords);
            //循环创建记录
            for (int i = beginRecNo; i < endRecNo; i++)
            {
                // ImportRow copies the row into the page table, so edits in the grid go to the
                // copy, not to the data source.
                _pageData.ImportRow(_dataSource.Rows[i]);
            }
        }
    }
}
