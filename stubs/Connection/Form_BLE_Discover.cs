// Stand-in for the BLE discover dialog of the outside library "Connection". It lists the one device
// this stand-in can reach, the one at the address in the CONNECTION_DEVICE setting.
using System;
using System.Windows.Forms;

namespace Connection
{
    public class Form_BLE_Discover : Form
    {
        public BLEAction BLEAction { get; private set; }
        public string BLE_ID { get; private set; }

        private readonly ListBox listBox_Device = new ListBox { Dock = DockStyle.Fill };
        private readonly string address = Environment.GetEnvironmentVariable("CONNECTION_DEVICE");

        public Form_BLE_Discover()
        {
            Text = "BLE Discover";
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
            panel.Controls.Add(ActionButton("Connect", BLEAction.Connect));
            panel.Controls.Add(ActionButton("Disconnect", BLEAction.Disconnect));
            panel.Controls.Add(ActionButton("Unpair", BLEAction.Unpair));
            Controls.Add(listBox_Device);
            Controls.Add(panel);
            if (address != null)
            {
                listBox_Device.Items.Add(PairingHelper.IsPaired(address) ? address + " (paired)" : address);
                listBox_Device.SelectedIndex = 0;
            }
        }

        private Button ActionButton(string text, BLEAction action)
        {
            Button button = new Button { Name = "button_" + text, Text = text };
            button.Click += (sender, e) =>
            {
                BLEAction = action;
                BLE_ID = listBox_Device.SelectedIndex == 0 ? address : null;
                Close();
            };
            return button;
        }
    }
}
