// Stand-in for the outside library "Connection": the set of paired BLE devices, kept in this process.
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Connection
{
    public static class PairingHelper
    {
        private static readonly HashSet<string> Paired = new HashSet<string>();

        internal static void Pair(string id)
        {
            lock (Paired)
            {
                Paired.Add(id);
            }
        }

        internal static bool IsPaired(string id)
        {
            lock (Paired)
            {
                return Paired.Contains(id);
            }
        }

        public static Task UnpairDeviceAsync(string id)
        {
            lock (Paired)
            {
                Paired.Remove(id);
            }
            return Task.CompletedTask;
        }
    }
}
