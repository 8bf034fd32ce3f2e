// Stand-in for the blood pressure monitor: starts it on the host:port given as the argument.
using System;
using System.Linq;
using System.Net;
using System.Threading;

namespace Device
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int colon = args[0].LastIndexOf(':');
            string host = args[0].Substring(0, colon);
            IPAddress address = IPAddress.TryParse(host, out IPAddress parsed) ? parsed : Dns.GetHostAddresses(host).First();
            BloodPressureMonitor monitor = new BloodPressureMonitor(new IPEndPoint(address, int.Parse(args[0].Substring(colon + 1))));
            monitor.Start();
            Console.WriteLine($"Device listening on {args[0]}");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
