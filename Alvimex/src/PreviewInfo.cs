using Alvimex.Devices;

/// <summary>
/// 预览信息: a camera shown in PreviewForm and the handle its Preview returned.
/// </summary>
public sealed class PreviewInfo
{
    public Camera Camera { get; set; }

    public object Hnd { get; set; }
}
