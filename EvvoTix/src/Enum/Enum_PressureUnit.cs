namespace EvvoTix.Enum
{
    /// <summary>
    /// Must stay 0 and 1, because it is packed into bit 6 of SoftSWSET1.
    /// </summary>
    public enum Enum_PressureUnit
    {
        mmHg = 0,
        Kpa = 1
    }
}
