using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;

namespace Alvimex.Controls
{
    /// <summary>
    /// 分页控件
    /// </summary>
    [ToolboxItem(true)]
    public class DTPageControl : UserControl
    {
        //分页数据
        private DTPage dtPageData;
        private DataGridView dataGridView;
        //私有字段,每页显示的记录数
        private int pageRecorders;
        //IDesigner
        private System.ComponentModel.IContainer components;

        private TableLayoutPanel tableLayoutPanel1;
        private TextBox textBox_PageSize;
        private Label label_TotalRecords;
        private Button button_FirstPage;
        private Button button_PriorPage;
        private TextBox textBox_CurrPage;
        private Label label_TotalPage;
        private Button button_NextPage;
        private Button button_LastPage;
        private ToolTip toolTip1;
        /// <summary>
        /// 构造函数
        /// </summary>
        public DTPageControl()
        {
            // InitializeComponent must run first because the text boxes and labels written in
            // UpdateGridDataSource are created there.
            InitializeComponent();

            //创建分页
            dtPageData = new DTPage();
        }

        /// <summary>
        /// 每页的记录数
        /// </summary>
        [Browsable(true), Description("每页记录数量"), Localizable(true)]
        public int PageSize
        {
            get
            {
                int size;
                // A failed parse leaves size at 0, which falls through to the 1000 fallback below.
                int.TryParse(textBox_PageSize.Text, out size);
                if (size < 1)
                {
                    size = 1000;
                }
                return size;
            }
            set
            {
                // Anything below 1 is replaced by 1000 before it reaches the pager, so DTPage's
                // own non-positive guard is never hit from here.
                pageRecorders = value < 1 ? 1000 : value;
                dtPageData.PageSize = pageRecorders;
                textBox_PageSize.Text = pageRecorders.ToString();
                dtPageData.FirstPage();
                UpdateGridDataSource();
            }
        }

        /// <summary>
        /// 数据源
        /// </summary>
        [Browsable(false)]
        public DataTable DataSource
        {
            get
            {
                return dtPageData.DataSource;
            }
            set
            {
                //给分页加载数据源
                dtPageData.DataSource = value;
                //绑定，然后显示数据
                UpdateGridDataSource();
            }
        }

        /// <summary>
        /// 绑定的GridView
        /// </summary>
        [Browsable(true), Description("关联的表格控件")]
        public DataGridView Grid
        {
            get
            {
                return dataGridView;
            }
            set
            {
                dataGridView = value;
            }
        }

        /// <summary>
        /// 第一页按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FirstButton_Click(object sender, EventArgs e)
        {
            dtPageData.FirstPage();
            UpdateGridDataSource();
        }

        /// <summary>
        /// 上一页按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PriorButton_Click(object sender, EventArgs e)
        {
            dtPageData.PriorPage();
            UpdateGridDataSource();
        }

        /// <summary>
        /// 下一页按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NextButton_Click(object sender, EventArgs e)
        {
            dtPageData.NextPage();
            UpdateGridDataSource();
        }

        /// <summary>
        /// 最后一页按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LastButton_Click(object sender, EventArgs e)
        {
            dtPageData.LastPage();
            UpdateGridDataSource();
        }

        /// <summary>
        /// “当前页”编辑框上的按键事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CurrentPageTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            //当按下回车按键时
            if (e.KeyCode == Keys.Return)
            {
                TextBox textbox = sender as TextBox;
                if (textbox != null)
                {
                    int recNo;
                    int.TryParse(textbox.Text, out recNo);
                    // Non-numeric input parses to 0, which CurrPageNum rejects, so the grid is
                    // redrawn on the unchanged page.
                    dtPageData.CurrPageNum = recNo;
                    UpdateGridDataSource();
                }
            }
        }

        /// <summary>
        /// “每页记录数”编辑框上的按键事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PageSizeTextbox_KeyDown(object sender, KeyEventArgs e)
        {
            //当按下回车按键时
            if (e.KeyCode == Keys.Return)
            {
                TextBox textbox = sender as TextBox;
                if (textbox != null)
                {
                    int recNo;
                    int.TryParse(textbox.Text, out recNo);
                    // A non-positive entry is ignored by DTPage, and the refresh below writes the
                    // size still in effect back into the text box.
                    dtPageData.PageSize = recNo;
                    // Jumping to page 1 is needed because the old page number may exceed the page
                    // count for the new size and PageData still holds rows cut at the old size.
                    dtPageData.FirstPage();
                    UpdateGridDataSource();
                }
            }
        }

