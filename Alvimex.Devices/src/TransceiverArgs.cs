namespace Alvimex.Devices
{
    /// <summary>
    /// Settings for Transceiver.GetTransceiver; TransceiverType picks which of them are used.
    /// </summary>
    public class TransceiverArgs
    {
        public TransceiverType TransceiverType { get; set; }
        public string IP { get; set; }
        public int Port { get; set; }
        public string PortName { get; set; }
        public int BaudRate { get; set; }
        public int Parity { get; set; }
        public int DataBits { get; set; }
        public int StopBits { get; set; }
        public ITransPort PortDevice { get; set; }
        public int PortIndex { get; set; }
    }
}
