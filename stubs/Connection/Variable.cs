// Stand-in for the outside library "Connection": how a device is found and spoken to.
using Connection.Class;

namespace Connection
{
    public class Variable
    {
        public BaudRate BaudRate { get; }
        public int VID { get; }
        public uint PID { get; }
        public BLE_Information BLE { get; }

        public Variable(BaudRate baudRate, int vid, uint pid, BLE_Information ble)
        {
            BaudRate = baudRate;
            VID = vid;
            PID = pid;
            BLE = ble;
        }

        public class BLE_Information
        {
            public string Name { get; }
            public string Service { get; }
            public string Write { get; }
            public string Notify { get; }
            /// <summary>
            /// The most bytes one notification carries.
            /// </summary>
            public int PacketSize { get; }

            public BLE_Information(string name, string service, string write, string notify, int packetSize)
            {
                Name = name;
                Service = service;
                Write = write;
                Notify = notify;
                PacketSize = packetSize;
            }
        }
    }
}
