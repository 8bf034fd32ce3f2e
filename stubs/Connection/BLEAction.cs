// Stand-in for the outside library "Connection": what the BLE discover dialog was closed with.
namespace Connection
{
    public enum BLEAction
    {
        None,
        Connect,
        Disconnect,
        Unpair
    }
}
