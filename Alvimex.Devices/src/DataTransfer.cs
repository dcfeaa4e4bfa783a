/*
 * Presents one numbered channel of a shared ITransPort host as a standalone Transceiver. Sending
 * forwards the bytes, together with PortIndex, to the host. Receiving works by subscribing to the
 * host's TransDataReceived event in Connect and filtering events by channel index. Setting
 * PortDevice first unsubscribes from the previous host, so Connect must be called again after
 * swapping hosts before any data is received.
 */
using System.Diagnostics;
using System.Linq;

namespace Alvimex.Devices
{
    public class DataTransfer :Transceiver
    {
        private ITransPort _transPortHost;
        public DataTransfer(){}
        public string PortDeviceId { get; set; }
        /// <summary>
        /// Replacing the host drops the old subscription but does not subscribe to the new host;
        /// call Connect afterwards.
        /// </summary>
        public ITransPort PortDevice { get => _transPortHost; set 
            {
                CancelTransPortBinding();
                _transPortHost = value;
            }
        }

        public int PortIndex { get; set; }
        /// <summary>
        /// Connected here only means a host is set and the index is non-negative; whether the
        /// handler is subscribed is not checked.
        /// </summary>
        public override bool IsConnected => PortDevice != null && PortIndex >= 0;

        public override void Connect()
        {
            BindTransPortHost();
        }

        public override void Disconnect()
        {
            CancelTransPortBinding();
        }

        public override int SendData(byte[] data)
        {
            return PortDevice.SendTransPortData(PortIndex, data);
        }
        private void CancelTransPortBinding()
        {
            if (_transPortHost != null)
            {
                _transPortHost.TransDataReceived -= TransPortHost_TransDataReceived;
            }
        }
        private void BindTransPortHost()
        {
            if (this.PortDevice != null)
            {
                // Removing the handler before adding it keeps repeated Connect calls from
                // subscribing it twice, which would raise every received packet twice.
                PortDevice.TransDataReceived -= TransPortHost_TransDataReceived;
                if (PortIndex >= 0)
                {
                    PortDevice.TransDataReceived += TransPortHost_TransDataReceived;
                }
            }
        }
        public override string Uid => $"Transfer@{PortDevice?.DeviceName}:{PortIndex}";


        private void TransPortHost_TransDataReceived(object sender, DataTransferEventArgs e)
        {
            // Index 0 goes to every channel; any other index only to the transfer of that channel.
            if (e.PortIndex != 0 && e.PortIndex != PortIndex) return;
            this.LastReceivedData = e.Data.ToArray();
            this.RaiseDataReceivedEvent(new DataReceivedEventArgs(e.Data));
        }
    }
}
