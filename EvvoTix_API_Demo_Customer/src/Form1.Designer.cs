namespace EvvoTix_API_Demo_Customer
{
    partial class Form1
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置任何受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.Label_DevicePath = new System.Windows.Forms.Label();
            this.comboBox_Select_Command = new System.Windows.Forms.ComboBox();
            this.button_Send = new System.Windows.Forms.Button();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox_DataFormat_DataRead = new System.Windows.Forms.ComboBox();
            this.comboBox_Index_dataRead = new System.Windows.Forms.ComboBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox_NewID = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.comboBox_AutoMeasureNumber = new System.Windows.Forms.ComboBox();
            this.comboBox_HI_infPressure = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.textBox_RestTime = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.comboBox_SW_SkipRest = new System.Windows.Forms.ComboBox();
            this.comboBox_SW_Kpa = new System.Windows.Forms.ComboBox();
            this.label29 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.comboBox_SW_AMPM = new System.Windows.Forms.ComboBox();
            this.textBox_IntervalTime = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.comboBox_SW_CBP = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.comboBox_SW_AFib = new System.Windows.Forms.ComboBox();
            this.textBox_Height = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.comboBox_SW_hide = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.comboBox_SW_SEL_silent = new System.Windows.Forms.ComboBox();
            this.comboBox_SW_AVG_no_include_first = new System.Windows.Forms.ComboBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label27 = new System.Windows.Forms.Label();
            this.comboBox_Fun_SEL_AMPM = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBox_Fun_SEL_PWV = new System.Windows.Forms.ComboBox();
            this.comboBox_Fun_SEL_AFIB = new System.Windows.Forms.ComboBox();
            this.comboBox_Fun_SEL_Bluetooth = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.comboBox_Fun_SEL_UnitKpa = new System.Windows.Forms.ComboBox();
            this.comboBox_Fun_SEL_RS232 = new System.Windows.Forms.ComboBox();
            this.comboBox_Fun_SEL_ABI = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.comboBox_Fun_SEL_CBP = new System.Windows.Forms.ComboBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.dateTimePicker_Device_Time = new System.Windows.Forms.DateTimePicker();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.comboBox_ConnectType = new System.Windows.Forms.ComboBox();
            this.textBox_DeviceID = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.textBox_BTName = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.comboBox_HistoryMode = new System.Windows.Forms.ComboBox();
            this.button_BLE = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.textBox_key = new System.Windows.Forms.TextBox();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.textBox_SN = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "Device Path";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.Label_DevicePath);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 34);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(538, 52);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Device Connect";
            // 
            // Label_DevicePath
            // 
            this.Label_DevicePath.AutoSize = true;
            this.Label_DevicePath.Location = new System.Drawing.Point(82, 26);
            this.Label_DevicePath.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Label_DevicePath.Name = "Label_DevicePath";
            this.Label_DevicePath.Size = new System.Drawing.Size(0, 12);
            this.Label_DevicePath.TabIndex = 1;
            // 
            // comboBox_Select_Command
            // 
            this.comboBox_Select_Command.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Select_Command.Font = new System.Drawing.Font("新細明體", 15F);
            this.comboBox_Select_Command.FormattingEnabled = true;
            this.comboBox_Select_Command.Items.AddRange(new object[] {
            "(00h)Read all history data from BPM",
            "(01h)Read central BP memory data by index from BPM",
            "(03h)Clear the all history data of the BPM.",
            "(05h)Read user ID and version data from BPM.",
            "(06h)Write a new user ID to BPM.",
            "(07h)Read BPM setting values from BPM.",
            "(08h)Write BPM setting values to BPM.",
            "(0Bh)Read device ID and info from BPM.",
            "(0Ch)Read device Time from BPM",
            "(0Dh)Write device Time to BPM",
            "(10h)Read BPM function setting value from BPM.",
            "(12h)Read BTmodule name from BPM.",
            "(25h)Start remote measurement",
            "(26h)Stop remote measurement",
            "=== Protocol ID  >= V1.0.3   support",
            "(0Fh)Read serial number from BPM"});
            this.comboBox_Select_Command.Location = new System.Drawing.Point(14, 96);
            this.comboBox_Select_Command.Name = "comboBox_Select_Command";
            this.comboBox_Select_Command.Size = new System.Drawing.Size(448, 28);
            this.comboBox_Select_Command.TabIndex = 3;
            // 
            // button_Send
            // 
            this.button_Send.Enabled = false;
            this.button_Send.Font = new System.Drawing.Font("新細明體", 12F);
            this.button_Send.Location = new System.Drawing.Point(468, 94);
            this.button_Send.Name = "button_Send";
            this.button_Send.Size = new System.Drawing.Size(82, 33);
            this.button_Send.TabIndex = 4;
            this.button_Send.Text = "Send";
            this.button_Send.UseVisualStyleBackColor = true;
            this.button_Send.Click += new System.EventHandler(this.Button_Send_Click);
            // 
            // richTextBox1
            // 
            this.richTextBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBox1.Location = new System.Drawing.Point(635, 38);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(304, 705);
            this.richTextBox1.TabIndex = 5;
            this.richTextBox1.Text = "";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.comboBox_DataFormat_DataRead);
            this.groupBox2.Controls.Add(this.comboBox_Index_dataRead);
            this.groupBox2.Location = new System.Drawing.Point(14, 184);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox2.Size = new System.Drawing.Size(265, 63);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Read";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 21);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 7;
            this.label3.Text = "ID";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(16, 43);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 12);
            this.label2.TabIndex = 7;
            this.label2.Text = "Use ReadAll First!";
            // 
            // comboBox_DataFormat_DataRead
            // 
            this.comboBox_DataFormat_DataRead.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_DataFormat_DataRead.FormattingEnabled = true;
            this.comboBox_DataFormat_DataRead.Items.AddRange(new object[] {
            "No(0)",
            "16Hz",
            "256Hz",
            "1024Hz"});
            this.comboBox_DataFormat_DataRead.Location = new System.Drawing.Point(145, 19);
            this.comboBox_DataFormat_DataRead.Margin = new System.Windows.Forms.Padding(2);
            this.comboBox_DataFormat_DataRead.Name = "comboBox_DataFormat_DataRead";
            this.comboBox_DataFormat_DataRead.Size = new System.Drawing.Size(82, 20);
            this.comboBox_DataFormat_DataRead.TabIndex = 7;
            // 
            // comboBox_Index_dataRead
            // 
            this.comboBox_Index_dataRead.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Index_dataRead.FormattingEnabled = true;
            this.comboBox_Index_dataRead.Location = new System.Drawing.Point(41, 19);
            this.comboBox_Index_dataRead.Margin = new System.Windows.Forms.Padding(2);
            this.comboBox_Index_dataRead.Name = "comboBox_Index_dataRead";
            this.comboBox_Index_dataRead.Size = new System.Drawing.Size(93, 20);
            this.comboBox_Index_dataRead.TabIndex = 7;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.textBox_NewID);
            this.groupBox3.Location = new System.Drawing.Point(14, 251);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox3.Size = new System.Drawing.Size(265, 60);
            this.groupBox3.TabIndex = 7;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "UserID write";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 27);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 8;
            this.label4.Text = "New ID";
            // 
            // textBox_NewID
            // 
            this.textBox_NewID.Location = new System.Drawing.Point(60, 25);
            this.textBox_NewID.Margin = new System.Windows.Forms.Padding(2);
            this.textBox_NewID.MaxLength = 30;
            this.textBox_NewID.Name = "textBox_NewID";
            this.textBox_NewID.Size = new System.Drawing.Size(193, 22);
            this.textBox_NewID.TabIndex = 8;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.comboBox_AutoMeasureNumber);
            this.groupBox4.Controls.Add(this.comboBox_HI_infPressure);
            this.groupBox4.Controls.Add(this.label24);
            this.groupBox4.Controls.Add(this.label18);
            this.groupBox4.Controls.Add(this.textBox_RestTime);
            this.groupBox4.Controls.Add(this.label19);
            this.groupBox4.Controls.Add(this.label12);
            this.groupBox4.Controls.Add(this.comboBox_SW_SkipRest);
            this.groupBox4.Controls.Add(this.comboBox_SW_Kpa);
            this.groupBox4.Controls.Add(this.label29);
            this.groupBox4.Controls.Add(this.label11);
            this.groupBox4.Controls.Add(this.comboBox_SW_AMPM);
            this.groupBox4.Controls.Add(this.textBox_IntervalTime);
            this.groupBox4.Controls.Add(this.label14);
            this.groupBox4.Controls.Add(this.label10);
            this.groupBox4.Controls.Add(this.comboBox_SW_CBP);
            this.groupBox4.Controls.Add(this.label9);
            this.groupBox4.Controls.Add(this.comboBox_SW_AFib);
            this.groupBox4.Controls.Add(this.textBox_Height);
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Controls.Add(this.label13);
            this.groupBox4.Controls.Add(this.comboBox_SW_hide);
            this.groupBox4.Controls.Add(this.label16);
            this.groupBox4.Controls.Add(this.label17);
            this.groupBox4.Controls.Add(this.comboBox_SW_SEL_silent);
            this.groupBox4.Controls.Add(this.comboBox_SW_AVG_no_include_first);
            this.groupBox4.Location = new System.Drawing.Point(14, 316);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(265, 338);
            this.groupBox4.TabIndex = 8;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "BPM setting";
            // 
            // comboBox_AutoMeasureNumber
            // 
            this.comboBox_AutoMeasureNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_AutoMeasureNumber.FormattingEnabled = true;
            this.comboBox_AutoMeasureNumber.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6"});
            this.comboBox_AutoMeasureNumber.Location = new System.Drawing.Point(154, 93);
            this.comboBox_AutoMeasureNumber.Name = "comboBox_AutoMeasureNumber";
            this.comboBox_AutoMeasureNumber.Size = new System.Drawing.Size(100, 20);
            this.comboBox_AutoMeasureNumber.TabIndex = 22;
            // 
            // comboBox_HI_infPressure
            // 
            this.comboBox_HI_infPressure.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_HI_infPressure.FormattingEnabled = true;
            this.comboBox_HI_infPressure.Items.AddRange(new object[] {
            "Auto",
            "160",
            "180",
            "200",
            "220",
            "240"});
            this.comboBox_HI_infPressure.Location = new System.Drawing.Point(154, 46);
            this.comboBox_HI_infPressure.Name = "comboBox_HI_infPressure";
            this.comboBox_HI_infPressure.Size = new System.Drawing.Size(100, 20);
            this.comboBox_HI_infPressure.TabIndex = 15;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(16, 315);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(69, 12);
            this.label24.TabIndex = 0;
            this.label24.Text = "SW_SkipRest";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(16, 291);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(47, 12);
            this.label18.TabIndex = 0;
            this.label18.Text = "SW_Kpa";
            // 
            // textBox_RestTime
            // 
            this.textBox_RestTime.Location = new System.Drawing.Point(154, 116);
            this.textBox_RestTime.Name = "textBox_RestTime";
            this.textBox_RestTime.Size = new System.Drawing.Size(100, 22);
            this.textBox_RestTime.TabIndex = 1;
            this.textBox_RestTime.Text = "60";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(16, 171);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(78, 12);
            this.label19.TabIndex = 0;
            this.label19.Text = "SW_SEL_silent";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(17, 116);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(49, 12);
            this.label12.TabIndex = 0;
            this.label12.Text = "RestTime";
            // 
            // comboBox_SW_SkipRest
            // 
            this.comboBox_SW_SkipRest.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SW_SkipRest.FormattingEnabled = true;
            this.comboBox_SW_SkipRest.Items.AddRange(new object[] {
            "False",
            "True"});
            this.comboBox_SW_SkipRest.Location = new System.Drawing.Point(153, 309);
            this.comboBox_SW_SkipRest.Name = "comboBox_SW_SkipRest";
            this.comboBox_SW_SkipRest.Size = new System.Drawing.Size(100, 20);
            this.comboBox_SW_SkipRest.TabIndex = 0;
            // 
            // comboBox_SW_Kpa
            // 
            this.comboBox_SW_Kpa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SW_Kpa.FormattingEnabled = true;
            this.comboBox_SW_Kpa.Items.AddRange(new object[] {
            "Kpa",
            "mmHg"});
            this.comboBox_SW_Kpa.Location = new System.Drawing.Point(153, 285);
            this.comboBox_SW_Kpa.Name = "comboBox_SW_Kpa";
            this.comboBox_SW_Kpa.Size = new System.Drawing.Size(100, 20);
            this.comboBox_SW_Kpa.TabIndex = 0;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(16, 195);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(134, 12);
            this.label29.TabIndex = 0;
            this.label29.Text = "SW_AVG_no_include_first";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(17, 70);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(65, 12);
            this.label11.TabIndex = 0;
            this.label11.Text = "IntervalTime";
            // 
            // comboBox_SW_AMPM
            // 
            this.comboBox_SW_AMPM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SW_AMPM.FormattingEnabled = true;
            this.comboBox_SW_AMPM.Items.AddRange(new object[] {
            "o24",
            "o12"});
            this.comboBox_SW_AMPM.Location = new System.Drawing.Point(153, 261);
            this.comboBox_SW_AMPM.Name = "comboBox_SW_AMPM";
            this.comboBox_SW_AMPM.Size = new System.Drawing.Size(100, 20);
            this.comboBox_SW_AMPM.TabIndex = 0;
            // 
            // textBox_IntervalTime
            // 
            this.textBox_IntervalTime.Location = new System.Drawing.Point(154, 68);
            this.textBox_IntervalTime.Name = "textBox_IntervalTime";
            this.textBox_IntervalTime.Size = new System.Drawing.Size(100, 22);
            this.textBox_IntervalTime.TabIndex = 1;
            this.textBox_IntervalTime.Text = "60";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(16, 267);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(62, 12);
            this.label14.TabIndex = 0;
            this.label14.Text = "SW_AMPM";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(17, 24);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(36, 12);
            this.label10.TabIndex = 0;
            this.label10.Text = "Height";
            // 
            // comboBox_SW_CBP
            // 
            this.comboBox_SW_CBP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SW_CBP.FormattingEnabled = true;
            this.comboBox_SW_CBP.Items.AddRange(new object[] {
            "False",
            "True"});
            this.comboBox_SW_CBP.Location = new System.Drawing.Point(153, 213);
            this.comboBox_SW_CBP.Name = "comboBox_SW_CBP";
            this.comboBox_SW_CBP.Size = new System.Drawing.Size(100, 20);
            this.comboBox_SW_CBP.TabIndex = 0;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(17, 93);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(105, 12);
            this.label9.TabIndex = 0;
            this.label9.Text = "AutoMeasureNumber";
            // 
            // comboBox_SW_AFib
            // 
            this.comboBox_SW_AFib.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SW_AFib.FormattingEnabled = true;
            this.comboBox_SW_AFib.Items.AddRange(new object[] {
            "False",
            "True"});
            this.comboBox_SW_AFib.Location = new System.Drawing.Point(153, 237);
            this.comboBox_SW_AFib.Name = "comboBox_SW_AFib";
            this.comboBox_SW_AFib.Size = new System.Drawing.Size(100, 20);
            this.comboBox_SW_AFib.TabIndex = 0;
            // 
            // textBox_Height
            // 
            this.textBox_Height.Location = new System.Drawing.Point(154, 20);
            this.textBox_Height.Name = "textBox_Height";
            this.textBox_Height.Size = new System.Drawing.Size(100, 22);
            this.textBox_Height.TabIndex = 1;
            this.textBox_Height.Text = "120";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(17, 47);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(74, 12);
            this.label8.TabIndex = 0;
            this.label8.Text = "HI_infPressure";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(16, 243);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(51, 12);
            this.label13.TabIndex = 0;
            this.label13.Text = "SW_AFib";
            // 
            // comboBox_SW_hide
            // 
            this.comboBox_SW_hide.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SW_hide.FormattingEnabled = true;
            this.comboBox_SW_hide.Items.AddRange(new object[] {
            "False",
            "True"});
            this.comboBox_SW_hide.Location = new System.Drawing.Point(153, 141);
            this.comboBox_SW_hide.Name = "comboBox_SW_hide";
            this.comboBox_SW_hide.Size = new System.Drawing.Size(100, 20);
            this.comboBox_SW_hide.TabIndex = 0;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(16, 147);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(48, 12);
            this.label16.TabIndex = 0;
            this.label16.Text = "SW_hide";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(16, 219);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(50, 12);
            this.label17.TabIndex = 0;
            this.label17.Text = "SW_CBP";
            // 
            // comboBox_SW_SEL_silent
            // 
            this.comboBox_SW_SEL_silent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SW_SEL_silent.FormattingEnabled = true;
            this.comboBox_SW_SEL_silent.Items.AddRange(new object[] {
            "False",
            "True"});
            this.comboBox_SW_SEL_silent.Location = new System.Drawing.Point(153, 165);
            this.comboBox_SW_SEL_silent.Name = "comboBox_SW_SEL_silent";
            this.comboBox_SW_SEL_silent.Size = new System.Drawing.Size(100, 20);
            this.comboBox_SW_SEL_silent.TabIndex = 0;
            // 
            // comboBox_SW_AVG_no_include_first
            // 
            this.comboBox_SW_AVG_no_include_first.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SW_AVG_no_include_first.FormattingEnabled = true;
            this.comboBox_SW_AVG_no_include_first.Items.AddRange(new object[] {
            "False",
            "True"});
            this.comboBox_SW_AVG_no_include_first.Location = new System.Drawing.Point(153, 189);
            this.comboBox_SW_AVG_no_include_first.Name = "comboBox_SW_AVG_no_include_first";
            this.comboBox_SW_AVG_no_include_first.Size = new System.Drawing.Size(100, 20);
            this.comboBox_SW_AVG_no_include_first.TabIndex = 0;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label27);
            this.groupBox5.Controls.Add(this.comboBox_Fun_SEL_AMPM);
            this.groupBox5.Controls.Add(this.label20);
            this.groupBox5.Controls.Add(this.label25);
            this.groupBox5.Controls.Add(this.label5);
            this.groupBox5.Controls.Add(this.comboBox_Fun_SEL_PWV);
            this.groupBox5.Controls.Add(this.comboBox_Fun_SEL_AFIB);
            this.groupBox5.Controls.Add(this.comboBox_Fun_SEL_Bluetooth);
            this.groupBox5.Controls.Add(this.label23);
            this.groupBox5.Controls.Add(this.comboBox_Fun_SEL_UnitKpa);
            this.groupBox5.Controls.Add(this.comboBox_Fun_SEL_RS232);
            this.groupBox5.Controls.Add(this.comboBox_Fun_SEL_ABI);
            this.groupBox5.Controls.Add(this.label21);
            this.groupBox5.Controls.Add(this.comboBox_Fun_SEL_CBP);
            this.groupBox5.Controls.Add(this.label26);
            this.groupBox5.Controls.Add(this.label22);
            this.groupBox5.Location = new System.Drawing.Point(288, 293);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(253, 206);
            this.groupBox5.TabIndex = 9;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "BPM function setting";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(16, 139);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(94, 12);
            this.label27.TabIndex = 1;
            this.label27.Text = "Fun_SEL_UnitKpa";
            // 
            // comboBox_Fun_SEL_AMPM
            // 
            this.comboBox_Fun_SEL_AMPM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Fun_SEL_AMPM.FormattingEnabled = true;
            this.comboBox_Fun_SEL_AMPM.Items.AddRange(new object[] {
            "o24",
            "o12"});
            this.comboBox_Fun_SEL_AMPM.Location = new System.Drawing.Point(125, 159);
            this.comboBox_Fun_SEL_AMPM.Name = "comboBox_Fun_SEL_AMPM";
            this.comboBox_Fun_SEL_AMPM.Size = new System.Drawing.Size(100, 20);
            this.comboBox_Fun_SEL_AMPM.TabIndex = 4;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(16, 185);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(87, 12);
            this.label20.TabIndex = 1;
            this.label20.Text = "Fun_SEL_RS232";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(16, 162);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(89, 12);
            this.label25.TabIndex = 13;
            this.label25.Text = "Fun_SEL_AMPM";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(16, 47);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(75, 12);
            this.label5.TabIndex = 1;
            this.label5.Text = "Fun_SEL_ABI";
            // 
            // comboBox_Fun_SEL_PWV
            // 
            this.comboBox_Fun_SEL_PWV.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Fun_SEL_PWV.FormattingEnabled = true;
            this.comboBox_Fun_SEL_PWV.Items.AddRange(new object[] {
            "False",
            "True"});
            this.comboBox_Fun_SEL_PWV.Location = new System.Drawing.Point(125, 67);
            this.comboBox_Fun_SEL_PWV.Name = "comboBox_Fun_SEL_PWV";
            this.comboBox_Fun_SEL_PWV.Size = new System.Drawing.Size(100, 20);
            this.comboBox_Fun_SEL_PWV.TabIndex = 3;
            // 
            // comboBox_Fun_SEL_AFIB
            // 
            this.comboBox_Fun_SEL_AFIB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Fun_SEL_AFIB.FormattingEnabled = true;
            this.comboBox_Fun_SEL_AFIB.Items.AddRange(new object[] {
            "False",
            "True"});
            this.comboBox_Fun_SEL_AFIB.Location = new System.Drawing.Point(125, 90);
            this.comboBox_Fun_SEL_AFIB.Name = "comboBox_Fun_SEL_AFIB";
            this.comboBox_Fun_SEL_AFIB.Size = new System.Drawing.Size(100, 20);
            this.comboBox_Fun_SEL_AFIB.TabIndex = 3;
            // 
            // comboBox_Fun_SEL_Bluetooth
            // 
            this.comboBox_Fun_SEL_Bluetooth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Fun_SEL_Bluetooth.FormattingEnabled = true;
            this.comboBox_Fun_SEL_Bluetooth.Items.AddRange(new object[] {
            "False",
            "True"});
            this.comboBox_Fun_SEL_Bluetooth.Location = new System.Drawing.Point(125, 113);
            this.comboBox_Fun_SEL_Bluetooth.Name = "comboBox_Fun_SEL_Bluetooth";
            this.comboBox_Fun_SEL_Bluetooth.Size = new System.Drawing.Size(100, 20);
            this.comboBox_Fun_SEL_Bluetooth.TabIndex = 6;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(16, 116);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(101, 12);
            this.label23.TabIndex = 11;
            this.label23.Text = "Fun_SEL_Bluetooth";
            // 
            // comboBox_Fun_SEL_UnitKpa
            // 
            this.comboBox_Fun_SEL_UnitKpa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Fun_SEL_UnitKpa.FormattingEnabled = true;
            this.comboBox_Fun_SEL_UnitKpa.Items.AddRange(new object[] {
            "False",
            "True"});
            this.comboBox_Fun_SEL_UnitKpa.Location = new System.Drawing.Point(125, 136);
            this.comboBox_Fun_SEL_UnitKpa.Name = "comboBox_Fun_SEL_UnitKpa";
            this.comboBox_Fun_SEL_UnitKpa.Size = new System.Drawing.Size(100, 20);
            this.comboBox_Fun_SEL_UnitKpa.TabIndex = 3;
            // 
            // comboBox_Fun_SEL_RS232
            // 
            this.comboBox_Fun_SEL_RS232.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Fun_SEL_RS232.FormattingEnabled = true;
            this.comboBox_Fun_SEL_RS232.Items.AddRange(new object[] {
            "False",
            "True"});
            this.comboBox_Fun_SEL_RS232.Location = new System.Drawing.Point(125, 182);
            this.comboBox_Fun_SEL_RS232.Name = "comboBox_Fun_SEL_RS232";
            this.comboBox_Fun_SEL_RS232.Size = new System.Drawing.Size(100, 20);
            this.comboBox_Fun_SEL_RS232.TabIndex = 9;
            // 
            // comboBox_Fun_SEL_ABI
            // 
            this.comboBox_Fun_SEL_ABI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Fun_SEL_ABI.FormattingEnabled = true;
            this.comboBox_Fun_SEL_ABI.Items.AddRange(new object[] {
            "False",
            "True"});
            this.comboBox_Fun_SEL_ABI.Location = new System.Drawing.Point(125, 44);
            this.comboBox_Fun_SEL_ABI.Name = "comboBox_Fun_SEL_ABI";
            this.comboBox_Fun_SEL_ABI.Size = new System.Drawing.Size(100, 20);
            this.comboBox_Fun_SEL_ABI.TabIndex = 9;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(16, 70);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(80, 12);
            this.label21.TabIndex = 14;
            this.label21.Text = "Fun_SEL_PWV";
            // 
            // comboBox_Fun_SEL_CBP
            // 
            this.comboBox_Fun_SEL_CBP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Fun_SEL_CBP.FormattingEnabled = true;
            this.comboBox_Fun_SEL_CBP.Items.AddRange(new object[] {
            "False",
            "True"});
            this.comboBox_Fun_SEL_CBP.Location = new System.Drawing.Point(125, 21);
            this.comboBox_Fun_SEL_CBP.Name = "comboBox_Fun_SEL_CBP";
            this.comboBox_Fun_SEL_CBP.Size = new System.Drawing.Size(100, 20);
            this.comboBox_Fun_SEL_CBP.TabIndex = 7;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(16, 93);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(78, 12);
            this.label26.TabIndex = 14;
            this.label26.Text = "Fun_SEL_AFib";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(16, 24);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(106, 12);
            this.label22.TabIndex = 10;
            this.label22.Text = "Fun_SEL_CBP_algo ";
            // 
            // dateTimePicker_Device_Time
            // 
            this.dateTimePicker_Device_Time.CustomFormat = "yyyy/MM/dd HH:mm";
            this.dateTimePicker_Device_Time.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker_Device_Time.Location = new System.Drawing.Point(6, 21);
            this.dateTimePicker_Device_Time.Name = "dateTimePicker_Device_Time";
            this.dateTimePicker_Device_Time.Size = new System.Drawing.Size(199, 22);
            this.dateTimePicker_Device_Time.TabIndex = 10;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.comboBox_ConnectType);
            this.groupBox6.Controls.Add(this.textBox_DeviceID);
            this.groupBox6.Controls.Add(this.label6);
            this.groupBox6.Location = new System.Drawing.Point(288, 195);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(339, 43);
            this.groupBox6.TabIndex = 12;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Device ID";
            // 
            // comboBox_ConnectType
            // 
            this.comboBox_ConnectType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ConnectType.FormattingEnabled = true;
            this.comboBox_ConnectType.Items.AddRange(new object[] {
            "USB only",
            "USB and BT both"});
            this.comboBox_ConnectType.Location = new System.Drawing.Point(197, 13);
            this.comboBox_ConnectType.Name = "comboBox_ConnectType";
            this.comboBox_ConnectType.Size = new System.Drawing.Size(109, 20);
            this.comboBox_ConnectType.TabIndex = 2;
            // 
            // textBox_DeviceID
            // 
            this.textBox_DeviceID.Location = new System.Drawing.Point(66, 13);
            this.textBox_DeviceID.MaxLength = 12;
            this.textBox_DeviceID.Name = "textBox_DeviceID";
            this.textBox_DeviceID.Size = new System.Drawing.Size(125, 22);
            this.textBox_DeviceID.TabIndex = 1;
            this.textBox_DeviceID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DeviceIDCheck);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 18);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(52, 12);
            this.label6.TabIndex = 0;
            this.label6.Text = "Device ID";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.textBox_BTName);
            this.groupBox7.Controls.Add(this.label7);
            this.groupBox7.Location = new System.Drawing.Point(288, 244);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(339, 43);
            this.groupBox7.TabIndex = 12;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "BT module name";
            // 
            // textBox_BTName
            // 
            this.textBox_BTName.Location = new System.Drawing.Point(66, 13);
            this.textBox_BTName.MaxLength = 16;
            this.textBox_BTName.Name = "textBox_BTName";
            this.textBox_BTName.Size = new System.Drawing.Size(159, 22);
            this.textBox_BTName.TabIndex = 1;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 18);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(50, 12);
            this.label7.TabIndex = 0;
            this.label7.Text = "BT Name";
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("新細明體", 12F);
            this.button1.Location = new System.Drawing.Point(556, 92);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(71, 41);
            this.button1.TabIndex = 14;
            this.button1.Text = "Show chart";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.Button1_Click);
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.dateTimePicker_Device_Time);
            this.groupBox9.Location = new System.Drawing.Point(288, 138);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(339, 51);
            this.groupBox9.TabIndex = 15;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "DeviceTime";
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.comboBox_HistoryMode);
            this.groupBox10.Location = new System.Drawing.Point(14, 137);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(265, 44);
            this.groupBox10.TabIndex = 16;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Start Measure";
            // 
            // comboBox_HistoryMode
            // 
            this.comboBox_HistoryMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_HistoryMode.FormattingEnabled = true;
            this.comboBox_HistoryMode.Items.AddRange(new object[] {
            "RightArm",
            "LeftArm",
            "RightArmAndLeftArm",
            "RightArmAndLeftLeg",
            "RightArmAndRightLeg",
            "LeftArmAndRightLeg",
            "LeftArmAndLeftLeg"});
            this.comboBox_HistoryMode.Location = new System.Drawing.Point(18, 16);
            this.comboBox_HistoryMode.Name = "comboBox_HistoryMode";
            this.comboBox_HistoryMode.Size = new System.Drawing.Size(209, 20);
            this.comboBox_HistoryMode.TabIndex = 17;
            // 
            // button_BLE
            // 
            this.button_BLE.Enabled = false;
            this.button_BLE.Location = new System.Drawing.Point(556, 38);
            this.button_BLE.Name = "button_BLE";
            this.button_BLE.Size = new System.Drawing.Size(71, 39);
            this.button_BLE.TabIndex = 17;
            this.button_BLE.Text = "BLE";
            this.button_BLE.UseVisualStyleBackColor = true;
            this.button_BLE.Click += new System.EventHandler(this.Button_BLE_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(12, 9);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(51, 12);
            this.label15.TabIndex = 21;
            this.label15.Text = "API Key: ";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(226, 6);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 20;
            this.button2.Text = "Check";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.Button2_Click);
            // 
            // textBox_key
            // 
            this.textBox_key.Location = new System.Drawing.Point(66, 6);
            this.textBox_key.Name = "textBox_key";
            this.textBox_key.Size = new System.Drawing.Size(154, 22);
            this.textBox_key.TabIndex = 19;
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.textBox_SN);
            this.groupBox11.Controls.Add(this.label30);
            this.groupBox11.Location = new System.Drawing.Point(288, 505);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(253, 48);
            this.groupBox11.TabIndex = 14;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Device SN";
            // 
            // textBox_SN
            // 
            this.textBox_SN.Location = new System.Drawing.Point(55, 17);
            this.textBox_SN.MaxLength = 32;
            this.textBox_SN.Name = "textBox_SN";
            this.textBox_SN.Size = new System.Drawing.Size(191, 22);
            this.textBox_SN.TabIndex = 1;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(22, 20);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(22, 12);
            this.label30.TabIndex = 0;
            this.label30.Text = "SN:";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(951, 754);
            this.Controls.Add(this.groupBox11);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button_BLE);
            this.Controls.Add(this.textBox_key);
            this.Controls.Add(this.groupBox10);
            this.Controls.Add(this.groupBox9);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.button_Send);
            this.Controls.Add(this.comboBox_Select_Command);
            this.Controls.Add(this.groupBox1);
            this.Name = "Form1";
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        internal System.Windows.Forms.ComboBox comboBox_Select_Command;
        private System.Windows.Forms.Button button_Send;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Label Label_DevicePath;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox comboBox_DataFormat_DataRead;
        private System.Windows.Forms.ComboBox comboBox_Index_dataRead;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBox_NewID;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.DateTimePicker dateTimePicker_Device_Time;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.TextBox textBox_DeviceID;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.TextBox textBox_BTName;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox comboBox_SW_SEL_silent;
        private System.Windows.Forms.ComboBox comboBox_SW_Kpa;
        private System.Windows.Forms.ComboBox comboBox_SW_CBP;
        private System.Windows.Forms.ComboBox comboBox_SW_hide;
        private System.Windows.Forms.ComboBox comboBox_SW_AMPM;
        private System.Windows.Forms.ComboBox comboBox_SW_AFib;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox textBox_RestTime;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox textBox_IntervalTime;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox textBox_Height;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox comboBox_Fun_SEL_UnitKpa;
        private System.Windows.Forms.ComboBox comboBox_Fun_SEL_AFIB;
        private System.Windows.Forms.ComboBox comboBox_Fun_SEL_AMPM;
        private System.Windows.Forms.ComboBox comboBox_Fun_SEL_Bluetooth;
        private System.Windows.Forms.ComboBox comboBox_Fun_SEL_CBP;
        private System.Windows.Forms.ComboBox comboBox_Fun_SEL_RS232;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ComboBox comboBox_SW_AVG_no_include_first;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.ComboBox comboBox_ConnectType;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox comboBox_Fun_SEL_ABI;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.ComboBox comboBox_HistoryMode;
        private System.Windows.Forms.Button button_BLE;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.TextBox textBox_key;
        private System.Windows.Forms.ComboBox comboBox_HI_infPressure;
        private System.Windows.Forms.ComboBox comboBox_AutoMeasureNumber;
        private System.Windows.Forms.ComboBox comboBox_Fun_SEL_PWV;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.ComboBox comboBox_SW_SkipRest;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.TextBox textBox_SN;
        private System.Windows.Forms.Label label30;
    }
}
