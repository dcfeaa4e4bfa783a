/*
 * Runs a TCP server that card readers connect to, and turns each chunk of data they send into a
 * card number event. Connect restarts the listener under a lock and starts a background accept
 * thread. Each accepted client then gets its own background thread, which reads up to 1024 bytes
 * at a time, formats them as a card ID according to CardIdIsAsciiHex and IsReverse, and raises
 * CardReceived. Disconnect ends the accept loop and closes every open connection, using the shared
 * _stop flag and the client list guarded by _clientLock.
 */
using Alvimex.Comm;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Alvimex.Devices
{
    public class CardReaderServer : DataPort, ICardReader
    {
        /// <summary>
        /// Connect and Disconnect both take this lock, so they cannot interleave while replacing or
        /// stopping _listener and setting _stop.
        /// </summary>
        private readonly object _listenLock = new object();
        private readonly object _clientLock = new object();
        private TcpListenerExt _listener;
        private Thread _listenThread;
        private bool _stop;
        /// <summary>
        /// Holds the connections currently served by a client thread. It is touched only under
        /// _clientLock, and CloseAllClient works from a snapshot of it.
        /// </summary>
        private readonly List<TcpClient> _clients = new List<TcpClient>();

        /// <summary>
        /// Prefix for log messages, built from the passage id, a fixed label and the device name.
        /// </summary>
        public string PassInfo => $"{PassageId}车道{DeviceName}";

        public CardReaderServer()
        {
        }

        /// <summary>
        /// True means the received bytes are the card number written as ASCII text; false means the
        /// raw bytes are rendered as hex.
        /// </summary>
        public bool CardIdIsAsciiHex { get; set; }
        /// <summary>
        /// Reverses the card number's byte order: whole bytes in the raw case, hex digit pairs in
        /// the ASCII case.
        /// </summary>
        public bool IsReverse { get; set; }

        public event EventHandler<CardEventArgs> CardReceived;

        /// <summary>
        /// Reflects only whether the listener is listening; accepted clients do not affect it.
        /// </summary>
        public bool IsConnected => _listener?.IsListening ?? false;

        /// <summary>
        /// Does nothing, because card numbers arrive only when a connected reader sends data on its
        /// own.
        /// </summary>
        public void ReadCard()
        {
        }

        public override ActionResult Connect()
        {
            ActionResult result = new ActionResult();
            try
            {
                lock (_listenLock)
                {
                    // Disconnect takes the same lock again, which Monitor allows on the same
                    // thread. It stops any previous listener and closes its clients before _stop
                    // is cleared for the new one.
                    Disconnect();
                    _stop = false;
                    _listener = new TcpListenerExt(Port);
                    _listener.Start();
                    _listenThread = new Thread(ListenThread) { IsBackground = true };
                    _listenThread.Start();
                    // IP is overwritten with the address the listener actually bound, which can
                    // only be read after Start.
                    IP = (_listener?.Server?.LocalEndPoint as IPEndPoint)?.Address?.ToString();
                    LogHelper.Trace($"{PassInfo}开启读卡器服务器成功:{Port}");
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged; the same result object is returned either way.
                LogHelper.Error($"{PassInfo}侦听{Port}端口异常,{ex.Message}");
            }
            return result;
        }

        public override ActionResult Disconnect()
        {
            ActionResult result = new ActionResult();
            lock (_listenLock)
            {
                try
                {
                    // _stop is set before the listener stops, so the accept loop and the client
                    // loops see it once their blocking calls throw or return.
                    _stop = true;
                    _listener?.Stop();
                    CloseAllClient();
                    result.Success = true;
                }
                catch (Exception ex)
                {
                    LogHelper.Error($"{PassInfo}关闭读卡器连接异常,{IP}:{Port},{ex.Message}");
                }
            }
            return result;
        }

        private void ListenThread()
        {
            // The listener is captured once. If Connect installs a new one, listener != _listener
            // ends this thread, so only the newest accept loop keeps running.
            TcpListenerExt listener = _listener;
            while (!_stop && listener == _listener)
            {
                if (listener == null) continue;
                try
                {
                    // Blocks until a client connects. After Stop it throws; the exception is
                    // logged and the loop condition then ends the thread.
                    var client = listener.AcceptTcpClient();
                    Thread t = new Thread(ClientThread) { IsBackground = true };
                    // Each client is handled on its own thread, so the accept loop goes straight
                    // back to waiting.
                    t.Start(client);
                    LogHelper.Trace($"{PassInfo}收到读卡器连接请求 {client?.Client?.RemoteEndPoint}");
                }
                catch (Exception ex)
                {
                    LogHelper.Error($"{PassInfo}侦听线程异常,{ex.Message}");
                }
            }
            LogHelper.Trace($"{PassInfo}退出读卡器{Port}侦听线程");
        }

        private void ClientThread(object obj)
        {
            TcpClient client = obj as TcpClient;
            var serverLocalPoint = client?.Client?.LocalEndPoint?.ToString();
            try
            {
                // Registered so that CloseAllClient can close this connection from Disconnect.
                AddClient(client);
                while (!_stop)
                {
                    NetworkStream stream = client.GetStream();
                    byte[] buffer = new byte[1024];
                    // Read blocks until data arrives and returns 0 when the peer closes, which
                    // ends the loop. Each successful read is handled as one complete card message.
                    int length = stream.Read(buffer, 0, buffer.Length);
                    var data = buffer.Take(length).ToArray();
                    if (length <= 0)
                    {
                        break;
                    }
                    // Space-separated hex of the raw bytes, for the log only.
                    string dataText = BitConverter.ToString(data).Replace("-", " ");
                    LogHelper.Trace($"{PassInfo}刷卡 {dataText}");
                    string cardId;
                    if (CardIdIsAsciiHex)
                    {
                        // For example, received bytes "1a2b" give "1A2B", and "2B1A" when
                        // IsReverse is set.
                        cardId = Encoding.ASCII.GetString(data).ToUpper();
                        if (IsReverse)
                        {
                            cardId = ReverseHex(cardId);
                        }
                    }
                    else
                    {
                        if (IsReverse)
                        {
                            // For example, bytes 12 34 AB give "1234AB", or "AB3412" when
                            // reversed.
                            Array.Reverse(data);
                        }
                        cardId = BitConverter.ToString(data).Replace("-", "");
                    }
                    string strLog = $"收到卡号 {cardId}";
                    LogHelper.Trace(PassInfo + strLog);
                    RaiseCardReceivedEvent(new CardEventArgs(cardId));
                }
            }
            catch (Exception e)
            {
                LogHelper.Error("处理客户端请求时发生异常: " + e.Message);
                // Also reached when Disconnect closes the socket under a blocked Read.
                client?.Close();
            }
            finally
            {
                // Runs on normal exit and on exceptions alike, so the list never keeps a finished
                // connection.
                RemoveClient(client);
                LogHelper.Trace("退出" + serverLocalPoint + "读卡器连接线程");
            }
        }

        private void AddClient(TcpClient client)
        {
            lock (_clientLock)
            {
                try
                {
                    _clients?.Add(client);
                }
                catch (Exception e)
                {
                    LogHelper.Error(e.Message);
                }
            }
        }

        private void RemoveClient(TcpClient client)
        {
            lock (_clientLock)
            {
                try
                {
                    _clients?.Remove(client);
                }
                catch (Exception e)
                {
                    LogHelper.Error(e.Message);
                }
            }
        }

        /// <summary>
        /// The list is copied under the lock so Close runs outside it. RemoveClient then takes the
        /// lock again for each client.
        /// </summary>
        private void CloseAllClient()
        {
            TcpClient[] clients;
            lock (_clientLock)
            {
                clients = _clients.ToArray();
            }
            foreach (var client in clients)
            {
                try
                {
                    client?.Close();
                    client?.Dispose();
                }
                catch (Exception e)
                {
                    LogHelper.Error(e.Message);
                }
                finally
                {
                    RemoveClient(client);
                }
            }
        }

        /// <summary>
        /// Null or empty input gives an empty string. An odd length is padded with a leading 0,
        /// then the two-digit pairs are emitted in reverse order: "ABC" becomes "0ABC", which gives
        /// "BC0A".
        /// </summary>
        private string ReverseHex(string hex)
        {
            string result = string.Empty;
            if (hex?.Length > 0)
            {
                if (hex.Length % 2 != 0)
                {
                    hex = "0" + hex;
                }
                for (int i = 0; i < hex.Length / 2; i++)
                {
                    result = hex.Substring(i * 2, 2) + result;
                }
            }
            return result;
        }

        /// <summary>
        /// Handler exceptions are caught and logged so they cannot end the client thread that
        /// raised the event.
        /// </summary>
        private void RaiseCardReceivedEvent(CardEventArgs e)
        {
            try
            {
                LogHelper.Trace($"{PassInfo}收到卡号 {e.CardId}");
                CardReceived?.Invoke(this, e);
            }
            catch (Exception ex)
            {
                LogHelper.Error($"{PassInfo}卡号处理事件异常,{ex.Message}");
            }
        }
    }
}
