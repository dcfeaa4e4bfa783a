using Alvimex.Comm;
using Alvimex.Guard;
using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// 系统设置: every option of AppOption in a property grid, saved to the option table.
/// </summary>
public sealed class SettingsForm : Form
{
    private readonly AppOption options = AppOption.Instance;
    private PropertyGrid optionGrid;
    private FlowLayoutPanel buttonsPanel;
    private Button btnSave;
    private Button btnCancel;

    public SettingsForm()
    {
        InitializeComponent();
        this.EscapeToQuit();
        FormExtensions.ApplyStyle(this);
        optionGrid.SelectedObject = options;
    }

    private void OnSaveClick(object sender, EventArgs e)
    {
        try
        {
            var result = OptionExtensions.SaveOptions(options);
            if (result > 0)
            {
                TipMessages.ShowSuccess($"系统设置保存成功,有{result}项写入!");
                Close();
            }
            else
            {
                TipMessages.ShowError("系统设置保存失败!");
            }
        }
        catch (Exception ex)
        {
            LogHelper.Error(ex.Message);
            TipMessages.ShowError(ex.Message);
        }
    }

    private void OnCancelClick(object sender, EventArgs e)
    {
        Close();
    }

    private void InitializeComponent()
    {
        optionGrid = new PropertyGrid();
        buttonsPanel = new FlowLayoutPanel();
        btnSave = new Button();
        btnCancel = new Button();
        buttonsPanel.SuspendLayout();
        SuspendLayout();
        optionGrid.Dock = DockStyle.Fill;
        optionGrid.Name = "optionGrid";
        optionGrid.ToolbarVisible = false;
        buttonsPanel.Controls.Add(btnCancel);
        buttonsPanel.Controls.Add(btnSave);
        buttonsPanel.Dock = DockStyle.Bottom;
        buttonsPanel.FlowDirection = FlowDirection.RightToLeft;
        buttonsPanel.Height = 45;
        buttonsPanel.Name = "buttonsPanel";
        btnSave.Name = "btnSave";
        btnSave.Size = new Size(85, 35);
        btnSave.Text = "保存";
        btnSave.Click += OnSaveClick;
        btnCancel.Name = "btnCancel";
        btnCancel.Size = new Size(85, 35);
        btnCancel.Text = "取消";
        btnCancel.Click += OnCancelClick;
        ClientSize = new Size(520, 600);
        Controls.Add(optionGrid);
        Controls.Add(buttonsPanel);
        Font = new Font("Microsoft YaHei UI", 9.75f);
        Name = "SettingsForm";
        StartPosition = FormStartPosition.CenterScreen;
        Text = "系统设置";
        buttonsPanel.ResumeLayout(false);
        ResumeLayout(false);
    }
}
