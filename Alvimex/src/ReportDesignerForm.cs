/*
 * Hosts the report designer in a window. It loads a report file and, for locales other than
 * Chinese, a localized resource file chosen through a locale map.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using FastReport.Utils;
using FastReport;

public sealed class ReportDesignerForm : Form
{
    public string reportPath;
    private string locale;
    private FastReport.Design.StandardDesigner.DesignerControl designerControl1;
    private Dictionary<string, string> lanFileMap = new Dictionary<string, string>();
    private IContainer components = null;

    public ReportDesignerForm(string _fileName)
    {
        reportPath = _fileName;
        InitializeComponent();
    }

    /// <summary>
    /// This constructor skips InitializeComponent, so no designer control is created and the Load
    /// handler is never attached.
    /// </summary>
    public ReportDesignerForm() { }
    public string GetLocale()
    {
        return locale;
    }
    /// <summary>
    /// Set this before the form loads, because the locale is read only in the Load handler.
    /// </summary>
    public void SetLocale(string value)
    {
        this.locale = value;
    }

    private void ReportDesignerForm_Load(object sender, EventArgs e)
    {
        //车场
        lanFileMap[ReportLocale.EnUs] = "Passage.EmergencyPass.EntryStandby";

        Report rpt = new Report();
        rpt.Dictionary.Load("Tmpl/Report.frx");

        // For EnUs the resource path becomes Tmpl/Report.Passage.EmergencyPass.EntryStandby.frx.
        // An empty locale or ZhCn loads nothing, and a locale with no map entry makes the indexer
        // throw KeyNotFoundException.
        if (ReportLocale.ZhCn == GetLocale())
        {
        }
        else
        {
            if (!string.IsNullOrEmpty(GetLocale()))
            {
                Res.LoadLocale(string.Format("Tmpl/Report.{0}.frx", lanFileMap[GetLocale()]));
            }
        }
        rpt.Load(reportPath);
        designerControl1.Report = rpt;
        designerControl1.RefreshLayout();
    }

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
        ComponentResourceManager resources = new ComponentResourceManager(typeof(ReportDesignerForm));
        this.designerControl1 = new FastReport.Design.StandardDesigner.DesignerControl();
        ((ISupportInitialize)this.designerControl1).BeginInit();
        this.SuspendLayout();
        // 
        // designerControl1
        // 
        this.designerControl1.AskSave = true;
        this.designerControl1.Dock = DockStyle.Fill;
        this.designerControl1.LayoutState = resources.GetString("designerControl1.LayoutState");
        this.designerControl1.Location = new Point(0, 0);
        this.designerControl1.Name = "designerControl1";
        this.designerControl1.ShowMainMenu = false;
        this.designerControl1.Size = new Size(1069, 640);
        this.designerControl1.TabIndex = 0;
        this.designerControl1.UIStyle = UIStyle.Office2007Silver;
        // 
        // ReportDesignerForm
        // 
        this.AutoScaleDimensions = new SizeF(6F, 12F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(1069, 640);
        this.Controls.Add(this.designerControl1);
        this.Icon = (Icon)resources.GetObject("$this.Icon");
        this.Name = "ReportDesignerForm";
        this.Text = "ReportDesignerForm";
        this.Load += new EventHandler(this.ReportDesignerForm_Load);
        ((ISupportInitialize)this.designerControl1).EndInit();
        this.ResumeLayout(false);
    }
}
