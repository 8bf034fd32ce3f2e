using EvvoTix.Enum;

namespace EvvoTix.Class
{
    /// <summary>
    /// Read-only and built once from two bytes.
    /// </summary>
    public class Setting_BPM_Function
    {
        public bool Fun_SEL_CBP { get; }
        public bool Fun_SEL_ABI { get; }
        public bool Fun_SEL_PWV { get; }
        public bool Fun_SEL_AFIB { get; }
        public bool Fun_SEL_Bluetooth { get; }
        public bool Fun_SEL_UnitKpa { get; }
        public Enum_AMPM Fun_SEL_AMPM { get; }
        public bool Fun_SEL_RS232 { get; }

        /// <summary>
        /// first, bit 0 to 3: CBP, ABI, PWV, AFIB. second, bit 0 to 3: Bluetooth, UnitKpa, AMPM
        /// (1 = o12), RS232.
        /// </summary>
        public Setting_BPM_Function(byte first, byte second)
        {
            // Only the low four bits of each byte are read; higher bits are ignored.
            Fun_SEL_CBP = (first & 0x01) != 0;
            Fun_SEL_ABI = (first & 0x02) != 0;
            Fun_SEL_PWV = (first & 0x04) != 0;
            Fun_SEL_AFIB = (first & 0x08) != 0;
            Fun_SEL_Bluetooth = (second & 0x01) != 0;
            Fun_SEL_UnitKpa = (second & 0x02) != 0;
            // Bit 2 of second, shifted down, gives 0 (o24) or 1 (o12).
            Fun_SEL_AMPM = (Enum_AMPM)((second >> 2) & 1);
            Fun_SEL_RS232 = (second & 0x08) != 0;
        }
    }
}
