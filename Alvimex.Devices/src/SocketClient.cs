/*
 * Connects to a remote TCP host as a Transceiver. Connect creates a new socket when none is
 * connected, connects it to RemoteHost and RemotePort, and starts a background thread running
 * Receive. Receive copies each chunk it reads into its own array and raises DataReceived. SendData
 * reconnects on demand before sending. Disconnect sets _stop and closes the socket, which makes
 * the blocking read in the receive thread throw and end. _buffer is shared by Connect and the
 * receive loop, and is replaced on each reconnect.
 */
using System;
using System.Diagnostics;
using System.Net.Sockets;
using System.Threading;

namespace Alvimex.Devices
{
    public class SocketClient : Transceiver
    {
        private Socket _socket;
        private byte[] _buffer;
        public string RemoteHost { get; set; } = "127.0.0.1";
        public int RemotePort { get; set; }

        private bool _stop;
        readonly object _lock = new object();


        /// <summary>
        /// Socket.Connected reflects the last operation, so a peer that has gone away is only
        /// noticed after a send or receive fails.
        /// </summary>
        public override bool IsConnected
        {
            get
            {
                bool result = false;
                try
                {
                    result = this._socket != null && this._socket.Connected;
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex.Message);
                }
                return result;
            }
        }

        public override string Uid => $"TCPClient@{this.RemoteHost}:{this.RemotePort}";

        public override void Connect()
        {
            // The lock keeps concurrent Connect calls, such as several SendData calls at once,
            // from creating more than one socket and receive thread.
            lock (this._lock)
            {
                try
                {
                    this._stop = false;
                    if (this._socket == null || !this._socket.Connected)
                    {
                        this._socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                        int receiveBufferSize = this._socket.ReceiveBufferSize;
                        // The buffer matches the socket's receive buffer size, so one Receive call
                        // returns at most that many bytes.
                        this._buffer = new byte[receiveBufferSize];
                        // A failed connect throws and is only logged. _socket then holds the
                        // unconnected socket, no receive thread is started, and IsConnected stays
                        // false.
                        this._socket.Connect(this.RemoteHost, this.RemotePort);

                        Thread thread = new Thread(this.Receive)
                        {
                            IsBackground = true
                        };
                        thread.Start();
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error(($"连接到{this.RemoteHost}:{this.RemotePort}出错,{ex.Message}"));
                }
            }
        }



        public override void Disconnect()
        {
            this._stop = true;
            if (this._socket?.Connected ?? false)
            {
                this._socket?.Shutdown(SocketShutdown.Both);
                this._socket?.Close();
            }
        }

        public override int SendData(byte[] data)
        {
            int transform = 0;
            try
            {
                if (data != null && data.Length > 0)
                {

                    if (!this.IsConnected)
                    {
                        this.Connect();
                    }
                    // Sends on whatever socket exists after the reconnect attempt; a send on an
                    // unconnected socket throws, is logged, and gives 0.
                    transform = this._socket?.Send(data) ?? 0;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(($"SocketClient发送数据到{this.RemoteHost}:{this.RemotePort}出错:{ex.Message}"));
            }
            return transform;

        }

        private void Receive()
        {
            while (!this._stop)
            {
                try
                {
                    if (this._socket == null)
                    {
                        break;
                    }
                    int bytesRead = this._socket.Receive(this._buffer);
                    // Zero bytes means the remote side closed the connection, so the socket is
                    // closed and the thread ends.
                    if (bytesRead < 1)
                    {

                        LogHelper.Error($"远程服务器{this._socket.RemoteEndPoint}已经中断连接\r\n");
                        this._socket.Close();
                        break;
                    }
                    byte[] receivedBytes = new byte[bytesRead];
                    // Copying out of the shared buffer gives each event its own array, since the
                    // next Receive overwrites _buffer.
                    Array.Copy(sourceArray: this._buffer, destinationArray: receivedBytes, length: bytesRead);

                    this.RaiseDataReceivedEvent(new DataReceivedEventArgs(receivedBytes));


                }
                catch (Exception ex)
                {
                    LogHelper.Error("接收数据异常:" + ex.Message);
                    // Any error ends the loop, so receiving resumes only when Connect builds a new
                    // socket and thread.
                    break;
                }
            }
        }

    }


}
