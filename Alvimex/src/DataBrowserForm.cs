/*
 * Shows a list of database tables as tree nodes on the left and the rows of the selected table in
 * a read-only grid, with search, add, modify and delete acting on that table. The constructor
 * styles the controls and builds one node per passed name. Load then selects the first node, and
 * tvTitle_SelectTableChanged sets currFormName, which every button handler uses as the table name.
 * Searches build a SELECT and pass it to SetCtrlShow, which renames columns through MultiLanguage
 * and keeps the raw names in each column's Tag; the header and node context menus write new
 * translations back through lang.UpdateCustLang. The static ReadSpreadsheet loads the first sheet
 * of an .xls or .xlsx file into a DataTable using NPOI.
 */
#region using

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Alvimex.Comm;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

#endregion

public sealed partial class DataBrowserForm : Form
{
    // 多语言转换
    private readonly MultiLanguage lang = MultiLanguage.Instance;
    /// <summary>
    /// Raw table names, one per tree node; each node keeps its name in Tag.
    /// </summary>
    private string[] ConfigFormNames;

    /// <summary>
    /// Stays 0 until a column header is right-clicked; toolStripMenuItem_ChangeHeadTitle_Click
    /// indexes dgvTable.Columns with it.
    /// </summary>
    private int ColumnIndex = 0; // 记录DataGridView鼠标右键选择的列的索引

    /// <summary>
    /// Raw table name of the selected node; it is empty until a node is selected, and search and
    /// delete return early while it is empty.
    /// </summary>
    private string currFormName = string.Empty;
    /// <summary>
    /// Set only by GetHeaderType; stays empty when the config query fails, returns no row, or
    /// values_exist is false.
    /// </summary>
    private string headerType = string.Empty;

    /// <summary>
    /// formNames is optional; each entry becomes one tree node and one browsable table.
    /// </summary>
    public DataBrowserForm(string[] formNames = null)
    {
        // Must run first, because CtrlStyle and GetTreeNode use the controls it creates.
        InitializeComponent();
        // 设置键盘事件，esc退出
        FormHelper.EscapeToQuit(this);
        // A null formNames becomes an empty array, because GetTreeNode calls ToList on it.
        ConfigFormNames = formNames ?? new string[0];

        // Order matters: styling reads pnlToolBar.Parent, which InitializeComponent has set; no
        // table data is loaded here, only in Load.
        CtrlStyle();
        GetTreeNode();
        GetHeaderType();
    }

    /// <summary>
    /// this.Name is the key handed to the translator, and the designer sets it to ShareManaForm
    /// rather than the class name.
    /// </summary>
    private void DataBrowserForm_Load(object sender, EventArgs e)
    {
        lang.Trans(this.Name, this, true);

        // 默认选中第一个节点
        if (tvTitle.Nodes.Count > 0)
        {
            tvTitle.SelectedNode = tvTitle.Nodes[0];
            // Setting SelectedNode in code does not raise NodeMouseClick, so the load logic is
            // called directly.
            tvTitle_SelectTableChanged();
        }
    }


    #region 初始化多语言、样式

    /// <summary>
    /// 控件样式
    /// </summary>
    private void CtrlStyle()
    {
        tvTitle.BackColor = Color.FromArgb(0, 9, 40);
        tvTitle.ForeColor = Color.White;
        tvTitle.Location = new Point(0, 0);
        // Row height is 1.5 times the font height; Convert.ToInt32 rounds half to even, so a
        // height of 15 gives 22.5 and then 22.
        tvTitle.ItemHeight = Convert.ToInt32(tvTitle.Font.Height * 1.5);

        pnlCtrl.BackColor = Color.FromArgb(0, 9, 40);            

        pnlToolBar.Location = new Point(0, 0);
        // Stretches the toolbar to the width of its parent, pnlCtrl.
        pnlToolBar.Width = pnlToolBar.Parent.Width;
        
        // 底部DataGridView控件
        dgvTable.Location = new Point(0, pnlToolBar.Height);
        // The grid fills the space under the toolbar; with designer sizes (panel 792 wide, form
        // client height 608, toolbar 79 high) this gives 787 by 529.
        dgvTable.Size = new Size(pnlCtrl.ClientSize.Width - 5, this.ClientSize.Height - pnlToolBar.Height);

        // SetCtrlShow applies this style again on every load.
        SetDgvStyle(dgvTable);
    }

