/*
 * UDP request helpers. Send sends one datagram and waits for one reply. Broadcast sends to the
 * broadcast address and collects every reply until no more arrive. Both log exceptions instead of
 * throwing.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace Alvimex.Devices
{
    static class UdpHelper
    {
        public static Byte[] Send(String remoteHost, Int32 remotePort, Byte[] data, int timeout = 3000)
        {
            Byte[] result = null;
            try
            {
                if (data != null)
                {
                    // IPAddress.Parse accepts only a literal address. A host name throws, and the
                    // exception is logged and null is returned.
                    IPEndPoint endPoint = new IPEndPoint(IPAddress.Parse(remoteHost), remotePort);

                    using (UdpClient udpClient = new UdpClient(new IPEndPoint(IPAddress.Any, 0))
                    {
                        Client =
                        {
                            ReceiveTimeout = timeout,
                            SendTimeout = timeout
                        }
                    })
                    {
                        // Connecting the UDP socket sets the default target and filters incoming
                        // datagrams to that endpoint.
                        udpClient.Connect(endPoint);
                        udpClient.Send(data, data.Length);

                        // When no reply arrives within the timeout, Receive throws. The exception
                        // is logged and null is returned.
                        result = udpClient.Receive(ref endPoint);
                    }
                }
            }
            catch (Exception e)
            {
                LogHelper.Error( e.Message);
            }
            return result;
        }


        public static IEnumerable<KeyValuePair<IPEndPoint, byte[]>> Broadcast(int remotePort, byte[] dgram,int timeout)
        {
            List<KeyValuePair<IPEndPoint, byte[]>> result = new List<KeyValuePair<IPEndPoint, byte[]>>();
            // A port of 0 or less, or a null datagram, returns an empty list without touching the
            // network.
            if (remotePort > 0 && dgram != null)
            {
                IPEndPoint iPEndPoint = new IPEndPoint(IPAddress.Broadcast, remotePort);
                UdpClient client = null;
                try
                {
                    client = new UdpClient(new IPEndPoint(IPAddress.Any, 0))
                    {
                        Client =
                        {
                            SendTimeout = 3000,
                            ReceiveTimeout = 3000
                        }
                    };
                    // The send runs 300 ms later on a pool thread while this thread enters
                    // Receive, so the socket is already waiting when replies come back.
                    Task.Run(() =>
                    {
                        Thread.Sleep(300);
                        client.Send(dgram, dgram.Length, iPEndPoint);
                    });
                    // Each reply moves the deadline to timeout ms from now. The loop usually ends
                    // when Receive waits past its 3000 ms receive timeout and throws. The
                    // exception is logged and the replies gathered so far are returned.
                    DateTime dt = DateTime.Now.AddMilliseconds(timeout);
                    while (DateTime.Now<dt)
                    {
                    
                        var buf = client.Receive(ref iPEndPoint);
                        // Each result gets its own endpoint object, separate from the variable
                        // that Receive keeps reassigning.
                        var clone = new IPEndPoint(iPEndPoint.Address, iPEndPoint.Port);
                       
                        result.Add(new KeyValuePair<IPEndPoint, byte[]>(clone, buf));

                        if (DateTime.Now<dt)
                        {
                            dt = DateTime.Now.AddMilliseconds(timeout);
                        }
                    }
                }
                catch (Exception e)
                {
                    LogHelper.Error( iPEndPoint.ToString() + e.Message);
                }
                finally
                {
                    // The loop ends through the receive timeout, so the socket is closed here.
                    client?.Close();
                }

            }
            return result;
        }

        public class UdpReceivingParam
        {
            public UdpClient Client { get; set; }
            public IPEndPoint RemoteEP { get; set; }
            public int Timeout { get; set; }
            public List<KeyValuePair<IPEndPoint, byte[]>> Result { get; set; }
        }
        
        
    }
}
