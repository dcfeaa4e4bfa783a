using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

/// <summary>
/// 存放图片的窗体
/// </summary>
public partial class ImageViewerForm
{
    #region 设计器变量、方法

    /// <summary>
    /// 设计器变量
    /// </summary>
    private IContainer components = null;

    /// <summary>
    /// 释放资源
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// 初始化窗体
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(ImageViewerForm));
        ToolTip_formShowImages = new ToolTip(components);
        _iva = new Alvimex.Controls.UcImagesViewer();
        SuspendLayout();
        // 
        // _iva
        // 
        _iva.AutoScroll = true;
        _iva.ColumnCount = 4;
        _iva.CurrentIndex = 0;
        _iva.Dock = DockStyle.Fill;
        _iva.ImageList = null;
        _iva.Location = new Point(0, 0);
        _iva.Name = "_iva";
        _iva.Size = new Size(684, 461);
        _iva.TabIndex = 2;
        _iva.ThumbSizeMode = PictureBoxSizeMode.StretchImage;
        // 
        // FormShowImages
        // 
        AutoScaleDimensions = new SizeF(6F, 12F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(684, 461);
        Controls.Add(_iva);
        Icon = (Icon)resources.GetObject("$this.Icon");
        KeyPreview = true;
        MinimumSize = new Size(300, 250);
        Name = "FormShowImages";
        StartPosition = FormStartPosition.CenterScreen;
        Text = "FormShowImages";
        Load += Form_Load;
        Shown += Form_Shown;
        ResumeLayout(false);
    }
    #endregion

    #region 窗体控件
    private ToolTip ToolTip_formShowImages;
    private Alvimex.Controls.UcImagesViewer _iva;
    #endregion
}
