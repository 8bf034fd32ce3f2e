namespace EvvoTix.Class
{
    /// <summary>
    /// The reading of one side of a record.
    /// </summary>
    public class SideData
    {
        public int Condition { get; set; }
        public int Systole { get; set; }
        public int DiaStole { get; set; }
        public int Formula_MAP { get; set; }
        public Status Status { get; set; }
        public int MAP { get; set; }
        public int mean_CBP_data { get; set; }
        public int PVR_length { get; set; }
        public int CSBP { get; set; }
        public int CPP { get; set; }
        public bool LowBattery { get; set; }

        /// <summary>
        /// The condition as decimal text.
        /// </summary>
        public string Code => Condition.ToString();
    }
}
