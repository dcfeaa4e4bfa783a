/*
 * Lists the IPv4 addresses that the local host name resolves to, as strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace ALVIMEX.Controls;

internal static class NetworkHelper
{
    public static IEnumerable<string> GetLocalIPV4()
    {
        // Stays an empty list if the host lookup throws; the error message is only written to the
        // console.
        IEnumerable<string> ipaddr = new List<string>();
        try
        {
            ipaddr = Dns.GetHostAddresses(Dns.GetHostName())
                      .Where(x => x.AddressFamily == AddressFamily.InterNetwork)
                      .Select(x => x.ToString());
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex.Message);
        }
        return ipaddr;
    }
}
