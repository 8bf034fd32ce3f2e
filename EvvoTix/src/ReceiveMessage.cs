/*
 * Decodes one complete packet into a Connection.Class.Command, taking Device from byte 1 and CMD
 * from byte 4 and re-coding an 8-byte NACK reply as NACK. A switch on CMD then reads the payload
 * at fixed offsets counted from the packet start, so payload data begins at byte 5, and stores a
 * typed object in Data. Commands without a case leave Data unset. Multi-byte numbers are
 * big-endian. dataReadALL and MeasurementResults share a 45-byte record holding right and left
 * readings, heart rate, ABI, PTT, PWV, height, a status byte and a packed timestamp.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using EvvoTix.Class;
using EvvoTix.Enum;

namespace EvvoTix
{
    public static class ReceiveMessage
    {
        public static Connection.Class.Command Resolve(byte[] message)
        {

            Connection.Class.Command command = new Connection.Class.Command()
            {
                Device = message[1],
                CMD = message[4]
            };

            if (message[4] == (byte)Enum_Command.deviceSNRead && message[5] == 0)
            {
                command.CMD = (byte)Enum_Command.deviceSNRead;
            }

            // An 8-byte reply with 0x91 at byte 5 is a NACK and is reported as command 0x91. A
            // 0x26 reply keeps its own code, and isNack stays available to the case that reads
            // it.
            bool isNack = (message[5] == (byte)Enum_Command.NACK && message.Length == 8);
            if (isNack && message[4] != (byte)Enum_Command.StopRemoteMeasurement)
            {
                command.CMD = (byte)Enum_Command.NACK;
            }

            int i = 0;
            switch ((Enum_Command)command.CMD)
            {
                case Enum_Command.dataReadALL:
                    {
                        // Record count from bytes 6–7 read through a hex string, which is
                        // big-endian: 0x01, 0x2C gives "012C", 300.
                        int length = Convert.ToInt32((message[6].ToString("X2") + message[7].ToString("X2")), 16);

                        DRecord dRecord = new DRecord()
                        {
                            HistoryMode = (Enum_HistoryMode)message[5],
                            MDatas = new List<MData>(length),
                            HistoryBPMSetting = new HistoryBPMSetting(message[8])
                        };

                        // Records are 45 bytes each from byte 12. The loop ends at the declared
                        // count or when fewer than 44 bytes remain from i, so a short message
                        // yields fewer records. Record 2 starts at 57 and gets Index (57 − 12) /
                        // 45 + 1 = 2.
                        for (i = 12; i < ((45 * length) + 12) && (i + 44) <= message.Length; i += 45)
                        {
                            MData mData = new MData()
                            {
                                Index = ((i - 12) / 45) + 1
                            };
                            mData.MData_Enable_M_PWV = dRecord.HistoryBPMSetting.Enable_PWV;

                            // Record byte 39 feeds InfoStatus and also supplies the top two year
                            // bits below.
                            mData.InfoStatus = new InfoStatus(message[i + 39]);
                            // A side is null when its first byte is 0xFE or its systolic byte is
                            // 0; the right side uses record bytes 0–14 and the left 15–29, with
                            // bytes 4–6 of each not read.
                            if (message[i] == 0xFE || message[i + 1] == 0)
                            {
                                mData.R = null;
                            }
                            else
                            {
                                mData.R.Condition = message[i];
                                mData.R.Systole = message[i + 1];
                                mData.R.DiaStole = message[i + 2];
                                mData.R.Formula_MAP = message[i + 3];
                                mData.R.Status = new Status(message[i + 7]);
                                mData.R.MAP = message[i + 8];
                                mData.R.mean_CBP_data = (message[i + 9] * 256) + message[i + 10];
                                mData.R.PVR_length = (message[i + 11] * 256) + message[i + 12];
                                mData.R.CSBP = message[i + 13];
                                mData.R.CPP = message[i + 14];
                                mData.R.LowBattery = mData.InfoStatus.LowBattery;
                            }

                            if (message[i + 15] == 0xFE || message[i + 15 + 1] == 0)
                            {
                                mData.L = null;
                            }
                            else
                            {
                                mData.L.Condition = message[i + 15];
                                mData.L.Systole = message[i + 15 + 1];
                                mData.L.DiaStole = message[i + 15 + 2];
                                mData.L.Formula_MAP = message[i + 15 + 3];
                                mData.L.Status = new Status(message[i + 15 + 7]);
                                mData.L.MAP = message[i + 15 + 8];
                                mData.L.mean_CBP_data = (message[i + 15 + 9] * 256) + message[i + 15 + 10];
                                mData.L.PVR_length = (message[i + 15 + 11] * 256) + message[i + 15 + 12];
                                mData.L.CSBP = message[i + 15 + 13];
                                mData.L.CPP = message[i + 15 + 14];
                                mData.L.LowBattery = mData.InfoStatus.LowBattery;
                            }

                            mData.CurrentMeasureNumber = message[i + 30];
                            mData.Hr = message[i + 31];
                            // ABI arrives in hundredths: 0x00, 0x6E is 110, stored as 1.10.
                            mData.ABI = (double)(message[i + 32] * 256 + message[i + 33]) / 100;
                            mData.PTT = message[i + 34] * 256 + message[i + 35];
                            mData.PWV = message[i + 36] * 256 + message[i + 37];
                            mData.Height = message[i + 38];

                            // A zero byte 40 gives tick 0 in UTC instead of a date.
                            if (message[i + 40] == 0)
                            {
                                mData.Time = new DateTimeOffset(new DateTime(0, DateTimeKind.Utc));
                            }
                            else
                            {
                                // The timestamp is bit-packed. The year offset from 2000 is the
                                // high nibble of byte 40, with bits 0–1 of byte 39 as its top
                                // bits. Month is the low nibble of byte 40 and day the top five
                                // bits of byte 41. Hour is the low three bits of byte 41 times 4
                                // plus the top bits of byte 42, and minute is the low six bits of
                                // byte 42; seconds are always 0.
                                DateTime time = new DateTime(((((message[i + 40] & 0xF0) >> 4) | ((message[i + 39] & 0x3) << 4)) + 2000), message[i + 40] & 0xF, (message[i + 41] & 0xF8) >> 3, ((message[i + 41] & 0x7) * 4) + ((message[i + 42] & 0xC4) / 0x40), (message[i + 42] & 0x3F), 0);
                                mData.Time = time;
                            }
                            mData.ABI_Error = (ABI_Error)message[i + 43];
                            // For these two error codes PWV and PTT are cleared to 0.
                            if (mData.ABI_Error == ABI_Error.E21 || mData.ABI_Error == ABI_Error.E23)
                            {
                                mData.PWV = 0;
                                mData.PTT = 0;
                            }

                            dRecord.MDatas.Add(mData);
                        }
                        command.Data = dRecord;
                    }
                    break;
                case Enum_Command.dataRead:
                    {
                        WaveData data = new WaveData()
                        {
                            WaveType = (Enum_WaveType)message[5],
                            Format = (Enum_DataFormat)message[6]
                        };
                        // Wave samples run from byte 7 to the first occurrence of this 4-byte
                        // marker; if it is missing, only WaveType and Format are set.
                        int waveEndIndex = PrivateFunction.SearchArrayByArray(message, new byte[] { 0x15, 0xFE, 0x0A, 0x0D });

                        if (waveEndIndex != -1)
                        {
                            switch (data.WaveType)
                            {
                                case Enum_WaveType.SingleCBP:
                                    // Each sample is one big-endian 16-bit value.
                                    for (i = 7; i < waveEndIndex; i += 2)
                                    {
                                        data.Data[0].Add(message[i] * 256 + message[i + 1]);
                                    }
                                    break;
                                case Enum_WaveType.ABI:
                                    // ABI samples come as pairs of 16-bit values in tenths. The
                                    // inner i += 2 plus the loop step advance 4 bytes per pair,
                                    // with the first value going to Data[0] and the second to
                                    // Data[1].
                                    for (i = 7; i < waveEndIndex; i += 2)
                                    {
                                        data.Data[0].Add((double)(message[i] * 256 + message[i + 1]) / 10);
                                        i += 2;
                                        data.Data[1].Add((double)(message[i] * 256 + message[i + 1]) / 10);
                                    }
                                    break;
                            }
                            //計算波型 在波型後面自定義的DATA
                            for (i = waveEndIndex + 4; i < (message.Length - 2); i += 2)
                            {
                                // For any wave type, values after the marker up to the last two
                                // bytes, which hold the checksum, are read as 16-bit numbers.
                                data.CalCBP.Add(message[i] * 256 + message[i + 1]);
                            }
                        }
                        command.Data = data;
                    }
                    break;
                case Enum_Command.userInfoRead:
                    {
                        UserInfo info = new UserInfo();
                        StringBuilder ID = new StringBuilder(30);
                        // UserID is 30 bytes from byte 5, each byte taken as one char; NULs become
                        // spaces and trailing spaces are trimmed.
                        for (i = 5; i < (5 + 30); i++)
                        {
                            ID.Append((char)message[i]);
                        }
                        info.UserID = ID.ToString().Replace('\0', ' ').TrimEnd();
                        ID.Clear();
                        // Firmware version is bytes 35–37, cleaned the same way.
                        for (i = 5 + 30; i < (5 + 30 + 3); i++)
                        {
                            ID.Append((char)message[i]);
                        }
                        info.FMVersion = ID.ToString().Replace('\0', ' ').TrimEnd();

                        // The date is bytes 38–40 as year since 2000, month and day; a zero month
                        // gives DateTimeOffset.MinValue.
                        if (message[5 + 30 + 3 + 1] == 0)
                        {
                            info.FMDate = DateTimeOffset.MinValue;
                        }
                        else
                        {
                            info.FMDate = new System.DateTime((2000 + message[5 + 30 + 3]), message[5 + 30 + 3 + 1], message[5 + 30 + 3 + 2]);
                        }

                        info.MaxMemory = (message[5 + 30 + 3 + 3] * 256 + message[5 + 30 + 3 + 3 + 1]);
                        // BitArray index 0 is the lowest bit, so index 4 tests mask 0x10, 3 tests
                        // 0x08, 2 tests 0x04 and 1 tests 0x02.
                        BitArray binary = new BitArray(new byte[] { message[5 + 30 + 3 + 3 + 1 + 1] });
                        info.PWV = binary[4];
                        info.ABI = binary[3];
                        info.CBP = binary[2];
                        info.Afib = binary[1];
                        // Byte 44 is in tenths: 37 gives 3.7.
                        info.BatteryVoltage = (float)(message[5 + 30 + 3 + 3 + 1 + 1 + 1] / 10d);

                        // Byte 45's decimal digits give the first two parts and byte 46 the third,
                        // so 12 and 3 give "V1.2.3".
                        info.ProtocolID = $"V{message[5 + 30 + 3 + 3 + 1 + 1 + 1 + 1].ToString()[0]}.{message[5 + 30 + 3 + 3 + 1 + 1 + 1 + 1].ToString()[1]}.{(message[5 + 30 + 3 + 3 + 1 + 1 + 1 + 2])}";
                        info.arrhythmiaDisplay = (Enum_arrhythmiaDisplay)message[5 + 30 + 3 + 3 + 1 + 1 + 1 + 3];
                        command.Data = info;
                    }
                    break;
                case Enum_Command.settingRead_BPM:
                    {
                        // HI_infPressure is bytes 9–10 read big-endian; bytes 6–8 and 12–13 are
                        // not read.
                        Setting_BPM setting = new Setting_BPM()
                        {
                            Height = message[5],
                            HI_infPressure = (Enum_HI_infPressure)(message[9] * 256 + message[10])
                        };
                        setting.SoftSWSET1 = message[11];
                        setting.RestTime = (message[14] * 256 + message[15]);
                        setting.IntervalTime = (message[16] * 256 + message[17]);
                        setting.AutoMeasureNumber = message[18];

                        command.Data = setting;
                    }
                    break;
                case Enum_Command.deviceIDRead:
                    {
                        DeviceID_and_Info device = new DeviceID_and_Info();
                        StringBuilder id = new StringBuilder(12);
                        // Bytes 6–11 become 12 hex digits, each zero-padded, then upper-cased.
                        for (i = 6; i < 12; i++)
                        {
                            id.Append(Convert.ToString(message[i], 16).PadLeft(2, '0'));
                        }
                        device.ID = id.ToString().ToUpper();
                        device.ConnectType = (Enum_ConnectType)message[12];
                        // Three bytes combined as b14 × 4096 + b15 × 256 + b16, so 0, 1, 2 gives
                        // 258.
                        device.R_Mea_times = ((message[14] * 4096) + (message[15] * 256) + message[16]);

                        for (i = 0; i < 5; i++)
                        {
                            // Five slots of three bytes from byte 18; only the first two bytes of
                            // each slot are read (18–19, 21–22 … 30–31).
                            device.ErrorCountR[i] = (message[18 + i * 3] * 256) + message[19 + i * 3];
                        }

                        // The left side repeats the same layout, with the count at bytes 33–35 and
                        // slots from byte 37.
                        device.L_Mea_times = ((message[33] * 4096) + (message[34] * 256) + message[35]);

                        for (i = 0; i < 5; i++)
                        {
                            device.ErrorCountL[i] = (message[37 + i * 3] * 256) + message[38 + i * 3];
                        }
                        command.Data = device;
                    }
                    break;
                case Enum_Command.timeRead:
                    {
                        DateTime time;
                        // A NACK code at byte 5 gives tick 0 in UTC; otherwise bytes 6–11 are year
                        // since 2000, month, day, hour, minute and second.
                        if (message[5] == (byte)Enum_Command.NACK)
                        {
                            time = new DateTime(0, DateTimeKind.Utc);
                        }
                        else
                        {
                            time = new DateTime((2000 + message[6]), message[7], message[8], message[9], message[10], message[11]);
                        }
                        command.Data = time;
                    }
                    break;
                case Enum_Command.settingRead_BPM_Function:
                    command.Data = new Setting_BPM_Function(message[5], message[6]);
                    break;
                case Enum_Command.bluetoothnameRead:
                    {
                        StringBuilder BLE_Name = new StringBuilder(17);
                        // The name is 17 bytes from byte 5, cleaned like the user ID.
                        for (i = 5; i < (5 + 17); i++)
                        {
                            BLE_Name.Append((char)message[i]);
                        }
                        command.Data = BLE_Name.ToString().Replace('\0', ' ').TrimEnd();
                    }
                    break;
                case Enum_Command.StartRemoteMeasurement:
                    // Byte 6 here is the same byte EvvoTix.Resolve tests to decide whether
                    // MeasurementResults packets are held.
                    command.Data = (Enum_HistoryMode: (Enum_HistoryMode)message[5], Enum_DataFormat: (Enum_DataFormat)message[6]);
                    break;
                case Enum_Command.StopRemoteMeasurement:
                    // isNack was computed before the switch, because this command keeps its own
                    // code on a NACK reply.
                    command.Data = isNack ? Enum_StopResult.NotMeasuring : Enum_StopResult.MeasurementStopped;
                    break;
                case Enum_Command.RemoteStatus:
                    {
                        // Countdown and TotalMeasurementTime are big-endian 16-bit values from
                        // bytes 8–9 and 10–11.
                        Remote_Measurement_Status remote_Measurement_Status = new Remote_Measurement_Status()
                        {
                            Status = (Enum_Status)message[5],
                            Measurement_Number = message[6],
                            Measurement_Total = message[7],
                            Countdown = ((message[8] * 256) + message[9]),
                            TotalMeasurementTime = ((message[10] * 256) + message[11])
                        };
                        command.Data = remote_Measurement_Status;
                    }
                    break;
                case Enum_Command.MeasurementResults:
                    {
#pragma warning disable IDE0017
                        MData_Measurement mData_Measurement = new MData_Measurement();
#pragma warning restore IDE0017
                        // Mode is at byte 5, history count at 6–7 (big-endian through a hex
                        // string), current count at 8–9 and setting byte at 10; one record follows
                        // at byte 12.
                        mData_Measurement.Mode = (Enum_HistoryMode)message[5];
                        mData_Measurement.History_Measurement_Times = Convert.ToInt32(message[6].ToString("X2") + message[7].ToString("X2"), 16);
                        mData_Measurement.Current_Measurement_Times = (message[8] * 256) + message[9];
                        mData_Measurement.BPMSetting = new HistoryBPMSetting(message[10]);

                        i = 12;
#pragma warning disable IDE0017
                        MData mData = new MData();
#pragma warning restore IDE0017
                        // With i fixed at 12 this Index is always 0, unlike the 1-based indexes of
                        // dataReadALL.
                        mData.Index = ((i - 12) / 45);

                        // The record uses the same offsets, null rules and timestamp packing as in
                        // dataReadALL.
                        mData.InfoStatus = new InfoStatus(message[i + 39]);
                        if (message[i] == 0xFE || message[i + 1] == 0)
                        {
                            mData.R = null;
                        }
                        else
                        {
                            mData.R.Condition = message[i];
                            mData.R.Systole = message[i + 1];
                            mData.R.DiaStole = message[i + 2];
                            mData.R.Formula_MAP = message[i + 3];
                            mData.R.Status = new Status(message[i + 7]);
                            mData.R.MAP = message[i + 8];
                            mData.R.mean_CBP_data = (message[i + 9] * 256) + message[i + 10];
                            mData.R.PVR_length = (message[i + 11] * 256) + message[i + 12];
                            mData.R.CSBP = message[i + 13];
                            mData.R.CPP = message[i + 14];
                            mData.R.LowBattery = mData.InfoStatus.LowBattery;
                        }

                        if (message[i + 15] == 0xFE || message[i + 15 + 1] == 0)
                        {
                            mData.L = null;
                        }
                        else
                        {
                            mData.L.Condition = message[i + 15];
                            mData.L.Systole = message[i + 15 + 1];
                            mData.L.DiaStole = message[i + 15 + 2];
                            mData.L.Formula_MAP = message[i + 15 + 3];
                            mData.L.Status = new Status(message[i + 15 + 7]);
                            mData.L.MAP = message[i + 15 + 8];
                            mData.L.mean_CBP_data = (message[i + 15 + 9] * 256) + message[i + 15 + 10];
                            mData.L.PVR_length = (message[i + 15 + 11] * 256) + message[i + 15 + 12];
                            mData.L.CSBP = message[i + 15 + 13];
                            mData.L.CPP = message[i + 15 + 14];
                            mData.L.LowBattery = mData.InfoStatus.LowBattery;
                        }

                        mData.CurrentMeasureNumber = message[i + 30];
                        mData.Hr = message[i + 31];
                        mData.ABI = (double)(message[i + 32] * 256 + message[i + 33]) / 100;
                        mData.PTT = message[i + 34] * 256 + message[i + 35];
                        mData.PWV = message[i + 36] * 256 + message[i + 37];
                        mData.Height = message[i + 38];

                        if (message[i + 40] == 0)
                        {
                            mData.Time = new DateTimeOffset(new DateTime(0, DateTimeKind.Utc));
                        }
                        else
                        {
                            DateTime time2 = new DateTime((((message[i + 40] & 0xF0) >> 4 | (message[i + 39] & 0x3) << 4) + 2000), message[i + 40] & 0xF, (message[i + 41] & 0xF8) >> 3, ((message[i + 41] & 0x7) * 4) + (message[i + 42] & 0xC4) / 0x40, message[i + 42] & 0x3F, 0);
                            mData.Time = time2;
                        }

                        mData_Measurement.MData = mData;
                        mData.ABI_Error = (ABI_Error)message[i + 43];
                        if (mData.ABI_Error == ABI_Error.E21 || mData.ABI_Error == ABI_Error.E23)
                        {
                            mData.PWV = 0;
                            mData.PTT = 0;
                        }

                        // Set last, from the setting byte decoded above.
                        mData.MData_Enable_M_PWV = mData_Measurement.BPMSetting.Enable_PWV;
                        command.Data = mData_Measurement;
                    }
                    break;
                case Enum_Command.deviceSNRead:
                    {
                        string SN = string.Empty;
                        int Length = 0, index;
                        // The serial number is ASCII from byte 6 up to the first zero byte, at
                        // most 21 bytes (6–26); a zero at byte 10 gives 4 characters.
                        for (index = 6; index <= 26; ++index)
                        {
                            if (message[index] == 0x00)
                            {
                                break;
                            }
                            ++Length;
                        }
                        SN = Encoding.ASCII.GetString(message, 6, Length);
                        command.Data = SN;
                    }
                    break;
            }

            return command;
        }
    }
}
