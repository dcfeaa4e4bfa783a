/// <summary>
/// Plain data holder for a camera: name, passage, visibility flag, and a label behind get/set
/// methods.
/// </summary>
public sealed class CameraEntry
{
    private string _label;

    public string GetLabel()
    {
        return _label;
    }

    public void SetLabel(string label)
    {
        _label = label;
    }

    public string CameraName { get; set; }
    
    
    public string Passage { get; set; }

    public bool Visible { get; set; }
}
