using Alvimex.Controls;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

partial class MainForm
{
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
        cbOrder = new ComboBox();
        comboBox1 = new ComboBox();
        button1 = new Button();
        dataGridView1 = new DataGridView();
        groupBox1 = new GroupBox();
        btnClock = new Button();
        groupBox2 = new GroupBox();
        tableLayoutPanel1 = new TableLayoutPanel();
        condition4 = new SQLFieldCondition();
        condition3 = new SQLFieldCondition();
        condition2 = new SQLFieldCondition();
        condition1 = new SQLFieldCondition();
        panel1 = new Panel();
        panel2 = new Panel();
        dtPage = new DTPageControl();
        tableLayoutPanel2 = new TableLayoutPanel();
        tableLayoutPanel3 = new TableLayoutPanel();
        button2 = new Button();
        ((ISupportInitialize)dataGridView1).BeginInit();
        groupBox1.SuspendLayout();
        groupBox2.SuspendLayout();
        tableLayoutPanel1.SuspendLayout();
        panel1.SuspendLayout();
        panel2.SuspendLayout();
        tableLayoutPanel2.SuspendLayout();
        tableLayoutPanel3.SuspendLayout();
        SuspendLayout();
        // 
        // cbOrder
        // 
        cbOrder.DropDownStyle = ComboBoxStyle.DropDownList;
        cbOrder.FormattingEnabled = true;
        cbOrder.Location = new Point(10, 55);
        cbOrder.Name = "cbOrder";
        cbOrder.Size = new Size(120, 20);
        cbOrder.TabIndex = 23;
        cbOrder.SelectedIndexChanged += Filter_Changed;
        // 
        // comboBox1
        // 
        comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
        comboBox1.FormattingEnabled = true;
        comboBox1.Location = new Point(9, 24);
        comboBox1.Name = "comboBox1";
        comboBox1.Size = new Size(121, 20);
        comboBox1.TabIndex = 20;
        comboBox1.SelectedIndexChanged += Filter_Changed;
        // 
        // button1
        // 
        button1.Anchor = AnchorStyles.Left;
        button1.ForeColor = SystemColors.ControlText;
        button1.Location = new Point(3, 37);
        button1.Name = "button1";
        button1.Size = new Size(75, 64);
        button1.TabIndex = 0;
        button1.Text = "查询";
        button1.UseVisualStyleBackColor = true;
        button1.Click += BtnQuery_Click;
        // 
        // dataGridView1
        // 
        dataGridView1.BackgroundColor = Color.FromArgb(0, 9, 40);
        dataGridView1.Dock = DockStyle.Fill;
        dataGridView1.GridColor = Color.FromArgb(0, 9, 40);
        dataGridView1.Location = new Point(0, 0);
        dataGridView1.Name = "dataGridView1";
        dataGridView1.RowTemplate.Height = 23;
        dataGridView1.Size = new Size(976, 322);
        dataGridView1.TabIndex = 0;
        dataGridView1.DataSourceChanged += Grid_DataSourceChanged;
        dataGridView1.DoubleClick += Grid_DoubleClick;
        // 
        // groupBox1
        // 
        groupBox1.Controls.Add(btnClock);
        groupBox1.Controls.Add(cbOrder);
        groupBox1.Controls.Add(comboBox1);
        groupBox1.ForeColor = Color.White;
        groupBox1.Location = new Point(3, 3);
        groupBox1.Name = "groupBox1";
        groupBox1.Size = new Size(141, 139);
        groupBox1.TabIndex = 27;
        groupBox1.TabStop = false;
        groupBox1.Text = "排序";
        // 
        // btnClock
        // 
        btnClock.ForeColor = SystemColors.ControlText;
        btnClock.Location = new Point(10, 86);
        btnClock.Name = "btnClock";
        btnClock.Size = new Size(120, 33);
        btnClock.TabIndex = 29;
        btnClock.Text = "时钟";
        btnClock.UseVisualStyleBackColor = true;
        btnClock.Click += BtnFields_Click;
        // 
        // groupBox2
        // 
        groupBox2.Controls.Add(tableLayoutPanel1);
        groupBox2.ForeColor = Color.White;
        groupBox2.Location = new Point(150, 3);
        groupBox2.Name = "groupBox2";
        groupBox2.Size = new Size(608, 139);
        groupBox2.TabIndex = 28;
        groupBox2.TabStop = false;
        groupBox2.Text = "条件";
        // 
        // tableLayoutPanel1
        // 
        tableLayoutPanel1.ColumnCount = 1;
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tableLayoutPanel1.Controls.Add(condition4, 0, 3);
        tableLayoutPanel1.Controls.Add(condition3, 0, 2);
        tableLayoutPanel1.Controls.Add(condition2, 0, 1);
        tableLayoutPanel1.Controls.Add(condition1, 0, 0);
        tableLayoutPanel1.Location = new Point(6, 12);
        tableLayoutPanel1.Name = "tableLayoutPanel1";
        tableLayoutPanel1.RowCount = 4;
        tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
        tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
        tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
        tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
        tableLayoutPanel1.Size = new Size(599, 112);
        tableLayoutPanel1.TabIndex = 1;
        // 
        // condition4
        // 
        condition4.Dock = DockStyle.Fill;
        condition4.FieldIndex = -1;
        condition4.FieldItems = (System.Collections.Generic.Dictionary<string, string>)resources.GetObject("condition4.FieldItems");
        condition4.Location = new Point(3, 87);
        condition4.MinimumSize = new Size(400, 25);
        condition4.Name = "condition4";
        condition4.OperatorIndex = 0;
        condition4.Size = new Size(593, 25);
        condition4.SqlOperator = SQLFieldCondition.SqlOperators.Equal;
        condition4.TabIndex = 3;
        condition4.ValueType = SQLFieldCondition.ValueControlType.DateTimeValue;
        condition4.FieldChanged += Condition_FieldChanged;
        // 
        // condition3
        // 
        condition3.Dock = DockStyle.Fill;
        condition3.FieldIndex = -1;
        condition3.FieldItems = (System.Collections.Generic.Dictionary<string, string>)resources.GetObject("condition3.FieldItems");
        condition3.Location = new Point(3, 59);
        condition3.MinimumSize = new Size(400, 25);
        condition3.Name = "condition3";
        condition3.OperatorIndex = 0;
        condition3.Size = new Size(593, 25);
        condition3.SqlOperator = SQLFieldCondition.SqlOperators.Equal;
        condition3.TabIndex = 2;
        condition3.ValueType = SQLFieldCondition.ValueControlType.DateTimeValue;
        condition3.FieldChanged += Condition_FieldChanged;
        // 
        // condition2
        // 
        condition2.Dock = DockStyle.Fill;
        condition2.FieldIndex = -1;
        condition2.FieldItems = (System.Collections.Generic.Dictionary<string, string>)resources.GetObject("condition2.FieldItems");
        condition2.Location = new Point(3, 31);
        condition2.MinimumSize = new Size(400, 25);
        condition2.Name = "condition2";
        condition2.OperatorIndex = 0;
        condition2.Size = new Size(593, 25);
        condition2.SqlOperator = SQLFieldCondition.SqlOperators.Equal;
        condition2.TabIndex = 1;
        condition2.ValueType = SQLFieldCondition.ValueControlType.DateTimeValue;
        condition2.FieldChanged += Condition_FieldChanged;
        // 
        // condition1
        // 
        condition1.Dock = DockStyle.Fill;
        condition1.FieldIndex = -1;
        condition1.FieldItems = (System.Collections.Generic.Dictionary<string, string>)resources.GetObject("condition1.FieldItems");
        condition1.Location = new Point(3, 3);
        condition1.MinimumSize = new Size(400, 25);
        condition1.Name = "condition1";
        condition1.OperatorIndex = 0;
        condition1.Size = new Size(593, 25);
        condition1.SqlOperator = SQLFieldCondition.SqlOperators.Equal;
        condition1.TabIndex = 0;
        condition1.ValueType = SQLFieldCondition.ValueControlType.DateTimeValue;
        condition1.FieldChanged += Condition_FieldChanged;
        // 
        // panel1
        // 
        panel1.Controls.Add(dataGridView1);
        panel1.Dock = DockStyle.Fill;
        panel1.Location = new Point(0, 145);
        panel1.Name = "panel1";
        panel1.Size = new Size(976, 322);
        panel1.TabIndex = 30;
        // 
        // panel2
        // 
        panel2.Controls.Add(dtPage);
        panel2.Dock = DockStyle.Bottom;
        panel2.Location = new Point(0, 467);
        panel2.Name = "panel2";
        panel2.Size = new Size(976, 36);
        panel2.TabIndex = 31;
        // 
        // dtPage
        // 
        dtPage.DataSource = null;
        dtPage.Dock = DockStyle.Fill;
        dtPage.Grid = dataGridView1;
        dtPage.Location = new Point(0, 0);
        dtPage.MinimumSize = new Size(650, 36);
        dtPage.Name = "dtPage";
        dtPage.PageSize = 1000;
        dtPage.Size = new Size(976, 36);
        dtPage.TabIndex = 0;
        // 
        // tableLayoutPanel2
        // 
        tableLayoutPanel2.ColumnCount = 3;
        tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 147F));
        tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 614F));
        tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 89F));
        tableLayoutPanel2.Controls.Add(groupBox2, 1, 0);
        tableLayoutPanel2.Controls.Add(groupBox1, 0, 0);
        tableLayoutPanel2.Controls.Add(tableLayoutPanel3, 2, 0);
        tableLayoutPanel2.Dock = DockStyle.Top;
        tableLayoutPanel2.Location = new Point(0, 0);
        tableLayoutPanel2.Name = "tableLayoutPanel2";
        tableLayoutPanel2.RowCount = 1;
        tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        tableLayoutPanel2.Size = new Size(976, 145);
        tableLayoutPanel2.TabIndex = 32;
        // 
        // tableLayoutPanel3
        // 
        tableLayoutPanel3.ColumnCount = 2;
        tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
        tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
        tableLayoutPanel3.Controls.Add(button2, 1, 0);
        tableLayoutPanel3.Controls.Add(button1, 0, 0);
        tableLayoutPanel3.Dock = DockStyle.Fill;
        tableLayoutPanel3.Location = new Point(764, 3);
        tableLayoutPanel3.Name = "tableLayoutPanel3";
        tableLayoutPanel3.RowCount = 1;
        tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
        tableLayoutPanel3.Size = new Size(209, 139);
        tableLayoutPanel3.TabIndex = 29;
        // 
        // button2
        // 
        button2.Anchor = AnchorStyles.Left;
        button2.ForeColor = SystemColors.ControlText;
        button2.Location = new Point(107, 37);
        button2.Name = "button2";
        button2.Size = new Size(75, 64);
        button2.TabIndex = 1;
        button2.Text = "调整";
        button2.UseVisualStyleBackColor = true;
        button2.Click += BtnAdjust_Click;
        // 
        // MainForm
        // 
        AutoScaleDimensions = new SizeF(6F, 12F);
        AutoScaleMode = AutoScaleMode.Font;
        BackColor = Color.FromArgb(0, 9, 40);
        ClientSize = new Size(976, 503);
        Controls.Add(panel1);
        Controls.Add(tableLayoutPanel2);
        Controls.Add(panel2);
        Icon = (Icon)resources.GetObject("$this.Icon");
        KeyPreview = true;
        Name = "MainForm";
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = "车辆计划查询";
        FormClosed += MainForm_FormClosed;
        Load += MainForm_Load;
        Shown += MainForm_Shown;
        ((ISupportInitialize)dataGridView1).EndInit();
        groupBox1.ResumeLayout(false);
        groupBox2.ResumeLayout(false);
        tableLayoutPanel1.ResumeLayout(false);
        panel1.ResumeLayout(false);
        panel2.ResumeLayout(false);
        tableLayoutPanel2.ResumeLayout(false);
        tableLayoutPanel3.ResumeLayout(false);
        ResumeLayout(false);
    }
    private string TranslateText(string text)
    {
        return language.Trans(text, string.Empty);
    }

    #endregion

    private IContainer components = null;
    private DataGridView dataGridView1;
    private Button button1;
    private ComboBox comboBox1;
    private ComboBox cbOrder;
    private GroupBox groupBox1;
    private GroupBox groupBox2;
    private Button btnClock;
    private TableLayoutPanel tableLayoutPanel1;
    private SQLFieldCondition condition4;
    private SQLFieldCondition condition3;
    private SQLFieldCondition condition2;
    private SQLFieldCondition condition1;
    private Panel panel1;
    private Panel panel2;
    private DTPageControl dtPage;
    private TableLayoutPanel tableLayoutPanel2;
    private TableLayoutPanel tableLayoutPanel3;
    private Button button2;
}
