using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Connection.Class;
using EvvoTix_API_Demo_Customer;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Form1's jobs: a Form1 shown, with an EvvoTix taken behind the key check put into it and
    /// connected to the device stand-in as Button2_Click does.
    /// </summary>
    public class Form1Tests : IDisposable
    {
        /// <summary>
        /// Private fields and handlers of Form1 and Form_Chart are reached by reflection with these
        /// flags.
        /// </summary>
        private const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance;
        private readonly DeviceRun run = new DeviceRun();
        /// <summary>
        /// The EvvoTix constructor refuses every key, so the instance is taken through KeyGate
        /// instead.
        /// </summary>
        private readonly EvvoTix.EvvoTix evvo = KeyGate.Behind("any key");
        /// <summary>
        /// The form is built and shown on the UI thread, and every later control access goes
        /// through Ui.Run for the same reason.
        /// </summary>
        private readonly Form1 form = Ui.Run(() =>
        {
            var shown = new Form1();
            shown.Show();
            return shown;
        });

        public Form1Tests()
        {
            // Handlers are attached before InitDeviceWatcher so the first OnConnected already
            // reaches the form.
            typeof(Form1).GetField("Office_Vascular", Hidden).SetValue(form, evvo);
            evvo.OnConnected += (Action)Handler<Action>("Office_Vascular_OnConnected");
            evvo.OnDisConnected += (Action)Handler<Action>("Office_Vascular_OnDisConnected");
            evvo.OnReceived += (Action<Command>)Handler<Action<Command>>("Office_Vascular_OnReceived");
            evvo.InitDeviceWatcher();
            // Each test starts only once the form shows the device address, so every test begins
            // connected.
            Wait.Until(() => Text("Label_DevicePath") == run.Address);
        }

        public void Dispose()
        {
            // The link is closed before the form and the device run are disposed, so no event
            // reaches a disposed form.
            evvo.HID_Disconnect();
            Ui.Run(() => form.Dispose());
            run.Dispose();
        }

        /// <summary>
        /// The delegate is bound to this form instance, matching how the form's own wiring calls
        /// its handlers.
        /// </summary>
        private Delegate Handler<T>(string name) => typeof(Form1).GetMethod(name, Hidden).CreateDelegate(typeof(T), form);

        /// <summary>
        /// The search includes nested containers; an unknown name throws on [0] instead of
        /// returning null.
        /// </summary>
        private T Find<T>(string name) where T : Control => (T)form.Controls.Find(name, true)[0];

        private string Text(string name) => Ui.Run(() => Find<Control>(name).Text);

        private void Set(string name, string text) => Ui.Run(() => Find<Control>(name).Text = text);

        /// <summary>
        /// This calls the click handler directly and reads richTextBox1 right after it returns, so
        /// the reply must be written before the handler returns.
        /// </summary>
        private string Send(int command)
        {
            return Ui.Run(() =>
            {
                form.comboBox_Select_Command.SelectedIndex = command;
                form.Button_Send_Click(null, null);
                return Find<Control>("richTextBox1").Text;
            });
        }

        /// <summary>
        /// The chart is two private steps away: Form1.form_Chart, then the named field of
        /// Form_Chart.
        /// </summary>
        private Chart Chart(string name) => (Chart)typeof(Form_Chart).GetField(name, Hidden).GetValue(typeof(Form1).GetField("form_Chart", Hidden).GetValue(form));

        /// <summary>
        /// The result arrives after command 12 returns, so this polls for the Completed status.
        /// </summary>
        private void Measure(int mode)
        {
            Ui.Run(() => Find<ComboBox>("comboBox_HistoryMode").SelectedIndex = mode);
            Send(12);
            Wait.Until(() => Text("richTextBox1").Contains("Status: Completed"));
        }

        [Fact]
        public void StartsWithItsTitleAndDefaults()
        {
            Assert.Equal("EvvoTix_API_Demo_Customer  v1.0.0.0           EvvoTix  v1.0.0.0", Ui.Run(() => form.Text));
            Assert.Equal(("3", "16Hz", "Auto", "RightArm"), (Text("comboBox_AutoMeasureNumber"), Text("comboBox_DataFormat_DataRead"), Text("comboBox_HI_infPressure"), Text("comboBox_HistoryMode")));
            Assert.Equal(0, Ui.Run(() => form.comboBox_Select_Command.SelectedIndex));
        }

        [Fact]
        public void CheckShowsTheKeyRefusal()
        {
            // The message box is modal, so the click is queued with BeginInvoke; PerformClick
            // inside Ui.Run would block until the box closed.
            Ui.Run(() => form.BeginInvoke((Action)(() => Find<Button>("button2").PerformClick())));
            Form box = null;
            Wait.Until(() => (box = Ui.Run(() => Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.GetType().Name == "MessageBoxForm"))) != null);
            // The box text is found among its private field values, because no public member
            // exposes it.
            Assert.Contains("Key Fail!", box.GetType().GetFields(Hidden).Select(x => x.GetValue(box)));
            Ui.Run(() => box.Close());
            // After a refused key, the key box stays editable for another try.
            Assert.True(Ui.Run(() => Find<TextBox>("textBox_key").Enabled));
        }

        [Fact]
        public void ConnectShowsThePathAndDisconnectClearsIt()
        {
            Wait.Until(() => Ui.Run(() => Find<Button>("button_Send").Enabled));
            run.Device.Stop();
            // Stopping the device must both clear the path and disable Send.
            Wait.Until(() => Text("Label_DevicePath") == "" && !Ui.Run(() => Find<Button>("button_Send").Enabled));
        }

        [Fact]
        public void ReadCommandsFillTheirControls()
        {
            Assert.Contains("ProtocolID: V1.0.3", Send(3));
            Assert.Contains("Height: 170", Send(5));
            Assert.Equal(("170", "3", "60", "False", "mmHg"), (Text("textBox_Height"), Text("comboBox_AutoMeasureNumber"), Text("textBox_RestTime"), Text("comboBox_SW_hide"), Text("comboBox_SW_Kpa")));
            Assert.Contains("ID: 001A2B3C4D5E", Send(7));
            Assert.Equal(("001A2B3C4D5E", "USB and BT both"), (Text("textBox_DeviceID"), Text("comboBox_ConnectType")));
            // Only the date and hour are compared, since the device clock is the current time.
            Assert.StartsWith(DateTime.Now.ToString("yyyy-MM-dd HH:"), Send(8));
            Assert.Contains("Fun_SEL_AMPM: o12", Send(10));
            Assert.Equal(("o12", "False", "True"), (Text("comboBox_Fun_SEL_AMPM"), Text("comboBox_Fun_SEL_UnitKpa"), Text("comboBox_Fun_SEL_PWV")));
            Assert.Equal("Office Vascular", Send(11));
            Assert.Equal("Office Vascular", Text("textBox_BTName"));
            Assert.Equal("SN:OV2024000123", Send(15));
            Assert.Equal("OV2024000123", Text("textBox_SN"));
        }

        [Fact]
        public void WritesAreReadBack()
        {
            Set("textBox_NewID", "Patient 7");
            Assert.Equal("New ID have writed", Send(4));
            // The box is cleared first so the read-back value comes from the device and not from
            // leftover text.
            Set("textBox_NewID", "");
            Send(3);
            Assert.Equal("Patient 7", Text("textBox_NewID"));

            Set("textBox_Height", "181");
            Set("textBox_RestTime", "300");
            Ui.Run(() => Find<ComboBox>("comboBox_HI_infPressure").SelectedItem = "220");
            Ui.Run(() => Find<ComboBox>("comboBox_SW_Kpa").SelectedItem = "Kpa");
            Assert.Equal("Write Success!", Send(6));
            Set("textBox_Height", "");
            Send(5);
            Assert.Equal(("181", "300", "220", "Kpa"), (Text("textBox_Height"), Text("textBox_RestTime"), Text("comboBox_HI_infPressure"), Text("comboBox_SW_Kpa")));

            Ui.Run(() => Find<DateTimePicker>("dateTimePicker_Device_Time").Value = new DateTime(2031, 2, 3, 4, 5, 0));
            Assert.Equal("Time had been sync", Send(9));
            Assert.StartsWith("2031-02-03 04:05:0", Send(8));
        }

        [Fact]
        public void HistoryWavesFillTheChartsAndClearEmptiesIt()
        {
            // Settings are written with an auto count of 1 before measuring; the two measurements
            // that follow give records 1 and 2.
            Ui.Run(() => Find<ComboBox>("comboBox_AutoMeasureNumber").SelectedItem = "1");
            Send(6);
            Measure(3);
            Measure(0);
            Assert.Contains("HistoryMode: RightArm", Send(0));
            Assert.Equal(new object[] { 1, 2 }, Ui.Run(() => Find<ComboBox>("comboBox_Index_dataRead").Items.Cast<object>().ToArray()));
            Assert.Contains("WaveType: ABI", Send(1));
            Assert.Equal(new[] { ("R", 32), ("L", 32) }, Chart("chart1").Series.Select(x => (x.Name, x.Points.Count)));
            Ui.Run(() => Find<ComboBox>("comboBox_Index_dataRead").SelectedIndex = 1);
            Assert.Contains("WaveType: SingleCBP", Send(1));
            Assert.Equal(("CBP", 32, "CalCBP", 4), (Chart("chart1").Series[0].Name, Chart("chart1").Series[0].Points.Count, Chart("chart2").Series[0].Name, Chart("chart2").Series[0].Points.Count));
            Assert.Equal("Memory have clear!", Send(2));
            // After the memory is cleared, reading a record is refused.
            Assert.Equal("NACK", Send(1));
        }

        [Fact]
        public void RemoteMeasurementStatusAndResultsReachTheTextBox()
        {
            Measure(4);
            string shown = Text("richTextBox1");
            Assert.Contains("Start Remote Measurement,DataFormat is (RightArmAndRightLeg, NoOutput)", shown);
            Assert.Contains("Status: Measuring", shown);
            Assert.Contains("Mode: RightArmAndRightLeg", shown);
        }

        [Fact]
        public void StopAnswersWhetherAMeasurementRan()
        {
            Assert.Equal("NotMeasuring", Send(13));
            Send(12);
            // A second start during a measurement gets NACK.
            Assert.Equal("NACK", Send(12));
            Assert.Equal("MeasurementStopped", Send(13));
        }

        [Fact]
        public void ShowChartShowsTheClosedChartAgain()
        {
            Ui.Run(() => Find<Button>("button1").PerformClick());
            Assert.True(Ui.Run(() => Chart("chart1").FindForm().Visible));
            Ui.Run(() => Chart("chart1").FindForm().Close());
            Assert.False(Ui.Run(() => Chart("chart1").FindForm().Visible));
            Ui.Run(() => Find<Button>("button1").PerformClick());
            Assert.True(Ui.Run(() => Chart("chart1").FindForm().Visible));
        }

        [Fact]
        public void DeviceIDBoxTakesHexDigitsOnly()
        {
            var check = typeof(Form1).GetMethod("DeviceIDCheck", Hidden);
            // The hex letters, the digit and backspace pass (Handled false); only 'g' is
            // swallowed.
            Assert.Equal(new[] { false, false, false, false, true }, "aF9\bg".Select(key =>
            {
                var press = new KeyPressEventArgs(key);
                check.Invoke(form, new object[] { null, press });
                return press.Handled;
            }).ToArray());
        }

        [Fact]
        public void ChecksAndFailuresAreReported()
        {
            Assert.Equal("Choose an ID", Send(1));
            Set("textBox_Height", "");
            // Empty and non-numeric heights give the same message; 300 is over the byte range and
            // gets its own.
            Assert.Equal("Please fill Setting_BPM column", Send(6));
            Set("textBox_Height", "abc");
            Assert.Equal("Please fill Setting_BPM column", Send(6));
            Set("textBox_Height", "300");
            Assert.Equal("Height must be between 0 and 255", Send(6));
            run.Device.Stop();
            Wait.Until(() => Text("Label_DevicePath") == "");
            // With the device gone, a read times out with this text.
            Assert.Equal("No call back,Please try again", Send(3));
        }
    }
}
