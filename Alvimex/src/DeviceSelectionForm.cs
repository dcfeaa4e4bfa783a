/*
 * Lets the user choose which snap and plate cameras are hidden and edit a per-second processing
 * count, then saves both to a config file. On Shown, InitData loads the file or starts a fresh
 * AppConfig and binds one CameraEntry per camera, ordered by passage. Confirm writes the same
 * config object back with the edited count and the labels of unticked cameras. Any exception
 * during loading or saving is shown as an error, and the form stays open.
 */
using Alvimex.Comm;
using Alvimex.Devices;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

/// <summary>
/// 管理设备列表
/// </summary>
public sealed class DeviceSelectionForm : Form
{
    private System.Windows.Forms.TableLayoutPanel tlpTop;
    private System.Windows.Forms.Label lblPensize;
    private System.Windows.Forms.TextBox pensize;
    private System.Windows.Forms.DataGridView dgv;
    private System.Windows.Forms.TableLayoutPanel tlpBottom;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.Button btnConfirm;
    private System.Windows.Forms.DataGridViewTextBoxColumn colFirst;
    private System.Windows.Forms.DataGridViewTextBoxColumn colSecond;
    private System.Windows.Forms.DataGridViewCheckBoxColumn colVisible;
    private System.ComponentModel.IContainer components = null;
    /// <summary>
    /// Replaced by InitData; if loading throws, saving writes this fresh default instead.
    /// </summary>
    private AppConfig config = new AppConfig();

    public DeviceSelectionForm()
    {
        this.InitializeComponent();
        FormExtensions.ApplyStyle(this);
    }

    private void Frm_Load(object sender, System.EventArgs e)
    {
       
    }

    private void Frm_Shown(object sender, System.EventArgs e)
    {
        try
        {
            // Data loads after the form is visible, so a load error appears over an empty grid.
            this.InitDGV();
            this.InitData();
        }
        catch(System.Exception ex)
        {
            TipMessages.ShowError(ex.Message);
        }
    }

    private void btn_Cancel_Click(object sender, System.EventArgs e)
    {
        this.Close();
    }

    private void btn_Confirm_Click(object sender, System.EventArgs e)
    {
        try
        {
            this.SaveDeviceFilterConfig();
            // OK is set only after the save succeeds; a thrown exception skips it and keeps the
            // form open.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            TipMessages.ShowSuccess("保存配置成功");
            this.Close();
        }
        catch (System.Exception ex)
        {
            TipMessages.ShowError(ex.Message);
        }
    }

    private void InitDGV()
    {
        var dgv = this.dgv;
        dgv.AutoGenerateColumns = false;
        dgv.ShowRowNumber();
    }

    private void InitData()
    {
        var cfg = AppConfig.LoadFromFile(IntegrityChecker.auu(1244199772)) ?? new AppConfig();
        this.config = cfg;
        this.pensize.Text = cfg.MaxItems().ToString(); //每秒处理数量

        // Each camera's DeviceId is stored as its label, which is the code matched against the
        // saved hidden list.
        var selList = System.Linq.Enumerable.ToList(DeviceDB.Instance.GetList()
            .Where(dev => dev.ToDeviceType() == DeviceType.SnapCamera || dev.ToDeviceType() == DeviceType.PlateCamera)//相机
            .OrderBy(dev => dev.PassageId)
            .Select(dev =>
            {
                var entry = new CameraEntry { CameraName = dev.DeviceName, Passage = dev.PassageId };
                entry.SetLabel(dev.DeviceId);
                return entry;
            }));

        foreach (var item in selList)
        {
            // A camera is ticked visible unless its label appears in the stored image path list,
            // e.g. a stored list holding a camera's label leaves that camera unticked.
            item.Visible = !cfg.ImagePaths().Contains(item.GetLabel());
        }

        this.dgv.DataSource = System.Linq.Enumerable.ToList(selList);
    }



