/*
 * Collects a name, a device type and a passage for a new device, then hands the built entity back
 * to the caller. On load, LoadOptions fills the type list from the DeviceType descriptions and the
 * passage list from PassageRepository. Picking a type copies its text into the name box. OK
 * rejects blank names and names DeviceDB already holds. Otherwise it builds a DeviceEntity with a
 * fresh GUID id, stores it through SetDevice and sets DialogResult.OK, after which the caller
 * reads it from Device().
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Alvimex.Comm;
using Alvimex.Devices;
using Alvimex.Entity;

/// <summary>
/// 添加设备窗体
/// </summary>
public sealed partial class AddDeviceForm : Form
{
    /// <summary>
    /// Stays null until OK passes validation, so Device() returns null after a cancel or a failed
    /// check.
    /// </summary>
    private DeviceEntity device;
    private Button cancelButton;
    private Button okButton;
    private ComboBox deviceTypeComboBox;
    private Label passageLabel;
    private Label deviceTypeLabel;
    private ComboBox passageComboBox;
    private TableLayoutPanel tableLayoutPanel;
    private Label nameLabel;
    private TextBox nameTextBox;
    private readonly DeviceDB deviceDb = DeviceDB.Instance;
    private IContainer components = null;

    public AddDeviceForm()
    {
        InitializeComponent();
    }

    /// <summary>
    /// 新建的设备
    /// </summary>
    public DeviceEntity Device()
    {
        return device;
    }

    private void SetDevice(DeviceEntity value)
    {
        device = value;
    }

    private void AddDeviceForm_Load(object sender, EventArgs e)
    {
        LoadOptions();
    }

    private void AddDeviceForm_Shown(object sender, EventArgs e)
    {
    }

    private void OkButton_Click(object sender, EventArgs e)
    {
        string name = nameTextBox.Text;
        // Whitespace-only names fail here before any lookup. Both error branches leave
        // DialogResult unset, so the dialog stays open for the user to correct the name.
        if (string.IsNullOrWhiteSpace(name))
        {
            TipMessages.ShowError(IntegrityChecker.GetString(1244198954));
        }
        else if (deviceDb.HasMatch(name, null))
        {
            TipMessages.ShowError(IntegrityChecker.GetString(1244198963));
        }
        else
        {
            string deviceId = Guid.NewGuid().ToString(IntegrityChecker.GetString(1244198930));
            DeviceEntity entity = new DeviceEntity { DeviceId = deviceId, DeviceName = name };
            // SelectedValue is null when nothing is selected, so the enum's default value is used.
            // Boxed, that value is never null, so the type field always gets a string.
            object selectedType = deviceTypeComboBox.SelectedValue ?? default(DeviceType);
            entity.DeviceType = selectedType?.ToString();
            entity.PassageId = passageComboBox?.SelectedValue?.ToString();
            entity.DevUser = IntegrityChecker.GetString(1244161348);
            entity.DevPassword = IntegrityChecker.GetString(1244199122);
            SetDevice(entity);
            // Assigning DialogResult ends a form shown with ShowDialog, so this path needs no
            // Close call, unlike the cancel handler.
            DialogResult = DialogResult.OK;
        }
    }

    private void CancelButton_Click(object sender, EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// 加载设备类型和通道下拉列表
    /// </summary>
    private void LoadOptions()
    {
        Dictionary<DeviceType, string> deviceTypes = EnumHelper.GetValueDescriptionPairs<DeviceType>();
        deviceTypeComboBox.SetDataSource<DeviceType, string>(deviceTypes, true);
        // Passages are sorted by id and paired id-to-name, so the list shows names while
        // SelectedValue is the id that OK copies into PassageId.
        IEnumerable<KeyValuePair<string, string>> passages = PassageRepository.Instance.GetList()
            .OrderBy(p => OrderKeySelector(p))
            .ToKeyValuePairs(p => KeySelector(p), p => ValueSelector(p));
        passageComboBox.SetDataSource<string, string>(passages, true);
    }

    /// <summary>
    /// Proposes the chosen type as the new device's name.
    /// </summary>
    private void DeviceTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Overwrites whatever the user typed each time the type selection changes.
        nameTextBox.Text = deviceTypeComboBox.Text;
    }

    private static string OrderKeySelector(PassageEntity p) => p.PassageId;

    /// <summary>
    /// The passage id is the value stored with the device.
    /// </summary>
    private static string KeySelector(PassageEntity p) => p.PassageId;

    private static string ValueSelector(PassageEntity p) => p.PassageName;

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
        cancelButton = new Button();
        okButton = new Button();
        deviceTypeComboBox = new ComboBox();
        passageLabel = new Label();
        deviceTypeLabel = new Label();
        passageComboBox = new ComboBox();
        tableLayoutPanel = new TableLayoutPanel();
        nameLabel = new Label();
        nameTextBox = new TextBox();
        tableLayoutPanel.SuspendLayout();
        SuspendLayout();
        // 
        // cancelButton
        // 
        cancelButton.Anchor = AnchorStyles.None;
        cancelButton.Location = new Point(245, 133);
        cancelButton.Name = IntegrityChecker.GetString(1244199137);
        cancelButton.Size = new Size(90, 35);
        cancelButton.TabIndex = 4;
        cancelButton.Text = IntegrityChecker.GetString(1244176351);
        cancelButton.UseVisualStyleBackColor = true;
        cancelButton.Click += CancelButton_Click;
        // 
        // okButton
        // 
        okButton.Anchor = AnchorStyles.None;
        okButton.Location = new Point(44, 134);
        okButton.Name = IntegrityChecker.GetString(1244198982);
        okButton.Size = new Size(90, 34);
        okButton.TabIndex = 3;
        okButton.Text = IntegrityChecker.GetString(1244193692);
        okButton.UseVisualStyleBackColor = true;
        okButton.Click += OkButton_Click;
        // 
        // deviceTypeComboBox
        // 
        deviceTypeComboBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        deviceTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        deviceTypeComboBox.FormattingEnabled = true;
        deviceTypeComboBox.Location = new Point(182, 6);
        deviceTypeComboBox.Name = IntegrityChecker.GetString(1244199153);
        deviceTypeComboBox.Size = new Size(216, 28);
        deviceTypeComboBox.TabIndex = 2;
        deviceTypeComboBox.SelectedIndexChanged += DeviceTypeComboBox_SelectedIndexChanged;
        // 
        // passageLabel
        // 
        passageLabel.Anchor = AnchorStyles.Right;
        passageLabel.AutoSize = true;
        passageLabel.Location = new Point(102, 90);
        passageLabel.Margin = new Padding(4, 0, 4, 0);
        passageLabel.Name = IntegrityChecker.GetString(1244175777);
        passageLabel.Size = new Size(73, 20);
        passageLabel.TabIndex = 1;
        passageLabel.Text = IntegrityChecker.GetString(1244199045);
        // 
        // deviceTypeLabel
        // 
        deviceTypeLabel.Anchor = AnchorStyles.Right;
        deviceTypeLabel.AutoSize = true;
        deviceTypeLabel.Location = new Point(102, 10);
        deviceTypeLabel.Margin = new Padding(4, 0, 4, 0);
        deviceTypeLabel.Name = IntegrityChecker.GetString(1244199058);
        deviceTypeLabel.Size = new Size(73, 20);
        deviceTypeLabel.TabIndex = 0;
        deviceTypeLabel.Text = IntegrityChecker.GetString(1244199078);
        // 
        // passageComboBox
        // 
        passageComboBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        passageComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        passageComboBox.FormattingEnabled = true;
        passageComboBox.Location = new Point(182, 86);
        passageComboBox.Name = IntegrityChecker.GetString(1244199095);
        passageComboBox.Size = new Size(216, 28);
        passageComboBox.TabIndex = 5;
        // 
        // tableLayoutPanel
        // 
        tableLayoutPanel.ColumnCount = 2;
        tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 44.73118F));
        tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 55.26882F));
        tableLayoutPanel.Controls.Add(nameLabel, 0, 1);
        tableLayoutPanel.Controls.Add(deviceTypeLabel, 0, 0);
        tableLayoutPanel.Controls.Add(deviceTypeComboBox, 1, 0);
        tableLayoutPanel.Controls.Add(okButton, 0, 3);
        tableLayoutPanel.Controls.Add(cancelButton, 1, 3);
        tableLayoutPanel.Controls.Add(passageLabel, 0, 2);
        tableLayoutPanel.Controls.Add(passageComboBox, 1, 2);
        tableLayoutPanel.Controls.Add(nameTextBox, 1, 1);
        tableLayoutPanel.Dock = DockStyle.Fill;
        tableLayoutPanel.Location = new Point(10, 10);
        tableLayoutPanel.Margin = new Padding(4, 5, 4, 5);
        tableLayoutPanel.Name = IntegrityChecker.GetString(1244181037);
        tableLayoutPanel.RowCount = 4;
        tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
        tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
        tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
        tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
        tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        tableLayoutPanel.Size = new Size(401, 182);
        tableLayoutPanel.TabIndex = 0;
        // 
        // nameLabel
        // 
        nameLabel.Anchor = AnchorStyles.Right;
        nameLabel.AutoSize = true;
        nameLabel.Location = new Point(102, 50);
        nameLabel.Margin = new Padding(4, 0, 4, 0);
        nameLabel.Name = IntegrityChecker.GetString(1244199238);
        nameLabel.Size = new Size(73, 20);
        nameLabel.TabIndex = 6;
        nameLabel.Text = IntegrityChecker.GetString(1244199274);
        // 
        // nameTextBox
        // 
        nameTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        nameTextBox.Location = new Point(182, 46);
        nameTextBox.Name = IntegrityChecker.GetString(1244199291);
        nameTextBox.Size = new Size(216, 27);
        nameTextBox.TabIndex = 7;
        // 
        // AddDeviceForm
        // 
        AutoScaleDimensions = new SizeF(8F, 20F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(421, 202);
        Controls.Add(tableLayoutPanel);
        Font = new Font(IntegrityChecker.GetString(1244199183), 11F);
        Margin = new Padding(4, 5, 4, 5);
        MaximizeBox = false;
        MinimizeBox = false;
        Name = IntegrityChecker.GetString(1244199196);
        Padding = new Padding(10);
        StartPosition = FormStartPosition.CenterScreen;
        Text = IntegrityChecker.GetString(1244199201);
        TopMost = true;
        Load += AddDeviceForm_Load;
        Shown += AddDeviceForm_Shown;
        tableLayoutPanel.ResumeLayout(false);
        tableLayoutPanel.PerformLayout();
        ResumeLayout(false);
    }
}
