/*
 * A settings panel for a gate device: it shows and edits its name, enable flag, type, lane,
 * direction, host device and the open and close output indexes through plain properties that read
 * and write the child controls directly. Init fills the type, direction and index lists once, and
 * the caller supplies the lane and host lists through PassageList and SetPortDeviceList. The save
 * and gate-test buttons only raise events, so subscribers must read the properties themselves to
 * act on the values.
 */
using Alvimex.Comm;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
namespace Alvimex.Devices
{
    [DefaultEvent("ButtonSaveClick")]
    public class UcGateOption : System.Windows.Forms.UserControl, IDeviceUserControl
    {
        #region ui define

        private global::System.ComponentModel.IContainer components;

        private global::System.Windows.Forms.Label LblOpenDOIndex;

        private global::System.Windows.Forms.Label LblOuputHost;

        private global::System.Windows.Forms.ComboBox CmbPortDevice;

        private global::System.Windows.Forms.Label LblCloseDOIndex;

        private global::System.Windows.Forms.ComboBox CmbOpenDOIndex;

        private global::System.Windows.Forms.ComboBox CmbCloseDOIndex;

        private global::System.Windows.Forms.Label LblTip;

        private global::System.Windows.Forms.Label label1;

        private global::System.Windows.Forms.Button BtnSave;

        private global::System.Windows.Forms.Label label2;

        private global::System.Windows.Forms.ComboBox CmbPassage;

        private global::System.Windows.Forms.ComboBox CmbDirection;

        private global::System.Windows.Forms.CheckBox ChkDevEnable;

        private global::System.Windows.Forms.Label LblDevName;

        private global::System.Windows.Forms.TextBox TxtDevName;

        private global::System.Windows.Forms.Label LblDevicType;

        private global::System.Windows.Forms.ComboBox CmbDevType;

        private global::System.Windows.Forms.Button BtnOpenGate;

        private global::System.Windows.Forms.Button BtnCloseGate;

        private MyTableLayoutPanel TlpMain;

        /// <summary>
        /// Each of these three events is raised with this control as sender and EventArgs.Empty, so
        /// handlers get no data from the arguments.
        /// </summary>
        public event EventHandler ButtonSaveClick;
        public event EventHandler ButtonOpenGateClick;
        public event EventHandler ButtonCloseGateClick;

        private void BtnSave_Click(object sender, System.EventArgs e)
        {
            ButtonSaveClick?.Invoke(this, EventArgs.Empty);
        }

        private void BtnOpenGate_Click(object sender, System.EventArgs e)
        {
            ButtonOpenGateClick?.Invoke(this, EventArgs.Empty);
        }

        private void BtnCloseGate_Click(object sender, System.EventArgs e)
        {
            ButtonCloseGateClick?.Invoke(this, EventArgs.Empty);
        }
        #endregion

        /// <summary>
        /// InitializeComponent must run before Init, because Init binds lists to combo boxes that
        /// only exist once InitializeComponent has created them.
        /// </summary>
        public UcGateOption()
        {
            this.InitializeComponent();
            this.Init();
        }

        /// <summary>
        /// Entity, ModelList and DeviceModel are plain stored values; no control in this class
        /// reads or shows them.
        /// </summary>
        public object Entity { get; set; }

        public bool DeviceEnable
        {
            get
            {
                return this.ChkDevEnable.Checked;
            }
            set
            {
                this.ChkDevEnable.Checked = value;
            }
        }

        public IEnumerable<string> ModelList { get; set; }

        public string DeviceName
        {
            get
            {
                return this.TxtDevName.Text;
            }
            set
            {
                this.TxtDevName.Text = value;
            }
        }

        public DeviceType DeviceType
        {
            get
            {

                // Unboxes SelectedValue directly, so it relies on Init binding the enum values as
                // the value member of CmbDevType.
                return (DeviceType)this.CmbDevType.SelectedValue;
            }
            set
            {
                this.CmbDevType.SelectedValue = value;
            }
        }

        public string DeviceModel { get; set; }

