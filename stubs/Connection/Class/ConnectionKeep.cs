// Stand-in for the outside library "Connection": runs an action every interval while a BLE link is up.
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Connection.Class
{
    public class ConnectionKeep
    {
        private readonly TimeSpan interval;
        private readonly Func<Task> action;
        private Timer timer;

        public ConnectionKeep(TimeSpan interval, Func<Task> action)
        {
            this.interval = interval;
            this.action = action;
        }

        internal void Start()
        {
            timer = new Timer(_ => action(), null, interval, interval);
        }

        internal void Stop()
        {
            timer?.Dispose();
        }
    }
}
