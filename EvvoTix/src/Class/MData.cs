using System;
using EvvoTix.Enum;

namespace EvvoTix.Class
{
    /// <summary>
    /// One measurement record. R and L are created here and set to null by the decoder when a
    /// side has no reading.
    /// </summary>
    public class MData
    {
        public int Index { get; set; }
        public bool MData_Enable_M_PWV { get; set; }
        public InfoStatus InfoStatus { get; set; }
        public SideData R { get; set; } = new SideData();
        public SideData L { get; set; } = new SideData();
        public int CurrentMeasureNumber { get; set; }
        public int Hr { get; set; }
        public double ABI { get; set; }
        public int PTT { get; set; }
        public int PWV { get; set; }
        public int Height { get; set; }
        public DateTimeOffset Time { get; set; }
        public ABI_Error ABI_Error { get; set; }
    }
}
