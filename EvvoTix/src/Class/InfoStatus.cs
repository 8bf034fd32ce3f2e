namespace EvvoTix.Class
{
    public class InfoStatus
    {
        /// <summary>
        /// Bit 7. Bits 0-1 of the same byte (byte 39 of a record) are the year's bits 4-5.
        /// </summary>
        public bool LowBattery { get; }

        public InfoStatus(byte value)
        {
            LowBattery = (value & 0x80) != 0;
        }
    }
}
