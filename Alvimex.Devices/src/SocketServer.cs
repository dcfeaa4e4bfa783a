/*
 * Runs a TCP listener as a Transceiver that broadcasts to every connected client. Connect creates
 * the listener socket, skips binding when another listener already uses the port, binds, and
 * starts a background accept thread. Each accepted client gets its own receive thread and is added
 * to _clientList. Received bytes are raised as events tagged with the client socket, and a client
 * is removed and closed when it disconnects or a read fails. Disconnect sets _stop, closes the
 * listener and every client, and drops the listener, so the next Connect makes a new one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;

namespace Alvimex.Devices
{


    public class SocketServer : Transceiver
    {
        /// <summary>
        /// Used both as the listen backlog and as the limit on tracked clients.
        /// </summary>
        private const int MAX_CLIENTS = 1000;
        /// <summary>
        /// Per-client receive buffer; a longer message arrives split across several events.
        /// </summary>
        private const int BUFFER_SIZE = 1024;

        public int Port { get; set; } = 8080;
        public string LocalIP { get; set; }

        /// <summary>
        /// Shared by the accept thread, the receive threads and SendData; additions and removals
        /// lock the list itself.
        /// </summary>
        readonly List<Socket> _clientList= new List<Socket>();
        private Socket _listener;
        private bool _stop;

        public int ClientCount => this._clientList.Count();

        /// <summary>
        /// Connected means the listener is bound, whether or not any client has connected.
        /// </summary>
        public override bool IsConnected => this._listener?.IsBound ?? false;



        public override string Uid => $"TCPServer@{this.LocalIP}:{this.Port}";


        public override void Connect()
        {
            try
            {
                if (!this.IsConnected)
                {
                    CreateListener();
                    
                    // IsPortAvailable returns true when an active TCP listener already holds this
                    // port, so this branch returns without binding and leaves the created listener
                    // unbound.
                    if (this.IsPortAvailable(this.LocalIP,this.Port))
                    {
                        LogHelper.Trace($"{this.LocalIP}:{this.Port}端口被占用");
                        return;
                    }

                    IPEndPoint localIPEndPoint;
                    // LocalIP is used only when it is one of this host's addresses; a null,
                    // unparsable or foreign address binds to IPAddress.Any.
                    if (this.IsValidLocalIP(this.LocalIP))
                    {
                        localIPEndPoint = new IPEndPoint(IPAddress.Parse(this.LocalIP), this.Port);
                    }
                    else
                    {
                        localIPEndPoint = new IPEndPoint(IPAddress.Any, this.Port);
                    }

                    if (!this._listener.IsBound)
                    {
                        // Locking on the listener and checking IsBound again keeps two Connect
                        // calls from binding twice or starting two accept threads.
                        lock (this._listener)
                        {
                            if (!this._listener.IsBound)
                            {
                                
                                _listener.Bind(localIPEndPoint);
                                _listener.Listen(MAX_CLIENTS);
                                // _stop is cleared before the accept thread starts, so that its
                                // loop runs.
                                this._stop = false;
                                Thread thread = new Thread(this.AcceptClient)
                                {
                                    IsBackground = true
                                };
                                thread.Start();
                            }
                        }
                    }
                    LogHelper.Trace($"{this.LocalIP}:{this.Port}开启Socket服务成功");
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("开启Socket服务出错:" + ex.Message);
            }
        }

        public override void Disconnect()
        {
            try
            {
                this._stop = true;
                // Closing the listener makes the blocking Accept in the accept thread throw; that
                // thread logs the error, sees _stop and exits.
                this._listener?.Close();
                lock (this._clientList)
                {
                    foreach (Socket client in this._clientList)
                    {
                        client.Close();
                    }
                    this._clientList.Clear();

                }
                // Setting the listener to null lets CreateListener build a new socket, since a
                // closed socket cannot be bound again.
                this._listener = null;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
        }

        public override int SendData(byte[] data)
        {
            // The same data goes to every client. The returned value is the byte count of the last
            // successful send, or 0 when no client is connected or every send failed.
            int transform = 0;
            if (!IsConnected)
            {
                this.Connect();
            }
            // Sending walks a snapshot array of the clients.
            var sendClients = _clientList.ToArray();
            if (sendClients.Length > 0)
            {

                for (int i = 0; i < sendClients.Length; i++)
                {
                    Socket senderClient = sendClients[i];
                    if (senderClient != null)
                    {
                        try
                        {
                            transform = senderClient.Send(data);
                        }
                        catch (Exception ex)
                        {
                            LogHelper.Error($"向客户端({senderClient?.LocalEndPoint})发送数据出错:" + ex.Message);
                        }
                    }
                }
            }
            else
            {
                LogHelper.Trace($"{this._listener?.LocalEndPoint}需要发送数据时，没有客户端连接");
            }
            return transform;
        }

        private void CreateListener()
        {
            if (this._listener == null)
            {
                // Creation is checked twice, with a lock on this instance around the second check,
                // so only one listener socket is made while _listener is null.
                lock (this)
                {
                    if (this._listener == null)
                    {
                        this._listener = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                        Console.WriteLine("★★★★★★★★创建listener★★★★★★");
                    }
                }
            }
        }



        private void AcceptClient()
        {
            while (!this._stop)
            {
                try
                {

                    Socket client = this._listener.Accept();
                    // A client is tracked while the list holds at most MAX_CLIENTS sockets, so up
                    // to 1001 can be tracked. A later client is accepted by the socket but gets no
                    // receive thread and is not added.
                    if (this._clientList.Count() <= MAX_CLIENTS)
                    {
                        //接收数据的线程
                        Thread thread = new Thread(this.ReceiveData)
                        {
                            IsBackground = true
                        };
                        // The receive thread starts before the client is added to the list, so
                        // data can be raised for a client that is not yet listed.
                        thread.Start(client);

                        this.AddClient(client);
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error("Socket服务器接受客户端出错:" + ex.Message);
                }
            }
        }

        private void ReceiveData(object client)
        {
            Socket client2 = client as Socket;
            byte[] buffer = new byte[BUFFER_SIZE];
            // The loop ends only through a return or a break: when _stop is set, when the peer
            // closes, or when a read fails.
            while (client != null)
            {
                try
                {
                    // _stop is checked only between reads. A thread blocked in Receive leaves when
                    // Disconnect closes its socket, through the catch below.
                    if (this._stop) { return; }
                    int bytesRead = client2.Receive(buffer);
                    if (bytesRead < 1)
                    {

                        LogHelper.Error($"远程服务器{client2?.RemoteEndPoint}已经中断连接\r\n");
                        RemoveClient(client2);
                        break;
                    }
                    byte[] bytes = new byte[bytesRead];
                    Array.Copy(sourceArray: buffer, destinationArray: bytes, length: bytesRead);


                    // Client tells handlers which connection sent the bytes.
                    RaiseDataReceivedEvent(new DataReceivedEventArgs(bytes) { Client=client2 });

                }
                catch (Exception ex)
                {
                    RemoveClient(client2);
                    LogHelper.Error("接收数据异常:" + ex.Message);
                    break;
                }
            }
        }

        private void AddClient(Socket client)
        {
            if (client != null)
            {
                lock (this._clientList)
                {
                    this._clientList.Add(client);
                }
            }
        }

        private void RemoveClient(Socket client)
        {

            lock (this._clientList)
            {
                this._clientList.Remove(client);
                // The socket is closed under the list lock together with its removal; Remove does
                // nothing if Disconnect has already cleared the list.
                client.Close();
            }

        }

        /// <summary>
        /// Returns true when an active TCP listener on this machine uses the port. For an
        /// unparsable ip, any listener on that port counts; otherwise only one on exactly that
        /// address and port does. Errors are logged and give false.
        /// </summary>
        bool IsPortAvailable(string ip, int port)
        {
            bool result = false;
            try
            {
                IPGlobalProperties properties = IPGlobalProperties.GetIPGlobalProperties();
                IPEndPoint[] tcpListeners = properties.GetActiveTcpListeners();
                if (!IPAddress.TryParse(ip, out IPAddress address))
                {
                    result = tcpListeners.Select(x => x.Port).Contains(port);
                }
                else
                {
                    IPEndPoint endPoint = new IPEndPoint(address, port);
                    result = tcpListeners.Contains(endPoint);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            return result;
        }

        /// <summary>
        /// True only when ip parses and is among the addresses that DNS returns for this host's
        /// name; any failure gives false.
        /// </summary>
        public bool IsValidLocalIP(string ip)
        {
            bool result = false;
            try
            {
                if (IPAddress.TryParse(ip, out IPAddress address))
                {
                    result = Dns.GetHostAddresses(Dns.GetHostName()).Contains(address);
                }

            }
            catch (Exception)
            {

            }
            return result;
        }

    }
    
}
