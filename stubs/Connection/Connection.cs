// Stand-in for the outside library "Connection", which is not in this repo. The USB HID and BLE
// links both go to the device at the address in the CONNECTION_DEVICE setting (host:port), over
// TCP, as 64-byte HID-style reports both ways: report id 0, payload length, payload, zero padding.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Connection.Class;
using Connection.USB;

namespace Connection
{
    public abstract class Connection
    {
        private const int ReportSize = 64;
        private const string Unreachable = "Device is unreachable (i.e. out of range or shutoff)";

        public event Action OnConnected;
        public event Action OnDisConnected;
        public event Action<Command> OnReceived;
        public event Action<byte[]> OnReceivedRaw;

        protected Command command = new Command();
        protected List<byte> messageReceiced = new List<byte>();
        protected int messageLength;
        protected ConnectionKeep ConnectionKeep;

        public bool Connected { get; private set; }
        public string DevicePath { get; private set; }
        /// <summary>
        /// 0 USB, 1 BLE.
        /// </summary>
        public int ConnectionType { get; private set; }

        public abstract Variable Variable { get; }

        private readonly AutoResetEvent resolveEvent = new AutoResetEvent(false);
        private readonly object sendLock = new object();
        private readonly object linkLock = new object();
        private readonly bool keepConnection;
        private TcpClient link;
        private volatile bool watching;
        private volatile bool keepBLE;

        protected Connection(string key)
        {
            CheckKey(key);
        }

        protected Connection(string key, ConnectedDevice hidDevice)
        {
            CheckKey(key);
            Open(hidDevice.DevicePath, 0);
        }

        protected Connection(string key, bool KeepConnection)
        {
            keepConnection = KeepConnection;
            CheckKey(key);
        }

        /// <summary>
        /// Stands in for the maker's key validation, which no key here passes.
        /// </summary>
        private static void CheckKey(string key)
        {
            throw new Exception("Key Fail!");
        }

        protected virtual int GetTimeout(byte Command, ref Command Result)
        {
            return 1000;
        }

        protected virtual void InitBLE()
        {
            ConnectionKeep?.Start();
        }

        protected abstract byte[] GetEffectiveByte(byte[] Bytes);

        protected abstract void Resolve(byte[] EffectiveByte, AutoResetEvent ResolveEvent);

        protected void CallOnReceived(Command command)
        {
            OnReceived?.Invoke(command);
        }

        protected void CallOnReceivedRaw(byte[] bytes)
        {
            OnReceivedRaw?.Invoke(bytes);
        }

        protected void ReceivedMessage(byte[] frame)
        {
            Resolve(GetEffectiveByte(frame), resolveEvent);
        }

        internal (bool, Command) Send(byte[] Message, int? Timeout, int RetryTimes, bool WaitResponse)
        {
            lock (sendLock)
            {
                if (!Connected)
                {
                    return (false, new Command());
                }
                for (int i = 0; i < RetryTimes; i++)
                {
                    command = new Command();
                    resolveEvent.Reset();
                    Write(Message);
                    if (!WaitResponse || resolveEvent.WaitOne(Timeout ?? GetTimeout(Message[4], ref command)))
                    {
                        return (true, command);
                    }
                }
                return (false, command);
            }
        }

        public Task<(bool, Command)> SendMessageAsync(byte[] Message)
        {
            return Task.Run(() => Send(Message, null, 1, true));
        }

        private void Write(byte[] message)
        {
            NetworkStream stream = link.GetStream();
            for (int offset = 0; offset < message.Length; offset += ReportSize - 2)
            {
                byte[] report = new byte[ReportSize];
                report[1] = (byte)Math.Min(ReportSize - 2, message.Length - offset);
                Array.Copy(message, offset, report, 2, report[1]);
                stream.Write(report, 0, ReportSize);
            }
        }

