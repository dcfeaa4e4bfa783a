using FastReport;
using FastReport.Preview;
using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// 报表: shows the report of Tmpl/Report.frx.
/// </summary>
public sealed class ReportPreviewForm : Form
{
    private readonly PreviewControl previewControl1 = new PreviewControl { Dock = DockStyle.Fill };

    public ReportPreviewForm()
    {
        Controls.Add(previewControl1);
        ClientSize = new Size(900, 640);
        StartPosition = FormStartPosition.CenterParent;
        Text = "报表";
        Load += ReportPreviewForm_Load;
    }

    private void ReportPreviewForm_Load(object sender, EventArgs e)
    {
        try
        {
            Report report = new Report();
            report.Load("Tmpl/Report.frx");
            report.Preview = previewControl1;
            report.Show();
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
        }
    }
}
