using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Windows.Forms;
using Connection;
using Connection.Class;
using EvvoTix;
using EvvoTix.Class;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The BLE link to the device stand-in, and the discover dialog.
    /// </summary>
    public class BleTests : IDisposable
    {
        private readonly DeviceRun run = new DeviceRun();
        private readonly EvvoTix.EvvoTix evvo = KeyGate.Behind("any key", true);
        /// <summary>
        /// Filled by event handlers that may run on another thread than the test.
        /// </summary>
        private ConcurrentQueue<Command> received = new ConcurrentQueue<Command>();
        private bool disconnected;

        public BleTests()
        {
            evvo.OnReceived += x => received.Enqueue(x);
            evvo.OnDisConnected += () => disconnected = true;
        }

        public void Dispose()
        {
            // Disconnecting first clears the BLE reconnect flag, so the link does not retry once
            // the device run is disposed.
            evvo.DisconnectWithBLE(false).Wait();
            run.Dispose();
        }

        private void Connect(bool pair = false)
        {
            // Success is (true, null), and ConnectionType 1 marks the BLE link.
            Assert.Equal((true, null), evvo.ConnectWithBLE(run.Address, pair).Result);
            Assert.Equal(1, evvo.ConnectionType);
        }

        /// <summary>
        /// A null timeout takes the connection's default; there is one try, and it waits for the
        /// reply.
        /// </summary>
        private string ReadID() => ((DeviceID_and_Info)evvo.SendMessage(SendMessage.ToCommand.deviceIDRead(), null, 1, true).Item2.Data).ID;

        private static Form_BLE_Discover Discover(string button)
        {
            return Ui.Run(() =>
            {
                var dialog = new Form_BLE_Discover();
                // Act from Shown, since ShowDialog blocks until the dialog closes.
                dialog.Shown += (sender, e) =>
                {
                    // With no button clicked, BLEAction keeps its default, None.
                    if (button == null) dialog.Close();
                    else ((Button)dialog.Controls.Find(button, true)[0]).PerformClick();
                };
                dialog.ShowDialog();
                return dialog;
            });
        }

        /// <summary>
        /// The dialog lists a single entry.
        /// </summary>
        private static object Listed() => Discover(null).Controls.OfType<ListBox>().Single().Items[0];

        [Fact]
        public void ConnectAnswersOverBleAndDisconnectUnpairs()
        {
            Connect(true);
            Assert.Equal("001A2B3C4D5E", ReadID());
            // Pairing shows as a " (paired)" suffix in the listing.
            Assert.Equal(run.Address + " (paired)", Listed());
            evvo.DisconnectWithBLE(true).Wait();
            Assert.True(disconnected);
            Assert.False(evvo.Connected);
            // Unpairing on disconnect removes the suffix.
            Assert.Equal(run.Address, Listed());
        }

        [Fact]
        public void UnreachableDeviceIsReported()
        {
            // The device is stopped first, so the connect attempt itself fails.
            run.Device.Stop();
            Assert.Equal((false, "Device is unreachable (i.e. out of range or shutoff)"), evvo.ConnectWithBLE(run.Address, true).Result);
        }

        [Fact]
        public void KeepAliveReadsTheDeviceID()
        {
            Connect();
            // The test sends nothing itself, so a 0x0B reply shows the link reads the device ID on
            // its own. Up to 90 s is allowed for it.
            Wait.Until(() => received.Any(x => x.CMD == 0x0B), 90000);
        }

        [Fact]
        public void DroppedLinkIsReconnected()
        {
            Connect();
            run.Device.Stop();
            // Both the event and the Connected flag must change before the device restarts.
            Wait.Until(() => disconnected && !evvo.Connected);
            run.Device.Start();
            // Reconnection comes with no new ConnectWithBLE call from the test.
            Wait.Until(() => evvo.Connected);
            Assert.Equal("001A2B3C4D5E", ReadID());
        }

        [Fact]
        public void DialogGivesTheActionAndDeviceChosen()
        {
            foreach (var action in new[] { BLEAction.Connect, BLEAction.Disconnect, BLEAction.Unpair })
            {
                // Button names are "button_" plus the label, which matches the enum name.
                var dialog = Discover("button_" + action);
                Assert.Equal((action, run.Address), (dialog.BLEAction, dialog.BLE_ID));
            }
            Assert.Equal(BLEAction.None, Discover(null).BLEAction);
        }
    }
}