    /// <summary>
    /// 初始化 树节点
    /// </summary>
    private void GetTreeNode()
    {
        // ConfigFormNames is never null here, because the constructor replaces null with an empty
        // array.
        List<string> nodes= ConfigFormNames.ToList();

        for (int i = 0; i < nodes.Count; i++)
        {
            string name = nodes[i];
            // The label is translated, but the raw name goes to Tag, so queries never use the
            // displayed text.
            string lblName = lang.Trans(name, string.Empty);

            // The number prefix is the position before adding plus one; the third node reads
            // "3.<label>", the same numbering the rename menu rebuilds from node.Index + 1.
            TreeNode node = new TreeNode(string.Format("{0}.{1}", tvTitle.Nodes.Count + 1, lblName));
            node.Tag = name;
            // Each node carries the rename menu, which acts on tvTitle.SelectedNode.
            node.ContextMenuStrip = ContextMenuStrip_Form;
            tvTitle.Nodes.Add(node);
        }
    }

    #endregion

    #region 按钮功能

    /// <summary>
    /// 搜索 子表数据
    /// </summary>
    private void btnSearch_Click(object sender, EventArgs e)
    {
        if (string.IsNullOrEmpty(currFormName))
        {
            return;
        }

        // The combo box lists columns from index 1 on, so index + 1 maps back to the column name:
        // for columns [ID, Name, Code] the items are [Name, Code], and picking Code (index 1)
        // filters on headerTypes[2].
        int index = cbbColName.SelectedIndex;
        var headerTypes = DataAccess2.GetTableColumnValues(currFormName);
        string sql = "SELECT * FROM " + currFormName;

        // Filters only when both a column and a search text are set; single quotes are doubled, so
        // O'Brien becomes LIKE '%O''Brien%'.
        if (cbbColName.Text != string.Empty && tBoxColValue.Text != string.Empty)
            sql = "SELECT * FROM " + currFormName + " WHERE " + headerTypes[index + 1] + " LIKE '%" + tBoxColValue.Text.Replace("'", "''") + "%'";

        SetCtrlShow(currFormName, sql, dgvTable);
    }

    /// <summary>
    /// 添加 子表数据
    /// </summary>
    private void btnAdd_Click(object sender, EventArgs e)
    {
        // Passes an empty id where modify passes the selected row's first cell.
        RecordEditDialog addForm = new RecordEditDialog(currFormName, string.Empty);
        addForm.ShowDialog();

        // Reloads after the modal dialog closes, whatever its outcome, keeping the current search
        // filter.
        RefreshData();
    }

    /// <summary>
    /// 修改 子表数据
    /// </summary>
    private void btnModify_Click(object sender, EventArgs e)
    {
        if (dgvTable.Rows.Count <= 0) return;

        // The id is the first cell of the first selected row, which is the first column returned
        // by SELECT *.
        string id = dgvTable.SelectedRows[0].Cells[0].Value.ToString();
        RecordEditDialog modifyForm = new RecordEditDialog(currFormName, id);
        modifyForm.ShowDialog();
        RefreshData();
    }

