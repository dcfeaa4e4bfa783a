using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Alvimex.Comm;
using Alvimex.Devices;

public sealed partial class DeviceEditForm : Form
{
    public DeviceEditForm()
    {
        InitializeComponent();

        // Restores the window position from the ini file. StartPosition is Manual, so the position
        // set here is the one the form keeps.
        this.ConfigLocationByIni();
        FormExtensions.ApplyStyle(this);
    }

    /// <summary>
    /// 管理器对象
    /// </summary>
    private DeviceManager Manager => DeviceManager.Instance;

    /// <summary>
    /// 当前选择的设备
    /// </summary>
    public PassageSession CurrentSession { get; set; }

    /// <summary>
    /// 通道Id
    /// </summary>
    public string SelectedPassageId 
    {
        // This is null when nothing is selected, and SaveDevice rejects that.
        get => this.cbPassage.SelectedValue?.ToString();
        set 
        {
            // Null clears the selection. Other values are matched against the PassageId values
            // bound in LoadPassageDataSource.
            if (value != null)
                this.cbPassage.SelectedValue = value;
            else
                this.cbPassage.SelectedIndex = -1;
        }
    }

    /// <summary>
    /// 进出口方向
    /// </summary>
    public InOutDirection SelectedDirection 
    {
        get => (InOutDirection)this.cbDirection.SelectedValue;
        set => this.cbDirection.SelectedValue = value;
    }

    private void DeviceEditForm_Load(object sender, EventArgs e)
    {
    }

    private void DeviceEditForm_Shown(object sender, EventArgs e)
    {
        // Both combo boxes must be bound before the grid is filled, because filling the grid
        // raises SelectionChanged, which writes into them.
        LoadPassageDataSource();
        LoadDeviceGridView();
    }

    private void DeviceEditForm_FormClosing(object sender, FormClosingEventArgs e)
    {

    }

    private void grvDevice_DataSourceChanged(object sender, EventArgs e)
    {
        try
        {
            var grv = this.grvDevice;
            // The Direction column is bound to an enum value, so each bound row's cell is
            // rewritten with display text. A row with no bound item gets the text for 0.
            var dirColIndex = this.DictDirection.Index;
            foreach (DataGridViewRow row in grv.Rows)
            {
                var value = (row.DataBoundItem as PassageSession)?.Direction ?? 0;
                row.Cells[dirColIndex].Value = value.GetDescription();
            }
        }
        catch (Exception ex)
        {
            TipMessages.ShowError(ex.Message);
        }
    }

    private void grvDevice_SelectionChanged(object sender, EventArgs e)
    {
        try
        {
            var model = grvDevice.CurrentRow?.DataBoundItem as PassageSession;
            if (model != null)
            {
                // Copies the selected row into the edit fields. A passage id that is not in the
                // list selects nothing.
                this.cbDeviceCode.Text = model.GetDeviceCode();
                this.SelectedPassageId = model.GetPassageId() ?? string.Empty;
                this.SelectedDirection = model.Direction;
            }
            // This is cleared when no row is selected. SaveDevice then treats the save as a new
            // code.
            this.CurrentSession = model;
        }
        catch (Exception ex)
        {
            TipMessages.ShowError(ex.Message);
        }
    }

    private async void btnOK_Click(object sender, EventArgs e)
    {
        try
        {
            // Disables the form so a second click cannot start another save while this one is
            // running.
            this.Enabled = false;
            TipMessages.ShowSuccess("正在保存");
            await SaveDevice();
        }
        catch (Exception ex)
        {
            TipMessages.ShowError(ex.Message);
        }
        finally
        {
            this.Enabled = true;
        }
    }

