using System;
using System.Collections.Generic;
using System.Text;
using EvvoTix.Class;
using EvvoTix.Enum;
using EvvoTix.VascularException;

namespace EvvoTix
{
    public static class SendMessage
    {
        /// <summary>
        /// Builds the request packets: 0x4D 0x43, a big-endian count of the bytes after byte 3,
        /// the command code, the payload, and the checksum of every byte before it.
        /// </summary>
        public static class ToCommand
        {
            private static byte[] Packet(Enum_Command command, params byte[] payload)
            {
                // The 3 counts the command byte and two checksum bytes. For example, a command
                // with no payload gives 4D 43 00 03, then the command and the checksum.
                int length = payload.Length + 3;
                List<byte> packet = new List<byte> { 0x4D, 0x43, (byte)(length / 256), (byte)(length % 256), (byte)command };
                packet.AddRange(payload);
                // The checksum covers the header too, so it must be added last, after the payload.
                packet.AddRange(PrivateFunction.GetChecksum(packet));
                return packet.ToArray();
            }

            /// <summary>
            /// Throws when value does not fit a field of the given number of bytes.
            /// </summary>
            private static int Fit(string name, int value, int bytes)
            {
                // One byte allows 0 to 255, and two bytes allow 0 to 65535.
                int max = (1 << (8 * bytes)) - 1;
                if (value < 0 || value > max)
                {
                    throw new WrongSettingException($"{name} must be between 0 and {max}");
                }
                return value;
            }

            public static byte[] dataReadAll() => Packet(Enum_Command.dataReadALL);

            /// <summary>
            /// The index goes out in two big-endian bytes; for example, 300 gives 01 2C.
            /// </summary>
            public static byte[] dataRead(int index, Enum_DataFormat format) => Packet(Enum_Command.dataRead, (byte)(index / 256), (byte)(index % 256), (byte)format);

            public static byte[] dataClear() => Packet(Enum_Command.dataClear);

            public static byte[] userInfoRead() => Packet(Enum_Command.userInfoRead);

            /// <summary>
            /// The ID goes in a 30-byte ASCII field padded with NULs.
            /// </summary>
            public static byte[] userIDWrite(string id)
            {
                // Encoding.ASCII turns each non-ASCII character into one '?' byte, so the limit
                // counts characters. A null id throws here.
                byte[] bytes = Encoding.ASCII.GetBytes(id);
                if (bytes.Length > 30)
                {
                    throw new WrongSettingException("UserID must be at most 30 characters");
                }
                // A shorter ID is padded with zeros; an ID of exactly 30 leaves no terminating
                // zero.
                byte[] field = new byte[30];
                Array.Copy(bytes, field, bytes.Length);
                return Packet(Enum_Command.userIDWrite, field);
            }

            public static byte[] settingRead_BPM() => Packet(Enum_Command.settingRead_BPM);

            /// <summary>
            /// The 14 bytes are laid out as bytes 5-18 of the settingRead_BPM reply.
            /// </summary>
            public static byte[] settingWrite_BPM(Setting_BPM setting)
            {
                // Every field is range-checked first, so no byte cast below can truncate.
                int height = Fit(nameof(setting.Height), setting.Height, 1);
                // Checked as a number, so Auto goes out as 00 00 and mmHg240 as 00 F0.
                int pressure = Fit(nameof(setting.HI_infPressure), (int)setting.HI_infPressure, 2);
                int rest = Fit(nameof(setting.RestTime), setting.RestTime, 2);
                int interval = Fit(nameof(setting.IntervalTime), setting.IntervalTime, 2);
                int number = Fit(nameof(setting.AutoMeasureNumber), setting.AutoMeasureNumber, 1);
                // The layout is height, three zero bytes, pressure (big-endian), switches, two
                // zero bytes, rest, interval and count. For example, RestTime 300 gives 01 2C.
                return Packet(Enum_Command.settingWrite_BPM, (byte)height, 0, 0, 0, (byte)(pressure / 256), (byte)(pressure % 256), setting.SoftSWSET1, 0, 0,
                    (byte)(rest / 256), (byte)(rest % 256), (byte)(interval / 256), (byte)(interval % 256), (byte)number);
            }

            public static byte[] deviceIDRead() => Packet(Enum_Command.deviceIDRead);

            public static byte[] timeRead() => Packet(Enum_Command.timeRead);

            /// <summary>
            /// The year is sent as an offset from 2000 in one byte, so only 2000 to 2255 fit; 2031
            /// goes as 31. Milliseconds are dropped.
            /// </summary>
            public static byte[] timeWrite(DateTime time) => Packet(Enum_Command.timeWrite, (byte)(time.Year - 2000), (byte)time.Month, (byte)time.Day, (byte)time.Hour, (byte)time.Minute, (byte)time.Second);

            public static byte[] deviceSNRead() => Packet(Enum_Command.deviceSNRead);

            public static byte[] settingRead_BPM_Function() => Packet(Enum_Command.settingRead_BPM_Function);

            public static byte[] bluetoothnameRead() => Packet(Enum_Command.bluetoothnameRead);

            public static byte[] StartRemoteMeasurement(Enum_HistoryMode mode, Enum_DataFormat format) => Packet(Enum_Command.StartRemoteMeasurement, (byte)mode, (byte)format);

            public static byte[] StopRemoteMeasurement() => Packet(Enum_Command.StopRemoteMeasurement);
        }
    }
}