    /// <summary>
    /// 删除 子表数据
    /// </summary>
    private void btnDelete_Click(object sender, EventArgs e)
    {
        if (dgvTable.SelectedRows.Count < 1 || string.IsNullOrEmpty(currFormName)) return;

        // The confirmation text shows the second column of the selected row.
        string msg = lang.Trans("@删除选中记录", string.Empty) + "：" + dgvTable.SelectedRows[0].Cells[1].Value.ToString();
        bool isDel = MessageBox.Show(lang.Trans(msg, string.Empty), lang.Trans("@删除选中记录", string.Empty), MessageBoxButtons.OKCancel) == DialogResult.OK;

        if (isDel)
        {
            string sql = string.Empty;
            if (dgvTable.SelectedRows.Count < 1)
            {
                MessageBox.Show(@"请选择要删除的记录!");
                return;
            }

            // Import rows are checked against InitParam first: any row matching the selected row's
            // second and third cells blocks the delete.
            if (currFormName == "Import") // 查询是否被引用
            {
                var id2 = dgvTable.SelectedRows[0].Cells[1].Value.ToString().Replace("'", "''");
                var id3 = dgvTable.SelectedRows[0].Cells[2].Value.ToString().Replace("'", "''");
                sql = "SELECT COUNT(1) FROM InitParam WHERE batchNO = '" + id2 + "' and yxNo = '" + id3 + "'";
                var idCheck = DataAccess2.ExecuteQuery(sql);
                // The shown code treats a table named Error in the result as a failed query and
                // returns silently.
                if (idCheck.Tables.Contains("Error"))
                {
                    return;
                }

                if (idCheck.Tables[0].Rows.Count > 0 && Convert.ToInt32(idCheck.Tables[0].Rows[0][0]) > 0)
                {
                    MessageBox.Show(lang.Trans("该记录已被使用，无法删除", string.Empty));
                    return;
                }
            }

            // Looks up the column by the name ID, which SetCtrlShow leaves untranslated for
            // exactly this lookup.
            var id = dgvTable.SelectedRows[0].Cells["ID"].Value.ToString();
            sql = "DELETE FROM " + currFormName + " WHERE id =" + id;
            var result = DataAccess2.ExecuteQuery(sql);
            if (result.Tables.Contains("Error"))
            {
                return;
            }

            // A first result cell above 0 is reported with the delete-failed message; the grid is
            // reloaded either way.
            if (Convert.ToInt32(result.Tables["Table"].Rows[0][0]) > 0)
                MessageBox.Show(lang.Trans("删除记录失败！", string.Empty));
            
            RefreshData();
        }
    }

    /// <summary>
    /// 刷新   子表数据
    /// </summary>
    private void RefreshData()
    {
        // Reuses the search handler, so a refresh keeps the chosen column and search text.
        btnSearch_Click(null, null);
    }



    /// <summary>
    /// 根据子表名称和查询语句显示数据
    /// </summary>
    /// <param name="shareTableName">子表名称</param>
    /// <param name="sql">查询语句</param>
    private void SetCtrlShow(string shareTableName, string sql, DataGridView dgv)
    {
        // Clearing the data source first drops the old table's columns before the new one is
        // bound.
        dgv.DataSource = null;
        int i;
        var dst = DataAccess2.ExecuteQuery(sql);
        SetDgvStyle(dgv);
        int columnsNum = dst.Tables[0].Columns.Count;
        string[] headerTypes = new string[columnsNum];
        for (i = 0; i < columnsNum; i++)
        {
            // Keeps the raw column names before any renaming, for the column Tags below.
            headerTypes[i] = dst.Tables[0].Columns[i].ToString();
            string colName = dst.Tables[0].Columns[i].ColumnName;
            // A column named ID in any case keeps its name; btnDelete reads Cells["ID"].
            if (colName.ToUpper() != "ID")
            {
                // The translation key is the table name joined to the column name, for example
                // Import plus batchNO gives ImportbatchNO; the combo box and header rename use the
                // same key.
                colName = lang.Trans(shareTableName + headerTypes[i], headerTypes[i]);
            }
            dst.Tables[0].Columns[i].ColumnName = colName;
        }

        dgv.SuspendLayout();

        DataTable tempTable = dst.Tables[0];
        // 若存在，要删除这一列，因为数据库检索中多一列RowNO
        if (tempTable.Columns.Contains("RowNO"))
        {
            tempTable.Columns.Remove("RowNO");
        }
        dgv.DataSource = tempTable;

        // Tag用来自定义多语言
        for (i = 0; i < dgv.Columns.Count; i++)
        {
            // Tag holds the raw column name, which the header rename menu reads to build its
            // translation key.
            dgv.Columns[i].Tag = headerTypes[i];
        }

        dgv.ResumeLayout();

    }

    /// <summary>
    /// 根据子表名称查询其全部数据
    /// </summary>
    /// <param name="shareTableName">子表名称</param>
    private void SetCtrlShow(string shareTableName, DataGridView dgv)
    {
        // Loads every row of the table, with no filter.
        string sql = "SELECT * FROM " + shareTableName;
        SetCtrlShow(shareTableName, sql, dgv);        
    }


