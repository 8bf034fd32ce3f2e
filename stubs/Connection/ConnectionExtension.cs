// Stand-in for the outside library "Connection": the blocking send. It is an extension method so
// that the name SendMessage inside a derived class still means that class's own SendMessage type.
using Connection.Class;

namespace Connection
{
    public static class ConnectionExtension
    {
        /// <summary>
        /// Sends Message and waits for the reply, at most RetryTimes tries of Timeout ms each (null:
        /// the command's own timeout). Gives (false, an empty Command) at once with no device.
        /// </summary>
        public static (bool, Command) SendMessage(this Connection connection, byte[] Message, int? Timeout, int RetryTimes, bool WaitResponse)
        {
            return connection.Send(Message, Timeout, RetryTimes, WaitResponse);
        }
    }
}
