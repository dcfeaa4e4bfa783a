/*
 * Holds a small settings object and extension helpers that give forms the shared background image
 * and the default color theme. AppConfig.LoadFromFile reads a whole file as text and deserializes
 * it. Any failure is logged and yields null, so callers must check the result. The setters ignore
 * null image lists and non-positive counts, keeping the prior value.
 */
using Alvimex.Comm;
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;

#region AppConfig
public sealed class AppConfig
{
    /// <summary>
    /// Starts as an empty array rather than null, and SetImagePaths also refuses null.
    /// </summary>
    private IEnumerable<string> imagePaths = new string[0];
    private int maxItems = 2;

    /// <summary>
    /// The camera PreviewForm shows; a property, so that it is read from preview.config.
    /// </summary>
    public string PreviewId { get; set; }

    public IEnumerable<string> ImagePaths()
    {
        return imagePaths;
    }

    public void SetImagePaths(IEnumerable<string> value)
    {
        if (value != null)
        {
            imagePaths = value;
        }
    }

    public int MaxItems()
    {
        return maxItems;
    }

    public void SetMaxItems(int value)
    {
        // Zero and negatives are ignored, so SetMaxItems(0) leaves the default of 2 in place.
        if (value > 0)
        {
            maxItems = value;
        }
    }

    public static AppConfig LoadFromFile(string file)
    {
        AppConfig config = null;
        try
        {
            var txt = File.ReadAllText(file);
            config = txt.DeserializeObject<AppConfig>();
        }
        catch (Exception ex)
        {
            // Read and parse errors stop here after logging, so a missing or malformed file
            // returns null instead of throwing.
            LogHelper.Error($"加载配置文件错误:{ex.Message}");
        }

        return config;
    }
}
#endregion

public static class FormExtensions
{
    #region 组件窗口方法（普通）

    /// <summary>
    /// 窗体背景设置
    /// </summary>
    /// <param name="form"></param>
    public static void ApplyBackground(this Form form)
    {
        // Null forms are skipped. Stretch scales the image to fill the whole form.
        if (form != null)
        {
            form.BackgroundImage = StaticResource.Get_3811_32x();
            form.BackgroundImageLayout = ImageLayout.Stretch;
        }
    }

    /// <summary>
    /// 窗体样式设置
    /// </summary>
    /// <param name="form"></param>
    public static void ApplyStyle(this Form form)
    {
        if (form != null)
        {
            ThemeExtensions.ApplyTheme(ColorTheme.Default, form);
        }
    }

    /// <summary>
    /// 控件样式设置
    /// </summary>
    /// <param name="control"></param>
    public static void ApplyBackground(this Control control)
    {
        if (control != null)
        {
            ColorTheme theme = ColorTheme.Default;
            ThemeExtensions.ApplyThemeToControls(theme, control);
        }
    }
    #endregion
}
