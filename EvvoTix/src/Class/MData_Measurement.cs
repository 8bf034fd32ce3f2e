/*
 * One decoded remote-measurement result; EvvoTix checks its MData side codes for "5" before
 * delivering a held status packet.
 */
using EvvoTix.Enum;

namespace EvvoTix.Class
{
    /// <summary>
    /// One result of a remote measurement.
    /// </summary>
    public class MData_Measurement
    {
        public Enum_HistoryMode Mode { get; set; }
        public int History_Measurement_Times { get; set; }
        public int Current_Measurement_Times { get; set; }
        public HistoryBPMSetting BPMSetting { get; set; }
        public MData MData { get; set; }
    }
}
