using System.Collections.Generic;
using System.Linq;
using EvvoTix.Enum;

namespace EvvoTix.Class
{
    /// <summary>
    /// The history read by dataReadALL.
    /// </summary>
    public class DRecord
    {
        public Enum_HistoryMode HistoryMode { get; set; }
        public List<MData> MDatas { get; set; }
        public HistoryBPMSetting HistoryBPMSetting { get; set; }

        /// <summary>
        /// The index of each record that has an ABI wave.
        /// </summary>
        public List<int> GetABIWaveIndex()
        {
            return MDatas.Where(x => x.ABI != 0).Select(x => x.Index).ToList();
        }

        /// <summary>
        /// The index of each record that has a CBP wave on either side.
        /// </summary>
        public List<int> GetCBPWaveIndex()
        {
            return MDatas.Where(x => (x.R != null && x.R.CSBP != 0) || (x.L != null && x.L.CSBP != 0)).Select(x => x.Index).ToList();
        }
    }
}
