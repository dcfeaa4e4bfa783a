/*
 * Builds and shows a small, read-only popup that lists name and value pairs taken from a
 * dictionary, a grid row, a data row or an object's properties. Each static Show method creates
 * the form, fills the private dictionary and calls Show. The Load handler then turns every entry
 * into one table row with a right-aligned name box and a read-only value control. The popup closes
 * on Escape or when it loses focus, and it disposes itself once closed.
 */
using Alvimex.Comm;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

public sealed class DetailForm : Form
{
    private System.Windows.Forms.TableLayoutPanel tlp;

    /// <summary>
    /// Row source for HandleContent, in insertion order; assigning a key that is already present
    /// overwrites it, so the last value for a repeated name wins.
    /// </summary>
    private readonly System.Collections.Generic.Dictionary<string, object> dic = new Dictionary<string, object>();

    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Private, so instances come only from the static Show methods, which fill dic before Show
    /// triggers Load.
    /// </summary>
    private DetailForm()
    {
        this.InitializeComponent();
        FormExtensions.ApplyStyle(this);

        this.Opacity = 0.95;
    }

    private void Frm_Load(object sender, System.EventArgs e)
    {
        if(this.Owner != null)
        {
            // Centres over the owner, e.g. Left 100, Width 800 and a form width of 501 give x =
            // 100 + 299/2 = 249.
            this.Location = new System.Drawing.Point(this.Owner.Left + (this.Owner.Width - this.Width) / 2, this.Owner.Top + (this.Owner.Height - this.Height) / 2);
        }

        this.HandleContent();
    }

    private void Frm_Shown(object sender, System.EventArgs e)
    {
        this.BringToFront();
    }