        /// <summary>
        /// 更新分页数据中的，更新Gird中的数据
        /// </summary>
        private void UpdateGridDataSource()
        {
            // Nothing is shown until Grid is assigned; setting DataSource before Grid loads the
            // pager but leaves the grid and labels untouched.
            if (dtPageData != null && dataGridView != null)
            {
                // Clearing the binding first makes the grid drop columns generated for the
                // previous table before the new one is bound.
                dataGridView.DataSource = null;

                DataGridViewAutoSizeColumnsMode modeCol = dataGridView.AutoSizeColumnsMode;
                DataGridViewAutoSizeRowsMode modeRow = dataGridView.AutoSizeRowsMode;
                bool TestAllCells = modeCol == DataGridViewAutoSizeColumnsMode.AllCells
                    || modeRow == DataGridViewAutoSizeRowsMode.AllCells;
                // AllCells sizing is switched off while binding, then restored as DisplayedCells,
                // so only visible cells are measured; an AllCells setting is not kept after the
                // first refresh.
                if (TestAllCells)
                {
                    dataGridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
                    dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                }

                dataGridView.DataSource = dtPageData.PageData;

                if (TestAllCells)
                {
                    dataGridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
                    dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
                }

                // The text boxes are rewritten from the pager's state, so rejected input is
                // replaced by the values actually in use.
                textBox_PageSize.Text = dtPageData.PageSize.ToString();
                textBox_CurrPage.Text = dtPageData.CurrPageNum.ToString();
                label_TotalPage.Text = string.Format("共{0}页", dtPageData.TotalPages);
                label_TotalRecords.Text = string.Format("共{0}条", dtPageData.TotalRecords);
            }
        }

