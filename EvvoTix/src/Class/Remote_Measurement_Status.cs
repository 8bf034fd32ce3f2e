using EvvoTix.Enum;

namespace EvvoTix.Class
{
    /// <summary>
    /// Carried by RemoteStatus (0x27) replies while a remote measurement runs.
    /// </summary>
    public class Remote_Measurement_Status
    {
        public Enum_Status Status { get; set; }
        public int Measurement_Number { get; set; }
        public int Measurement_Total { get; set; }
        public int Countdown { get; set; }
        public int TotalMeasurementTime { get; set; }
    }
}