        public IEnumerable<KeyValuePair<string, string>> PassageList
        {
            get
            {
                // Gives null after the setter has cleared the list, or if the data source is not a
                // sequence of key/value pairs.
                var res = CmbPassage.DataSource as IEnumerable<KeyValuePair<string, string>>;

                return res;
            }
            set
            {
                // The old source is always dropped first, so a null or empty list leaves the combo
                // box empty instead of keeping stale entries.
                CmbPassage.DataSource = null;
                if (value != null && value.Count() > 0)
                {
                    CmbPassage.SetDataSource(value, true);
                }
            }
        }

        public string PassageId
        {
            get
            {
                return this.CmbPassage.SelectedValue?.ToString();
            }
            set
            {
                this.CmbPassage.SelectedValue = value;
            }
        }

        public string PassageName
        {
            get
            {
                return this.CmbPassage.Text;
            }
        }

        public InOutDirection Direction
        {
            get
            {
                return (InOutDirection)this.CmbDirection.SelectedValue;
            }
            set
            {
                this.CmbDirection.SelectedValue = value;
            }
        }

        public string PortDevice
        {
            get
            {
                return this.CmbPortDevice.SelectedValue?.ToString();
            }
            set
            {
                // A null value becomes an empty string, so the combo box is always given a
                // non-null value to look up.
                this.CmbPortDevice.SelectedValue = value ?? string.Empty;
            }
        }

        public string OuputHostName
        {
            get
            {
                return this.CmbPortDevice.Text;
            }
        }

        public int OpenDOIndex
        {
            get
            {
                // -1 is returned when nothing is selected, which matches the value of the blank
                // entry that Init puts in the list.
                int res = -1;
                var cb = CmbOpenDOIndex;

                if (cb.SelectedIndex > -1)
                {
                    res = (int)cb.SelectedValue;
                }
                return res;
            }
            set
            {
                CmbOpenDOIndex.SelectedValue = value;
            }
        }

        public int CloseDOIndex
        {
            get
            {
                int res = -1;
                var cb = CmbCloseDOIndex;

                if (cb.SelectedIndex > -1)
                {
                    res = (int)cb.SelectedValue;
                }
                return res;
            }
            set
            {
                CmbCloseDOIndex.SelectedValue = value;
            }
        }

        /// <summary>
        /// Always reports PortType.Undefine, and any value assigned is ignored.
        /// </summary>
        public PortType PortType { get => PortType.Undefine; set { } }

        public void SetPortDeviceList(IEnumerable<KeyValuePair<string, string>> list, bool keyAsValueMember)
        {
            CmbPortDevice.DataSource = null;
            if (list != null && list.Count() > 0)
            {
                CmbPortDevice.SetDataSource(list, keyAsValueMember);
            }
        }

        private void Init()
        {
            var typeAsDic = EnumHelper.GetValueDescriptionPairs<DeviceType>();
            CmbDevType.SetDataSource(typeAsDic, true);

            var dirAsDic = EnumHelper.GetValueDescriptionPairs<InOutDirection>();
            CmbDirection.SetDataSource(dirAsDic, true);
            var comList = new[] { CmbOpenDOIndex, CmbCloseDOIndex };
            // Range(-1, 10) yields -1 through 8, so the index lists offer a blank entry for -1 and
            // then 0 to 8.
            var numList = Enumerable.Range(-1, 10).ToDictionary(x => x, x => x.ToString());
            numList[-1] = "";
            // Both index combo boxes are bound to the same dictionary; each is unbound and cleared
            // first so that SetDataSource starts from an empty list.
            foreach (var comboBox in comList)
            {
                comboBox.DataSource = null;
                comboBox.Items.Clear();
                comboBox.SetDataSource(numList, true);
            }
        }

