namespace EvvoTix.Class
{
    public class InfoStatus
    {
        /// <summary>
        /// Bit 0.
        /// </summary>
        public bool LowBattery { get; }

        public InfoStatus(byte value)
        {
            LowBattery = (value & 0x01) != 0;
        }
    }
}