    #region 一些工具 DataGridView控件的样式
    /// <summary>
    /// DataGrivView控件属性样式
    /// </summary>
    private void SetDgvStyle(DataGridView dgv)
    {
        // 背景色
        dgv.BackgroundColor = Color.FromArgb(5, 31, 76);
        dgv.ForeColor = Color.FromArgb(0, 255, 255);
        dgv.AllowUserToAddRows = false; //禁止手动添加
        dgv.AllowUserToDeleteRows = false;//禁止删除
        // The grid never edits data itself; changes go through RecordEditDialog.
        dgv.ReadOnly = true;//禁止修改
        // Full-row selection fills SelectedRows on a cell click, which modify and delete read.
        dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        dgv.GridColor = Color.FromArgb(5, 31, 76);
        dgv.BorderStyle = System.Windows.Forms.BorderStyle.None;
        // 行的背景色
        dgv.RowsDefaultCellStyle.BackColor = Color.FromArgb(24, 70, 132);
        dgv.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(5, 31, 76);

        // 是否显示行边框 
        dgv.EnableHeadersVisualStyles = false;
        // 设置标题栏字体
        dgv.ColumnHeadersDefaultCellStyle.Font = new Font(dgv.ColumnHeadersDefaultCellStyle.Font.Name, dgv.ColumnHeadersDefaultCellStyle.Font.Size, FontStyle.Bold);//设置粗体;
        dgv.ColumnHeadersDefaultCellStyle.ForeColor = Color.FromArgb(0, 255, 255);
        dgv.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
        // 设置标题栏背景色
        dgv.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(3, 27, 69);
        dgv.RowHeadersDefaultCellStyle.BackColor = Color.FromArgb(3, 27, 69);
        dgv.RowHeadersDefaultCellStyle.ForeColor = Color.FromArgb(0, 255, 255);
        dgv.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
        dgv.GridColor = Color.FromArgb(27, 64, 148);

        // 自动分割列宽
        dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
        // AllCells sizing measures every cell, so layout work grows with the number of rows.
        dgv.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;

        // 文字居中
        dgv.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter; // 内容

        dgv.RowHeadersWidth = 20;
    }
    #endregion

    /// <summary>
    /// 设置搜索列下拉框内容
    /// </summary>
    private void SetCtrlComboxContent()
    {
        // Clears old items so a table switch doesn't mix columns from two tables.
        cbbColName.Items.Clear();
        string[] headerTypes = DataAccess2.GetTableColumnValues(currFormName);
        if (headerTypes != null)
        {
            // Starts at 1, skipping the first column; btnSearch_Click adds 1 to the selected index
            // to match.
            for (int i = 1; i < headerTypes.Length; i++)
            {
                cbbColName.Items.Add(lang.Trans(currFormName + headerTypes[i], string.Empty));
            }
        }
    }
    #endregion

    /// <summary>
    /// 获取系统信息
    /// </summary>
    private void GetHeaderType()
    {
        string sql = "SELECT values_value, values_exist FROM values_conf WHERE Id = 1";
        var dsData = DataAccess2.ExecuteLocalQuery(sql);
        // Short-circuiting keeps rows from being read out of an Error result or an empty table;
        // values_exist must also be true.
        var isSysExist = !dsData.Tables.Contains("Error") && dsData.Tables[0].Rows.Count > 0 && Convert.ToBoolean(dsData.Tables[0].Rows[0]["values_exist"]);
        if (isSysExist)
        {
            // The type is read only when the first query confirmed the config row exists.
            sql = "SELECT values_type FROM values_conf WHERE Id = 1";
            dsData = DataAccess2.ExecuteLocalQuery(sql);
            var isExist = !dsData.Tables.Contains("Error") && dsData.Tables[0].Rows.Count > 0;
            if (isExist)
            {
                headerType = dsData.Tables[0].Rows[0]["values_type"].ToString();
            }
        }
    }

    private void listBoxTable_DoubleClick(object sender, EventArgs e)
    {
        // Double-clicking the grid edits the selected row.
        btnModify_Click(null, null);
    }

