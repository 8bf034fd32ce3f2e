using System;
using System.Collections.Concurrent;
using System.Linq;
using Connection;
using Connection.Class;
using EvvoTix;
using EvvoTix.Class;
using EvvoTix.Enum;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Every library command, through EvvoTix connected to the device stand-in.
    /// </summary>
    public class DeviceTests : IDisposable
    {
        private readonly DeviceRun run = new DeviceRun();
        private readonly EvvoTix.EvvoTix evvo;
        /// <summary>
        /// Replaced by Measure, so each run's events are checked on their own.
        /// </summary>
        private ConcurrentQueue<Command> received = new ConcurrentQueue<Command>();

        public DeviceTests()
        {
            evvo = run.Connect();
            evvo.OnReceived += x => received.Enqueue(x);
        }

        public void Dispose() => run.Dispose();

        /// <summary>
        /// Fails the test unless the request was answered.
        /// </summary>
        private object Send(byte[] request)
        {
            var result = evvo.SendMessage(request, null, 1, true);
            Assert.True(result.Item1);
            return result.Item2.Data;
        }

        private void Measure(Enum_HistoryMode mode)
        {
            received = new ConcurrentQueue<Command>();
            // The start reply decodes to the mode and format that were sent.
            Assert.Equal((mode, Enum_DataFormat.NoOutput), Send(SendMessage.ToCommand.StartRemoteMeasurement(mode, Enum_DataFormat.NoOutput)));
            // The start reply does not mean the run ended; wait for a status event that reports
            // Completed.
            Wait.Until(() => received.Any(x => (x.Data as Remote_Measurement_Status)?.Status == Enum_Status.Completed));
        }

        [Fact]
        public void ReadsDecodeTheDevice()
        {
            var info = (UserInfo)Send(SendMessage.ToCommand.userInfoRead());
            Assert.Equal(("V1.0.3", "103", new DateTimeOffset(new DateTime(2024, 5, 20)), 250), (info.ProtocolID, info.FMVersion, info.FMDate, info.MaxMemory));
            Assert.Equal((true, true, true, true, 4.5f), (info.PWV, info.ABI, info.CBP, info.Afib, info.BatteryVoltage));
            // A reply with no firmware date (month 0), decoded west of UTC.
            var noDate = new byte[50];
            // Byte 4 is the userInfoRead code; the other bytes, including the firmware month, are
            // zero apart from byte 45.
            noDate[4] = 0x05;
            noDate[45] = 10;
            string zone = Environment.GetEnvironmentVariable("TZ");
            // West of UTC, turning DateTime.MinValue into a local DateTimeOffset throws, so this
            // checks that the no-date path avoids that.
            Environment.SetEnvironmentVariable("TZ", "America/New_York");
            // TimeZoneInfo caches the local zone; clearing the cache makes the TZ change take
            // effect.
            TimeZoneInfo.ClearCachedData();
            try
            {
                Assert.Equal(DateTimeOffset.MinValue, ((UserInfo)ReceiveMessage.Resolve(noDate).Data).FMDate);
            }
            finally
            {
                // Restored even when the assert fails, so later tests see the original zone.
                Environment.SetEnvironmentVariable("TZ", zone);
                TimeZoneInfo.ClearCachedData();
            }
            var setting = (Setting_BPM)Send(SendMessage.ToCommand.settingRead_BPM());
            Assert.Equal((170, Enum_HI_infPressure.Auto, 60, 60, 3), (setting.Height, setting.HI_infPressure, setting.RestTime, setting.IntervalTime, setting.AutoMeasureNumber));
            var device = (DeviceID_and_Info)Send(SendMessage.ToCommand.deviceIDRead());
            Assert.Equal(("001A2B3C4D5E", Enum_ConnectType.USB_And_BT, 42, 40), (device.ID, device.ConnectType, device.R_Mea_times, device.L_Mea_times));
            // Only the right-arm error counts are checked.
            Assert.Equal(new[] { 1, 0, 0, 0, 0 }, device.ErrorCountR);
            // The device clock must be within two seconds of the host clock.
            Assert.InRange((DateTime)Send(SendMessage.ToCommand.timeRead()), DateTime.Now.AddSeconds(-2), DateTime.Now);
            Assert.Equal("OV2024000123", Send(SendMessage.ToCommand.deviceSNRead()));
            var function = (Setting_BPM_Function)Send(SendMessage.ToCommand.settingRead_BPM_Function());
            Assert.Equal((true, true, true, true), (function.Fun_SEL_CBP, function.Fun_SEL_ABI, function.Fun_SEL_PWV, function.Fun_SEL_AFIB));
            Assert.Equal((true, false, Enum_AMPM.o12, false), (function.Fun_SEL_Bluetooth, function.Fun_SEL_UnitKpa, function.Fun_SEL_AMPM, function.Fun_SEL_RS232));
            Assert.Equal("Office Vascular", Send(SendMessage.ToCommand.bluetoothnameRead()));
        }

        [Fact]
        public void WritesAreSeenInTheNextRead()
        {
            Send(SendMessage.ToCommand.userIDWrite("Patient 7"));
            Assert.Equal("Patient 7", ((UserInfo)Send(SendMessage.ToCommand.userInfoRead())).UserID);

            var written = new Setting_BPM { Height = 181, HI_infPressure = Enum_HI_infPressure.mmHg220, RestTime = 300, IntervalTime = 90, AutoMeasureNumber = 5, SoftSWSET1 = 0xA5 };
            Send(SendMessage.ToCommand.settingWrite_BPM(written));
            var read = (Setting_BPM)Send(SendMessage.ToCommand.settingRead_BPM());
            Assert.Equal((181, Enum_HI_infPressure.mmHg220, 300, 90, 5), (read.Height, read.HI_infPressure, read.RestTime, read.IntervalTime, read.AutoMeasureNumber));
            // 0xA5 sets bits 0, 2, 5 and 7; SW_SEL_silent and SW_Kpa must read back clear.
            Assert.Equal((true, false, true, Enum_AMPM.o12, Enum_PressureUnit.mmHg, true), (read.SW_hide, read.SW_SEL_silent, read.SW_AVG_no_include_first, read.SW_AMPM, read.SW_Kpa, read.SW_SkipRest));

            Send(SendMessage.ToCommand.timeWrite(new DateTime(2031, 2, 3, 4, 5, 6)));
            // Allows up to two seconds for the clock running between the write and the read.
            Assert.InRange((DateTime)Send(SendMessage.ToCommand.timeRead()), new DateTime(2031, 2, 3, 4, 5, 6), new DateTime(2031, 2, 3, 4, 5, 8));
        }

        [Fact]
        public void WritesRejectValuesThatDoNotFit()
        {
            // 31 characters is one over the 30-byte field.
            Assert.Throws<EvvoTix.VascularException.WrongSettingException>(() => SendMessage.ToCommand.userIDWrite(new string('x', 31)));
            // 256 is one past the one-byte height field.
            Assert.Throws<EvvoTix.VascularException.WrongSettingException>(() => SendMessage.ToCommand.settingWrite_BPM(new Setting_BPM { Height = 256 }));
            // Negative values are rejected, not wrapped.
            Assert.Throws<EvvoTix.VascularException.WrongSettingException>(() => SendMessage.ToCommand.settingWrite_BPM(new Setting_BPM { RestTime = -1 }));
        }

        [Fact]
        public void RemoteMeasurementFillsTheHistoryAndItsWaves()
        {
            // With AutoMeasureNumber 1 the result reports one measurement, and it reports the
            // height set here.
            Send(SendMessage.ToCommand.settingWrite_BPM(new Setting_BPM { Height = 165, AutoMeasureNumber = 1 }));
            Measure(Enum_HistoryMode.RightArmAndLeftLeg);
            // The start reply comes first, then status events with the single result (0x28) among
            // them.
            Assert.Equal(new[] { 0x25, 0x27, 0x28, 0x27, 0x27 }, received.Select(x => (int)x.CMD));
            Assert.Equal(new[] { Enum_Status.Measuring, Enum_Status.Resting, Enum_Status.Completed }, received.Select(x => x.Data).OfType<Remote_Measurement_Status>().Select(x => x.Status).ToArray());
            // The third event is the 0x28 result.
            var result = (MData_Measurement)received.ElementAt(2).Data;
            Assert.Equal((Enum_HistoryMode.RightArmAndLeftLeg, 1, 1.06, 165), (result.Mode, result.History_Measurement_Times, result.MData.ABI, result.MData.Height));
            Assert.Equal((119, 121, false, false, false), (result.MData.R.Systole, result.MData.L.Systole, result.MData.InfoStatus.LowBattery, result.MData.R.LowBattery, result.MData.L.LowBattery));
            Assert.InRange(result.MData.Time, DateTimeOffset.Now.AddMinutes(-2), DateTimeOffset.Now);
            // This second run sets the history mode and adds the second record.
            Measure(Enum_HistoryMode.LeftArm);

            var history = (DRecord)Send(SendMessage.ToCommand.dataReadAll());
            Assert.Equal((Enum_HistoryMode.LeftArm, 2), (history.HistoryMode, history.MDatas.Count));
            // A left-arm-only record has no right-arm data.
            Assert.Null(history.MDatas[1].R);
            Assert.Equal((false, false, false), (history.MDatas[0].InfoStatus.LowBattery, history.MDatas[0].R.LowBattery, history.MDatas[1].L.LowBattery));
            // One record of 2025-03-10 09:30 whose byte 39 also sets bit 7, the low battery flag.
            var lowBattery = new byte[57];
            // Byte 4 stays 0, the dataReadALL code; the record starts at byte 12.
            lowBattery[7] = 1;
            lowBattery[13] = 120;
            lowBattery[28] = 121;
            // These are record bytes 39 to 42.
            new byte[] { 0x81, 0x93, 0x52, 0x5E }.CopyTo(lowBattery, 12 + 39);
            var record = ((DRecord)ReceiveMessage.Resolve(lowBattery).Data).MDatas.Single();
            Assert.Equal((true, true, true, new DateTime(2025, 3, 10, 9, 30, 0)), (record.InfoStatus.LowBattery, record.R.LowBattery, record.L.LowBattery, record.Time.DateTime));
            // Record 1 holds the ABI wave and record 2 the CBP wave; wave indexes count from 1.
            Assert.Equal(new[] { 1 }, history.GetABIWaveIndex());
            Assert.Equal(new[] { 2 }, history.GetCBPWaveIndex());

            var abi = (WaveData)Send(SendMessage.ToCommand.dataRead(1, Enum_DataFormat.Hz16));
            // At 16 Hz both ABI traces hold 32 samples.
            Assert.Equal((Enum_WaveType.ABI, 32, 32, 4), (abi.WaveType, abi.Data[0].Count, abi.Data[1].Count, abi.CalCBP.Count));
            var cbp = (WaveData)Send(SendMessage.ToCommand.dataRead(2, Enum_DataFormat.Hz256));
            // At 256 Hz there are 512 samples, and the second trace is empty for SingleCBP.
            Assert.Equal((Enum_WaveType.SingleCBP, 512, 0), (cbp.WaveType, cbp.Data[0].Count, cbp.Data[1].Count));
            Assert.Equal(new[] { 113, 43, 103, 303 }, cbp.CalCBP);
            // Only two records exist, so index 3 gets a NACK (0x91) rather than an exception.
            Assert.Equal(0x91, evvo.SendMessage(SendMessage.ToCommand.dataRead(3, Enum_DataFormat.Hz16), null, 1, true).Item2.CMD);

            Send(SendMessage.ToCommand.dataClear());
            Assert.Empty(((DRecord)Send(SendMessage.ToCommand.dataReadAll())).MDatas);
        }

        [Fact]
        public void StopEndsARunningMeasurementOnly()
        {
            Send(SendMessage.ToCommand.StartRemoteMeasurement(Enum_HistoryMode.RightArm, Enum_DataFormat.NoOutput));
            // A second start while one is running is refused with a NACK.
            Assert.Equal(0x91, evvo.SendMessage(SendMessage.ToCommand.StartRemoteMeasurement(Enum_HistoryMode.RightArm, Enum_DataFormat.NoOutput), null, 1, true).Item2.CMD);
            Assert.Equal(Enum_StopResult.MeasurementStopped, Send(SendMessage.ToCommand.StopRemoteMeasurement()));
            // A second stop finds nothing running.
            Assert.Equal(Enum_StopResult.NotMeasuring, Send(SendMessage.ToCommand.StopRemoteMeasurement()));
        }

        [Fact]
        public void DeviceGoneAndBackDisconnectsAndReconnects()
        {
            bool connected = true;
            // These handlers are added after connecting, so only the drop and the return are seen.
            evvo.OnDisConnected += () => connected = false;
            evvo.OnConnected += () => connected = true;
            run.Device.Stop();
            Wait.Until(() => !connected && !evvo.Connected);
            // Send must report failure while disconnected, even with three tries.
            Assert.False(evvo.SendMessage(SendMessage.ToCommand.timeRead(), null, 3, true).Item1);
            run.Device.Start();
            // The connection must come back with no call from the test.
            Wait.Until(() => connected && evvo.Connected);
            Assert.Equal("Office Vascular", Send(SendMessage.ToCommand.bluetoothnameRead()));
        }
    }
}
