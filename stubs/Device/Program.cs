// Stand-in for the blood pressure monitor: starts it on the host:port given as the argument.
using System;
using System.Net;
using System.Threading;

namespace Device
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int colon = args[0].LastIndexOf(':');
            BloodPressureMonitor monitor = new BloodPressureMonitor(new IPEndPoint(IPAddress.Parse(args[0].Substring(0, colon)), int.Parse(args[0].Substring(colon + 1))));
            monitor.Start();
            Console.WriteLine($"Device listening on {args[0]}");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
