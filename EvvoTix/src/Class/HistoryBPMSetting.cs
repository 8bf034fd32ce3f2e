namespace EvvoTix.Class
{
    public class HistoryBPMSetting
    {
        /// <summary>
        /// Bit 0.
        /// </summary>
        public bool Enable_PWV { get; }

        public HistoryBPMSetting(byte value)
        {
            // Only bit 0 is read; the other seven bits are ignored.
            Enable_PWV = (value & 0x01) != 0;
        }
    }
}
