namespace EvvoTix.Enum
{
    public static class Enum_HI_infPressureExt
    {
        /// <summary>
        /// Gives the text of the designer item for a pressure: "Auto", or the pressure in mmHg.
        /// </summary>
        public static string GetString(Enum_HI_infPressure value)
        {
            return value == Enum_HI_infPressure.Auto ? "Auto" : ((int)value).ToString();
        }
    }
}
