/// <summary>
/// Event data holding a settable name and byte payload, with no checks on either; GetTopic and
/// GetPayload return the same values as Name and Payload.
/// </summary>
public sealed class MessageEventArgs : System.EventArgs
{
    private string name;

    private byte[] payload;
    
    public MessageEventArgs()
    {
    }
    
    public string Name
    {
        get
        {
            return this.name;
        }
        set
        {
            this.name = value;
        }
    }
    
    public byte[] Payload
    {
        get
        {
            return this.payload;
        }
        set
        {
            this.payload = value;
        }
    }

    public string GetTopic() => Name;

    public byte[] GetPayload() => Payload;
}
