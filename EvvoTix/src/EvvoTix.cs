/*
 * Device driver built on Connection.Connection. It rebuilds framed packets from received chunks
 * and hands each complete one to ReceiveMessage.Resolve. Resolve drops bytes before the
 * Header/Device pair when a packet starts, and fills the inherited messageReceiced buffer until
 * the big-endian length at bytes 2–3 is met. It then checks the checksum and either delivers the
 * command and sets the caller's ResolveEvent, or holds the packet and starts a 300 ms one-shot
 * timer. While a packet is held, later chunks go to a tail buffer that keeps any RemoteStatus
 * packet. OnDebounceElapsed then delivers the held packet, possibly that status packet, and sets
 * the event, with all shared state guarded by _debounceLock.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Connection.Class;
using Connection.USB;
using System.Threading.Tasks;
using System.Timers;
using EvvoTix.Enum;

namespace EvvoTix
{
    /// <summary>
    /// Office Vascular
    /// </summary>
    public class EvvoTix : Connection.Connection
    {
        /// <summary>
        /// First two bytes of every packet; Resolve and CollectTailPacket only start a packet where
        /// Header is directly followed by Device.
        /// </summary>
        private const byte Header = 0x4d;
        private const byte Device = 0x43;
        /// <summary>
        /// Packet held by ScheduleDebounce until the timer fires; while it is non-null, later
        /// chunks are routed to CollectTailPacket.
        /// </summary>
        private byte[] _pendingPacketBytes;
        /// <summary>
        /// Wait handle of the sender whose reply is held; OnDebounceElapsed sets it after delivery.
        /// </summary>
        private AutoResetEvent _pendingResolveEvent;
        /// <summary>
        /// One-shot timer created on first use and then reused; its Elapsed handler runs on a
        /// thread-pool thread, not the receive thread.
        /// </summary>
        private System.Timers.Timer _resolveDebounceTimer;
        /// <summary>
        /// Set from byte 6 of each StartRemoteMeasurement reply, true when that byte is 0, and
        /// applies to every MeasurementResults packet until the next such reply.
        /// </summary>
        private bool _isNeedPending;
        /// <summary>
        /// Last checksum-valid RemoteStatus packet found by CollectTailPacket while a packet is
        /// held; delivered after the main packet or dropped.
        /// </summary>
        private byte[] _pendingStatusPacket;

        public const string BLEName = "Office Vascular";

        /// <summary>
        /// Overrides the wait for four commands; every other command falls through to the base
        /// value, and Result is not read here.
        /// </summary>
        protected override int GetTimeout(byte Command, ref Command Result)
        {
            switch ((Enum_Command)Command)
            {
                case Enum_Command.userIDWrite:
                    return 5000;
                case Enum_Command.dataClear:
                    return 10000;
                case Enum_Command.StopRemoteMeasurement:
                    return 2000;
                case Enum_Command.dataRead:
                    return 15000;
            }
            return base.GetTimeout(Command, ref Result);
        }

        public override Connection.Variable Variable { get; } = new Connection.Variable(BaudRate.BaudRate115200, 0x4D9, 46420u, new Connection.Variable.BLE_Information(BLEName, "65520", "65521", "65522", 20));
        /// <summary>
        /// Guards the pending fields, _tailBuffer and the inherited message buffer; Resolve holds
        /// it for its whole run and CollectTailPacket re-enters it on the same thread, which
        /// Monitor allows.
        /// </summary>
        private readonly object _debounceLock = new object();
        /// <summary>
        /// Bytes received while a packet is held, kept until a whole packet can be cut out of them.
        /// </summary>
        private readonly List<byte> _tailBuffer = new List<byte>();

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="key">Serial Port Name 或 Device Path</param>
        public EvvoTix(string key) : base(key) { }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="key">Serial Port Name 或 Device Path</param>
        public EvvoTix(string key, ConnectedDevice hidDevice) : base(key, hidDevice) { }

        /// <summary>
        /// Before the base BLE setup, installs a ConnectionKeep with an interval of 1.4 minutes (84
        /// s) and an action that sends a deviceIDRead request.
        /// </summary>
        protected override void InitBLE()
        {
            ConnectionKeep = new ConnectionKeep(TimeSpan.FromMinutes(1.4), async () =>
            {
                await SendMessageAsync(SendMessage.ToCommand.deviceIDRead()).ConfigureAwait(false);
            });
            base.InitBLE();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="key">Serial Port Name 或 Device Path</param>
        /// <param name="KeepConnection">斷線後要繼續連線</param>
        public EvvoTix(string key, bool KeepConnection) : base(key, KeepConnection) { }

        /// <summary>
        /// Byte 1 holds the payload count and the payload starts at byte 2, so [a, 3, x, y, z, ...]
        /// yields [x, y, z]; bytes beyond the count are ignored.
        /// </summary>
        protected override byte[] GetEffectiveByte(byte[] Bytes)
        {
            byte[] Result = new byte[Bytes[1]];
            Array.Copy(Bytes, 2, Result, 0, Bytes[1]);
            return Result;
        }

        /// <summary>
        /// Each call replaces the held packet and event and restarts the timer, so only the last
        /// packet of a burst is delivered, interval ms after it arrived. Two MeasurementResults 100
        /// ms apart with interval 300 fire once, 300 ms after the second, carrying the second
        /// packet.
        /// </summary>
        private void ScheduleDebounce(byte[] packetBytes, AutoResetEvent resolveEvent, double interval)
        {
            lock (_debounceLock)
            {
                _pendingPacketBytes = packetBytes;
                _pendingResolveEvent = resolveEvent;
                if (_resolveDebounceTimer == null)
                {
                    _resolveDebounceTimer = new System.Timers.Timer(interval) { AutoReset = false };
                    _resolveDebounceTimer.Elapsed += OnDebounceElapsed;
                }
                // Stop then Start resets the countdown even while the timer is already running.
                _resolveDebounceTimer.Stop();
                _resolveDebounceTimer.Interval = interval;
                _resolveDebounceTimer.Start();
            }
        }

        private void CollectTailPacket(byte[] EffectiveByte)
        {
            lock (_debounceLock)
            {
                // Collects only while the held packet is a MeasurementResults; during a held
                // StopRemoteMeasurement the chunk is dropped.
                if (_pendingPacketBytes == null || _pendingPacketBytes[4] != (byte)Enum_Command.MeasurementResults)
                {
                    return;
                }
                _tailBuffer.AddRange(EffectiveByte);
                while (true)
                {
                    int headerIdx = -1;
                    // Finds the first Header/Device pair anywhere in the buffer.
                    for (int i = 0; i + 1 < _tailBuffer.Count; i++)
                    {
                        if (_tailBuffer[i] == Header && _tailBuffer[i + 1] == Device)
                        {
                            headerIdx = i;
                            break;
                        }
                    }
                    if (headerIdx == -1)
                    {
                        // With no pair found, only the last byte is kept, since it may be a Header
                        // whose Device byte has not arrived yet.
                        if (_tailBuffer.Count > 1)
                        {
                            _tailBuffer.RemoveRange(0, _tailBuffer.Count - 1);
                        }
                        break;
                    }
                    if (headerIdx > 0)
                    {
                        _tailBuffer.RemoveRange(0, headerIdx);
                    }
                    // Four bytes are needed to read the big-endian length, and the whole packet is
                    // length + 4 bytes, so length 10 needs 14 bytes.
                    if (_tailBuffer.Count < 4) { break; }
                    int dataLength = _tailBuffer[2] * 256 + _tailBuffer[3];
                    if (_tailBuffer.Count < dataLength + 4) { break; }
                    List<byte> tailPacket = _tailBuffer.GetRange(0, dataLength + 4);
                    _tailBuffer.RemoveRange(0, dataLength + 4);
                    // Packets that fail the checksum or carry another command are discarded; a
                    // later valid status overwrites an earlier one.
                    if (PrivateFunction.ChecksumOK(tailPacket) && tailPacket[4] == (byte)Enum_Command.RemoteStatus)
                    {
                        _pendingStatusPacket = tailPacket.ToArray();
                    }
                }
            }
        }

        /// <summary>
        /// A NACK reply is exactly 8 bytes with the NACK code at byte 5; the command at byte 4 is
        /// not checked.
        /// </summary>
        private static bool IsNACK(byte[] packet)
        {
            return packet.Length == 8 && packet[5] == (byte)Enum_Command.NACK;
        }

        /// <summary>
        /// True only for a MeasurementResults payload whose right or left Code contains "5"; any
        /// other data or missing sides give false.
        /// </summary>
        private static bool IsEmptyBattery(Command command)
        {
            if (!(command?.Data is Class.MData_Measurement measurement) || measurement.MData is null)
            {
                return false;
            }
            return measurement.MData.R?.Code.Contains("5") == true || measurement.MData.L?.Code.Contains("5") == true;
        }

        /// <summary>
        /// Pending state and the receive buffer are taken and cleared under the lock that Resolve
        /// also holds, and handlers run outside it. The main packet is delivered first. The held
        /// status packet follows only if no side code contains "5". The event is set last, so the
        /// waiting sender is released after both.
        /// </summary>
        private void OnDebounceElapsed(object sender, ElapsedEventArgs e)
        {
            byte[] packetBytes;
            byte[] statusBytes;
            AutoResetEvent resolveEvent;
            lock (_debounceLock)
            {
                packetBytes = _pendingPacketBytes;
                statusBytes = _pendingStatusPacket;
                resolveEvent = _pendingResolveEvent;
                _pendingPacketBytes = null;
                _pendingStatusPacket = null;
                _pendingResolveEvent = null;
                _tailBuffer.Clear();
                // A firing that finds nothing held delivers nothing and sets no event.
                if (packetBytes == null) { return; }
                // The held packet is still in the inherited buffer, because Resolve returned
                // before clearing it; resetting here lets the next packet start empty.
                messageReceiced.Clear();
                messageLength = 0;
            }
            command = ReceiveMessage.Resolve(packetBytes);
            // Taken from the main packet before command is overwritten by the status packet's
            // result.
            bool empty = IsEmptyBattery(command);

            CallOnReceived(command);

            if (statusBytes != null && !empty)
            {
                command = ReceiveMessage.Resolve(statusBytes);
                CallOnReceived(command);
            }

            resolveEvent?.Set();
        }

        protected override void Resolve(byte[] EffectiveByte, AutoResetEvent ResolveEvent)
        {
            lock (_debounceLock)
            {
                // Raw chunks are reported before any framing, including chunks that are later
                // dropped.
                CallOnReceivedRaw(EffectiveByte);
                // Only at the start of a packet: skip to the first Header that is immediately
                // followed by Device. In [0x00, 0x4D, 0x43, ...] the search stops at index 1 and
                // the chunk is cut to start there; with no such pair, or a Header only as the last
                // byte, the chunk stays as it is.
                if (messageLength == 0 && messageReceiced.Count == 0)
                {
                    int startIndex = 0;
                    while (startIndex != -1)
                    {
                        startIndex = Array.IndexOf(EffectiveByte, Header, startIndex);
                        if (startIndex != -1)
                        {
                            if (EffectiveByte.Length >= startIndex + 2)
                            {
                                if (EffectiveByte[startIndex + 1] == Device)
                                {
                                    break;
                                }
                                // A Header not followed by Device is skipped and the search goes
                                // on one byte later.
                                startIndex += 1;
                            }
                            else
                            {
                                startIndex = -1;
                            }
                        }
                    }

                    if (startIndex > 0)
                    {
                        byte[] NewBytes = new byte[EffectiveByte.Length - startIndex];
                        Array.Copy(EffectiveByte, startIndex, NewBytes, 0, EffectiveByte.Length - startIndex);
                        EffectiveByte = NewBytes;
                    }
                }

                // A chunk opening a packet is taken only if its second byte is Device; a one-byte
                // chunk holding just Header is kept so the pair can complete with the next chunk.
                if (messageLength == 0 && EffectiveByte[0] == Header)
                {
                    if (EffectiveByte.Length > 1)
                    {
                        if (EffectiveByte[1] == Device)
                        {
                            messageReceiced.AddRange(EffectiveByte);
                        }
                    }
                    else
                    {
                        messageReceiced.AddRange(EffectiveByte);
                    }
                }
                else if (_pendingPacketBytes != null)
                {
                    // While a packet is held, messageLength stays non-zero, so every later chunk
                    // lands here and goes to the tail buffer instead of the message buffer.
                    CollectTailPacket(EffectiveByte);
                }
                else
                {
                    // Continuation of a packet in progress, or a chunk that did not open with
                    // Header.
                    messageReceiced.AddRange(EffectiveByte);
                }

                // Length is read once, from bytes 2–3 big-endian: 0x00, 0x0A gives 10, so the
                // packet is complete at 14 bytes.
                if (messageLength == 0 && messageReceiced.Count >= 4 && messageReceiced[0] == Header && messageReceiced[1] == Device)
                {
                    messageLength = messageReceiced[2] * 256 + messageReceiced[3];
                }

                if (messageLength != 0)
                {
                    // An exact-length buffer whose checksum fails is kept; the next chunk makes it
                    // longer than the declared size, which leads to the split branch below.
                    if (messageReceiced.Count == (messageLength + 4) && PrivateFunction.ChecksumOK(messageReceiced))
                    {
                        byte[] packetBytes = messageReceiced.ToArray();
                        // Byte 6 of a StartRemoteMeasurement reply decides whether later
                        // MeasurementResults packets are held.
                        if (packetBytes[4] == (byte)Enum_Command.StartRemoteMeasurement)
                        {
                            if (packetBytes[6] == 0)
                            {
                                _isNeedPending = true;
                            }
                            else
                            {
                                _isNeedPending = false;
                            }
                        }
                        if (packetBytes[4] == (byte)Enum_Command.MeasurementResults && _isNeedPending)
                        {
                            // Held for 300 ms without clearing the buffer or setting ResolveEvent;
                            // OnDebounceElapsed does both later.
                            ScheduleDebounce(packetBytes, ResolveEvent, 300);
                            return;
                        }

                        // A stop reply that is not a NACK is held the same way; a NACK stop reply
                        // falls through and is delivered at once.
                        if (packetBytes[4] == (byte)Enum_Command.StopRemoteMeasurement && !IsNACK(packetBytes))
                        {
                            ScheduleDebounce(packetBytes, ResolveEvent, 300);
                            return;
                        }

                        command = ReceiveMessage.Resolve(messageReceiced.ToArray());
                        CallOnReceived(command);
                        messageReceiced.Clear();
                        messageLength = 0;
                        // RemoteStatus packets are delivered without setting ResolveEvent, so a
                        // waiting sender is released only by its own reply.
                        if (packetBytes[4] != (byte)Enum_Command.RemoteStatus)
                        {
                            ResolveEvent.Set();
                        }
                    }
                    else if (messageReceiced.Count > messageLength + 4)
                    {
                        // The buffer holds more than one packet: the first messageLength + 4 bytes
                        // become NewData and the rest is the remainder. With messageLength 4 and
                        // 11 bytes buffered, NewData is 8 bytes and NewBytes becomes [0x00, 0x03,
                        // r0, r1, r2].
                        byte[] NewData = new byte[messageLength + 4];
                        List<byte> NewBytes = new List<byte>();
                        Array.Copy(messageReceiced.ToArray(), NewData, messageLength + 4);
                        byte[] remainder = new byte[messageReceiced.Count - (messageLength + 4)];
                        messageReceiced.CopyTo(messageLength + 4, remainder, 0, remainder.Length);
                        // The two-byte prefix puts the remainder count at byte 1 and the data from
                        // byte 2, the layout GetEffectiveByte reads.
                        NewBytes.AddRange(new byte[] { 0x00, (byte)remainder.Length });
                        NewBytes.AddRange(remainder);

                        // The first packet is delivered only if its checksum passes and nothing is
                        // held; otherwise it is dropped and ResolveEvent is not set.
                        if (PrivateFunction.ChecksumOK(new List<byte>(NewData)))
                        {
                            if (_pendingPacketBytes == null)
                            {
                                command = ReceiveMessage.Resolve(NewData);
                                CallOnReceived(command);
                                messageReceiced.Clear();
                                messageLength = 0;
                                ResolveEvent.Set();
                            }
                        }
                        // The buffer is reset in every case before the remainder is handled.
                        messageReceiced.Clear();
                        messageLength = 0;

                        // The remainder is fed back through ReceivedMessage only if some byte of
                        // NewBytes equals Header, otherwise it is discarded; this still runs under
                        // _debounceLock.
                        if (NewBytes.IndexOf(Header) != -1)
                        {
                            messageReceiced.Clear();
                            ReceivedMessage(NewBytes.ToArray());
                        }
                    }
                }
            }
        }
    }
}
