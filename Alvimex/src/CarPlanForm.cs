/*
 * Runs a WinForms dialog that either creates a car plan record or edits an existing one, as chosen
 * by the mode field. Callers must call SetMode and SetKeyId before showing the form, because the
 * Load handler reads both. In mode 0 the OK handler builds a new entity with the next id and saves
 * it through CarPlanDb; in any other mode it runs an SQL update. On Load, LoadPresets fills four
 * combos from preset lists and the pound-type combo from poundTypes, and only then is a default
 * chosen or the stored plan copied in. The same keyId is matched against KeyId when loading and
 * against car_number when updating.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Alvimex.BLL;
using Alvimex.Entity;
using Alvimex.Comm;
using System.Linq.Expressions;

public sealed class CarPlanForm : Form
{
    #region 公共字段

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string keyId;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int mode;

    #endregion

    #region 控件
    private Panel panelMain;
    private Panel panelContent;
    private Button btnOk;
    private Button btnCancel;
    private Label lblUnloadProduct;
    private Label lblLoadProduct;
    private ComboBox cmbConsignee;
    private ComboBox cmbVariety;
    private TextBox txtCarNumber;
    private Label lblCarNumber;
    private ComboBox cmbSpecification;
    private Label lblSpecification;
    private TextBox txtMemo2;
    private Label lblReceiver;
    private Label lblMemo;
    private RichTextBox txtMemo;
    private ComboBox cmbPoundType;
    private Label lblPoundType;
    private ComboBox cmbConsigner;
    private Label lblConsigner;
    #endregion

    public CarPlanForm()
    {
        InitializeComponent();
    }

    public string GetKeyId() { return keyId; }
    public void SetKeyId(string value) { keyId = value; }


    public int GetMode() { return mode; }
    public void SetMode(int value) { mode = value; }



    /// <summary>
    /// Holds the loaded plan's status and is set only in edit mode.
    /// </summary>
    private string planStatus = string.Empty;
    /// <summary>
    /// Keys 1 and 2 are the codes stored in pound_type, and the values are translated labels.
    /// LoadPlan converts the stored string back to an int to find the label, so any other code
    /// throws KeyNotFoundException, which LoadPlan's catch then shows.
    /// </summary>
    private Dictionary<int, string> poundTypes = new Dictionary<int, string>() {
        { 1, MultiLanguage.Instance.Trans("轻型车过磅",string.Empty) },
        { 2, MultiLanguage.Instance.Trans("重型车过磅",string.Empty) }
    };

    private readonly MultiLanguage language = MultiLanguage.Instance;
    private PresetInfoBLL consignerPresets = new PresetInfoBLL(PresetType.PresetInfo1);
    private PresetInfoBLL consigneePresets = new PresetInfoBLL(PresetType.PresetInfo2);
    private PresetInfoBLL varietyPresets = new PresetInfoBLL(PresetType.PresetInfo3);
    private PresetInfoBLL specificationPresets = new PresetInfoBLL(PresetType.PresetInfo4);

    /// <summary>
    /// Doubles each single quote so text fits inside a quoted SQL literal, so O'Neil becomes
    /// O''Neil. Null becomes an empty string.
    /// </summary>
    private static string EscapeSql(string value)
    {
        return value == null ? string.Empty : value.Replace("'", "''");
    }

    private void btnOk_Click(object sender, EventArgs e)
    {
        // A car number of only spaces passes this check.
        if (string.IsNullOrEmpty(txtCarNumber.Text))
        {
            MessageBox.Show(language.Trans("请输入车牌号码", string.Empty));
            return;
        }
        // Text alone can be typed without picking an item, so SelectedItem is checked as well,
        // because the ComboItem cast below needs a real item.
        if (string.IsNullOrEmpty(cmbPoundType.Text) || cmbPoundType.SelectedItem == null)
        {
            MessageBox.Show(language.Trans("请选择地磅类型", string.Empty));
            return;
        }

        string sql = string.Empty;
        int pound_type = ((ComboItem)cmbPoundType.SelectedItem).GetValue();

        string consignor = cmbConsigner.SelectedValue == null ? string.Empty : cmbConsigner.SelectedValue.ToString();
        string consignee = cmbConsignee.SelectedValue == null ? string.Empty : cmbConsignee.SelectedValue.ToString();
        string variety = cmbVariety.SelectedValue == null ? string.Empty : cmbVariety.SelectedValue.ToString();
        string specification = cmbSpecification.SelectedValue == null ? string.Empty : cmbSpecification.SelectedValue.ToString();

        int r = 0;
        if (this.GetMode() == 0)
        {
            // The new id is the current maximum plus one, so a maximum of 41 gives 42.
            int id = CarPlanDb.GetInstance().GetMaxId("id", "car_plan");

            car_planEntity entity = new car_planEntity();
            entity.Create();
            entity.id = id + 1;
            entity.car_number = txtCarNumber.Text;
            entity.pound_type = pound_type.ToString();

            entity.consignee = consignee;
            entity.consignee = cmbConsignee.Text;
            // These fields keep the combo's text, so a name typed in by hand and absent from the
            // presets is still saved.
            entity.consigner = cmbConsigner.Text;
            entity.variety = cmbVariety.Text;
            entity.specification = cmbSpecification.Text;
            entity.memo2 = txtMemo2.Text;

            // New plans start with status "0", and only rows with that status are matched by the
            // edit-mode update.
            entity.status = "0";

            entity.memo1 = txtMemo.Text.Trim();

            entity.created_time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // Midnight tomorrow minus 3 ms is 23:59:59.997 today, which formats as 23:59:59, so
            // the plan expires at the end of the day it was created.
            entity.expire_time = DateTime.Now.Date.AddDays(1).AddMilliseconds(-3).ToString("yyyy-MM-dd HH:mm:ss");
            entity.update_time = entity.created_time;

            r = CarPlanDb.GetInstance().Save(entity);
        }
        else {
            decimal.TryParse(txtMemo2.Text.Trim(), out decimal res);

            pound_type = ((ComboItem)cmbPoundType.SelectedItem).GetValue();

            // Updates every field except car_number and status, matching rows by the keyed car
            // number that are still at status '0'. Each text value goes through EscapeSql so
            // quotes in it do not end the literal.
            sql = @"update car_plan set pound_type='" + pound_type +
                "',consignee='" + EscapeSql(cmbConsignee.Text.Trim()) +
                "',consigner='" + EscapeSql(cmbConsigner.Text.Trim()) +
                "',variety='" + EscapeSql(cmbVariety.Text.Trim()) +
                "',specification='" + EscapeSql(cmbSpecification.Text.Trim()) +
                "',memo2='" + EscapeSql(txtMemo2.Text.Trim()) +
                "',memo1='" + EscapeSql(txtMemo.Text.Trim()) +
                "',update_time='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") +
                "' where car_number='" + EscapeSql(GetKeyId().Trim()) +
                "' and status='0'";

            r = CarPlanDb.GetInstance().Execute(sql);
        }
        // Any result of zero or less counts as failure, and the early return keeps the dialog open
        // for another try.
        if (r > 0)
        {
            MessageBox.Show(language.Trans("保存成功", string.Empty));
        }
        else
        {
            MessageBox.Show(language.Trans("保存失败", string.Empty));
            return;
        }
        // Setting DialogResult on a modal form closes it, and the caller sees OK.
        this.DialogResult = DialogResult.OK;
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
        this.DialogResult = DialogResult.Cancel;
        this.Close();
    }
    private void CarPlanForm_Load(object sender, EventArgs e)
    {
        // Presets must be loaded first, because the pound-type items used by SelectedIndex and by
        // LoadPlan are added there.
        LoadPresets();

        if (this.GetMode() == 0)
        {
            this.txtCarNumber.Focus();

            cmbPoundType.SelectedIndex = 0;
        }
        else {
            LoadPlan(this.GetKeyId());
        }

        // Translation runs last, after the presets and any stored plan have been loaded.
        language.Trans(Name, this, true);
    }
    /// <summary>
    /// Finds the plan whose KeyId matches and copies its fields into the controls. A missing plan
    /// leaves the form blank, and errors are shown in a message box.
    /// </summary>
    private void LoadPlan(string planKeyId)
    {
        try {
            var dao = CarPlanDb.GetInstance();

            var entity = dao.Get(c => c.KeyId == planKeyId);
            if (entity != null)
            {
                txtCarNumber.Text = entity.car_number;

                cmbPoundType.SelectedItem = new ComboItem(poundTypes[Convert.ToInt32(entity.pound_type)], Convert.ToInt32(entity.pound_type));
                // Setting Text to the label makes the combo show the stored pound type, whether or
                // not the new ComboItem matches an item in the list.
                cmbPoundType.Text = poundTypes[Convert.ToInt32(entity.pound_type)];
                txtMemo2.Text = entity.memo2;
                this.txtMemo.Text = entity.memo1;

                cmbConsigner.Text = entity.consigner;
                cmbConsignee.Text = entity.consignee;
                cmbVariety.Text = entity.variety;
                cmbSpecification.Text = entity.specification;

                cmbPoundType.Text = poundTypes[int.Parse(entity.pound_type)];

                if (this.GetMode() != 0)
                {
                    this.planStatus = entity.status;
                }
            }

        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
        }
    }
    /// <summary>
    /// Binds each preset combo with describe as the shown text and preset_id as the value, then
    /// clears Text so no preset appears chosen at first.
    /// </summary>
    private void LoadPresets()
    {
        try
        {
            List<PresetInfoEntity> list = consignerPresets.GetList();
            cmbConsigner.DataSource = list;
            cmbConsigner.DisplayMember = "describe";
            cmbConsigner.ValueMember = "preset_id";
            cmbConsigner.Text = string.Empty;

            List<PresetInfoEntity> list2 = consigneePresets.GetList();
            cmbConsignee.DataSource = list2;
            cmbConsignee.DisplayMember = "describe";
            cmbConsignee.ValueMember = "preset_id";
            cmbConsignee.Text = string.Empty;

            List<PresetInfoEntity> list3 = varietyPresets.GetList();
            cmbVariety.DataSource = list3;
            cmbVariety.DisplayMember = "describe";
            cmbVariety.ValueMember = "preset_id";
            cmbVariety.Text = string.Empty;

            List<PresetInfoEntity> list4 = specificationPresets.GetList();
            cmbSpecification.DataSource = list4;
            cmbSpecification.DisplayMember = "describe";
            cmbSpecification.ValueMember = "preset_id";
            cmbSpecification.Text = string.Empty;


            // Each pound type becomes a ComboItem that carries its label and code, and btnOk_Click
            // later reads the code back with GetValue.
            foreach (var item in poundTypes)
            {
                cmbPoundType.Items.Add(new ComboItem(item.Value, item.Key));
            }

        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
        }

    }


    /// <summary>
    /// KeyPreview is set in InitializeComponent, so Escape reaches this handler even when a child
    /// control has focus. Closing this way does not set DialogResult explicitly.
    /// </summary>
    private void CarPlanForm_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Escape)
        {
            this.Close();
        }
    }
    /// <summary>
    /// Disposes the designer container along with the form, when one exists.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }
    private IContainer components = null;
    private void InitializeComponent() {
        this.panelMain = new System.Windows.Forms.Panel();
        this.panelContent = new System.Windows.Forms.Panel();
        this.cmbConsigner = new System.Windows.Forms.ComboBox();
        this.lblConsigner = new System.Windows.Forms.Label();
        this.cmbPoundType = new System.Windows.Forms.ComboBox();
        this.lblPoundType = new System.Windows.Forms.Label();
        this.txtMemo = new System.Windows.Forms.RichTextBox();
        this.lblMemo = new System.Windows.Forms.Label();
        this.txtMemo2 = new System.Windows.Forms.TextBox();
        this.lblReceiver = new System.Windows.Forms.Label();
        this.cmbSpecification = new System.Windows.Forms.ComboBox();
        this.lblSpecification = new System.Windows.Forms.Label();
        this.txtCarNumber = new System.Windows.Forms.TextBox();
        this.lblCarNumber = new System.Windows.Forms.Label();
        this.cmbVariety = new System.Windows.Forms.ComboBox();
        this.cmbConsignee = new System.Windows.Forms.ComboBox();
        this.btnCancel = new System.Windows.Forms.Button();
        this.lblLoadProduct = new System.Windows.Forms.Label();
        this.lblUnloadProduct = new System.Windows.Forms.Label();
        this.btnOk = new System.Windows.Forms.Button();
        this.panelMain.SuspendLayout();
        this.panelContent.SuspendLayout();
        this.SuspendLayout();
        // 
        // panelMain
        // 
        this.panelMain.Controls.Add(this.panelContent);
        this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panelMain.Location = new System.Drawing.Point(0, 0);
        this.panelMain.Name = "ccm";
        this.panelMain.Size = new System.Drawing.Size(635, 451);
        this.panelMain.TabIndex = 0;
        // 
        // panelContent
        // 
        this.panelContent.Controls.Add(this.cmbConsigner);
        this.panelContent.Controls.Add(this.lblConsigner);
        this.panelContent.Controls.Add(this.cmbPoundType);
        this.panelContent.Controls.Add(this.lblPoundType);
        this.panelContent.Controls.Add(this.txtMemo);
        this.panelContent.Controls.Add(this.lblMemo);
        this.panelContent.Controls.Add(this.txtMemo2);
        this.panelContent.Controls.Add(this.lblReceiver);
        this.panelContent.Controls.Add(this.cmbSpecification);
        this.panelContent.Controls.Add(this.lblSpecification);
        this.panelContent.Controls.Add(this.txtCarNumber);
        this.panelContent.Controls.Add(this.lblCarNumber);
        this.panelContent.Controls.Add(this.cmbVariety);
        this.panelContent.Controls.Add(this.cmbConsignee);
        this.panelContent.Controls.Add(this.btnCancel);
        this.panelContent.Controls.Add(this.lblLoadProduct);
        this.panelContent.Controls.Add(this.lblUnloadProduct);
        this.panelContent.Controls.Add(this.btnOk);
        this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panelContent.Location = new System.Drawing.Point(0, 0);
        this.panelContent.Name = "ccn";
        this.panelContent.Size = new System.Drawing.Size(635, 451);
        this.panelContent.TabIndex = 2;
        // 
        // cmbConsigner
        // 
        this.cmbConsigner.FormattingEnabled = true;
        this.cmbConsigner.Location = new System.Drawing.Point(110, 72);
        this.cmbConsigner.Name = "cde";
        this.cmbConsigner.Size = new System.Drawing.Size(181, 20);
        this.cmbConsigner.TabIndex = 34;
        // 
        // lblConsigner
        // 
        this.lblConsigner.AutoSize = true;
        this.lblConsigner.BackColor = System.Drawing.Color.Transparent;
        this.lblConsigner.ForeColor = System.Drawing.Color.White;
        this.lblConsigner.Location = new System.Drawing.Point(45, 73);
        this.lblConsigner.Name = "cdf";
        this.lblConsigner.Size = new System.Drawing.Size(59, 12);
        this.lblConsigner.TabIndex = 33;
        this.lblConsigner.Text = "发货单位";
        // 
        // cmbPoundType
        // 
        this.cmbPoundType.FormattingEnabled = true;
        this.cmbPoundType.Location = new System.Drawing.Point(410, 29);
        this.cmbPoundType.Name = "cdc";
        this.cmbPoundType.Size = new System.Drawing.Size(181, 20);
        this.cmbPoundType.TabIndex = 31;
        // 
        // lblPoundType
        // 
        this.lblPoundType.AutoSize = true;
        this.lblPoundType.BackColor = System.Drawing.Color.Transparent;
        this.lblPoundType.ForeColor = System.Drawing.Color.White;
        this.lblPoundType.Location = new System.Drawing.Point(345, 33);
        this.lblPoundType.Name = "cdd";
        this.lblPoundType.Size = new System.Drawing.Size(59, 12);
        this.lblPoundType.TabIndex = 30;
        this.lblPoundType.Text = "地磅类型";
        // 
        // txtMemo
        // 
        this.txtMemo.Location = new System.Drawing.Point(110, 201);
        this.txtMemo.Name = "cdb";
        this.txtMemo.Size = new System.Drawing.Size(181, 96);
        this.txtMemo.TabIndex = 29;
        this.txtMemo.Text = "";
        // 
        // lblMemo
        // 
        this.lblMemo.AutoSize = true;
        this.lblMemo.ForeColor = System.Drawing.Color.White;
        this.lblMemo.Location = new System.Drawing.Point(45, 202);
        this.lblMemo.Name = "cda";
        this.lblMemo.Size = new System.Drawing.Size(35, 12);
        this.lblMemo.TabIndex = 28;
        this.lblMemo.Text = "备注";
        // 
        // txtMemo2
        // 
        this.txtMemo2.Location = new System.Drawing.Point(110, 155);
        this.txtMemo2.Name = "ccy";
        this.txtMemo2.Size = new System.Drawing.Size(181, 21);
        this.txtMemo2.TabIndex = 27;
        // 
        // lblReceiver
        // 
        this.lblReceiver.AutoSize = true;
        this.lblReceiver.ForeColor = System.Drawing.Color.White;
        this.lblReceiver.Location = new System.Drawing.Point(45, 158);
        this.lblReceiver.Name = "ccz";
        this.lblReceiver.Size = new System.Drawing.Size(59, 12);
        this.lblReceiver.TabIndex = 26;
        this.lblReceiver.Text = "收货单位";
        // 
        // cmbSpecification
        // 
        this.cmbSpecification.FormattingEnabled = true;
        this.cmbSpecification.Location = new System.Drawing.Point(410, 108);
        this.cmbSpecification.Name = "ccw";
        this.cmbSpecification.Size = new System.Drawing.Size(181, 20);
        this.cmbSpecification.TabIndex = 25;
        // 
        // lblSpecification
        // 
        this.lblSpecification.AutoSize = true;
        this.lblSpecification.BackColor = System.Drawing.Color.Transparent;
        this.lblSpecification.ForeColor = System.Drawing.Color.White;
        this.lblSpecification.Location = new System.Drawing.Point(345, 112);
        this.lblSpecification.Name = "ccx";
        this.lblSpecification.Size = new System.Drawing.Size(35, 12);
        this.lblSpecification.TabIndex = 24;
        this.lblSpecification.Text = "规格";
        // 
        // txtCarNumber
        // 
        this.txtCarNumber.BackColor = System.Drawing.Color.White;
        this.txtCarNumber.Location = new System.Drawing.Point(110, 28);
        this.txtCarNumber.Name = "ccu";
        this.txtCarNumber.Size = new System.Drawing.Size(181, 21);
        this.txtCarNumber.TabIndex = 23;
        // 
        // lblCarNumber
        // 
        this.lblCarNumber.AutoSize = true;
        this.lblCarNumber.ForeColor = System.Drawing.Color.White;
        this.lblCarNumber.Location = new System.Drawing.Point(45, 31);
        this.lblCarNumber.Name = "ccv";
        this.lblCarNumber.Size = new System.Drawing.Size(59, 12);
        this.lblCarNumber.TabIndex = 22;
        this.lblCarNumber.Text = "车牌号码";
        // 
        // cmbVariety
        // 
        this.cmbVariety.FormattingEnabled = true;
        this.cmbVariety.Location = new System.Drawing.Point(110, 114);
        this.cmbVariety.Name = "cct";
        this.cmbVariety.Size = new System.Drawing.Size(181, 20);
        this.cmbVariety.TabIndex = 21;
        // 
        // cmbConsignee
        // 
        this.cmbConsignee.FormattingEnabled = true;
        this.cmbConsignee.Location = new System.Drawing.Point(410, 65);
        this.cmbConsignee.Name = "ccs";
        this.cmbConsignee.Size = new System.Drawing.Size(181, 20);
        this.cmbConsignee.TabIndex = 20;
        // 
        // btnCancel
        // 
        this.btnCancel.Location = new System.Drawing.Point(500, 386);
        this.btnCancel.Name = "ccp";
        this.btnCancel.Size = new System.Drawing.Size(94, 44);
        this.btnCancel.TabIndex = 19;
        this.btnCancel.Text = "取消";
        this.btnCancel.UseVisualStyleBackColor = true;
        this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
        // 
        // lblLoadProduct
        // 
        this.lblLoadProduct.AutoSize = true;
        this.lblLoadProduct.BackColor = System.Drawing.Color.Transparent;
        this.lblLoadProduct.ForeColor = System.Drawing.Color.White;
        this.lblLoadProduct.Location = new System.Drawing.Point(44, 116);
        this.lblLoadProduct.Name = "ccr";
        this.lblLoadProduct.Size = new System.Drawing.Size(59, 12);
        this.lblLoadProduct.TabIndex = 18;
        this.lblLoadProduct.Text = "装货产品";
        // 
        // lblUnloadProduct
        // 
        this.lblUnloadProduct.AutoSize = true;
        this.lblUnloadProduct.BackColor = System.Drawing.Color.Transparent;
        this.lblUnloadProduct.ForeColor = System.Drawing.Color.White;
        this.lblUnloadProduct.Location = new System.Drawing.Point(345, 67);
        this.lblUnloadProduct.Name = "ccq";
        this.lblUnloadProduct.Size = new System.Drawing.Size(59, 12);
        this.lblUnloadProduct.TabIndex = 16;
        this.lblUnloadProduct.Text = "卸货产品";
        // 
        // btnOk
        // 
        this.btnOk.Location = new System.Drawing.Point(400, 386);
        this.btnOk.Name = "cco";
        this.btnOk.Size = new System.Drawing.Size(94, 44);
        this.btnOk.TabIndex = 0;
        this.btnOk.Text = "确定";
        this.btnOk.UseVisualStyleBackColor = true;
        this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
        // 
        // CarPlanForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(9)))), ((int)(((byte)(40)))));
        this.ClientSize = new System.Drawing.Size(635, 451);
        this.Controls.Add(this.panelMain);
        this.KeyPreview = true;
        this.Name = "iz";
        this.Text = "手动拉取磅单数据";
        this.Load += new System.EventHandler(this.CarPlanForm_Load);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CarPlanForm_KeyDown);
        this.panelMain.ResumeLayout(false);
        this.panelContent.ResumeLayout(false);
        this.panelContent.PerformLayout();
        this.ResumeLayout(false);

    }
}
