namespace EvvoTix.Enum
{
    /// <summary>
    /// Values are the pressure itself, sent in two bytes; Auto goes as 0.
    /// </summary>
    public enum Enum_HI_infPressure
    {
        Auto = 0,
        mmHg160 = 160,
        mmHg180 = 180,
        mmHg200 = 200,
        mmHg220 = 220,
        mmHg240 = 240
    }
}