    private void btnApply_Click(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// 加载通道列表
    /// </summary>
    private void LoadPassageDataSource()
    {
        try
        {
            GridStyler.ApplyDarkThemeFixedColumns(this.grvDevice);
            var dic = this.Manager.GetMonitors().ToKeyValuePairs(p => p.GetPassageId(), p => p.GetPassageName());
            if (dic?.Count() > 0)
            {
                this.cbPassage.SetDataSource(dic, true);
                // Starts with no passage selected, so the user has to choose one.
                this.cbPassage.SelectedIndex = -1;
            }

            var dicDir = EnumHelper.GetValueDescriptionPairs<InOutDirection>();
            this.cbDirection.SetDataSource(dicDir, true);
        }
        catch (Exception ex)
        {
            LogHelper.Error(ex.Message);
        }
    }

    /// <summary>
    /// 加载设备列表
    /// </summary>
    private void LoadDeviceGridView()
    {
        List<PassageSession> deviceList = new List<PassageSession>();
        // Each passage adds at most two rows, its active in record and its active out record.
        // Records with a blank device code are left out.
        foreach (var passageItem in this.Manager.GetMonitors())
        {
            PassageSession device = passageItem.GetActiveInRecord();
            if (!string.IsNullOrWhiteSpace(device?.GetDeviceCode()))
            {
                deviceList.Add(device);
            }
            device = passageItem.GetActiveOutRecord();
            if (!string.IsNullOrWhiteSpace(device?.GetDeviceCode()))
            {
                deviceList.Add(device);
            }
        }
        this.grvDevice.DataSource = deviceList;
    }

    /// <summary>
    /// 保存设备
    /// </summary>
    private async Task SaveDevice()
    {
        var direction = this.SelectedDirection;
        var deviceCode = this.cbDeviceCode.GetText().Trim();
        if (string.IsNullOrWhiteSpace(deviceCode))
        {
            TipMessages.ShowError("请输入设备编号");
            return;
        }

        var passageId = this.SelectedPassageId;
        if (string.IsNullOrWhiteSpace(passageId))
        {
            TipMessages.ShowError("请选择通道");
            return;
        }

        // 0 means no direction is selected.
        if (direction == 0)
        {
            TipMessages.ShowError("请选择方向");
            return;
        }

        var session = new PassageSession(direction);
        session.SetDeviceCode(deviceCode);
        var matchedEntry = this.Manager.GetMonitors().FirstOrDefault(p => p.GetPassageId() == passageId);
        if (matchedEntry != null)
        {
            // The code is the same as the selected row's code, so that row's handlers are copied
            // onto the new session instead of being loaded again.
            if (session.GetDeviceCode() == this.CurrentSession?.GetDeviceCode())
            {
                foreach (var item in this.CurrentSession.Handlers)
                {
                    session.Handlers[item.Key] = item.Value;
                }
            }
            else
            {
                // Handlers for a new code are loaded off the UI thread. The save waits for this to
                // finish.
                await Task.Run(() => LoadSessionHandlers(matchedEntry, session));
            }

            // Closes the form with OK only after the record has been stored. On failure the form
            // stays open so the user can try again.
            if (matchedEntry.SaveGuardRecord(session, true))
            {
                DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                TipMessages.ShowError("保存失败");
            }
        }
        else
        {
            TipMessages.ShowError("未找到通道");
        }
    }

    /// <summary>
    /// Takes the pictures of the vehicle now at the passage.
    /// </summary>
    private static void LoadSessionHandlers(LaneDevice lane, PassageSession session)
    {
        lane.CapturePhotos(session);
    }

    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        DataGridViewCellStyle timeCellStyle = new DataGridViewCellStyle();
        this.tlpMain = new TableLayoutPanel();
        this.lblRemark = new Label();
        this.cbPassage = new ComboBox();
        this.lblPassage = new Label();
        this.lblDirection = new Label();
        this.cbDirection = new ComboBox();
        this.cbRemark = new ComboBox();
        this.lblDeviceCode = new Label();
        this.cbDeviceCode = new ComboBox();
        this.grvDevice = new DataGridView();
        this.colPassage = new DataGridViewTextBoxColumn();
        this.DictDirection = new DataGridViewTextBoxColumn();
        this.colDeviceCode = new DataGridViewTextBoxColumn();
        this.colTime = new DataGridViewTextBoxColumn();
        this.pnlTop = new Panel();
        this.tlpTop = new TableLayoutPanel();
        this.btnOK = new Button();
        this.btnApply = new Button();
        this.tlpMain.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.grvDevice)).BeginInit();
        this.pnlTop.SuspendLayout();
        this.tlpTop.SuspendLayout();
        this.SuspendLayout();
        // 
        // tlpMain
        // 
        this.tlpMain.ColumnCount = 4;
        this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
        this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200F));
        this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
        this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
        this.tlpMain.Controls.Add(this.lblRemark, 0, 1);
        this.tlpMain.Controls.Add(this.cbPassage, 1, 0);
        this.tlpMain.Controls.Add(this.lblPassage, 0, 0);
        this.tlpMain.Controls.Add(this.lblDirection, 2, 0);
        this.tlpMain.Controls.Add(this.cbDirection, 3, 0);
        this.tlpMain.Controls.Add(this.cbRemark, 1, 1);
        this.tlpMain.Dock = DockStyle.Fill;
        this.tlpMain.Location = new Point(0, 61);
        this.tlpMain.Name = "tlpMain";
        this.tlpMain.RowCount = 2;
        this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 44.44444F));
        this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 55.55556F));
        this.tlpMain.Size = new Size(605, 94);
        this.tlpMain.TabIndex = 0;
        // 
        // lblRemark
        // 
        this.lblRemark.Anchor = AnchorStyles.Right;
        this.lblRemark.AutoSize = true;
        this.lblRemark.Location = new Point(5, 57);
        this.lblRemark.Name = "lblRemark";
        this.lblRemark.Size = new Size(42, 21);
        this.lblRemark.TabIndex = 6;
        this.lblRemark.Text = "备注";
        // 
        // cbPassage
        // 
        this.cbPassage.Anchor = AnchorStyles.Left;
        this.cbPassage.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cbPassage.FormattingEnabled = true;
        this.cbPassage.Location = new Point(53, 10);
        this.cbPassage.Name = "cbPassage";
        this.cbPassage.Size = new Size(194, 29);
        this.cbPassage.TabIndex = 3;
        // 
        // lblPassage
        // 
        this.lblPassage.Anchor = AnchorStyles.Right;
        this.lblPassage.AutoSize = true;
        this.lblPassage.Location = new Point(5, 10);
        this.lblPassage.Name = "lblPassage";
        this.lblPassage.Size = new Size(42, 21);
        this.lblPassage.TabIndex = 2;
        this.lblPassage.Text = "通道";
        // 
        // lblDirection
        // 
        this.lblDirection.Anchor = AnchorStyles.Right;
        this.lblDirection.AutoSize = true;
        this.lblDirection.Location = new Point(255, 10);
        this.lblDirection.Name = "lblDirection";
        this.lblDirection.Size = new Size(42, 21);
        this.lblDirection.TabIndex = 4;
        this.lblDirection.Text = "方向";
        // 
        // cbDirection
        // 
        this.cbDirection.Anchor = AnchorStyles.Left;
        this.cbDirection.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cbDirection.FormattingEnabled = true;
        this.cbDirection.Location = new Point(303, 6);
        this.cbDirection.Name = "cbDirection";
        this.cbDirection.Size = new Size(144, 29);
        this.cbDirection.TabIndex = 5;
        // 
        // cbRemark
        // 
        this.cbRemark.Anchor = AnchorStyles.Left;
        this.tlpMain.SetColumnSpan(this.cbRemark, 3);
        this.cbRemark.FormattingEnabled = true;
        this.cbRemark.Location = new Point(53, 57);
        this.cbRemark.Name = "cbRemark";
        this.cbRemark.Size = new Size(549, 29);
        this.cbRemark.TabIndex = 7;
        // 
        // lblDeviceCode
        // 
        this.lblDeviceCode.Anchor = AnchorStyles.Right;
        this.lblDeviceCode.AutoSize = true;
        this.lblDeviceCode.Location = new Point(91, 20);
        this.lblDeviceCode.Name = "lblDeviceCode";
        this.lblDeviceCode.Size = new Size(42, 21);
        this.lblDeviceCode.TabIndex = 0;
        this.lblDeviceCode.Text = "编号";
        // 
        // cbDeviceCode
        // 
        this.cbDeviceCode.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        this.cbDeviceCode.Font = new Font("微软雅黑", 20F);
        this.cbDeviceCode.FormattingEnabled = true;
        this.cbDeviceCode.Location = new Point(139, 9);
        this.cbDeviceCode.Name = "cbDeviceCode";
        this.cbDeviceCode.Size = new Size(266, 43);
        this.cbDeviceCode.TabIndex = 1;
        // 
        // grvDevice
        // 
        this.grvDevice.AllowUserToAddRows = false;
        this.grvDevice.AllowUserToDeleteRows = false;
        this.grvDevice.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        this.grvDevice.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.grvDevice.Columns.AddRange(new DataGridViewColumn[] {
            this.colPassage,
            this.DictDirection,
            this.colDeviceCode,
            this.colTime});
        this.grvDevice.Dock = DockStyle.Fill;
        this.grvDevice.Location = new Point(10, 165);
        this.grvDevice.Name = "grvDevice";
        this.grvDevice.RowTemplate.Height = 23;
        this.grvDevice.Size = new Size(605, 202);
        this.grvDevice.TabIndex = 0;
        this.grvDevice.DataSourceChanged += new EventHandler(this.grvDevice_DataSourceChanged);
        this.grvDevice.SelectionChanged += new EventHandler(this.grvDevice_SelectionChanged);
        // 
        // colPassage
        // 
        this.colPassage.DataPropertyName = "PassageName";
        this.colPassage.HeaderText = "通道";
        this.colPassage.Name = "colPassage";
        this.colPassage.ReadOnly = true;
        // 
        // DictDirection
        // 
        this.DictDirection.DataPropertyName = "Direction";
        this.DictDirection.HeaderText = "方向";
        this.DictDirection.Name = "DictDirection";
        this.DictDirection.ReadOnly = true;
        // 
        // colDeviceCode
        // 
        this.colDeviceCode.DataPropertyName = "DeviceCode";
        this.colDeviceCode.HeaderText = "编号";
        this.colDeviceCode.Name = "colDeviceCode";
        this.colDeviceCode.ReadOnly = true;
        // 
        // colTime
        // 
        this.colTime.DataPropertyName = "BeginTime";
        timeCellStyle.Format = "yyyy-MM-dd HH:mm:ss";
        this.colTime.DefaultCellStyle = timeCellStyle;
        this.colTime.HeaderText = "时间";
        this.colTime.Name = "colTime";
        this.colTime.ReadOnly = true;
        // 
        // pnlTop
        // 
        this.pnlTop.Controls.Add(this.tlpMain);
        this.pnlTop.Controls.Add(this.tlpTop);
        this.pnlTop.Dock = DockStyle.Top;
        this.pnlTop.Location = new Point(10, 10);
        this.pnlTop.Name = "pnlTop";
        this.pnlTop.Size = new Size(605, 155);
        this.pnlTop.TabIndex = 1;
        // 
        // tlpTop
        // 
        this.tlpTop.ColumnCount = 4;
        this.tlpTop.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
        this.tlpTop.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
        this.tlpTop.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
        this.tlpTop.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
        this.tlpTop.Controls.Add(this.btnOK, 3, 0);
        this.tlpTop.Controls.Add(this.cbDeviceCode, 1, 0);
        this.tlpTop.Controls.Add(this.lblDeviceCode, 0, 0);
        this.tlpTop.Controls.Add(this.btnApply, 2, 0);
        this.tlpTop.Dock = DockStyle.Top;
        this.tlpTop.Location = new Point(0, 0);
        this.tlpTop.Name = "tlpTop";
        this.tlpTop.RowCount = 1;
        this.tlpTop.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        this.tlpTop.Size = new Size(605, 61);
        this.tlpTop.TabIndex = 1;
        // 
        // btnOK
        // 
        this.btnOK.Anchor = AnchorStyles.Left;
        this.btnOK.Font = new Font("微软雅黑", 20F);
        this.btnOK.Location = new Point(471, 3);
        this.btnOK.Name = "btnOK";
        this.btnOK.Size = new Size(102, 55);
        this.btnOK.TabIndex = 3;
        this.btnOK.Text = "保存";
        this.btnOK.UseVisualStyleBackColor = true;
        this.btnOK.Click += new EventHandler(this.btnOK_Click);
        // 
        // btnApply
        // 
        this.btnApply.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        this.btnApply.Location = new Point(411, 11);
        this.btnApply.Name = "btnApply";
        this.btnApply.Size = new Size(54, 38);
        this.btnApply.TabIndex = 2;
        this.btnApply.Text = "应用";
        this.btnApply.UseVisualStyleBackColor = true;
        this.btnApply.Visible = false;
        this.btnApply.Click += new EventHandler(this.btnApply_Click);
        // 
        // DeviceEditForm
        // 
        this.AutoScaleMode = AutoScaleMode.None;
        this.ClientSize = new Size(625, 377);
        this.Controls.Add(this.grvDevice);
        this.Controls.Add(this.pnlTop);
        this.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "DeviceEditForm";
        this.Padding = new Padding(10);
        this.StartPosition = FormStartPosition.Manual;
        this.Text = "设备设置";
        this.FormClosing += new FormClosingEventHandler(this.DeviceEditForm_FormClosing);
        this.Load += new EventHandler(this.DeviceEditForm_Load);
        this.Shown += new EventHandler(this.DeviceEditForm_Shown);
        this.tlpMain.ResumeLayout(false);
        this.tlpMain.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.grvDevice)).EndInit();
        this.pnlTop.ResumeLayout(false);
        this.tlpTop.ResumeLayout(false);
        this.tlpTop.PerformLayout();
        this.ResumeLayout(false);
    }

    private TableLayoutPanel tlpMain;
    private ComboBox cbPassage;
    private Label lblPassage;
    private Label lblDeviceCode;
    private ComboBox cbDeviceCode;
    private DataGridView grvDevice;
    private Label lblDirection;
    private ComboBox cbDirection;
    private Label lblRemark;
    private Panel pnlTop;
    private TableLayoutPanel tlpTop;
    private ComboBox cbRemark;
    private Button btnOK;
    private Button btnApply;
    private DataGridViewTextBoxColumn colPassage;
    private DataGridViewTextBoxColumn DictDirection;
    private DataGridViewTextBoxColumn colDeviceCode;
    private DataGridViewTextBoxColumn colTime;
}
