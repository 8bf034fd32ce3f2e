using EvvoTix.Enum;

namespace EvvoTix.Class
{
    public class DeviceID_and_Info
    {
        public string ID { get; set; }
        public Enum_ConnectType ConnectType { get; set; }
        public int R_Mea_times { get; set; }
        /// <summary>
        /// Always five counts per arm; the array itself cannot be replaced, only filled.
        /// </summary>
        public int[] ErrorCountR { get; } = new int[5];
        public int L_Mea_times { get; set; }
        public int[] ErrorCountL { get; } = new int[5];
    }
}
