using EvvoTix.Enum;

namespace EvvoTix.Class
{
    public class Setting_BPM
    {
        public int Height { get; set; }
        public Enum_HI_infPressure HI_infPressure { get; set; }
        public int RestTime { get; set; }
        public int IntervalTime { get; set; }
        public int AutoMeasureNumber { get; set; }
        public bool SW_hide { get; set; }
        public bool SW_SEL_silent { get; set; }
        public bool SW_AVG_no_include_first { get; set; }
        public bool SW_CBP { get; set; }
        public bool SW_AFib { get; set; }
        public Enum_AMPM SW_AMPM { get; set; }
        public Enum_PressureUnit SW_Kpa { get; set; }
        public bool SW_SkipRest { get; set; }

        /// <summary>
        /// The switches as one byte, bit 0 to bit 7: SW_hide, SW_SEL_silent,
        /// SW_AVG_no_include_first, SW_CBP, SW_AFib, SW_AMPM (1 = o12), SW_Kpa (1 = Kpa),
        /// SW_SkipRest.
        /// </summary>
        public byte SoftSWSET1
        {
            get
            {
                // The two enums are shifted in as single bits, so they must stay 0 or 1, or they
                // spill into the next switch.
                return (byte)((SW_hide ? 0x01 : 0) | (SW_SEL_silent ? 0x02 : 0) | (SW_AVG_no_include_first ? 0x04 : 0) | (SW_CBP ? 0x08 : 0)
                    | (SW_AFib ? 0x10 : 0) | ((int)SW_AMPM << 5) | ((int)SW_Kpa << 6) | (SW_SkipRest ? 0x80 : 0));
            }
            set
            {
                SW_hide = (value & 0x01) != 0;
                SW_SEL_silent = (value & 0x02) != 0;
                SW_AVG_no_include_first = (value & 0x04) != 0;
                SW_CBP = (value & 0x08) != 0;
                SW_AFib = (value & 0x10) != 0;
                // Getter and setter round-trip: 0xA5 sets bits 0, 2, 5 and 7, which are SW_hide,
                // SW_AVG_no_include_first, o12 and SW_SkipRest.
                SW_AMPM = (Enum_AMPM)((value >> 5) & 1);
                SW_Kpa = (Enum_PressureUnit)((value >> 6) & 1);
                SW_SkipRest = (value & 0x80) != 0;
            }
        }
    }
}
