using System;
using EvvoTix.Enum;

namespace EvvoTix.Class
{
    public class UserInfo
    {
        public string UserID { get; set; }
        public string FMVersion { get; set; }
        /// <summary>
        /// DateTimeOffset.MinValue when the reply has no firmware date (month 0).
        /// </summary>
        public DateTimeOffset FMDate { get; set; }
        public int MaxMemory { get; set; }
        public bool PWV { get; set; }
        public bool ABI { get; set; }
        public bool CBP { get; set; }
        public bool Afib { get; set; }
        public float BatteryVoltage { get; set; }
        public string ProtocolID { get; set; }
        public Enum_arrhythmiaDisplay arrhythmiaDisplay { get; set; }
    }
}