    private void Frm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
        // Escape reaches the form even when a child box has focus, because KeyPreview is set in
        // InitializeComponent.
        if(e.KeyCode == System.Windows.Forms.Keys.Escape)
        {
            this.Close();
        }
    }

    private void Frm_Deactivate(object sender, System.EventArgs e)
    {
        // Clicking anywhere outside the popup dismisses it.
        this.Close();
    }

    private void Frm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
    {
        this.Dispose();
    }

    private void HandleContent()
    {
        if(dic != null)
        {
            int w = 0;
            this.tlp.RowStyles.Clear();
            // One row per entry plus one, e.g. 3 entries give rc = 4.
            int rc = this.dic.Count + 1;
            // Height is scaled from a default Label's height: if a new Label is 23 pixels tall, 4
            // rows give 4 * 23 * 1.5 = 138.
            this.tlp.Height = System.Convert.ToInt32(rc * new System.Windows.Forms.Label().Height * 1.5);
            this.tlp.RowCount = rc;
            var boolType = typeof(bool);

            this.tlp.SuspendLayout();
            foreach (KeyValuePair<string, object> item in this.dic)
            {
                this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
                var t1 = new System.Windows.Forms.TextBox()
                {
                    Text = item.Key,
                    BackColor = this.BackColor,
                    ForeColor = this.ForeColor,
                    ReadOnly = true,
                    BorderStyle = System.Windows.Forms.BorderStyle.None,
                    Dock = System.Windows.Forms.DockStyle.Fill,
                    TextAlign = System.Windows.Forms.HorizontalAlignment.Right
                };
                this.tlp.Controls.Add(t1);
                // w tracks the widest name box, measured before the resumed layout resizes it.
                if(t1.Width > w)
                {
                    w = t1.Width;
                }

                System.Windows.Forms.Control t2;
                // A null value has no type, so it falls to the TextBox branch and shows empty
                // text.
                var valueType = item.Value?.GetType();
                if(valueType == boolType)
                {
                    // The cast is safe because the value's runtime type was matched exactly to
                    // bool; booleans appear as a disabled check box.
                    t2 = new System.Windows.Forms.CheckBox()
                    {
                        Enabled = false,
                        Checked = (bool)item.Value
                    };
                }
                else
                {
                    t2 = new System.Windows.Forms.TextBox()
                    {
                        Text = item.Value?.ToString(),
                        ReadOnly = true,
                        BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle
                    };
                }

                t2.BackColor = this.BackColor;
                t2.ForeColor = this.ForeColor;
                t2.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
                t2.Dock = System.Windows.Forms.DockStyle.Fill;
                this.tlp.Controls.Add(t2);
            }

            this.tlp.ResumeLayout();

            // With the designer width of 477, a name wider than 190.8 switches the auto-sized name
            // column to a fixed 40 percent so values keep room.
            if (w > this.tlp.Width * .4)
            {
                System.Windows.Forms.ColumnStyle cs = this.tlp.ColumnStyles[0];
                cs.SizeType = System.Windows.Forms.SizeType.Percent;
                cs.Width = 40F;
            }

        }
    }

    /// <summary>
    /// 显示详情
    /// </summary>
    /// <param name="kvs"></param>
    public static void ShowDictionary(System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<string, object>> kvs)
    {
        // Count enumerates the sequence once before the loop walks it again; an empty sequence
        // opens no form.
        if(kvs != null && kvs.Count() > 0)
        {
            var f = new DetailForm();
            foreach (var item in kvs)
            {
                // Null keys are skipped because the Dictionary cannot hold them.
                if(item.Key != null)
                {
                    f.dic[item.Key] = item.Value;
                }
            }

            f.Show();
        }
    }

    /// <summary>
    /// 显示DataGridView选中行的详情
    /// </summary>
    /// <param name="dr"></param>
    public static void ShowGridRow(System.Windows.Forms.DataGridViewRow dr)
    {
        if(dr != null)
        {
            var dgv = dr.DataGridView;
            if(dgv != null)
            {
                var f = new DetailForm();
                foreach (System.Windows.Forms.DataGridViewColumn dgvc in dgv.Columns)
                {
                    var header = dgvc.HeaderText;

                    // Columns with a blank header fall back to the column Name, which is also the
                    // key used to read the cell.
                    if (string.IsNullOrWhiteSpace(header))
                    {
                        header = dgvc.Name;
                    }

                    f.dic[header] = dr.Cells[dgvc.Name].Value;
                }

                f.Show();
            }
        }
    }


    /// <summary>
    /// 显示数据行各列详情
    /// </summary>
    /// <param name="dr"></param>
    public static void ShowDataRow(System.Data.DataRow dr)
    {
        if(dr != null)
        {
            var dt = dr.Table;
            if(dt != null)
            {
                var f = new DetailForm();
                foreach (System.Data.DataColumn dc in dt.Columns)
                {
                    // Column names are translated for display; two columns that translate to the
                    // same text share one row, with the later value shown.
                    var header = MultiLanguage.Instance.Trans(dc.ColumnName, string.Empty);

                    f.dic[header] = dr[dc.ColumnName];
                }

                f.Show();
            }
        }
    }

    /// <summary>
    /// 显示实体属性
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="v"></param>
    public static void ShowObject<T>(T v) where T : class
    {
        if(v != null)
        {
            var f = new DetailForm();

            // Reads the public properties of the declared type T, not of the runtime type, so
            // subclass-only properties are not listed.
            var pis = typeof(T).GetProperties();
            var mt = MultiLanguage.Instance;

            foreach(var p in pis)
            {
                var header = mt.Trans(p.Name, string.Empty);

                f.dic[header] = p.GetValue(v);
            }

            f.Show();
        }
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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetailForm));
        this.tlp = new System.Windows.Forms.TableLayoutPanel();
        this.SuspendLayout();
        // 
        // tlp
        // 
        this.tlp.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.tlp.ColumnCount = 2;
        this.tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize, 0F));
        this.tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tlp.Location = new System.Drawing.Point(12, 13);
        this.tlp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
        this.tlp.Name = IntegrityChecker.auu(1244190586);
        this.tlp.RowCount = 1;
        this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tlp.Size = new System.Drawing.Size(477, 38);
        this.tlp.TabIndex = 0;
        // 
        // DetailForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.AutoScroll = true;
        this.ClientSize = new System.Drawing.Size(501, 456);
        this.Controls.Add(this.tlp);
        this.Font = new System.Drawing.Font(IntegrityChecker.auu(1244183517), 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(IntegrityChecker.auu(1244175985))));
        this.KeyPreview = true;
        this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = IntegrityChecker.auu(1244190580);
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = IntegrityChecker.auu(1244190491);
        this.Deactivate += new System.EventHandler(this.Frm_Deactivate);
        this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Frm_FormClosed);
        this.Load += new System.EventHandler(this.Frm_Load);
        this.Shown += new System.EventHandler(this.Frm_Shown);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Frm_KeyDown);
        this.ResumeLayout(false);
    }
}