    private void SaveDeviceFilterConfig()
    {
        // The config read when the form opened is written back, so only the processing count and
        // hidden codes are changed and any other setting in the file is kept.
        var cfg = this.config;
        cfg.SetMaxItems(this.pensize.Text.ToInt32());  //每秒处理数量

        // The cast succeeds because InitData bound a List of CameraEntry; only unticked rows are
        // kept.
        var filtered = System.Linq.Enumerable.Where<CameraEntry>(this.dgv.DataSource as System.Collections.Generic.IEnumerable<CameraEntry>, dev => !dev.Visible);
        var codes = System.Linq.Enumerable.Select(filtered, dev => dev.GetLabel());
        cfg.SetImagePaths(codes);

        var txt = cfg.SerializeObject(false, IntegrityChecker.auu(1244151655));
        System.IO.File.WriteAllText(IntegrityChecker.auu(1244199772), txt);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.tlpTop = new System.Windows.Forms.TableLayoutPanel();
        this.lblPensize = new System.Windows.Forms.Label();
        this.pensize = new System.Windows.Forms.TextBox();
        this.dgv = new System.Windows.Forms.DataGridView();
        this.tlpBottom = new System.Windows.Forms.TableLayoutPanel();
        this.btnCancel = new System.Windows.Forms.Button();
        this.btnConfirm = new System.Windows.Forms.Button();
        this.colFirst = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colSecond = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colVisible = new System.Windows.Forms.DataGridViewCheckBoxColumn();
        this.tlpTop.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
        this.tlpBottom.SuspendLayout();
        this.SuspendLayout();
        // 
        // tlpTop
        // 
        this.tlpTop.ColumnCount = 2;
        this.tlpTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.tlpTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.tlpTop.Controls.Add(this.lblPensize, 0, 1);
        this.tlpTop.Controls.Add(this.pensize, 1, 1);
        this.tlpTop.Dock = System.Windows.Forms.DockStyle.Top;
        this.tlpTop.Location = new System.Drawing.Point(0, 0);
        this.tlpTop.Name = IntegrityChecker.auu(1244197993);
        this.tlpTop.RowCount = 2;
        this.tlpTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.tlpTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.tlpTop.Size = new System.Drawing.Size(581, 81);
        this.tlpTop.TabIndex = 0;
        // 
        // lblPensize
        // 
        this.lblPensize.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lblPensize.AutoSize = true;
        this.lblPensize.Location = new System.Drawing.Point(222, 50);
        this.lblPensize.Name = IntegrityChecker.auu(1244191813);
        this.lblPensize.Size = new System.Drawing.Size(65, 20);
        this.lblPensize.TabIndex = 0;
        this.lblPensize.Text = IntegrityChecker.auu(1244191828);
        // 
        // pensize
        // 
        this.pensize.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.pensize.Location = new System.Drawing.Point(293, 48);
        this.pensize.Name = IntegrityChecker.auu(1244191845);
        this.pensize.Size = new System.Drawing.Size(188, 25);
        this.pensize.TabIndex = 1;
        this.pensize.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // dgv
        // 
        this.dgv.AllowUserToAddRows = false;
        this.dgv.AllowUserToDeleteRows = false;
        this.dgv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
        this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.dgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
        this.colFirst,
        this.colSecond,
        this.colVisible});
        this.dgv.Dock = System.Windows.Forms.DockStyle.Fill;
        this.dgv.Location = new System.Drawing.Point(0, 81);
        this.dgv.Name = IntegrityChecker.auu(1244181134);
        this.dgv.RowTemplate.Height = 23;
        this.dgv.Size = new System.Drawing.Size(581, 337);
        this.dgv.TabIndex = 1;
        // 
        // tlpBottom
        // 
        this.tlpBottom.ColumnCount = 2;
        this.tlpBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.tlpBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.tlpBottom.Controls.Add(this.btnCancel, 1, 0);
        this.tlpBottom.Controls.Add(this.btnConfirm, 0, 0);
        this.tlpBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.tlpBottom.Location = new System.Drawing.Point(0, 337);
        this.tlpBottom.Name = IntegrityChecker.auu(1244181037);
        this.tlpBottom.RowCount = 1;
        this.tlpBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.tlpBottom.Size = new System.Drawing.Size(581, 81);
        this.tlpBottom.TabIndex = 2;
        // 
        // btnCancel
        // 
        this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.btnCancel.Location = new System.Drawing.Point(381, 21);
        this.btnCancel.Name = IntegrityChecker.auu(1244199137);
        this.btnCancel.Size = new System.Drawing.Size(108, 39);
        this.btnCancel.TabIndex = 3;
        this.btnCancel.Text = IntegrityChecker.auu(1244176351);
        this.btnCancel.UseVisualStyleBackColor = true;
        this.btnCancel.Click += new System.EventHandler(this.btn_Cancel_Click);
        // 
        // btnConfirm
        // 
        this.btnConfirm.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.btnConfirm.Location = new System.Drawing.Point(91, 21);
        this.btnConfirm.Name = IntegrityChecker.auu(1244187496);
        this.btnConfirm.Size = new System.Drawing.Size(108, 39);
        this.btnConfirm.TabIndex = 2;
        this.btnConfirm.Text = IntegrityChecker.auu(1244176178);
        this.btnConfirm.UseVisualStyleBackColor = true;
        this.btnConfirm.Click += new System.EventHandler(this.btn_Confirm_Click);
        // 
        // colFirst
        // 
        this.colFirst.DataPropertyName = IntegrityChecker.auu(1244191860);
        this.colFirst.HeaderText = IntegrityChecker.auu(1244191751);
        this.colFirst.Name = IntegrityChecker.auu(1244191760);
        this.colFirst.ReadOnly = true;
        // 
        // colSecond
        // 
        this.colSecond.DataPropertyName = IntegrityChecker.auu(1244173312);
        this.colSecond.HeaderText = IntegrityChecker.auu(1244198259);
        this.colSecond.Name = IntegrityChecker.auu(1244191780);
        this.colSecond.ReadOnly = true;
        // 
        // colVisible
        // 
        this.colVisible.DataPropertyName = IntegrityChecker.auu(1244191799);
        this.colVisible.HeaderText = IntegrityChecker.auu(1244191941);
        this.colVisible.Name = IntegrityChecker.auu(1244191966);
        this.colVisible.Resizable = System.Windows.Forms.DataGridViewTriState.True;
        this.colVisible.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
        // 
        // DeviceSelectionForm
        // 
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.ClientSize = new System.Drawing.Size(581, 418);
        this.Controls.Add(this.tlpBottom);
        this.Controls.Add(this.dgv);
        this.Controls.Add(this.tlpTop);
        this.Font = new System.Drawing.Font(IntegrityChecker.auu(1244183517), 10F);
        this.Name = IntegrityChecker.auu(1244191980);
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = IntegrityChecker.auu(1244191989);
        this.Load += new System.EventHandler(this.Frm_Load);
        this.Shown += new System.EventHandler(this.Frm_Shown);
        this.tlpTop.ResumeLayout(false);
        this.tlpTop.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
        this.tlpBottom.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
