/*
 * A WinForms user control lays out a user name box, a masked password box, a remember check box
 * and a submit button in a table. Callers read and write the three values through Get/Set pairs
 * and subscribe through AddSubmitted. A click raises Submitted with empty arguments, so handlers
 * must read the values back from the control. ClearInputs resets all three values, and every label
 * and the button start with empty text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

public sealed class CredentialInputControl : UserControl
{
    /// <summary>
    /// The event is private, so subscribers can only attach or detach through AddSubmitted and
    /// RemoveSubmitted.
    /// </summary>
    private event EventHandler Submitted;
    private TableLayoutPanel tableLayoutPanel;
    private Label labelUserName;
    private Label labelPassword;
    private Label labelRemember;
    private TextBox textUserName;
    private TextBox textPassword;
    private CheckBox chkRemember;
    private Button btnSubmit;
    private System.ComponentModel.IContainer components = null;

    public CredentialInputControl()
    {
        InitializeComponent();
    }

    public void AddSubmitted(EventHandler handler)
    {
        this.Submitted += handler;
    }
    public void RemoveSubmitted(EventHandler handler)
    {
        this.Submitted -= handler;
    }

    public string GetUserName()
    {
        return textUserName.Text;
    }
    public void SetUserName(string value)
    {
        this.textUserName.Text = value;
    }
    public string GetPassword()
    {
        return textPassword.Text;
    }
    public void SetPassword(string value)
    {
        this.textPassword.Text = value;
    }
    public bool GetRemember()
    {
        return this.chkRemember.Checked;
    }
    public void SetRemember(bool value)
    {
        this.chkRemember.Checked = value;
    }

    private void ControlLoad(object sender, EventArgs e)
    {
    }

    private void SubmitButtonClick(object sender, EventArgs e)
    {
        // The null-conditional invoke does nothing when no handler is attached.
        this.Submitted?.Invoke(this, EventArgs.Empty);
    }

    public void ClearInputs()
    {
        this.chkRemember.Checked = false;
        this.textUserName.Clear();
        this.textPassword.Clear();
    }

    protected override void Dispose(bool disposing)
    {
        // components starts out null and nothing here assigns it, so the check prevents a null
        // dereference.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds a table of 3 columns and 5 rows, each 35 pixels high. Row 0 is left empty, rows 1 to
    /// 3 pair a label in column 0 with its input in column 1, and row 4 holds the button in column
    /// 1.
    /// </summary>
    private void InitializeComponent()
    {
        this.tableLayoutPanel = new TableLayoutPanel();
        this.labelUserName = new Label();
        this.labelPassword = new Label();
        this.labelRemember = new Label();
        this.textUserName = new TextBox();
        this.textPassword = new TextBox();
        this.chkRemember = new CheckBox();
        this.btnSubmit = new Button();
        this.tableLayoutPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // tableLayoutPanel
        // 
        this.tableLayoutPanel.ColumnCount = 3;
        this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
        this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33334F));
        this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33334F));
        this.tableLayoutPanel.Controls.Add(this.labelUserName, 0, 1);
        this.tableLayoutPanel.Controls.Add(this.labelPassword, 0, 2);
        this.tableLayoutPanel.Controls.Add(this.labelRemember, 0, 3);
        this.tableLayoutPanel.Controls.Add(this.textUserName, 1, 1);
        this.tableLayoutPanel.Controls.Add(this.textPassword, 1, 2);
        this.tableLayoutPanel.Controls.Add(this.chkRemember, 1, 3);
        this.tableLayoutPanel.Controls.Add(this.btnSubmit, 1, 4);
        this.tableLayoutPanel.Dock = DockStyle.Fill;
        this.tableLayoutPanel.Location = new Point(0, 0);
        this.tableLayoutPanel.Name = "tableLayoutPanel";
        this.tableLayoutPanel.RowCount = 5;
        this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
        this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
        this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
        this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
        this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
        this.tableLayoutPanel.Size = new Size(342, 188);
        this.tableLayoutPanel.TabIndex = 0;
        // 
        // labelUserName
        // 
        this.labelUserName.Anchor = AnchorStyles.Right;
        this.labelUserName.AutoSize = true;
        this.labelUserName.Location = new Point(57, 46);
        this.labelUserName.Name = "labelUserName";
        this.labelUserName.Size = new Size(53, 12);
        this.labelUserName.TabIndex = 0;
        this.labelUserName.Text = "";
        // 
        // labelPassword
        // 
        this.labelPassword.Anchor = AnchorStyles.Right;
        this.labelPassword.AutoSize = true;
        this.labelPassword.Location = new Point(57, 81);
        this.labelPassword.Name = "labelPassword";
        this.labelPassword.Size = new Size(53, 12);
        this.labelPassword.TabIndex = 1;
        this.labelPassword.Text = "";
        // 
        // labelRemember
        // 
        this.labelRemember.Anchor = AnchorStyles.Right;
        this.labelRemember.AutoSize = true;
        this.labelRemember.Location = new Point(81, 116);
        this.labelRemember.Name = "labelRemember";
        this.labelRemember.Size = new Size(29, 12);
        this.labelRemember.TabIndex = 2;
        this.labelRemember.Text = "";
        // 
        // textUserName
        // 
        this.textUserName.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        this.textUserName.Location = new Point(116, 42);
        this.textUserName.Name = "textUserName";
        this.textUserName.Size = new Size(108, 21);
        this.textUserName.TabIndex = 3;
        // 
        // textPassword
        // 
        this.textPassword.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        this.textPassword.Location = new Point(116, 77);
        this.textPassword.Name = "textPassword";
        this.textPassword.Size = new Size(108, 21);
        this.textPassword.TabIndex = 4;
        this.textPassword.UseSystemPasswordChar = true;
        // 
        // chkRemember
        // 
        this.chkRemember.Anchor = AnchorStyles.Left;
        this.chkRemember.AutoSize = true;
        this.chkRemember.Location = new Point(116, 114);
        this.chkRemember.Name = "chkRemember";
        this.chkRemember.Size = new Size(48, 16);
        this.chkRemember.TabIndex = 5;
        this.chkRemember.Text = "";
        this.chkRemember.UseVisualStyleBackColor = true;
        // 
        // btnSubmit
        // 
        this.btnSubmit.Location = new Point(116, 143);
        this.btnSubmit.Name = "btnSubmit";
        this.btnSubmit.Size = new Size(80, 35);
        this.btnSubmit.TabIndex = 6;
        this.btnSubmit.Text = "";
        this.btnSubmit.UseVisualStyleBackColor = true;
        this.btnSubmit.Click += new EventHandler(this.SubmitButtonClick);
        // 
        // CredentialInputControl
        // 
        this.AutoScaleDimensions = new SizeF(6F, 12F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.tableLayoutPanel);
        this.Name = "CredentialInputControl";
        this.Size = new Size(342, 188);
        this.Load += new EventHandler(this.ControlLoad);
        this.tableLayoutPanel.ResumeLayout(false);
        this.tableLayoutPanel.PerformLayout();
        this.ResumeLayout(false);
    }
}