    /// <summary>
    /// 读取excel
    /// </summary>
    /// <param name="path">excel文件路径</param>
    /// <param name="header">是否将excel的第0行作为列名</param>
    /// <returns></returns>
    public static DataTable ReadSpreadsheet(string path, bool header)
    {
        // Returns null when the extension matches neither format or any exception occurs; a
        // readable workbook whose first sheet has no data row gives an empty table.
        DataTable dt = null;
        FileStream fileStream = null;
        try
        {
            fileStream = File.OpenRead(path);
            // The using block disposes the stream on normal exit; the catch closes it on failure.
            using (fileStream)
            {
                IWorkbook workbook = null;
                // .xlsx is tested before .xls because ".xls" is also found inside ".xlsx".
                if (path.IndexOf(".xlsx") > 0) // 2007的excel file
                {
                    workbook = new XSSFWorkbook(fileStream);
                }
                else if (path.IndexOf(".xls") > 0) // 2003的excel file 
                {
                    workbook = new HSSFWorkbook(fileStream);
                }

                if (workbook != null)
                {
                    var sheet = workbook.GetSheetAt(0);
                    dt = new DataTable();
                    if (sheet != null)
                    {
                        // LastRowNum is the index of the last row, so a sheet holding only row 0
                        // gives an empty table with no columns.
                        int rowCount = sheet.LastRowNum;
                        if (rowCount > 0)
                        {
                            var firstRow = sheet.GetRow(0);
                            // LastCellNum is one past the last cell index, so cells A to D give 4;
                            // the first row fixes the column count, and later cells beyond it are
                            // ignored.
                            int cellCount = firstRow.LastCellNum;
                            int startRow = 0;
                            if (header)
                            {
                                startRow = 1;
                                // A header cell that is missing gets a default column name, so
                                // data columns line up with header positions.
                                for (int i = 0; i < cellCount; i++)
                                {
                                    var cell = firstRow.GetCell(i);
                                    if (null != cell && cell.StringCellValue != null)
                                    {
                                        DataColumn column = new DataColumn(cell.StringCellValue);
                                        dt.Columns.Add(column);
                                    }
                                    else
                                    {
                                        dt.Columns.Add(new DataColumn());
                                    }
                                }
                            }
                            else
                            {
                                for (int j = 0; j < cellCount; j++)
                                {
                                    // Without a header row, columns are named F1, F2 and so on.
                                    DataColumn colu = new DataColumn(@"F" + (j + 1));
                                    dt.Columns.Add(colu);
                                }
                            }
                            // Inclusive bound, since rowCount is an index, not a count.
                            for (var i = startRow; i <= rowCount; i++)
                            {
                                var row = sheet.GetRow(i);
                                // Missing rows are skipped, so no blank row is added for them.
                                if (null == row) continue;
                                DataRow temp = dt.NewRow();
                                // Cells before the row's first cell are not assigned and keep the
                                // row's default value.
                                for (int j1 = row.FirstCellNum; j1 < cellCount; j1++)
                                {
                                    var cell = row.GetCell(j1);
                                    if (cell == null)
                                    {
                                        // A missing cell inside the range becomes an empty string.
                                        temp[j1] = string.Empty;
                                        continue;
                                    }
                                    // Cell types not listed here, such as formulas or booleans,
                                    // leave the column at its default value.
                                    switch (cell.CellType)
                                    {
                                        case CellType.Blank:
                                            temp[j1] = string.Empty;
                                            break;
                                        case CellType.Numeric:// 数字类型 日期格式
                                            short format = cell.CellStyle.DataFormat;
                                            // The four DataFormat ids listed here are read as
                                            // dates; every other number is read as a double.
                                            if (format == 14 || format == 31 || format == 57 || format == 58)
                                            {
                                                temp[j1] = cell.DateCellValue;
                                            }
                                            else
                                            {
                                                temp[j1] = cell.NumericCellValue;
                                            }
                                            break;
                                        case CellType.String:// 字符串 类型
                                            temp[j1] = cell.StringCellValue;
                                            break;
                                    }
                                }
                                dt.Rows.Add(temp);
                            }
                        }
                    }
                }
            }
        }
        catch (Exception)
        {
            if (fileStream != null)
            {
                fileStream.Close();
            }
            // Any failure, such as a missing file or an unreadable workbook, ends up here and
            // yields null.
            return null;
        }
        return dt;
    }


    #region 事件关联

    /// <summary>
    /// 设置标题栏节点点击后触发事件
    /// </summary>
    private void tvTitle_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
    {
        // Fires for any mouse button, so a right-click also selects the node that the rename menu
        // then acts on.
        tvTitle.SelectedNode = e.Node;
        tvTitle_SelectTableChanged();
    }

