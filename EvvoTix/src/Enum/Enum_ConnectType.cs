namespace EvvoTix.Enum
{
    /// <summary>
    /// Decoded into DeviceID_and_Info.ConnectType from the deviceIDRead reply.
    /// </summary>
    public enum Enum_ConnectType
    {
        USB_Only = 0,
        USB_And_BT = 1
    }
}
