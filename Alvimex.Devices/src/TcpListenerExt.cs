/*
 * TcpListener subclass whose constructors pass straight to the base class and which adds one
 * read-only listening flag.
 */
using System.Net;
using System.Net.Sockets;

namespace Alvimex.Devices
{
    public class TcpListenerExt : TcpListener
    {
        public TcpListenerExt(IPEndPoint localEP) : base(localEP)
        {

        }

        public TcpListenerExt(int port) : base(IPAddress.Any, port)
        {
        }
        public TcpListenerExt(IPAddress localaddr, int port) : base(localaddr, port)
        {
        }

        /// <summary>
        /// Exposes the base class's protected Active flag, which is true between Start and Stop.
        /// </summary>
        public bool IsListening
        {
            get { return this.Active; }
        }
    }
}
