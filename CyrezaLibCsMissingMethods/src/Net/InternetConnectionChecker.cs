/*
 * Decides whether the machine is online by opening a TCP connection to one endpoint picked at
 * random, repeating up to retryCount extra times. RootDnsServers is the default list. It is public
 * and can be reassigned, so a change there affects later calls that pass no list.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace Cyreza.Lib.CsMissingMethods.Net
{
    public class InternetConnectionChecker
    {
        /// <summary>
        /// Every entry uses port 53; AmOnline falls back to this array when no endpoints are
        /// passed.
        /// </summary>
        public static IPEndPoint[] RootDnsServers = new[]
        {
            new IPEndPoint(IPAddress.Parse("198.41.0.4"), 53),
            new IPEndPoint(IPAddress.Parse("192.228.79.201"), 53),
            new IPEndPoint(IPAddress.Parse("192.33.4.12"), 53),
            new IPEndPoint(IPAddress.Parse("199.7.91.13"), 53),
            new IPEndPoint(IPAddress.Parse("192.203.230.10"), 53),
            new IPEndPoint(IPAddress.Parse("192.5.5.241"), 53),
            new IPEndPoint(IPAddress.Parse("192.112.36.4"), 53),
            new IPEndPoint(IPAddress.Parse("198.97.190.53"), 53),
            new IPEndPoint(IPAddress.Parse("192.36.148.17"), 53),
            new IPEndPoint(IPAddress.Parse("192.58.128.30"), 53),
            new IPEndPoint(IPAddress.Parse("193.0.14.129"), 53),
            new IPEndPoint(IPAddress.Parse("199.7.83.42"), 53),
            new IPEndPoint(IPAddress.Parse("202.12.27.33"), 53),

        };

        public static bool AmOnline(int retryCount = 0, IPEndPoint[] connectionTestEndPoints = null)
        {
            if (connectionTestEndPoints == null) connectionTestEndPoints = RootDnsServers;

            // retryCount counts extra attempts: 0 gives one attempt, and 2 gives three.
            for (var i = 0;i <= retryCount;i++)
            {
                var client = new TcpClient();
                client.ReceiveTimeout = 500;
                client.SendTimeout = 500;

                try
                {
                    // Each attempt picks independently, so the same endpoint can come up again. An
                    // empty array makes Next return 0, and indexing it then throws inside the try,
                    // so the result is false.
                    var ep = connectionTestEndPoints[new Random().Next(connectionTestEndPoints.Length)];
                    client.Connect(ep);
                }
                catch (Exception) { }

                if (client.Connected)
                {
                    client.Close();
                    return true;
                }
                // A failed client is closed before the next attempt.
                client.Close();
            }

            return false;
        }
    }
}
