namespace EvvoTix.Enum
{
    /// <summary>
    /// Values must stay 0 and 1, because each is packed as one bit.
    /// </summary>
    public enum Enum_AMPM
    {
        o24 = 0,
        o12 = 1
    }
}