        /// <summary>
        /// 释放
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources
                = new System.ComponentModel.ComponentResourceManager(typeof(DTPageControl));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.textBox_CurrPage = new System.Windows.Forms.TextBox();
            this.button_FirstPage = new System.Windows.Forms.Button();
            this.button_PriorPage = new System.Windows.Forms.Button();
            this.textBox_PageSize = new System.Windows.Forms.TextBox();
            this.label_TotalRecords = new System.Windows.Forms.Label();
            this.button_LastPage = new System.Windows.Forms.Button();
            this.button_NextPage = new System.Windows.Forms.Button();
            this.label_TotalPage = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 10;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 42F));
            this.tableLayoutPanel1.Controls.Add(this.textBox_CurrPage, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.button_FirstPage, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.button_PriorPage, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBox_PageSize, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label_TotalRecords, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.button_LastPage, 8, 0);
            this.tableLayoutPanel1.Controls.Add(this.button_NextPage, 7, 0);
            this.tableLayoutPanel1.Controls.Add(this.label_TotalPage, 6, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(480, 36);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // textBox_CurrPage
            // 
            this.textBox_CurrPage.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.textBox_CurrPage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_CurrPage.Location = new System.Drawing.Point(243, 11);
            this.textBox_CurrPage.Name = "textBox_CurrPage";
            this.textBox_CurrPage.Size = new System.Drawing.Size(53, 14);
            this.textBox_CurrPage.TabIndex = 4;
            this.textBox_CurrPage.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.textBox_CurrPage, "第几页");
            this.textBox_CurrPage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CurrentPageTextBox_KeyDown);
            // 
            // button_FirstPage
            // 
            this.button_FirstPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_FirstPage.FlatAppearance.BorderSize = 0;
            this.button_FirstPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_FirstPage.Image = ((System.Drawing.Image)resources.GetObject("button_FirstPage.Image"));
            this.button_FirstPage.Location = new System.Drawing.Point(200, 3);
            this.button_FirstPage.Name = "button_FirstPage";
            this.button_FirstPage.Size = new System.Drawing.Size(37, 30);
            this.button_FirstPage.TabIndex = 3;
            this.toolTip1.SetToolTip(this.button_FirstPage, "上一页");
            this.button_FirstPage.UseVisualStyleBackColor = true;
            this.button_FirstPage.Click += new System.EventHandler(this.PriorButton_Click);
            // 
            // button_PriorPage
            // 
            this.button_PriorPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_PriorPage.FlatAppearance.BorderSize = 0;
            this.button_PriorPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_PriorPage.Image = ((System.Drawing.Image)resources.GetObject("button_PriorPage.Image"));
            this.button_PriorPage.Location = new System.Drawing.Point(157, 3);
            this.button_PriorPage.Name = "button_PriorPage";
            this.button_PriorPage.Size = new System.Drawing.Size(37, 30);
            this.button_PriorPage.TabIndex = 2;
            this.toolTip1.SetToolTip(this.button_PriorPage, "首页");
            this.button_PriorPage.UseVisualStyleBackColor = true;
            this.button_PriorPage.Click += new System.EventHandler(this.FirstButton_Click);
            // 
            // textBox_PageSize
            // 
            this.textBox_PageSize.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBox_PageSize.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_PageSize.Location = new System.Drawing.Point(33, 11);
            this.textBox_PageSize.Name = "textBox_PageSize";
            this.textBox_PageSize.Size = new System.Drawing.Size(53, 14);
            this.textBox_PageSize.TabIndex = 1;
            this.textBox_PageSize.Text = "10";
            this.textBox_PageSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.textBox_PageSize, "每页数量");
            this.textBox_PageSize.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PageSizeTextbox_KeyDown);
            // 
            // label_TotalRecords
            // 
            this.label_TotalRecords.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_TotalRecords.AutoSize = true;
            this.label_TotalRecords.Location = new System.Drawing.Point(92, 12);
            this.label_TotalRecords.Name = "label_TotalRecords";
            this.label_TotalRecords.Size = new System.Drawing.Size(59, 12);
            this.label_TotalRecords.TabIndex = 10;
            this.label_TotalRecords.Text = "共N条";
            this.label_TotalRecords.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button_LastPage
            // 
            this.button_LastPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_LastPage.FlatAppearance.BorderSize = 0;
            this.button_LastPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_LastPage.Image = ((System.Drawing.Image)resources.GetObject("button_LastPage.Image"));
            this.button_LastPage.Location = new System.Drawing.Point(398, 3);
            this.button_LastPage.Name = "button_LastPage";
            this.button_LastPage.Size = new System.Drawing.Size(37, 30);
            this.button_LastPage.TabIndex = 6;
            this.toolTip1.SetToolTip(this.button_LastPage, "末页");
            this.button_LastPage.UseVisualStyleBackColor = true;
            this.button_LastPage.Click += new System.EventHandler(this.LastButton_Click);
            // 
            // button_NextPage
            // 
            this.button_NextPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_NextPage.FlatAppearance.BorderSize = 0;
            this.button_NextPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_NextPage.Image = ((System.Drawing.Image)resources.GetObject("button_NextPage.Image"));
            this.button_NextPage.Location = new System.Drawing.Point(355, 3);
            this.button_NextPage.Name = "button_NextPage";
            this.button_NextPage.Size = new System.Drawing.Size(37, 30);
            this.button_NextPage.TabIndex = 5;
            this.toolTip1.SetToolTip(this.button_NextPage, "下一页");
            this.button_NextPage.UseVisualStyleBackColor = true;
            this.button_NextPage.Click += new System.EventHandler(this.NextButton_Click);
            // 
            // label_TotalPage
            // 
            this.label_TotalPage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_TotalPage.AutoSize = true;
            this.label_TotalPage.Location = new System.Drawing.Point(302, 12);
            this.label_TotalPage.Name = "label_TotalPage";
            this.label_TotalPage.Size = new System.Drawing.Size(47, 12);
            this.label_TotalPage.TabIndex = 8;
            this.label_TotalPage.Text = "共X页";
            this.label_TotalPage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DTPageControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.MinimumSize = new System.Drawing.Size(480, 36);
            this.Name = "DTPageControl";
            this.Size = new System.Drawing.Size(480, 36);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
