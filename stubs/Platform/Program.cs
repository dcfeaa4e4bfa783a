// Console host of the cloud platform stand-in: Platform.exe [port] [data folder].
using System;
using System.Threading;

namespace Platform
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8080;
            string dataDir = args.Length > 1 ? args[1] : "platform-data";
            new PlatformServer(dataDir).Start(port);
            Console.WriteLine($"platform on http://127.0.0.1:{port}/, files in {dataDir}");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
