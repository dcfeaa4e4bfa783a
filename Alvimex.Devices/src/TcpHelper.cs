/*
 * Sends one TCP request to a remote host and returns a single reply read of at most 1024 bytes.
 * Any exception is logged and yields null, and null input also yields null.
 */
using System;
using System.Net.Sockets;

namespace Alvimex.Devices
{
    static class TcpHelper
    {
        public static byte[] Send(byte[] data, String remoteHost, Int32 remotePort, int timeout = 3000)
        {
            byte[] response = null;
            try
            {
                if (data != null)
                {
                    // Both timeouts are in milliseconds and cover reads and writes on the socket.
                    // They do not limit the time spent in Connect.
                    TcpClient tcpClient = new TcpClient
                    {
                        Client =
                        {
                            ReceiveTimeout = timeout,
                            SendTimeout = timeout
                        }
                    };
                    tcpClient.Connect(remoteHost, remotePort);
                    using (NetworkStream stream = tcpClient.GetStream())
                    {
                        Byte[] bytes = new Byte[1024];
                        stream.Write(data, 0, data.Length);
                        // Only one Read is made. The reply is whatever arrived in that call, up to
                        // 1024 bytes, and a peer that closes without replying gives an empty
                        // array.
                        Int32 i = stream.Read(bytes, 0, bytes.Length);
                        response = new Byte[i];
                        Array.Copy(bytes, 0, response, 0, i);
                    }
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e.Message);
            }
            return response;
        }
    }
}
