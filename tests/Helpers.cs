using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using Device;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Where tests begin: behind the key check, which refuses every key.
    /// </summary>
    public static class KeyGate
    {
        /// <summary>
        /// An EvvoTix as its refused constructor leaves it: every field initialiser has run.
        /// </summary>
        public static EvvoTix.EvvoTix Behind(params object[] args)
        {
            var evvo = (EvvoTix.EvvoTix)FormatterServices.GetUninitializedObject(typeof(EvvoTix.EvvoTix));
            var constructor = typeof(EvvoTix.EvvoTix).GetConstructor(args.Select(x => x.GetType()).ToArray());
            var refusal = Assert.Throws<TargetInvocationException>(() => constructor.Invoke(evvo, args));
            Assert.Equal("Key Fail!", refusal.InnerException.Message);
            return evvo;
        }
    }

    public static class Wait
    {
        public static void Until(Func<bool> condition, int milliseconds = 5000)
        {
            var end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Thread.Sleep(20);
            }
        }
    }

    /// <summary>
    /// One UI thread for every window of the tests.
    /// </summary>
    public static class Ui
    {
        private static readonly Form host = Start();

        private static Form Start()
        {
            Form form = null;
            var ready = new ManualResetEvent(false);
            var thread = new Thread(() =>
            {
                form = new Form();
                _ = form.Handle;
                ready.Set();
                Application.Run();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.WaitOne();
            return form;
        }

        public static T Run<T>(Func<T> action) => (T)host.Invoke(action);

        public static void Run(Action action) => host.Invoke(action);
    }

    /// <summary>
    /// The device stand-in on a free loopback port, named by CONNECTION_DEVICE.
    /// </summary>
    public class DeviceRun : IDisposable
    {
        public readonly BloodPressureMonitor Device = new BloodPressureMonitor(new IPEndPoint(IPAddress.Loopback, 0));
        private readonly List<EvvoTix.EvvoTix> connected = new List<EvvoTix.EvvoTix>();
        public string Address => "127.0.0.1:" + Device.Port;

        public DeviceRun()
        {
            Device.Start();
            Environment.SetEnvironmentVariable("CONNECTION_DEVICE", Address);
        }

        /// <summary>
        /// An EvvoTix behind the key check, connected by its device watcher. Connected is set before
        /// OnConnected is raised, so the wait is for the event: a test's own handler then never
        /// sees this connection's event late.
        /// </summary>
        public EvvoTix.EvvoTix Connect()
        {
            var evvo = KeyGate.Behind("any key");
            bool raised = false;
            evvo.OnConnected += () => raised = true;
            evvo.InitDeviceWatcher();
            Wait.Until(() => raised);
            connected.Add(evvo);
            return evvo;
        }

        public void Dispose()
        {
            connected.ForEach(x => x.HID_Disconnect());
            Device.Stop();
        }
    }
}