    /// <summary>
    /// 标题栏节点改变触发
    /// </summary>
    private void tvTitle_SelectTableChanged()
    {
        if (tvTitle.SelectedNode != null)
        {
            // Tag holds the raw table name used in every query.
            currFormName = tvTitle.SelectedNode.Tag.ToString();
            lblTableTitle.Text = tvTitle.SelectedNode.Text;

            // 重新构建 基本 界面
            SetCtrlShow(currFormName, dgvTable);
            SetCtrlComboxContent();
        }
    }


    /// <summary>
    ///  搜索条件框回车触发搜索
    /// </summary>
    private void tBoxColValue_KeyDown(object sender, KeyEventArgs e)
    {
        if (Keys.Return == e.KeyCode)
        {
            // Enter runs the same search as the refresh button.
            btnSearch_Click(sender, null);
        }
    }

    private void DataBrowserForm_KeyDown(object sender, KeyEventArgs e)
    {
        // KeyPreview lets the form see Escape even when a child control has focus.
        if (Keys.Escape == e.KeyCode)
        {
            Close();
        }
    }

    /// <summary>
    /// 搜索框中的值变化触发
    /// </summary>
    private void tBoxColValue_TextChanged(object sender, EventArgs e)
    {
        TextBox tBox = sender as TextBox;
        if (string.Empty == tBox.Text)
        {
            // Clearing the search box reloads the whole table, taking the name from the selected
            // node.
            SetCtrlShow(tvTitle.SelectedNode.Tag.ToString(), dgvTable);
        }
    }

    #endregion

    private void DataBrowserForm_FormClosing(object sender, FormClosingEventArgs e)
    {

    }

    /// <summary>
    /// DataGridView 右键点击列头触发
    /// </summary>
    private void DataGridView_HeaderCell_MouseClick(object sender, DataGridViewCellMouseEventArgs e)
    {
        if (e.Button == MouseButtons.Right)
        {
            // Only a right-click opens the menu; the stored index is used when a menu item is
            // clicked.
            ColumnIndex = e.ColumnIndex;
            ContextMenu_DataGridView.Show(Cursor.Position);
        }
    }

    /// <summary>
    /// 修改标题
    /// </summary>
    private void toolStripMenuItem_ChangeHeadTitle_Click(object sender, EventArgs e)
    {
        string headTitle = dgvTable.Columns[ColumnIndex].HeaderText;
        string str = dgvTable.Columns[ColumnIndex].Tag.ToString();

        string nodeName = tvTitle.SelectedNode.Tag.ToString();
        // The box is prefilled with the current header; an empty result leaves the header
        // unchanged.
        string txt = InputBox.ShowInputBox(@"给标题[" + headTitle + @"][" + str + @"]命名,若存在英文对照", @"@表头:", headTitle);

        if (!string.IsNullOrEmpty(txt))
        {
            lang.UpdateCustLang(nodeName + str, txt);
            // After storing the text, the header is translated again with the raw name as
            // fallback.
            dgvTable.Columns[ColumnIndex].HeaderText = lang.Trans(nodeName + str, str);
        }
    }

    /// <summary>
    /// 修改 树节点
    /// </summary>
    private void toolStripMenuItem_ChangeNodeName_Click(object sender, EventArgs e)
    {
        TreeNode node = tvTitle.SelectedNode;
        string str = node.Tag.ToString();
        string txt = lang.Trans(node.Tag.ToString(), string.Empty);
        string newName = InputBox.ShowInputBox(@"给节点[" + txt + @"][" + str + "]命名,若存在英文对照", @"@表头:", txt);

        // Whitespace-only input is ignored; other input is trimmed before it is saved.
        if (string.IsNullOrWhiteSpace(newName)) return;
        newName = newName.Trim();

        lang.UpdateCustLang(str, newName);

        // 修改树节点名称
        node.Text = string.Format("{0}.{1}", node.Index + 1, lang.Trans(str, string.Empty));
    }

    /// <summary>
    /// ToString returns Value, so list controls that show this object display Value while Key stays
    /// attached.
    /// </summary>
    public sealed class KeyValueTag
    {
        public KeyValueTag(string key, string value)
        {
            Key = key;
            Value = value;
        }

        public string Key { get; set; }

        public string Value { get; set; }

        public override string ToString()
        {
            return Value;
        }
    }
}
