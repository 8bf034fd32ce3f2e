// Stand-in for the outside library "Connection": a USB HID device found before the connection is made.
namespace Connection.USB
{
    public class ConnectedDevice
    {
        public string DevicePath { get; }

        public ConnectedDevice(string devicePath)
        {
            DevicePath = devicePath;
        }
    }
}