        /// <summary>
        /// components is disposed only when it is non-null and disposal is explicit; base.Dispose
        /// runs in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays the controls out on a 4-column grid, each column 25% wide, with 9 rows of 40
        /// pixels; Controls.Add takes the column first and then the row. Layout is suspended while
        /// the controls are placed and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            TlpMain = new MyTableLayoutPanel();
            ChkDevEnable = new System.Windows.Forms.CheckBox();
            LblDevName = new System.Windows.Forms.Label();
            TxtDevName = new System.Windows.Forms.TextBox();
            label1 = new System.Windows.Forms.Label();
            CmbPassage = new System.Windows.Forms.ComboBox();
            CmbDirection = new System.Windows.Forms.ComboBox();
            label2 = new System.Windows.Forms.Label();
            LblOuputHost = new System.Windows.Forms.Label();
            CmbPortDevice = new System.Windows.Forms.ComboBox();
            LblOpenDOIndex = new System.Windows.Forms.Label();
            CmbOpenDOIndex = new System.Windows.Forms.ComboBox();
            CmbCloseDOIndex = new System.Windows.Forms.ComboBox();
            LblCloseDOIndex = new System.Windows.Forms.Label();
            BtnSave = new System.Windows.Forms.Button();
            LblTip = new System.Windows.Forms.Label();
            BtnOpenGate = new System.Windows.Forms.Button();
            BtnCloseGate = new System.Windows.Forms.Button();
            LblDevicType = new System.Windows.Forms.Label();
            CmbDevType = new System.Windows.Forms.ComboBox();
            TlpMain.SuspendLayout();
            SuspendLayout();
            //
            // TlpMain
            //
            TlpMain.ColumnCount = 4;
            TlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            TlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            TlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            TlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            TlpMain.Controls.Add(ChkDevEnable, 1, 0);
            TlpMain.Controls.Add(LblDevName, 0, 1);
            TlpMain.Controls.Add(TxtDevName, 1, 1);
            TlpMain.Controls.Add(label1, 0, 2);
            TlpMain.Controls.Add(CmbPassage, 1, 2);
            TlpMain.Controls.Add(CmbDirection, 3, 2);
            TlpMain.Controls.Add(label2, 2, 2);
            TlpMain.Controls.Add(LblOuputHost, 0, 3);
            TlpMain.Controls.Add(CmbPortDevice, 1, 3);
            TlpMain.Controls.Add(LblOpenDOIndex, 0, 4);
            TlpMain.Controls.Add(CmbOpenDOIndex, 1, 4);
            TlpMain.Controls.Add(CmbCloseDOIndex, 3, 4);
            TlpMain.Controls.Add(LblCloseDOIndex, 2, 4);
            TlpMain.Controls.Add(BtnSave, 1, 7);
            TlpMain.Controls.Add(LblTip, 0, 6);
            TlpMain.Controls.Add(BtnOpenGate, 1, 5);
            TlpMain.Controls.Add(BtnCloseGate, 3, 5);
            TlpMain.Controls.Add(LblDevicType, 2, 0);
            TlpMain.Controls.Add(CmbDevType, 3, 0);
            TlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            TlpMain.Location = new System.Drawing.Point(5, 0);
            TlpMain.Name = "TlpMain";
            TlpMain.RowCount = 9;
            TlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            TlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            TlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            TlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            TlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            TlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            TlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            TlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            TlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            TlpMain.Size = new System.Drawing.Size(375, 340);
            TlpMain.TabIndex = 0;
            //
            // ChkDevEnable
            //
            ChkDevEnable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            ChkDevEnable.AutoSize = true;
            ChkDevEnable.Location = new System.Drawing.Point(96, 12);
            ChkDevEnable.Name = "ChkDevEnable";
            ChkDevEnable.Size = new System.Drawing.Size(48, 16);
            ChkDevEnable.TabIndex = 12;
            ChkDevEnable.Text = "启用";
            ChkDevEnable.UseVisualStyleBackColor = true;
            //
            // LblDevName
            //
            LblDevName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            LblDevName.AutoSize = true;
            LblDevName.Location = new System.Drawing.Point(37, 54);
            LblDevName.Name = "LblDevName";
            LblDevName.Size = new System.Drawing.Size(53, 12);
            LblDevName.TabIndex = 13;
            LblDevName.Text = "设备名称";
            //
            // TxtDevName
            //
            TxtDevName.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            TxtDevName.Location = new System.Drawing.Point(96, 49);
            TxtDevName.Name = "TxtDevName";
            TxtDevName.Size = new System.Drawing.Size(87, 21);
            TxtDevName.TabIndex = 14;
            //
            // label1
            //
            label1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(61, 94);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(29, 12);
            label1.TabIndex = 8;
            label1.Text = "车道";
            //
            // CmbPassage
            //
            CmbPassage.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            CmbPassage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            CmbPassage.FormattingEnabled = true;
            CmbPassage.Location = new System.Drawing.Point(96, 90);
            CmbPassage.Name = "CmbPassage";
            CmbPassage.Size = new System.Drawing.Size(87, 20);
            CmbPassage.TabIndex = 10;
            //
            // CmbDirection
            //
            CmbDirection.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            CmbDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            CmbDirection.FormattingEnabled = true;
            CmbDirection.Location = new System.Drawing.Point(282, 90);
            CmbDirection.Name = "CmbDirection";
            CmbDirection.Size = new System.Drawing.Size(90, 20);
            CmbDirection.TabIndex = 11;
            //
            // label2
            //
            label2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(247, 94);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(29, 12);
            label2.TabIndex = 9;
            label2.Text = "方向";
            //
            // LblOuputHost
            //
            LblOuputHost.Anchor = System.Windows.Forms.AnchorStyles.Right;
            LblOuputHost.AutoSize = true;
            LblOuputHost.Location = new System.Drawing.Point(37, 134);
            LblOuputHost.Name = "LblOuputHost";
            LblOuputHost.Size = new System.Drawing.Size(53, 12);
            LblOuputHost.TabIndex = 0;
            LblOuputHost.Text = "主控设备";
            //
            // CmbPortDevice
            //
            CmbPortDevice.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            CmbPortDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            CmbPortDevice.FormattingEnabled = true;
            CmbPortDevice.Location = new System.Drawing.Point(96, 130);
            CmbPortDevice.Name = "CmbPortDevice";
            CmbPortDevice.Size = new System.Drawing.Size(87, 20);
            CmbPortDevice.TabIndex = 1;
            //
            // LblOpenDOIndex
            //
            LblOpenDOIndex.Anchor = System.Windows.Forms.AnchorStyles.Right;
            LblOpenDOIndex.AutoSize = true;
            LblOpenDOIndex.Location = new System.Drawing.Point(13, 174);
            LblOpenDOIndex.Name = "LblOpenDOIndex";
            LblOpenDOIndex.Size = new System.Drawing.Size(77, 12);
            LblOpenDOIndex.TabIndex = 2;
            LblOpenDOIndex.Text = "开闸信号端口";
            //
            // CmbOpenDOIndex
            //
            CmbOpenDOIndex.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            CmbOpenDOIndex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            CmbOpenDOIndex.FormattingEnabled = true;
            CmbOpenDOIndex.Location = new System.Drawing.Point(96, 170);
            CmbOpenDOIndex.Name = "CmbOpenDOIndex";
            CmbOpenDOIndex.Size = new System.Drawing.Size(87, 20);
            CmbOpenDOIndex.TabIndex = 4;
            //
            // CmbCloseDOIndex
            //
            CmbCloseDOIndex.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            CmbCloseDOIndex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            CmbCloseDOIndex.FormattingEnabled = true;
            CmbCloseDOIndex.Location = new System.Drawing.Point(282, 170);
            CmbCloseDOIndex.Name = "CmbCloseDOIndex";
            CmbCloseDOIndex.Size = new System.Drawing.Size(90, 20);
            CmbCloseDOIndex.TabIndex = 5;
            //
            // LblCloseDOIndex
            //
            LblCloseDOIndex.Anchor = System.Windows.Forms.AnchorStyles.Right;
            LblCloseDOIndex.AutoSize = true;
            LblCloseDOIndex.Location = new System.Drawing.Point(199, 174);
            LblCloseDOIndex.Name = "LblCloseDOIndex";
            LblCloseDOIndex.Size = new System.Drawing.Size(77, 12);
            LblCloseDOIndex.TabIndex = 3;
            LblCloseDOIndex.Text = "关闸信号端口";
            //
            // BtnSave
            //
            BtnSave.Anchor = System.Windows.Forms.AnchorStyles.None;
            BtnSave.Location = new System.Drawing.Point(97, 283);
            BtnSave.Name = "BtnSave";
            BtnSave.Size = new System.Drawing.Size(85, 34);
            BtnSave.TabIndex = 7;
            BtnSave.Text = "保存";
            BtnSave.UseVisualStyleBackColor = true;
            BtnSave.Click += BtnSave_Click;
            //
            // LblTip
            //
            LblTip.Anchor = System.Windows.Forms.AnchorStyles.None;
            LblTip.AutoSize = true;
            TlpMain.SetColumnSpan(LblTip, 2);
            LblTip.ForeColor = System.Drawing.Color.FromArgb(128, 128, 255);
            LblTip.Location = new System.Drawing.Point(15, 254);
            LblTip.Name = "LblTip";
            LblTip.Size = new System.Drawing.Size(155, 12);
            LblTip.TabIndex = 6;
            LblTip.Text = "端口从0开始,小于0表示禁用";
            //
            // BtnOpenGate
            //
            BtnOpenGate.Anchor = System.Windows.Forms.AnchorStyles.None;
            BtnOpenGate.ForeColor = System.Drawing.Color.Green;
            BtnOpenGate.Location = new System.Drawing.Point(97, 203);
            BtnOpenGate.Name = "BtnOpenGate";
            BtnOpenGate.Size = new System.Drawing.Size(85, 34);
            BtnOpenGate.TabIndex = 21;
            BtnOpenGate.Text = "开闸测试";
            BtnOpenGate.UseVisualStyleBackColor = true;
            BtnOpenGate.Click += BtnOpenGate_Click;
            //
            // BtnCloseGate
            //
            BtnCloseGate.Anchor = System.Windows.Forms.AnchorStyles.None;
            BtnCloseGate.ForeColor = System.Drawing.Color.Red;
            BtnCloseGate.Location = new System.Drawing.Point(284, 203);
            BtnCloseGate.Name = "BtnCloseGate";
            BtnCloseGate.Size = new System.Drawing.Size(85, 34);
            BtnCloseGate.TabIndex = 22;
            BtnCloseGate.Text = "关闸测试";
            BtnCloseGate.UseVisualStyleBackColor = true;
            BtnCloseGate.Click += BtnCloseGate_Click;
            //
            // LblDevicType
            //
            LblDevicType.Anchor = System.Windows.Forms.AnchorStyles.Right;
            LblDevicType.AutoSize = true;
            LblDevicType.Location = new System.Drawing.Point(223, 14);
            LblDevicType.Name = "LblDevicType";
            LblDevicType.Size = new System.Drawing.Size(53, 12);
            LblDevicType.TabIndex = 19;
            LblDevicType.Text = "设备类型";
            //
            // CmbDevType
            //
            CmbDevType.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            CmbDevType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            CmbDevType.FormattingEnabled = true;
            CmbDevType.Location = new System.Drawing.Point(282, 10);
            CmbDevType.Name = "CmbDevType";
            CmbDevType.Size = new System.Drawing.Size(90, 20);
            CmbDevType.TabIndex = 20;
            //
            // UcGateOption
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(TlpMain);
            Name = "UcGateOption";
            Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            Size = new System.Drawing.Size(385, 340);
            TlpMain.ResumeLayout(false);
            TlpMain.PerformLayout();
            ResumeLayout(false);
        }

        /// <summary>
        /// Explicit interface implementation that forwards to the control's own Tag, so setting it
        /// through IDeviceUserControl and setting it on the control change the same value.
        /// </summary>
        object IDeviceUserControl.Tag { get => this.Tag; set => this.Tag = value; }
    }
}
