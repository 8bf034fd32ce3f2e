using System.Collections.Generic;
using EvvoTix.Enum;

namespace EvvoTix.Class
{
    /// <summary>
    /// A wave read by dataRead. Data[0] holds the single CBP channel or the first ABI channel,
    /// Data[1] the second ABI channel.
    /// </summary>
    public class WaveData
    {
        public Enum_WaveType WaveType { get; set; }
        public Enum_DataFormat Format { get; set; }
        public List<double>[] Data { get; } = { new List<double>(), new List<double>() };
        public List<int> CalCBP { get; } = new List<int>();
    }
}
