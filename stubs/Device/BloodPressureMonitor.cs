// Stand-in for the "Office Vascular" blood pressure monitor: a plain stand-in, not a rebuild of the
// device. It listens on TCP for the 64-byte reports that the Connection stand-in writes (report id 0,
// payload length, payload, zero padding) and answers each request from its own state: user ID,
// settings, clock, a history of the remote measurements it ran, and a fixed identity. Measured values
// are made up from the mode and the measurement number.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Device
{
    public class BloodPressureMonitor
    {
        private const int ReportSize = 64;
        private const byte NACK = 0x91;
        private const byte Resting = 0, Measuring = 1, Completed = 2;
        private static readonly byte[] WaveEnd = { 0x15, 0xFE, 0x0A, 0x0D };

        private IPEndPoint endPoint;
        private TcpListener listener;
        private readonly List<TcpClient> clients = new List<TcpClient>();
        private readonly object stateLock = new object();

        private string userID = "";
        /// <summary>
        /// Bytes 5-18 of the settingRead_BPM reply: height, 3 reserved, inflation pressure (2),
        /// switches, 2 reserved, rest time (2), interval time (2), measurements per run.
        /// </summary>
        private byte[] setting = { 170, 0, 0, 0, 0, 0, 0x1A, 0, 0, 0, 60, 0, 60, 3 };
        private TimeSpan clockOffset = TimeSpan.Zero;
        private readonly List<byte[]> history = new List<byte[]>();
        private byte historyMode;
        private CancellationTokenSource measurement;

        public BloodPressureMonitor(IPEndPoint endPoint)
        {
            this.endPoint = endPoint;
        }

        public int Port => endPoint.Port;

        /// <summary>
        /// Listens on the end point; a port 0 is replaced by the one given, so a restart keeps it.
        /// </summary>
        public void Start()
        {
            listener = new TcpListener(endPoint);
            listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            listener.Start();
            endPoint = (IPEndPoint)listener.LocalEndpoint;
            TcpListener current = listener;
            // No thread waits in accept: on Mono, Stop may not end a listener that a thread waits on.
            new Thread(() =>
            {
                while (true)
                {
                    lock (clients)
                    {
                        if (listener != current)
                        {
                            return;
                        }
                        if (current.Pending())
                        {
                            TcpClient client = current.AcceptTcpClient();
                            clients.Add(client);
                            new Thread(() => Serve(client)) { IsBackground = true }.Start();
                        }
                    }
                    Thread.Sleep(20);
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Stops listening and drops every link, as a device switched off.
        /// </summary>
        public void Stop()
        {
            lock (clients)
            {
                listener?.Stop();
                listener = null;
                clients.ForEach(Close);
                clients.Clear();
            }
            lock (stateLock)
            {
                measurement?.Cancel();
                measurement = null;
            }
        }

        /// <summary>
        /// Shuts the link down first: on Mono, closing a socket that another thread reads from may
        /// wait for that read.
        /// </summary>
        private static void Close(TcpClient client)
        {
            try
            {
                client.Client?.Shutdown(SocketShutdown.Both);
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
            client.Close();
        }

        private void Serve(TcpClient client)
        {
            List<byte> buffer = new List<byte>();
            byte[] report = new byte[ReportSize];
            try
            {
                Stream stream = client.GetStream();
                while (ReadReport(stream, report))
                {
                    buffer.AddRange(report.Skip(2).Take(report[1]));
                    int start = buffer.FindIndex(x => x == 0x4D);
                    buffer.RemoveRange(0, start == -1 ? buffer.Count : start);
                    while (buffer.Count >= 4 && buffer.Count >= buffer[2] * 256 + buffer[3] + 4)
                    {
                        int length = buffer[2] * 256 + buffer[3] + 4;
                        byte[] request = buffer.Take(length).ToArray();
                        buffer.RemoveRange(0, length);
                        Write(client, Answer(request, client));
                    }
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            client.Close();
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
        /// Each packet starts a new report.
        /// </summary>
        private static void Write(TcpClient client, byte[] packet)
        {
            lock (client)
            {
                for (int offset = 0; offset < packet.Length; offset += ReportSize - 2)
                {
                    byte[] report = new byte[ReportSize];
                    report[1] = (byte)Math.Min(ReportSize - 2, packet.Length - offset);
                    Array.Copy(packet, offset, report, 2, report[1]);
                    client.GetStream().Write(report, 0, ReportSize);
                }
            }
        }

        private static byte[] Packet(byte command, IEnumerable<byte> payload)
        {
            List<byte> packet = new List<byte> { 0x4D, 0x43, 0, 0, command };
            packet.AddRange(payload);
            packet[2] = (byte)((packet.Count - 2) / 256);
            packet[3] = (byte)((packet.Count - 2) % 256);
            int sum = packet.Sum(x => x);
            packet.Add((byte)(sum / 256 % 256));
            packet.Add((byte)(sum % 256));
            return packet.ToArray();
        }

        private static byte[] Packet(byte command, params byte[] payload)
        {
            return Packet(command, (IEnumerable<byte>)payload);
        }

        private static byte[] Text(string text, int length)
        {
            byte[] field = new byte[length];
            Encoding.ASCII.GetBytes(text, 0, Math.Min(text.Length, length), field, 0);
            return field;
        }

        private static byte[] Word(int value)
        {
            return new byte[] { (byte)(value / 256), (byte)(value % 256) };
        }

        private byte[] Answer(byte[] request, TcpClient client)
        {
            byte command = request[4];
            int sum = request.Take(request.Length - 2).Sum(x => x) % 65536;
            if (sum != request[request.Length - 2] * 256 + request[request.Length - 1])
            {
                return Packet(command, NACK);
            }
            lock (stateLock)
            {
                DateTime now = DateTime.Now + clockOffset;
                switch (command)
                {
                    case 0x00:
                        return Packet(command, new byte[] { historyMode }.Concat(Word(history.Count)).Concat(new byte[] { HistorySetting(historyMode), 0, 0, 0 }).Concat(history.SelectMany(x => x)));
                    case 0x01:
                        return Wave(request[5] * 256 + request[6], request[7]);
                    case 0x03:
                        history.Clear();
                        return Packet(command, 0);
                    case 0x05:
                        return Packet(command, Text(userID, 30).Concat(Text("103", 3)).Concat(new byte[] { 24, 5, 20, 0, 250, 0x1E, 45, 10, 3, 0 }));
                    case 0x06:
                        userID = Encoding.ASCII.GetString(request, 5, 30).TrimEnd('\0');
                        return Packet(command, 0);
                    case 0x07:
                        return Packet(command, setting);
                    case 0x08:
                        setting = request.Skip(5).Take(14).ToArray();
                        return Packet(command, 0);
                    case 0x0B:
                        byte[] counts = { 0, 1, 2, 0, 0, 3, 0, 0, 0, 0, 0, 0, 0, 0, 0 };
                        return Packet(command, new byte[] { 0, 0x00, 0x1A, 0x2B, 0x3C, 0x4D, 0x5E, 1, 0, 0, 0, 42, 0 }.Concat(counts).Concat(new byte[] { 0, 0, 40, 0 }).Concat(counts));
                    case 0x0C:
                        return Packet(command, 0, (byte)(now.Year - 2000), (byte)now.Month, (byte)now.Day, (byte)now.Hour, (byte)now.Minute, (byte)now.Second);
                    case 0x0D:
                        clockOffset = new DateTime(2000 + request[5], request[6], request[7], request[8], request[9], request[10]) - DateTime.Now;
                        return Packet(command, 0);
                    case 0x0F:
                        return Packet(command, new byte[] { 0 }.Concat(Text("OV2024000123", 21)));
                    case 0x10:
                        return Packet(command, 0x0F, 0x05);
                    case 0x12:
                        return Packet(command, Text("Office Vascular", 17));
                    case 0x25:
                        if (measurement != null)
                        {
                            return Packet(command, NACK);
                        }
                        historyMode = request[5];
                        measurement = new CancellationTokenSource();
                        CancellationTokenSource run = measurement;
                        new Thread(() => Measure(client, request[5], run)) { IsBackground = true }.Start();
                        return Packet(command, request[5], request[6]);
                    case 0x26:
                        if (measurement == null)
                        {
                            return Packet(command, NACK);
                        }
                        measurement.Cancel();
                        measurement = null;
                        return Packet(command, 0);
                    default:
                        return Packet(command, NACK);
                }
            }
        }

        /// <summary>
        /// Arm and leg modes (3-6) measure ABI and PWV; the single-arm modes (0, 1) measure central
        /// blood pressure.
        /// </summary>
        private static bool IsABI(byte mode) => mode >= 3;

        private static byte HistorySetting(byte mode) => (byte)(IsABI(mode) ? 1 : 0);

        /// <summary>
        /// AutoMeasureNumber measurements, each a status, a result and at once a status after it,
        /// half a second apart from the echo on; then Completed.
        /// </summary>
        private void Measure(TcpClient client, byte mode, CancellationTokenSource run)
        {
            int total, rest, interval;
            lock (stateLock)
            {
                total = setting[13];
                rest = setting[9] * 256 + setting[10];
                interval = setting[11] * 256 + setting[12];
            }
            int totalTime = total * interval + rest;
            try
            {
                for (int n = 1; n <= total; n++)
                {
                    if (run.Token.WaitHandle.WaitOne(500))
                    {
                        return;
                    }
                    Write(client, Packet(0x27, new byte[] { Measuring, (byte)n, (byte)total }.Concat(Word(0)).Concat(Word(totalTime))));
                    if (run.Token.WaitHandle.WaitOne(500))
                    {
                        return;
                    }
                    byte[] result;
                    lock (stateLock)
                    {
                        if (run.IsCancellationRequested)
                        {
                            return;
                        }
                        byte[] record = Record(mode, n, DateTime.Now + clockOffset, setting[0]);
                        history.Add(record);
                        result = Packet(0x28, new byte[] { mode }.Concat(Word(history.Count)).Concat(Word(n)).Concat(new byte[] { HistorySetting(mode), 0 }).Concat(record));
                    }
                    Write(client, result);
                    Write(client, Packet(0x27, new byte[] { Resting, (byte)n, (byte)total }.Concat(Word(n < total ? interval : 0)).Concat(Word(totalTime))));
                }
                if (run.Token.WaitHandle.WaitOne(500))
                {
                    return;
                }
                Write(client, Packet(0x27, new byte[] { Completed, (byte)total, (byte)total }.Concat(Word(0)).Concat(Word(totalTime))));
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            catch (InvalidOperationException) { }
            lock (stateLock)
            {
                if (measurement == run)
                {
                    measurement = null;
                }
            }
        }

        /// <summary>
        /// One 45-byte record: right side, left side (15 bytes each; only one for a single-arm
        /// mode), measurement number, pulse, ABI, PTT, PWV, height, packed time, ABI error, one
        /// reserved byte. Byte 39 holds only the year's bits 4-5: the battery is never low.
        /// </summary>
        private static byte[] Record(byte mode, int n, DateTime time, byte height)
        {
            bool abi = IsABI(mode);
            int year = time.Year - 2000;
            return Side(mode != 1, n, abi)
                .Concat(Side(mode != 0, n + 2, abi))
                .Concat(new byte[] { (byte)n, (byte)(70 + n) })
                .Concat(Word(abi ? 105 + n : 0)).Concat(Word(abi ? 120 + n : 0)).Concat(Word(abi ? 1400 + n : 0))
                .Concat(new byte[] { height, (byte)((year >> 4) & 0x3), (byte)(((year & 0xF) << 4) | time.Month), (byte)((time.Day << 3) | (time.Hour >> 2)), (byte)(((time.Hour & 0x3) << 6) | time.Minute), 0, 0 })
                .ToArray();
        }

        private static byte[] Side(bool measured, int n, bool abi)
        {
            if (!measured)
            {
                return new byte[15];
            }
            return new byte[] { 0, (byte)(118 + n), (byte)(76 + n), (byte)(90 + n), 0, 0, 0, 0, (byte)(90 + n) }
                .Concat(Word(100 + n)).Concat(Word(300 + n))
                .Concat(new byte[] { (byte)(abi ? 0 : 110 + n), (byte)(abi ? 0 : 40 + n) }).ToArray();
        }

        /// <summary>
        /// The wave of a record at 16, 256 or 1024 Hz for two seconds: two channels in tenths for an
        /// ABI record, one for a CBP record; then the end marker and the record's CBP values.
        /// NoOutput gives neither samples nor marker.
        /// </summary>
        private byte[] Wave(int index, byte format)
        {
            byte[] record = index >= 1 && index <= history.Count ? history[index - 1] : null;
            bool abi = record != null && record[32] * 256 + record[33] != 0;
            int side = record != null && record[1] == 0 ? 15 : 0;
            if (record == null || (!abi && record[side + 13] == 0))
            {
                return Packet(0x01, NACK);
            }
            List<byte> payload = new List<byte> { (byte)(abi ? 1 : 0), format };
            if (format != 0)
            {
                int rate = format == 1 ? 16 : format == 2 ? 256 : 1024;
                for (int i = 0; i < rate * 2; i++)
                {
                    double pulse = Math.Sin(2 * Math.PI * 1.2 * i / rate);
                    if (abi)
                    {
                        payload.AddRange(Word((int)(800 + 300 * pulse)));
                        payload.AddRange(Word((int)(850 + 250 * pulse)));
                    }
                    else
                    {
                        payload.AddRange(Word((int)(90 + 30 * pulse)));
                    }
                }
                payload.AddRange(WaveEnd);
                foreach (int value in new[] { record[side + 13], record[side + 14], record[side + 9] * 256 + record[side + 10], record[side + 11] * 256 + record[side + 12] })
                {
                    payload.AddRange(Word(value));
                }
            }
            return Packet(0x01, payload);
        }
    }
}
