using System;
using System.Windows.Forms;
using EvvoTix;
using System.Data;
using System.Reflection;
using System.Linq;
using System.Collections.Generic;
using Connection.Class;
using System.Threading.Tasks;
using EvvoTix.Enum;
using System.Text;
using Connection;

namespace EvvoTix_API_Demo_Customer
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// A single chart form is created with Form1, and every waveform read draws into it.
        /// </summary>
        readonly Form_Chart form_Chart = new Form_Chart();
        private EvvoTix.EvvoTix Office_Vascular;
        public Form1()
        {
            FormClosing += Form_Closing;
            InitializeComponent();

            // The title shows the demo assembly name and version, then the name and version of the
            // library that defines EvvoTix.
            Assembly myAssembly = Assembly.GetExecutingAssembly();
            Assembly DLLAssembly = Assembly.GetAssembly(typeof(EvvoTix.EvvoTix));
            AssemblyName ASN = DLLAssembly.GetName();
            Text = $"{myAssembly.GetName().Name}  v{myAssembly.GetName().Version}           {ASN.Name}  v{ASN.Version}";
            // Each default is an index into the designer item lists. For example, index 1 of the
            // "False"/"True" lists selects "True", and comboBox_AutoMeasureNumber index 2 selects
            // "3".
            comboBox_SW_AFib.SelectedIndex = 1;
            comboBox_SW_AMPM.SelectedIndex = 0;
            comboBox_SW_hide.SelectedIndex = 1;
            comboBox_SW_CBP.SelectedIndex = 1;
            comboBox_SW_Kpa.SelectedIndex = 0;
            comboBox_SW_SEL_silent.SelectedIndex = 1;
            comboBox_SW_SkipRest.SelectedIndex = 0;
            comboBox_Fun_SEL_AFIB.SelectedIndex = 1;
            comboBox_Fun_SEL_AMPM.SelectedIndex = 1;
            comboBox_AutoMeasureNumber.SelectedIndex = 2;
            comboBox_Fun_SEL_Bluetooth.SelectedIndex = 1;
            comboBox_Fun_SEL_CBP.SelectedIndex = 1;
            comboBox_Fun_SEL_RS232.SelectedIndex = 0;
            comboBox_Fun_SEL_UnitKpa.SelectedIndex = 1;
            comboBox_SW_AVG_no_include_first.SelectedIndex = 0;
            comboBox_ConnectType.SelectedIndex = 0;
            comboBox_HI_infPressure.SelectedIndex = 0;
            comboBox_Fun_SEL_ABI.SelectedIndex = 1;
            comboBox_HistoryMode.SelectedIndex = 0;
        }
        private void Form_Closing(object sender, FormClosingEventArgs e)
        {
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            comboBox_Select_Command.SelectedIndex = 0;
            // Index 1 selects "16Hz" as the default waveform format.
            comboBox_DataFormat_DataRead.SelectedIndex = 1;
        }

        private void Office_Vascular_OnReceived(Command command)
        {
            richTextBox1.BeginInvoke((MethodInvoker)delegate
            {
                StringBuilder sb = new StringBuilder(richTextBox1.Text);
                switch ((Enum_Command)command.CMD)
                {
                    case Enum_Command.StartRemoteMeasurement:
                        // The builder is cleared and then refilled from the box after the append,
                        // so the final assignment keeps the appended lines.
                        sb.Clear();
                        richTextBox1.Focus();
                        richTextBox1.AppendText(Environment.NewLine);
                        richTextBox1.AppendText("Start Remote Measurement,DataFormat is " + ((ValueTuple<Enum_HistoryMode, Enum_DataFormat>)command.Data).ToString());
                        sb.Append(richTextBox1.Text);
                        break;
                    case Enum_Command.StopRemoteMeasurement:
                        sb.Clear();
                        richTextBox1.AppendText(Environment.NewLine);
                        richTextBox1.AppendText("Stop Remote Measurement," + ((Enum_StopResult)command.Data).ToString());
                        sb.Append(richTextBox1.Text);
                        break;
                    case Enum_Command.RemoteStatus:
                        sb.Append(Environment.NewLine);
                        sb.Append("call back RemoteStatus");
                        GlobalFunction.PrintAllProperties(command, ref sb, null, 0, true);
                        break;
                    case Enum_Command.MeasurementResults:
                        sb.Append(Environment.NewLine);
                        sb.Append("call back MeasurementResults");
                        GlobalFunction.PrintAllProperties(command, ref sb, null, 0, true);
                        break;
                    default:
                        break;
                }
                richTextBox1.Text = sb.ToString();
            });
        }

        /// <summary>
        /// Invoke runs synchronously on the UI thread. It throws if a control's handle is gone, for
        /// example while the form is closing, and the empty catch ignores that.
        /// </summary>
        private void Office_Vascular_OnDisConnected()
        {
            try
            {
                Label_DevicePath.Invoke((MethodInvoker)delegate ()
                {
                    Label_DevicePath.Text = "";
                });
                button_Send.Invoke((MethodInvoker)delegate
                {
                    button_Send.Enabled = false;
                });
            }
            catch
            {
            }
        }
        /// <summary>
        /// The DevicePath read is wrapped because the getter may throw. The UI update still runs on
        /// the UI thread through Invoke.
        /// </summary>
        private void Office_Vascular_OnConnected()
        {
            Label_DevicePath.Invoke((MethodInvoker)delegate ()
            {
                try
                {
                    Label_DevicePath.Text = Office_Vascular.DevicePath;
                }
                catch
                {
                }
            });
            button_Send.Invoke((MethodInvoker)delegate
            {
                button_Send.Enabled = true;
            });
        }


        internal void Button_Send_Click(object sender, EventArgs e)
        {
            (bool, Command) result;
            // Output is collected here and written once at the end, replacing the whole text box.
            StringBuilder strbuilder = new StringBuilder();
            // Each case number is the item index in comboBox_Select_Command, so inserting or
            // reordering designer items shifts every case. Index 14 is the "=== Protocol ID"
            // separator line, which falls to default and sends nothing; index 15 is the serial
            // number read.
            switch (comboBox_Select_Command.SelectedIndex)
            {
                case 0:
                    {
                        result = Office_Vascular.SendMessage(SendMessage.ToCommand.dataReadAll(), null, 3, true);
                        // NACK is tested before Item1, so a NACK reply is reported as "NACK"
                        // rather than as a missing callback. Every case below repeats this order.
                        if (result.Item2.CMD == ((byte)Enum_Command.NACK))
                        {
                            strbuilder.Append("NACK");
                            break;
                        }
                        if (!result.Item1)
                        {
                            strbuilder.Append("No call back,Please try again");
                            break;
                        }
                        comboBox_Index_dataRead.Items.Clear();
                        var _data = (EvvoTix.Class.DRecord)result.Item2.Data;
                        // ABI wave indices are added first and CBP wave indices after them.
                        // Cast<object> is needed because AddRange takes an object array.
                        comboBox_Index_dataRead.Items.AddRange(_data.GetABIWaveIndex().Cast<object>().ToArray());
                        comboBox_Index_dataRead.Items.AddRange(_data.GetCBPWaveIndex().Cast<object>().ToArray());
                        try
                        {
                            // Setting index 0 on an empty list throws, and the catch leaves
                            // SelectedIndex at -1. Case 1 then answers "Choose an ID" instead of
                            // sending.
                            comboBox_Index_dataRead.SelectedIndex = 0;
                        }
                        catch { }
                        GlobalFunction.PrintAllProperties(result.Item2, ref strbuilder);
                        break;
                    }
                case 1:
                    {
                        if (comboBox_Index_dataRead.SelectedIndex == -1)
                        {
                            strbuilder.Append("Choose an ID");
                            break;
                        }
                        if (comboBox_DataFormat_DataRead.SelectedIndex == -1)
                        {
                            strbuilder.Append("Choose an format");
                            break;
                        }
                        // SelectedItem is unboxed as int, so the index list must hold the ints
                        // added in case 0. The format cast relies on the item order "No(0)",
                        // "16Hz", "256Hz", "1024Hz" equalling the Enum_DataFormat values.
                        result = Office_Vascular.SendMessage(SendMessage.ToCommand.dataRead((int)comboBox_Index_dataRead.SelectedItem, (Enum_DataFormat)comboBox_DataFormat_DataRead.SelectedIndex), null, 3, true);
                        if (result.Item2.CMD == ((byte)Enum_Command.NACK))
                        {
                            strbuilder.Append("NACK");
                            break;
                        }
                        if (!result.Item1)
                        {
                            strbuilder.Append("No call back,Please try again");
                            break;
                        }
                        var _WaveData = (EvvoTix.Class.WaveData)result.Item2.Data;
                        GlobalFunction.PrintAllProperties(result.Item2, ref strbuilder, null, 0, true);
                        // Both charts are cleared so that each read replaces the previous
                        // waveform. For a non-CBP wave chart2 stays empty, and chart1 shows R from
                        // Data[0] and L from Data[1].
                        form_Chart.chart1.Series.Clear();
                        form_Chart.chart2.Series.Clear();
                        if (_WaveData.WaveType == Enum_WaveType.SingleCBP)
                        {
                            form_Chart.chart1.Series.Add("CBP");
                            form_Chart.chart1.Series[0].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
                            form_Chart.chart1.Series[0].Points.DataBindY(_WaveData.Data[0]);
                            form_Chart.chart2.Series.Add("CalCBP");
                            form_Chart.chart2.Series[0].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
                            form_Chart.chart2.Series[0].Points.DataBindY(_WaveData.CalCBP);
                        }
                        else
                        {
                            form_Chart.chart1.Series.Add("R");
                            form_Chart.chart1.Series[0].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
                            form_Chart.chart1.Series[0].Points.DataBindY(_WaveData.Data[0]);
                            form_Chart.chart1.Series.Add("L");
                            form_Chart.chart1.Series[1].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
                            form_Chart.chart1.Series[1].Points.DataBindY(_WaveData.Data[1]);
                        }

                        break;
                    }
                case 2:
                    {
                        result = Office_Vascular.SendMessage(SendMessage.ToCommand.dataClear(), null, 3, true);
                        if (result.Item2.CMD == ((byte)Enum_Command.NACK))
                        {
                            strbuilder.Append("NACK");
                            break;
                        }
                        if (!result.Item1)
                        {
                            strbuilder.Append("No call back,Please try again");
                            break;
                        }
                        strbuilder.Append("Memory have clear!");
                        break;
                    }
                case 3:
                    {
                        result = Office_Vascular.SendMessage(SendMessage.ToCommand.userInfoRead(), null, 3, true);
                        if (result.Item2.CMD == ((byte)Enum_Command.NACK))
                        {
                            strbuilder.Append("NACK");
                            break;
                        }
                        if (!result.Item1)
                        {
                            strbuilder.Append("No call back,Please try again");
                            break;
                        }
                        var _userInfo = (EvvoTix.Class.UserInfo)result.Item2.Data;
                        textBox_NewID.Text = _userInfo.UserID;
                        GlobalFunction.PrintAllProperties(result.Item2, ref strbuilder);
                        break;
                    }
                case 4:
                    {
                        result = Office_Vascular.SendMessage(SendMessage.ToCommand.userIDWrite(textBox_NewID.Text), null, 3, true);
                        if (result.Item2.CMD == ((byte)Enum_Command.NACK))
                        {
                            strbuilder.Append("NACK");
                            break;
                        }
                        if (!result.Item1)
                        {
                            strbuilder.Append("No call back,Please try again");
                            break;
                        }
                        strbuilder.Append("New ID have writed");
                        break;
                    }
                case 5:
                    {
                        result = Office_Vascular.SendMessage(SendMessage.ToCommand.settingRead_BPM(), null, 3, true);
                        if (result.Item2.CMD == ((byte)Enum_Command.NACK))
                        {
                            strbuilder.Append("NACK");
                            break;
                        }
                        if (!result.Item1)
                        {
                            strbuilder.Append("No call back,Please try again");
                            break;
                        }
                        var _Setting_BPM = (EvvoTix.Class.Setting_BPM)result.Item2.Data;
                        textBox_Height.Text = _Setting_BPM.Height.ToString();
                        // SelectedItem is matched against the item strings, so ToString output
                        // must equal a designer entry. For example, a bool gives "True" or "False"
                        // and Enum_AMPM gives "o24" or "o12".
                        comboBox_HI_infPressure.SelectedItem = Enum_HI_infPressureExt.GetString(_Setting_BPM.HI_infPressure);
                        textBox_IntervalTime.Text = _Setting_BPM.IntervalTime.ToString();
                        comboBox_AutoMeasureNumber.SelectedItem = _Setting_BPM.AutoMeasureNumber.ToString();
                        textBox_RestTime.Text = _Setting_BPM.RestTime.ToString();
                        comboBox_SW_AFib.SelectedItem = _Setting_BPM.SW_AFib.ToString();
                        comboBox_SW_AMPM.SelectedItem = _Setting_BPM.SW_AMPM.ToString();
                        comboBox_SW_hide.SelectedItem = _Setting_BPM.SW_hide.ToString();
                        comboBox_SW_CBP.SelectedItem = _Setting_BPM.SW_CBP.ToString();
                        comboBox_SW_Kpa.SelectedItem = _Setting_BPM.SW_Kpa.ToString();
                        comboBox_SW_SEL_silent.SelectedItem = _Setting_BPM.SW_SEL_silent.ToString();
                        comboBox_SW_AVG_no_include_first.SelectedItem = _Setting_BPM.SW_AVG_no_include_first.ToString();
                        comboBox_SW_SkipRest.SelectedItem = _Setting_BPM.SW_SkipRest.ToString();
                        GlobalFunction.PrintAllProperties(result.Item2, ref strbuilder);
                        break;
                    }
                case 6:
                    {
                        // Text that is empty or not a whole number is rejected here, because the
                        // int.Parse calls for these three boxes run outside the try block below,
                        // which wraps only the send.
                        if (!int.TryParse(textBox_Height.Text, out _) || !int.TryParse(textBox_IntervalTime.Text, out _) || !int.TryParse(textBox_RestTime.Text, out _))
                        {
                            strbuilder.Append("Please fill Setting_BPM column");
                            break;
                        }
                        var _Setting_BPM = new EvvoTix.Class.Setting_BPM
                        {
                            Height = int.Parse(textBox_Height.Text),
                        };
                        // The TryParse result is ignored. An item that does not parse leaves the
                        // out value at the enum's default of 0, and that value is written.
                        Enum_HI_infPressure.TryParse((string)comboBox_HI_infPressure.SelectedItem, out Enum_HI_infPressure _Enum_HI_infPressure);
                        _Setting_BPM.HI_infPressure = _Enum_HI_infPressure;
                        _Setting_BPM.IntervalTime = int.Parse(textBox_IntervalTime.Text);
                        // AutoMeasureNumber items are "1" to "6", so this parse always gets
                        // digits.
                        _Setting_BPM.AutoMeasureNumber = int.Parse(comboBox_AutoMeasureNumber.SelectedItem.ToString());
                        _Setting_BPM.RestTime = int.Parse(textBox_RestTime.Text);
                        // bool.Parse depends on the designer items being exactly "False" and
                        // "True".
                        _Setting_BPM.SW_AFib = bool.Parse(comboBox_SW_AFib.SelectedItem.ToString());
                        _Setting_BPM.SW_AMPM = (Enum_AMPM)Enum.Parse(typeof(Enum_AMPM), comboBox_SW_AMPM.SelectedItem.ToString());
                        _Setting_BPM.SW_hide = bool.Parse(comboBox_SW_hide.SelectedItem.ToString());
                        _Setting_BPM.SW_CBP = bool.Parse(comboBox_SW_CBP.SelectedItem.ToString());
                        _Setting_BPM.SW_Kpa = (Enum_PressureUnit)Enum.Parse(typeof(Enum_PressureUnit), comboBox_SW_Kpa.SelectedItem.ToString());
                        _Setting_BPM.SW_SEL_silent = bool.Parse(comboBox_SW_SEL_silent.SelectedItem.ToString());
                        _Setting_BPM.SW_AVG_no_include_first = bool.Parse(comboBox_SW_AVG_no_include_first.SelectedItem.ToString());
                        _Setting_BPM.SW_SkipRest = bool.Parse(comboBox_SW_SkipRest.SelectedItem.ToString());
                        try
                        {
                            result = Office_Vascular.SendMessage(SendMessage.ToCommand.settingWrite_BPM(_Setting_BPM), null, 3, true);
                            if (result.Item2.CMD == ((byte)Enum_Command.NACK))
                            {
                                strbuilder.Append("NACK");
                                break;
                            }
                            if (!result.Item1)
                            {
                                strbuilder.Append("No call back,Please try again");
                                break;
                            }
                            strbuilder.Append("Write Success!");
                            break;
                        }
                        catch (Exception error)
                        {
                            strbuilder.Append(error.Message);
                            break;
                        }
                    }
                case 7:
                    {
                        result = Office_Vascular.SendMessage(SendMessage.ToCommand.deviceIDRead(), null, 3, true);
                        if (result.Item2.CMD == ((byte)Enum_Command.NACK))
                        {
                            strbuilder.Append("NACK");
                            break;
                        }
                        if (!result.Item1)
                        {
                            strbuilder.Append("No call back,Please try again");
                            break;
                        }
                        var _Device = (EvvoTix.Class.DeviceID_and_Info)result.Item2.Data;
                        textBox_DeviceID.Text = _Device.ID;
                        // USB_Only maps to item 0 and every other connect type maps to item 1,
                        // "USB and BT both".
                        comboBox_ConnectType.SelectedIndex = _Device.ConnectType == Enum_ConnectType.USB_Only ? 0 : 1;
                        GlobalFunction.PrintAllProperties(result.Item2, ref strbuilder);
                        break;
                    }
                case 8:
                    {
                        result = Office_Vascular.SendMessage(SendMessage.ToCommand.timeRead(), null, 3, true);
                        if (result.Item2.CMD == ((byte)Enum_Command.NACK))
                        {
                            strbuilder.Append("NACK");
                            break;
                        }
                        if (!result.Item1)
                        {
                            strbuilder.Append("No call back,Please try again");
                            break;
                        }
                        var dt = (DateTime)result.Item2.Data;
                        // DateTimePicker rejects any Value before its minimum of 1753-01-01 with
                        // an exception, so the device time is clamped to that date here. The text
                        // output below still prints the unclamped value.
                        dateTimePicker_Device_Time.Value = new DateTime(Math.Max(dt.Ticks, new DateTime(1753, 1, 1).Ticks));
                        if (dt.Ticks < new DateTime(1753, 1, 1).Ticks)
                        {
                            strbuilder.Append("Datetimepicker can't be set to before 1753/1/1 value,so show 1753/1/1" + Environment.NewLine);
                        }
                        strbuilder.AppendLine(dt.ToString("yyyy-MM-dd HH:mm:ss"));
                        break;
                    }
                case 9:
                    {
                        result = Office_Vascular.SendMessage(SendMessage.ToCommand.timeWrite(dateTimePicker_Device_Time.Value), null, 3, true);
                        if (result.Item2.CMD == ((byte)Enum_Command.NACK))
                        {
                            strbuilder.Append("NACK");
                            break;
                        }
                        if (!result.Item1)
                        {
                            strbuilder.Append("No call back,Please try again");
                            break;
                        }
                        strbuilder.Append("Time had been sync");
                        break;
                    }
                case 10:
                    {
                        result = Office_Vascular.SendMessage(SendMessage.ToCommand.settingRead_BPM_Function(), null, 3, true);
                        if (result.Item2.CMD == ((byte)Enum_Command.NACK))
                        {
                            strbuilder.Append("NACK");
                            break;
                        }
                        if (!result.Item1)
                        {
                            strbuilder.Append("No call back,Please try again");
                            break;
                        }
                        var _Setting_BPM_Function = (EvvoTix.Class.Setting_BPM_Function)result.Item2.Data;
                        comboBox_Fun_SEL_AFIB.SelectedItem = _Setting_BPM_Function.Fun_SEL_AFIB.ToString();
                        comboBox_Fun_SEL_AMPM.SelectedItem = _Setting_BPM_Function.Fun_SEL_AMPM.ToString();
                        comboBox_Fun_SEL_Bluetooth.SelectedItem = _Setting_BPM_Function.Fun_SEL_Bluetooth.ToString();
                        comboBox_Fun_SEL_CBP.SelectedItem = _Setting_BPM_Function.Fun_SEL_CBP.ToString();
                        comboBox_Fun_SEL_RS232.SelectedItem = _Setting_BPM_Function.Fun_SEL_RS232.ToString();
                        comboBox_Fun_SEL_UnitKpa.SelectedItem = _Setting_BPM_Function.Fun_SEL_UnitKpa.ToString();
                        comboBox_Fun_SEL_ABI.SelectedItem = _Setting_BPM_Function.Fun_SEL_ABI.ToString();
                        comboBox_Fun_SEL_PWV.SelectedItem = _Setting_BPM_Function.Fun_SEL_PWV.ToString();
                        GlobalFunction.PrintAllProperties(result.Item2, ref strbuilder);
                        break;
                    }
                case 11:
                    {
                        result = Office_Vascular.SendMessage(SendMessage.ToCommand.bluetoothnameRead(), null, 3, true);
                        if (result.Item2.CMD == ((byte)Enum_Command.NACK))
                        {
                            strbuilder.Append("NACK");
                            break;
                        }
                        if (!result.Item1)
                        {
                            strbuilder.Append("No call back,Please try again");
                            break;
                        }
                        var _bluetoothname = (string)result.Item2.Data;
                        textBox_BTName.Text = _bluetoothname;
                        strbuilder.Append(_bluetoothname);
                        break;
                    }
                case 12:
                    {
                        try
                        {
                            // The history mode is cast from SelectedIndex, so the designer item
                            // order, starting at "RightArm" = 0, must match Enum_HistoryMode. The
                            // data format is always NoOutput.
                            result = Office_Vascular.SendMessage(SendMessage.ToCommand.StartRemoteMeasurement((Enum_HistoryMode)comboBox_HistoryMode.SelectedIndex, Enum_DataFormat.NoOutput), null, 3, true);
                            if (result.Item2.CMD == ((byte)Enum_Command.NACK))
                            {
                                strbuilder.Append("NACK");
                                break;
                            }
                            if (!result.Item1)
                            {
                                strbuilder.Append("No call back,Please try again");
                                break;
                            }
                            break;
                        }
                        catch (Exception error)
                        {
                            strbuilder.Append(error.Message);
                            break;
                        }
                    }
                case 13:
                    {
                        result = Office_Vascular.SendMessage(SendMessage.ToCommand.StopRemoteMeasurement(), null, 3, true);
                        // This case has no NACK check. Whenever Item1 is true, Data is cast
                        // straight to Enum_StopResult.
                        if (!result.Item1)
                        {
                            strbuilder.Append("No call back,Please try again");
                            break;
                        }
                        else
                        {
                            strbuilder.Append(((Enum_StopResult)result.Item2.Data).ToString());
                        }
                        break;
                    }
                case 15:
                    {
                        result = Office_Vascular.SendMessage(SendMessage.ToCommand.deviceSNRead(), null, 3, true);
                        if (result.Item2.CMD == ((byte)Enum_Command.NACK))
                        {
                            strbuilder.Append("NACK");
                            break;
                        }
                        if (!result.Item1)
                        {
                            strbuilder.Append("No call back,Please try again");
                            break;
                        }
                        var _sn= (string)result.Item2.Data;
                        textBox_SN.Text = _sn;
                        strbuilder.Append("SN:"+_sn);
                        break;
                    }
                default:
                    break;
            }
            richTextBox1.Text = strbuilder.ToString();
        }

        private void Button1_Click(object sender, EventArgs e)
        {
            // This only shows the shared chart form; case 1 of the send handler fills it.
            form_Chart.Show();
        }

        private void DeviceIDCheck(object sender, KeyPressEventArgs e)
        {
            try
            {
                // KeyChar 8 is backspace and is always allowed. Any other key must parse as one
                // hex digit, otherwise Handled drops it, so only 0-9, a-f and A-F reach the
                // 12-character box.
                if (e.KeyChar != 8)
                    Convert.ToInt32(e.KeyChar.ToString(), 16);
            }
            catch
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The OS check runs first because BLE needs the WinRT API on Windows 10 1803 or later.
        /// </summary>
        private async void Button_BLE_Click(object sender, EventArgs e)
        {
            if (!GlobalFunction.WinRT_API_Support)
            {
                MessageBox.Show("Operating system requires Windows 10 1803 or higher!");
                return;
            }
            Form_BLE_Discover form_BLE_Discover = new Form_BLE_Discover();
            form_BLE_Discover.ShowDialog();
            switch (form_BLE_Discover.BLEAction)
            {
                case BLEAction.Connect:
                    // Office_Vascular is non-null here only because button_BLE stays disabled
                    // until Button2_Click has created an instance. The old HID connection is
                    // closed before the instance is replaced.
                    Office_Vascular.HID_Disconnect();
                    Office_Vascular = new EvvoTix.EvvoTix(textBox_key.Text, true);
                    Office_Vascular.OnDisConnected += Office_Vascular_OnDisConnected;
                    Office_Vascular.OnReceived += Office_Vascular_OnReceived;
                        // This matches the library's error text exactly, so any change to that
                        // wording skips the message box.
                        if ((await Office_Vascular.ConnectWithBLE(form_BLE_Discover.BLE_ID, true)).ErrorMessage == "Device is unreachable (i.e. out of range or shutoff)")
                    {
                        MessageBox.Show("Please check the connection or unpair BLE, both of PC and blood pressure monitor.");
                        Office_Vascular_OnDisConnected();
                    }
                    if (Office_Vascular.Connected)
                    {
                        // The 500 ms wait comes before a timeRead probe. An exception whose
                        // message contains that error code unpairs the device and reports a
                        // disconnect.
                        await Task.Delay(500);
                        try
                        {
                            await Office_Vascular.SendMessageAsync(SendMessage.ToCommand.timeRead());
                        }
                        catch (Exception error)
                        {
                            if (error.Message.Contains("0x80650005"))
                            {
                                await PairingHelper.UnpairDeviceAsync(form_BLE_Discover.BLE_ID);
                                MessageBox.Show("Please unpair BLE on blood pressure monitor.");
                                Office_Vascular_OnDisConnected();
                                // This break leaves the switch from inside the catch, so
                                // Office_Vascular_OnConnected is never called for this connection.
                                break;
                            }
                        }
                        Office_Vascular_OnConnected();
                    }                    
                    break;
                case BLEAction.Disconnect:
                    if (Office_Vascular.ConnectionType == 1)
                    {
                        await Office_Vascular?.DisconnectWithBLE(false);
                    }
                    break;
                case BLEAction.Unpair:
                    await PairingHelper.UnpairDeviceAsync(form_BLE_Discover.BLE_ID);
                    break;
            }
        }

        private void Button2_Click(object sender, EventArgs e)
        {
            try
            {
                // The constructor checks the key. Its "Key Fail!" and any other error's message are
                // shown, leaving the buttons in their prior state.
                Office_Vascular = new EvvoTix.EvvoTix(textBox_key.Text);
                Office_Vascular.OnConnected += Office_Vascular_OnConnected;
                Office_Vascular.OnDisConnected += Office_Vascular_OnDisConnected;
                Office_Vascular.OnReceived += Office_Vascular_OnReceived;
                Office_Vascular.InitDeviceWatcher();
                button_BLE.Enabled = true;
                button_Send.Enabled = true;
                // Disabling the key box and this button means the USB instance is created only
                // once per run through this path.
                textBox_key.Enabled = false;
                (sender as Button).Enabled = false;
            }
            catch (Exception error)
            {
                if (error.Message == "Key Fail!")
                {
                    MessageBox.Show("Key Fail!");
                }
                else
                {
                    MessageBox.Show(error.Message);
                }
            }
        }
    }
}
