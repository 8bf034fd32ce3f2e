// Stand-in for the outside library "Connection": how a device is found and spoken to. Of what it is
// given, only the BLE packet size is used here.
using Connection.Class;

namespace Connection
{
    public class Variable
    {
        public BLE_Information BLE { get; }

        public Variable(BaudRate baudRate, int vid, uint pid, BLE_Information ble)
        {
            BLE = ble;
        }

        public class BLE_Information
        {
            /// <summary>
            /// The most bytes one notification carries.
            /// </summary>
            public int PacketSize { get; }

            public BLE_Information(string name, string service, string write, string notify, int packetSize)
            {
                PacketSize = packetSize;
            }
        }
    }
}
