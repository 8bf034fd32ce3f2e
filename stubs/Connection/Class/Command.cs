// Stand-in for the outside library "Connection": one decoded packet.
namespace Connection.Class
{
    public class Command
    {
        public byte Device { get; set; }
        public byte CMD { get; set; }
        public object Data { get; set; }
    }
}
