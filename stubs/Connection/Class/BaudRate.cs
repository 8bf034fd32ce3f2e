// Stand-in for the outside library "Connection": the serial speeds a device may name.
namespace Connection.Class
{
    public enum BaudRate
    {
        BaudRate115200 = 115200
    }
}
