using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Connection;
using Connection.Class;
using EvvoTix;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The USB report link and packet resolving, with the test playing the device.
    /// </summary>
    public class LinkTests : IDisposable
    {
        /// <summary>
        /// Port 0 lets the OS pick a free port, which is passed to the link through
        /// CONNECTION_DEVICE.
        /// </summary>
        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        private readonly EvvoTix.EvvoTix evvo;
        private readonly Stream device;
        private ConcurrentQueue<Command> received = new ConcurrentQueue<Command>();
        private static readonly byte[] TimeReply = { 0x4D, 0x43, 0x00, 0x0A, 0x0C, 0x00, 0x1A, 0x03, 0x0A, 0x09, 0x1E, 0x00, 0x00, 0xF4 };
        private static readonly byte[] Nack = { 0x4D, 0x43, 0x00, 0x04, 0x0C, 0x91, 0x01, 0x31 };

        public LinkTests()
        {
            listener.Start();
            // This must be set before InitDeviceWatcher, which connects to this address.
            Environment.SetEnvironmentVariable("CONNECTION_DEVICE", "127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
            evvo = KeyGate.Behind("any key");
            evvo.OnReceived += x => received.Enqueue(x);
            evvo.InitDeviceWatcher();
            // This blocks until the watcher has dialled in.
            device = listener.AcceptTcpClient().GetStream();
            Wait.Until(() => evvo.Connected);
        }

        public void Dispose()
        {
            evvo.HID_Disconnect();
            listener.Stop();
        }

        /// <summary>
        /// Every report is exactly 64 bytes. Byte 1 holds the payload length and the payload starts
        /// at byte 2. Read may return fewer bytes, hence the loop.
        /// </summary>
        private byte[] ReadRequest()
        {
            var report = new byte[64];
            for (int read = 0; read < 64;)
            {
                read += device.Read(report, read, 64 - read);
            }
            return report.Skip(2).Take(report[1]).ToArray();
        }

        /// <summary>
        /// Each payload goes into its own report; one over 62 bytes would not fit and CopyTo
        /// throws.
        /// </summary>
        private void Reply(params byte[][] payloads)
        {
            foreach (var payload in payloads)
            {
                var report = new byte[64];
                report[1] = (byte)payload.Length;
                payload.CopyTo(report, 2);
                device.Write(report, 0, 64);
            }
        }

        /// <summary>
        /// SendMessage blocks until a reply or a timeout, so it runs on another task while the test
        /// plays the device.
        /// </summary>
        private (bool, Command) Send(Action<byte[]> device, int timeout = 2000, int tries = 1)
        {
            var send = Task.Run(() => evvo.SendMessage(SendMessage.ToCommand.timeRead(), timeout, tries, true));
            device(ReadRequest());
            return send.Result;
        }

        [Fact]
        public void KeyCheckRefusesEveryKey()
        {
            Assert.Equal("Key Fail!", Assert.Throws<Exception>(() => new EvvoTix.EvvoTix("any key")).Message);
            Assert.Equal("Key Fail!", Assert.Throws<Exception>(() => new EvvoTix.EvvoTix("", true)).Message);
            Assert.Equal("Key Fail!", Assert.Throws<Exception>(() => new EvvoTix.EvvoTix("key", new Connection.USB.ConnectedDevice("path"))).Message);
        }

        [Fact]
        public void RequestIsOnePacketInAReport()
        {
            var result = Send(request =>
            {
                Assert.Equal(new byte[] { 0x4D, 0x43, 0x00, 0x03, 0x0C, 0x00, 0x9F }, request);
                Reply(TimeReply);
            });
            Assert.True(result.Item1);
            Assert.Equal(new DateTime(2026, 3, 10, 9, 30, 0), result.Item2.Data);
        }

        [Fact]
        public void SplitReplyIsResolvedOnceAndGarbageBeforeItDropped()
        {
            // Stray bytes come before the header and the packet spans three reports; it must be
            // resolved once.
            var result = Send(request => Reply(new byte[] { 0x01, 0x4D, 0x02 }.Concat(TimeReply.Take(5)).ToArray(), TimeReply.Skip(5).Take(4).ToArray(), TimeReply.Skip(9).ToArray()));
            Assert.True(result.Item1);
            Assert.Equal(new DateTime(2026, 3, 10, 9, 30, 0), result.Item2.Data);
            Assert.Single(received);
        }

        [Fact]
        public void TwoPacketsInAReportReleaseTheSenderAndReachOnReceived()
        {
            byte[] status = { 0x4D, 0x43, 0x00, 0x0A, 0x27, 0x01, 0x01, 0x03, 0x00, 0x00, 0x00, 0xF0, 0x01, 0xB6 };
            // The NACK releases the sender, and the status packet in the same report must still
            // reach OnReceived.
            var result = Send(request => Reply(Nack.Concat(status).ToArray()));
            Assert.True(result.Item1);
            Wait.Until(() => received.Count == 2);
            Assert.Equal(new[] { 0x91, 0x27 }, received.Select(x => (int)x.CMD));
        }

        [Fact]
        public void ReplySplitAcrossReportsWhileAHeldStopReplyIsDeliveredIsKept()
        {
            var delivered = new ManualResetEventSlim();
            evvo.OnReceived += x =>
            {
                if (x.CMD == 0x26)
                {
                    // Half a reply arrives while the 0x26 handler is still running; it must be
                    // kept and joined with the rest sent later.
                    Reply(TimeReply.Take(5).ToArray());
                    Thread.Sleep(500);
                    delivered.Set();
                }
            };
            Reply(new byte[] { 0x4D, 0x43, 0x00, 0x04, 0x26, 0x00, 0x00, 0xBA });
            Assert.True(delivered.Wait(5000));
            Reply(TimeReply.Skip(5).ToArray());
            Wait.Until(() => received.Count == 2);
            Assert.Equal(new DateTime(2026, 3, 10, 9, 30, 0), received.Last().Data);
        }

        [Fact]
        public void BadChecksumOrNoReplyFailsAfterItsTries()
        {
            var corrupt = TimeReply.ToArray();
            // The last byte is the checksum, so the reply is rejected and the same request is sent
            // a second time.
            corrupt[13]++;
            var result = Send(request =>
            {
                Reply(corrupt);
                Assert.Equal(0x0C, ReadRequest()[4]);
            }, 300, 2);
            Assert.False(result.Item1);
            // A packet with a bad checksum never reaches OnReceived.
            Assert.Empty(received);
        }

        [Fact]
        public void NackComesBackAsCommand91()
        {
            var result = Send(request => Reply(Nack));
            Assert.True(result.Item1);
            Assert.Equal(0x91, result.Item2.CMD);
        }
    }
}