        /// <summary>
        /// Connects to address (host:port) and starts reading its reports.
        /// </summary>
        private bool Open(string address, int connectionType)
        {
            TcpClient client = new TcpClient();
            try
            {
                int colon = address.LastIndexOf(':');
                client.Connect(address.Substring(0, colon), int.Parse(address.Substring(colon + 1)));
            }
            catch (Exception)
            {
                client.Close();
                return false;
            }
            lock (linkLock)
            {
                link = client;
                ConnectionType = connectionType;
                DevicePath = address;
                Connected = true;
            }
            new Thread(() => ReadLoop(client, connectionType)) { IsBackground = true }.Start();
            return true;
        }

        /// <summary>
        /// A USB report goes whole to ReceivedMessage. Over BLE its payload is passed to Resolve in
        /// notifications of the BLE packet size, which carry no length byte.
        /// </summary>
        private void ReadLoop(TcpClient client, int connectionType)
        {
            byte[] report = new byte[ReportSize];
            try
            {
                Stream stream = client.GetStream();
                while (ReadReport(stream, report))
                {
                    if (connectionType == 0)
                    {
                        ReceivedMessage((byte[])report.Clone());
                        continue;
                    }
                    for (int offset = 0; offset < report[1]; offset += Variable.BLE.PacketSize)
                    {
                        byte[] notification = new byte[Math.Min(Variable.BLE.PacketSize, report[1] - offset)];
                        Array.Copy(report, 2 + offset, notification, 0, notification.Length);
                        Resolve(notification, resolveEvent);
                    }
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            string address = DevicePath;
            if (Drop(client) && connectionType == 1 && keepConnection)
            {
                while (keepBLE && !Open(address, 1))
                {
                    Thread.Sleep(1000);
                }
                if (keepBLE)
                {
                    InitBLE();
                }
            }
        }

        private static bool ReadReport(Stream stream, byte[] report)
        {
            for (int read = 0, n; read < report.Length; read += n)
            {
                n = stream.Read(report, read, report.Length - read);
                if (n <= 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Closes client if it is still the link, and then raises OnDisConnected.
        /// </summary>
        private bool Drop(TcpClient client)
        {
            lock (linkLock)
            {
                if (client == null || link != client)
                {
                    return false;
                }
                link = null;
                Connected = false;
            }
            try
            {
                // On Mono, closing a socket that another thread reads from may wait for that read.
                client.Client.Shutdown(SocketShutdown.Both);
            }
            catch (SocketException) { }
            client.Close();
            ConnectionKeep?.Stop();
            OnDisConnected?.Invoke();
            return true;
        }

        /// <summary>
        /// Looks for the device about once a second, and connects to it whenever it answers.
        /// </summary>
        public void InitDeviceWatcher()
        {
            watching = true;
            new Thread(() =>
            {
                while (watching)
                {
                    if (!Connected && Open(Environment.GetEnvironmentVariable("CONNECTION_DEVICE"), 0))
                    {
                        OnConnected?.Invoke();
                    }
                    Thread.Sleep(1000);
                }
            }) { IsBackground = true }.Start();
        }

        public void HID_Disconnect()
        {
            watching = false;
            Drop(link);
        }

        /// <summary>
        /// id is the address of the device.
        /// </summary>
        public Task<(bool Connected, string ErrorMessage)> ConnectWithBLE(string id, bool pair)
        {
            return Task.Run(() =>
            {
                if (!Open(id, 1))
                {
                    return (false, Unreachable);
                }
                keepBLE = true;
                if (pair)
                {
                    PairingHelper.Pair(id);
                }
                InitBLE();
                return (true, (string)null);
            });
        }

        public Task DisconnectWithBLE(bool unpair)
        {
            return Task.Run(async () =>
            {
                keepBLE = false;
                string id = DevicePath;
                Drop(link);
                if (unpair)
                {
                    await PairingHelper.UnpairDeviceAsync(id);
                }
            });
        }
    }
}
