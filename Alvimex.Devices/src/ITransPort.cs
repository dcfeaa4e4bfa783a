/*
 * Sends bytes to a pass-through port chosen by index, and reports incoming data through the
 * TransDataReceived event.
 */
using System;

namespace Alvimex.Devices
{
    public interface ITransPort
    {
        event EventHandler<DataTransferEventArgs> TransDataReceived;
        
        string DeviceName { get;}
        int SendTransPortData(int portIndex,byte[] data);
        
    }
}
